/*
 * Holder of nine nullable or string properties. GUN_TARIHI is a string here, so comparisons and
 * sorts on it are textual, not chronological.
 */
#pragma warning disable CS1591

namespace DRANOREL
{
    using System;
    
    public class SP_RPR_GUNLUK_URUN_SATIS_RAPORU_Result
    {
        public Nullable<long> ROW_ID { get; set; }
        public string GUN_TARIHI { get; set; }
        public Nullable<int> YIL { get; set; }
        public string AY { get; set; }
        public string GUN { get; set; }
        public string URUN_ADI { get; set; }
        /// <summary>
        /// Double quantity beside a decimal total; cast before combining the two.
        /// </summary>
        public Nullable<double> TOPLAM_MIKTAR { get; set; }
        public string BIRIM_ADI { get; set; }
        public Nullable<decimal> TOPLAM_TUTAR { get; set; }
    }
}
