/*
 * Gathers in one row an order line's quantity, price and texts, order-level fields, CARI phone and
 * address fields, the acting user, and YAZICI_ADI with KAGIT_TIPI.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_BOLUM_YAZICI
    {
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        /// <summary>
        /// BIRIM_FIYAT is a decimal and MIKTAR a double, so a line amount needs a cast: (decimal)2
        /// * 4.25m gives 8.50m.
        /// </summary>
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        public Nullable<byte> DURUM_ID { get; set; }
        public string ACIKLAMA { get; set; }
        public string SATIR_OZEL_ACIKLAMA { get; set; }
        public string URUN_SECENEGI { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public string SIPARIS_DETAY_SIPARIS_SAHIBI { get; set; }
        public string SD_OZEL_ALAN_1_ACIKLAMA { get; set; }
        /// <summary>
        /// SD_OZEL_ALAN_3_FIYAT_YAZDIRMA is a nullable bool, so a reader must decide what null
        /// means.
        /// </summary>
        public Nullable<bool> SD_OZEL_ALAN_3_FIYAT_YAZDIRMA { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        /// <summary>
        /// YS_ORDER_ID is a nullable decimal rather than an integer or a string, so it holds large
        /// identifiers exactly but compares as a number.
        /// </summary>
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public string SIPARIS_ACIKLAMASI { get; set; }
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public string SIPARIS_BASLIK_SIPARIS_SAHIBI { get; set; }
        public string SB_OZEL_ALAN_1_PAKET_SERVIS_ODEME_BILGI { get; set; }
        public string MASA_ADI { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_TELEFON { get; set; }
        public string CARI_TELEFON2 { get; set; }
        public string CARI_ADRES { get; set; }
        public string CARI_ADRES_TARIF { get; set; }
        public string ISLEMI_YAPAN_KULLANICI { get; set; }
        public string URUN_ADI { get; set; }
        public string BIRIM_ADI { get; set; }
        public string BIRIM_KODU { get; set; }
        public string YAZICI_ADI { get; set; }
        public Nullable<byte> KAGIT_TIPI { get; set; }
        public string YAZICI_OZEL_ALAN_1 { get; set; }
    }
}
