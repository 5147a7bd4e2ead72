/*
 * Holds one unit row under a LOGICALREF key: nullable FIRMNR and NR, a NAME up to 61 characters, a
 * PASSIVE short and a 37-character NETFLAG.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIUNIT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        public Nullable<short> NR { get; set; }
        [StringLength(61)]
        public string NAME { get; set; }
        public Nullable<int> USEREXT { get; set; }
        /// <summary>
        /// MODDATE and MODTIME keep a DateTime and an int side by side, the same pair that
        /// L_CAPIFIRM carries.
        /// </summary>
        public Nullable<DateTime> MODDATE { get; set; }
        public Nullable<int> MODTIME { get; set; }
        public Nullable<short> PASSIVE { get; set; }
        [StringLength(37)]
        public string NETFLAG { get; set; }
    }
}
