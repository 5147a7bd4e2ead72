/*
 * Holds one flattened row with no logic. It carries UYGULAMA_ID, UYGULAMA_ADI and PAKET_ADI beside
 * the ids, and HDD_SERI as a string, as in TBL_LISANS_HAREKET.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_LISANS
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        public string HDD_SERI { get; set; }
        public Nullable<short> LISANS_TURU_ID { get; set; }
        /// <summary>
        /// TOPLAM_KULLANICI_SAYISI and KULLANICI_SAYISI are nullable, but AKTIF_KULLANICI_SAYISI is
        /// a plain int. A comparison such as AKTIF_KULLANICI_SAYISI &gt;= KULLANICI_SAYISI gives
        /// false when KULLANICI_SAYISI is null, not an exception.
        /// </summary>
        public Nullable<int> TOPLAM_KULLANICI_SAYISI { get; set; }
        public Nullable<int> KULLANICI_SAYISI { get; set; }
        public Nullable<System.DateTime> LISANS_BASLANGIC { get; set; }
        /// <summary>
        /// LISANS_BASLANGIC and LISANS_BITIS are independent nullable dates, and nothing here keeps
        /// one before the other. A check such as LISANS_BITIS &lt; DateTime.Now returns false when
        /// LISANS_BITIS is null.
        /// </summary>
        public Nullable<System.DateTime> LISANS_BITIS { get; set; }
        public Nullable<int> SUBE_SAYISI { get; set; }
        public int UYGULAMA_ID { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public string PAKET_ADI { get; set; }
        public string UYGULAMA_KLASOR { get; set; }
        public string REGEDIT_PATH { get; set; }
        public Nullable<int> CARI_PARENT { get; set; }
        public string CARI_UNVAN { get; set; }
        public Nullable<short> CARI_SERVIS_KURULUM_YETKI { get; set; }
        public Nullable<short> CARI_VT_KURULUM_YETKI { get; set; }
        public int AKTIF_KULLANICI_SAYISI { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
    }
}
