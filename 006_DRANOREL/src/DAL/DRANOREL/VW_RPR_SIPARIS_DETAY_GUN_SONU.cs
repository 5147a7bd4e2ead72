/*
 * Carries one row of a reporting view as a plain set of settable properties, with no methods, no
 * shared state and no required call order. Unlike the sibling classes marked with [Table], it has
 * no mapping attribute, so the source it binds to is decided outside this class. Nullable<T> marks
 * each column that may hold no value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    public class VW_RPR_SIPARIS_DETAY_GUN_SONU
    {
        /// <summary>
        /// ID is a non-nullable long, so a new instance starts at 0 until it is set.
        /// </summary>
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<double> SIPARIS_DETAY_MIKTAR { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_BIRIM_FIYAT { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<byte> SIPARIS_DETAY_DURUM_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_TUTAR { get; set; }
        public Nullable<int> SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        public Nullable<int> SIPARIS_BASLATAN_PERSONEL_ID { get; set; }
        public Nullable<int> SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<System.DateTime> SIPARIS_ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> SIPARIS_KAPANIS_SAATI { get; set; }
        public string BOLGE_ADI { get; set; }
        public string BOLUM_ADI { get; set; }
        public string MASA_ADI { get; set; }
        public string SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD { get; set; }
        public string SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD { get; set; }
        public Nullable<int> YETKI_GRUP { get; set; }
        public string KATEGORI_ADI { get; set; }
        /// <summary>
        /// KATEGORI_ID and PARENT_KATEGORI_ID are plain int, unlike most fields here. An instance
        /// created without them set reads 0 rather than null, so callers cannot tell an unset value
        /// from a stored 0.
        /// </summary>
        public int KATEGORI_ID { get; set; }
        public string PARENT_KATEGORI_ADI { get; set; }
        public int PARENT_KATEGORI_ID { get; set; }
        public Nullable<int> MASA_BOLGE_ID { get; set; }
    }
}
