/*
 * Flat result row in which only ID, CARI_ID, BIRIM_FIYAT and ODENEN_GUN_SERI_BAZLI are
 * non-nullable, so they read as 0 when unset. ODENEN_GUN_SERI_BAZLI copies directly into the
 * nullable field of the same name on TUP_KIRA_SERI_BAZLI, but the nullable counts here need a null
 * check before use as plain double.
 */
using System;

namespace MELVEREX.Entities
{
    public class ZEN_SP_001_01_SERI_BAZLI_KIRA_Result
    {
        public int ID { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public string STOK_ADI { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public Nullable<double> GUN_SAYISI { get; set; }
        public Nullable<double> KATSAYI { get; set; }
        public Nullable<double> TOPLAM_TUP_GUN { get; set; }
        public Nullable<System.DateTime> GIRIS_TARIHI { get; set; }
        public Nullable<System.DateTime> CIKIS_TARIHI { get; set; }
        public string CARI_UNVAN { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_KODU { get; set; }
        public double BIRIM_FIYAT { get; set; }
        public double ODENEN_GUN_SERI_BAZLI { get; set; }
    }
}
