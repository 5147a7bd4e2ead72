/*
 * Flat data holder of fifty-two auto-properties with no behaviour. ID is a long. URUN_ID,
 * KATEGORI_ID and MASA_ID are plain ints that read 0 when unset, while most other members are
 * Nullable and read null. Monetary members are decimal and quantities are double, so combining
 * them needs casts.
 */
#pragma warning disable CS1591

namespace DRANOREL
{
    using System;
    
    public class SP_RPR_SIPARIS_DETAY_Result
    {
        /// <summary>
        /// Long, so storing it into an int field needs a checked cast for values above 2147483647.
        /// </summary>
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<double> SIPARIS_DETAY_MIKTAR { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_BIRIM_FIYAT { get; set; }
        public Nullable<byte> KDV { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_TUTAR { get; set; }
        public string SIPARIS_DETAY_ACIKLAMA { get; set; }
        public string SIPARIS_DETAY_URUN_SECENEGI { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<byte> SIPARIS_DETAY_DURUM_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID { get; set; }
        public Nullable<System.DateTime> SIPARIS_DETAY_ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> SIPARIS_DETAY_SILINME_TARIHI { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public string FIS_NO { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_KDV { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_ISKONTO { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_IKRAM { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_ARA { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_GENEL { get; set; }
        public Nullable<System.DateTime> SIPARIS_ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> SIPARIS_KAPANIS_SAATI { get; set; }
        public Nullable<int> SIPARIS_BASLATAN_PERSONEL_ID { get; set; }
        public Nullable<int> SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }
        public string REZERVE_EDEN { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public string BOLGE_ADI { get; set; }
        public string BOLUM_ADI { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_RESIM { get; set; }
        /// <summary>
        /// Plain int, unlike the Nullable ids nearby; 0 stands in for unset.
        /// </summary>
        public int URUN_ID { get; set; }
        public string BIRIM_ADI { get; set; }
        public string KATEGORI_ADI { get; set; }
        public int KATEGORI_ID { get; set; }
        public string KATEGORI_RESIM { get; set; }
        /// <summary>
        /// Non-nullable like URUN_ID, so a missing MASA_ID is indistinguishable from 0.
        /// </summary>
        public int MASA_ID { get; set; }
        public string MASA_ADI { get; set; }
        public string SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD { get; set; }
        public string SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ADSOYAD { get; set; }
        public string SIPARIS_BASLIK_DURUM_ADI { get; set; }
        public string SIPARIS_DETAY_DURUM_ADI { get; set; }
        /// <summary>
        /// Nullable decimal. Subtracting it from SIPARIS_DETAY_TUTAR yields null if either is null,
        /// so use GetValueOrDefault() to treat null as 0.
        /// </summary>
        public Nullable<decimal> INDIRIM_TUTARI { get; set; }
    }
}
