/*
 * Holds one TBL_KULLANICI record as plain settable properties. Besides the OZEL_ALAN_1 to RF_ID
 * block common to these classes, it carries TRAFIK_IZLEME and ERP_SYNC_YETKI between SENK_DURUMU
 * and AKTIF.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_KULLANICI
    {
        public int ID { get; set; }
        public string KULLANICI_ADI { get; set; }
        /// <summary>
        /// SIFRE is an ordinary string property with no transformation on get or set, so whatever
        /// is assigned is exactly what is read back.
        /// </summary>
        public string SIFRE { get; set; }
        public Nullable<int> YETKI_GRUP { get; set; }
        public string ADI_SOYADI { get; set; }
        public string KISA_KOD_ADI { get; set; }
        public Nullable<int> TERMINAL_ID { get; set; }
        public Nullable<int> KASA_ID { get; set; }
        public Nullable<int> KREDI_KASA_ID { get; set; }
        public string OS_USER_ID { get; set; }
        public Nullable<int> MPAKET_CARIKART_ID { get; set; }
        public Nullable<int> KURYE_CARIKART_ID { get; set; }
        /// <summary>
        /// AKTIFLIK and AKTIF are two independent nullable bools, and setting one does not change
        /// the other.
        /// </summary>
        public Nullable<bool> AKTIFLIK { get; set; }
        public string RESIM { get; set; }
        /// <summary>
        /// REFERANS_TIP is a nullable byte limited to 0 through 255, unlike the int-typed *_ID
        /// properties around it.
        /// </summary>
        public Nullable<byte> REFERANS_TIP { get; set; }
        public Nullable<int> DEPARTMAN_ID { get; set; }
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
        public Nullable<bool> TRAFIK_IZLEME { get; set; }
        public Nullable<bool> ERP_SYNC_YETKI { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
