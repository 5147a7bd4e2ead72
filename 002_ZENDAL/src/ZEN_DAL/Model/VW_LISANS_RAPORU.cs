/*
 * Holds one row with no behaviour. It shares ID, CARIKART_ID, UYGULAMA_ID, UYGULAMA_PAKET_ID,
 * LISANS_TURU_ID, KULLANICI_SAYISI and both dates with VW_LISANS, with the same types, and adds
 * strings UNVAN through LISANSTURU.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_LISANS_RAPORU
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public int UYGULAMA_ID { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        /// <summary>
        /// LISANS_TURU_ID is a nullable short and LISANSTURID is a nullable int. They are separate
        /// members, and nothing here keeps them equal.
        /// </summary>
        public Nullable<short> LISANS_TURU_ID { get; set; }
        public Nullable<int> KULLANICI_SAYISI { get; set; }
        public Nullable<System.DateTime> LISANS_BASLANGIC { get; set; }
        public Nullable<System.DateTime> LISANS_BITIS { get; set; }
        public Nullable<int> ERPID { get; set; }
        public string CARI_KOD { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI { get; set; }
        public string EMAIL { get; set; }
        public string GSM { get; set; }
        public string TEL { get; set; }
        public string ADRES { get; set; }
        public string REFERANS { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public Nullable<short> UYARI { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public string PAKET_ADI { get; set; }
        public Nullable<int> LISANSTURID { get; set; }
        public string LISANSTURU { get; set; }
        /// <summary>
        /// KALAN_GUN is a stored nullable int and is not computed here from LISANS_BITIS. A
        /// negative value fits the type.
        /// </summary>
        public Nullable<int> KALAN_GUN { get; set; }
    }
}
