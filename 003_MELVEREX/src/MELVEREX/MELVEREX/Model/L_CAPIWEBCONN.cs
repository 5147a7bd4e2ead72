/*
 * Holds one row with an int [Key], a nullable short NR and two strings: USERNAME of up to 31
 * characters and PASSWORD of up to 32. StringLength limits only the length, and null passes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIWEBCONN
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

        [StringLength(31)]
        public string USERNAME
        {
            get;
            set;
        }

        [StringLength(32)]
        public string PASSWORD
        {
            get;
            set;
        }
    }
}
