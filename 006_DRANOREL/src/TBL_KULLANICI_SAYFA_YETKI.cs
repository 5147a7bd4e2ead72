/*
 * Holds one TBL_KULLANICI_SAYFA_YETKI record as settable properties only. It has both OZEL_ALAN1
 * to OZEL_ALAN3 and OZEL_ALAN_1 to OZEL_ALAN_5, which are distinct properties whose types differ
 * by position.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_KULLANICI_SAYFA_YETKI
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<int> KULLANICI_YETKI_ID { get; set; }
        public Nullable<int> SAYFA_ID { get; set; }
        /// <summary>
        /// EKLE, GUNCELLE, SIL, LISTELE and GORUNTULE are independent nullable bools, so each can
        /// be true, false or null and no combination is enforced.
        /// </summary>
        public Nullable<bool> EKLE { get; set; }
        public Nullable<bool> GUNCELLE { get; set; }
        public Nullable<bool> SIL { get; set; }
        public Nullable<bool> LISTELE { get; set; }
        public Nullable<bool> GORUNTULE { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public Nullable<bool> OZEL_ALAN2 { get; set; }
        public Nullable<double> OZEL_ALAN3 { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        /// <summary>
        /// BASLANGIC_TARIHI and BITIS_TARIHI are not checked against each other, so an end earlier
        /// than the start is accepted.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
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
        /// <summary>
        /// Unlike the other classes here, AKTIF is short? in this class, so code written for their
        /// bool? AKTIF, such as AKTIF == true, does not compile against this one.
        /// </summary>
        public Nullable<short> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
