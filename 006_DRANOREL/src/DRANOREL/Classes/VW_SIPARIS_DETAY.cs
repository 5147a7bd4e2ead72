/*
 * Puts into one row an order line's own values (MIKTAR, BIRIM_FIYAT, KDV, TUTAR), order-level
 * values (SIPARIS_TIP, SIPARIS_DURUM_ID, GUNLUK_SIPARIS_NO, MASA_ADI), product and unit fields,
 * and the ODENEN amounts. Because the class is partial, another declaration can add members
 * without editing this one.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY
    {
        /// <summary>
        /// ID is a long, and only it and ODENEN_MIKTAR cannot be null; every other member may be
        /// null and must be tested before use.
        /// </summary>
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        /// <summary>
        /// BIRIM_FIYAT and TUTAR are decimals but MIKTAR is a double, so multiplying them needs
        /// (decimal)MIKTAR: 3 * 7.50m gives 22.50m.
        /// </summary>
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        /// <summary>
        /// KDV is a byte, so only whole rates from 0 to 255 fit.
        /// </summary>
        public Nullable<byte> KDV { get; set; }
        public Nullable<decimal> UYGULANACAK_INDIRIM_TUTARI { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public string ACIKLAMA { get; set; }
        public string SATIR_OZEL_ACIKLAMA { get; set; }
        public string URUN_SECENEGI { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<byte> DURUM_ID { get; set; }
        public Nullable<byte> YAZDIRMA_BILGISI { get; set; }
        public Nullable<byte> HAZIR_SERVIS_DURUM { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> DURUM_DEGISTIREN_KULLANICI_ID { get; set; }
        public Nullable<short> URETIM_FISINE_ISLENDI { get; set; }
        public Nullable<short> SATIS_FISINE_ISLENDI { get; set; }
        public Nullable<double> TANIMLANAN_SURE { get; set; }
        public Nullable<System.DateTime> SIPARS_DETAY_ISLEM_TARIHI { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public string SIPARIS_BASLIK_SIPARIS_SAHIBI { get; set; }
        public string MASA_ADI { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public string BIRIM_KOD { get; set; }
        public string BIRIM_BARKOD { get; set; }
        public Nullable<bool> ANA_BIRIM { get; set; }
        public Nullable<decimal> URUN_BIRIM_FIYAT { get; set; }
        public string BIRIM_ADI { get; set; }
        public Nullable<int> BIRIM_SET_ID { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_KODU { get; set; }
        public string URUN_BARKOD { get; set; }
        public string URUN_ERP_ID { get; set; }
        public Nullable<int> URUN_SIRA { get; set; }
        public string URUN_RESIM { get; set; }
        public Nullable<int> URUN_BOLUM_ID { get; set; }
        public Nullable<int> URUN_OZELLIK_ID { get; set; }
        public Nullable<byte> URUN_TIP { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public Nullable<bool> PLU { get; set; }
        public Nullable<bool> SECENEKLI_URUN { get; set; }
        public string ERP_DEPO_ID { get; set; }
        /// <summary>
        /// ODENEN_MIKTAR is a plain double that defaults to 0, while ODENECEK_MIKTAR is nullable,
        /// so arithmetic on ODENECEK_MIKTAR needs ?? 0 or it yields null.
        /// </summary>
        public double ODENEN_MIKTAR { get; set; }
        public Nullable<double> ODENECEK_MIKTAR { get; set; }
        /// <summary>
        /// The ODENEN_ amounts are doubles, unlike the decimal prices, so adding them to TUTAR
        /// needs casts.
        /// </summary>
        public Nullable<double> ODENEN_NAKIT { get; set; }
        public Nullable<double> ODENEN_KREDI { get; set; }
        public Nullable<double> ODENEN_TICKET { get; set; }
        public Nullable<double> ODENEN_CARI_AKTARMA { get; set; }
        public Nullable<decimal> INDIRIM_TUTARI { get; set; }
        /// <summary>
        /// KDV_DAHIL_HARIC is a nullable bool, so null is a third state next to true and false.
        /// </summary>
        public Nullable<bool> KDV_DAHIL_HARIC { get; set; }
    }
}
