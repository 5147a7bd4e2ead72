/*
 * Holds one row of a view as settable properties, with no methods, no shared state and no [Table]
 * attribute. Its columns overlap VW_SIPARIS_BASLIK_AKTIF. It adds KAPANIS_SAATI, SYNC_DURUM and
 * SIPARIS_SAHIBI_CARI_UNVAN, and it has no MASA_ID, no LAT/LNG pairs and no TASIMA or KURYE
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    public class VW_SIPARIS_BASLIK_KAPALI
    {
        public int ID { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public string GY_ORDER_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> KAPANIS_SAATI { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> BASLATAN_PERSONEL_ID { get; set; }
        /// <summary>
        /// SYNC_DURUM is a nullable bool with three states, so a test such as == true treats null
        /// the same as false.
        /// </summary>
        public Nullable<bool> SYNC_DURUM { get; set; }
        public string OLUSTURAN_PERSONEL { get; set; }
        public string MASA_ADI { get; set; }
        public Nullable<int> MASA_SIRA { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<decimal> TOPLAM_TUTAR { get; set; }
        public Nullable<decimal> ODENEN_TUTAR { get; set; }
        public string SIPARIS_DURUM_ADI { get; set; }
        public string CARI_UNVAN { get; set; }
        public string SIPARIS_SAHIBI_CARI_UNVAN { get; set; }
        public string ADRES { get; set; }
        public string ADRES_TARIFI { get; set; }
        /// <summary>
        /// ADRES_ID is non-nullable here, as in the AKTIF type, and defaults to 0 on a new
        /// instance.
        /// </summary>
        public int ADRES_ID { get; set; }
        public string CARI_TELEFON { get; set; }
        public string CARI_TELEFON2 { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> SIPARIS_SAHIBI_CARI_ID { get; set; }
        public string SIPARIS_SAHIBI { get; set; }
        public string SIPARIS_ACIKLAMASI { get; set; }
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public string ODEME_TIPI_ADI { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public Nullable<byte> PAKET_SIPARIS_TURU { get; set; }
        public string GECEN_ZAMAN { get; set; }
        /// <summary>
        /// GECEN_DAKIKA is a string here, matching the TEMP variant but not the nullable int in
        /// VW_SIPARIS_BASLIK_AKTIF.
        /// </summary>
        public string GECEN_DAKIKA { get; set; }
    }
}
