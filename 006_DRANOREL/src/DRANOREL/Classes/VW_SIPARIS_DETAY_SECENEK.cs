/*
 * Ties a SIPARIS_DETAY_ID (long) to URUN_ID, BIRIM_ID, unit values, ERP IDs and
 * TOPLAM_KULLANILAN_MIKTAR; its own ID is an int, unlike the long line IDs.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_SECENEK
    {
        public int ID { get; set; }
        public Nullable<long> SIPARIS_DETAY_ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public string ANA_URUN_ERP_ID { get; set; }
        public string ERP_DEPO_ID { get; set; }
        public Nullable<double> TOPLAM_KULLANILAN_MIKTAR { get; set; }
    }
}
