/*
 * Every field is nullable or a string, so a posted JSON object that leaves out a field gets null
 * there, not zero, and a reader has to tell missing values from real ones before saving.
 */
using System;

namespace DRANOREL.Entity
{
    // An order line as the screens post it (JSON "siparis_detaylari_json"), with its chosen options
    // (SIPARIS_DETAY_SECENEKLERI_JSON: SP_URUN_BIRIM_OZELLIK rows); the fields of TBL_SIPARIS_DETAY it fills.
    public class SiparisDetayVeSecenekleri
    {
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<int> PARENT_URUN_BIRIM_ID { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        /// <summary>
        /// MIKTAR is a double while BIRIM_FIYAT and TUTAR are decimals, so combining them needs an
        /// explicit cast: (decimal)2.0 * 12.50m gives 25.00m.
        /// </summary>
        public Nullable<decimal> TUTAR { get; set; }
        /// <summary>
        /// KDV is a byte, so only whole rates from 0 to 255 fit.
        /// </summary>
        public Nullable<byte> KDV { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string URUN_SECENEGI { get; set; }
        /// <summary>
        /// SIPARIS_DETAY_SECENEKLERI_JSON and CIKARILACAK_URUNLER_JSON hold nested JSON as text, so
        /// each needs a parse of its own.
        /// </summary>
        public string SIPARIS_DETAY_SECENEKLERI_JSON { get; set; }
        public string SIPARIS_DETAY_SIPARIS_SAHIBI { get; set; }
        public Nullable<short> MENU_URUNU { get; set; }
        public string CIKARILACAK_URUNLER_JSON { get; set; }
        public string CIKARILACAK_URUNLER_STR { get; set; }
        public Nullable<short> KAMPANYA_TURU { get; set; }
        public Nullable<int> KAMPANYA_DETAY_ID { get; set; }
        public Nullable<decimal> UYGULANACAK_INDIRIM_TUTARI { get; set; }
    }
}
