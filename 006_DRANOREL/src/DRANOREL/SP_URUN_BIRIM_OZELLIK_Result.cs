/*
 * Data holder of fifteen auto-properties with no logic. OZELLIK_SECENEK_ID and ID are plain ints
 * defaulting to 0. CARPAN and KULLANILACAK_MIKTAR are doubles, while OZELLIK_SECENEK_FIYAT is
 * decimal.
 */
#pragma warning disable CS1591

namespace DRANOREL
{
    using System;
    
    public class SP_URUN_BIRIM_OZELLIK_Result
    {
        public int ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<int> OZELLIK_ID { get; set; }
        public Nullable<double> KULLANILACAK_MIKTAR { get; set; }
        public string URUN_ADI { get; set; }
        public string OZELLIK_ADI { get; set; }
        public int OZELLIK_SECENEK_ID { get; set; }
        public string OZELLIK_SECENEK_ADI { get; set; }
        public Nullable<int> OZELLIK_GRUP_ID { get; set; }
        public string OZELLIK_GRUP_ADI { get; set; }
        /// <summary>
        /// Decimal price. Scaling it by the double CARPAN needs a cast: 5.00m * (decimal)1.5 gives
        /// 7.500m.
        /// </summary>
        public Nullable<decimal> OZELLIK_SECENEK_FIYAT { get; set; }
        public Nullable<int> OZELLIK_SECENEK_SIRA { get; set; }
        public Nullable<bool> ARTIRILABILIR_MIKTAR { get; set; }
        public Nullable<double> CARPAN { get; set; }
        /// <summary>
        /// Nullable bool, so null and false are separate states; test with == true where null means
        /// unselected.
        /// </summary>
        public Nullable<bool> SECILI { get; set; }
    }
}
