/*
 * Holds one record with the same property names and types as TBL_SIPARIS_BASLIK except
 * GY_ORDER_ID, declared as a partial class with no logic. The properties come in a slightly
 * different order, so code that copies values by position rather than by name would pair them
 * differently. Copying by name carries every value except GY_ORDER_ID across.
 */
using System;

namespace DRANOREL
{
    public partial class TBL_SIPARIS_BASLIK_TEMP
    {
        /// <summary>
        /// An int that defaults to 0 until set, and its values fit TBL_SIPARIS_BASLIK.ID, also int,
        /// without a cast.
        /// </summary>
        public int ID { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public string FIS_NO { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> SIPARIS_SAHIBI_CARI_ID { get; set; }
        public Nullable<int> ADRES_ID { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        /// <summary>
        /// Decimal, as in TBL_SIPARIS_BASLIK, so assigning between the two needs no conversion.
        /// </summary>
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        public Nullable<decimal> TOPLAM { get; set; }
        public Nullable<decimal> TOPLAM_KDV { get; set; }
        public Nullable<decimal> TOPLAM_ISKONTO { get; set; }
        public Nullable<decimal> TOPLAM_IKRAM { get; set; }
        public Nullable<decimal> TOPLAM_ARA { get; set; }
        public Nullable<decimal> TOPLAM_GENEL { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> KAPANIS_SAATI { get; set; }
        public Nullable<int> BASLATAN_PERSONEL_ID { get; set; }
        public Nullable<int> SONLANDIRAN_PERSONEL_ID { get; set; }
        public string SIPARIS_SAHIBI { get; set; }
        public string REZERVE_EDEN { get; set; }
        /// <summary>
        /// GUN_TARIHI and SENK_YAPILDI sit here, before the TASIMA properties, whereas
        /// TBL_SIPARIS_BASLIK places them after SIPARIS_ACIKLAMASI.
        /// </summary>
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<bool> SENK_YAPILDI { get; set; }
        public Nullable<int> TASIMAYA_VEREN_KULLANICI_ID { get; set; }
        public Nullable<int> TASIMAYI_ALAN_KURYE_CARI_ID { get; set; }
        public Nullable<System.DateTime> TASIMA_BASLAMA_SAATI { get; set; }
        public Nullable<System.DateTime> TASIMA_BITIS_SAATI { get; set; }
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public Nullable<byte> PAKET_SIPARIS_TURU { get; set; }
        public string SIPARIS_ACIKLAMASI { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
