/*
 * Holds one row of Vw_SbtBankaKart, bound by its [Table] attribute, as settable properties with no
 * behaviour.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    [Table("Vw_SbtBankaKart")]
    public class Vw_SbtBankaKart
    {
        public int ID { get; set; }
        public int BankaID { get; set; }
        public Nullable<int> KartTipAltID { get; set; }
        public Nullable<int> EntSanalPosID { get; set; }
        public string BankaAdi { get; set; }
        public Nullable<int> KartTipID { get; set; }
        public string KartTipAdi { get; set; }
        public Nullable<int> TurkPosSanalPosID { get; set; }
        public string BankaKartAltTipAdi { get; set; }
        /// <summary>
        /// Secili is a nullable bool, so null, false and true are three distinct states for code
        /// that reads it.
        /// </summary>
        public Nullable<bool> Secili { get; set; }
    }
}
