/*
 * Holds one row with an int LOGICALREF key and five nullable shorts: NR, FIRMNR, MAJDBVERS,
 * MINDBVERS and RELDBVERS. The class has no behaviour, and each of the five can be null on its
 * own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIVERS
    {
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }

        public Nullable<short> NR
        {
            get;
            set;
        }

        public Nullable<short> FIRMNR
        {
            get;
            set;
        }

        /// <summary>
        /// On these nullable shorts, the lifted operators &lt;, &gt;, &lt;= and &gt;= return false
        /// when either side is null. A null is therefore neither above nor below any number.
        /// </summary>
        public Nullable<short> MAJDBVERS
        {
            get;
            set;
        }

        public Nullable<short> MINDBVERS
        {
            get;
            set;
        }

        public Nullable<short> RELDBVERS
        {
            get;
            set;
        }
    }
}
