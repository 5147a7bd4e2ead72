/*
 * Holds one row of VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET, bound through [Table], as plain settable
 * properties with no logic. Its column set is narrower than the other AKTIF types, and CARI_TARIF
 * appears only here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    [Table("VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET")]
    public class VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<decimal> TOPLAM_TUTAR { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_TARIF { get; set; }
        public string CARI_TELEFON { get; set; }
        public string CARI_TELEFON2 { get; set; }
        public string ADRES { get; set; }
        public string ADRES_TARIFI { get; set; }
        /// <summary>
        /// ADRES_ID is a non-nullable int, so an instance built without it reads 0, and that cannot
        /// be told apart from a stored 0.
        /// </summary>
        public int ADRES_ID { get; set; }
        public Nullable<System.DateTime> TASIMA_BASLAMA_SAATI { get; set; }
        public Nullable<System.DateTime> TASIMA_BITIS_SAATI { get; set; }
        public Nullable<int> TASIMAYA_VEREN_KULLANICI_ID { get; set; }
        public string TASIMAYI_ALAN_KURYE_ADI_SOYADI { get; set; }
        public Nullable<int> TASIMAYI_ALAN_KURYE_CARI_ID { get; set; }
        public string TASIMAYI_VEREN_KURYE_ADI_SOYADI { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public string SIPARIS_ACIKLAMASI { get; set; }
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public string SIPARIS_SAHIBI { get; set; }
    }
}
