/*
 * Holds one row that pairs a 25-character CODE with a 51-character DEFINITION_ under a nullable
 * CARDTYPE. It also carries the SITEID, RECSTATUS and ORGLOGICREF fields found on L_CITY,
 * L_COUNTRY, L_DISTRICT and L_CUSTOM.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CONSCODES
    {
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }

        public Nullable<short> CARDTYPE
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing here makes CODE unique, since only LOGICALREF is a [Key]. As far as this class
        /// goes, two rows may share a CODE, even with the same CARDTYPE.
        /// </summary>
        [StringLength(25)]
        public string CODE
        {
            get;
            set;
        }

        [StringLength(51)]
        public string DEFINITION_
        {
            get;
            set;
        }

        public Nullable<short> SITEID
        {
            get;
            set;
        }

        public Nullable<short> RECSTATUS
        {
            get;
            set;
        }

        public Nullable<int> ORGLOGICREF
        {
            get;
            set;
        }
    }
}
