/*
 * Holds one keyed row of nullable short settings and a nullable double interval as plain
 * properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_APPPARAM
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// USERNR is a nullable short, and this class does not make it unique across rows.
        /// </summary>
        public Nullable<short> USERNR { get; set; }
        public Nullable<short> TOPTENTYPE { get; set; }
        public Nullable<double> TOPTENINTERVAL { get; set; }
        public Nullable<short> ITEMTREEVIEW { get; set; }
        public Nullable<short> CLTREEVIEW { get; set; }
        public Nullable<short> BDGTTREEVIEW { get; set; }
        public Nullable<short> PAYDATETYPE { get; set; }
    }
}
