/*
 * Stores one category record with a nullable PARENT_ID, name, image and icon strings, a SIRA order
 * value and seven GORUNTULE flags. It also carries the shared trailing block and has no logic.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_URUN_KATEGORI
    {
        public int ID { get; set; }
        /// <summary>
        /// Nothing here stops PARENT_ID from equalling ID or forming a loop. Code that follows it
        /// from record to record must stop on null and guard against cycles.
        /// </summary>
        public Nullable<int> PARENT_ID { get; set; }
        public string ADI { get; set; }
        public string RESIM { get; set; }
        public Nullable<int> SIRA { get; set; }
        public string ICON { get; set; }
        /// <summary>
        /// Each GORUNTULE flag is a separate Nullable&lt;bool&gt;, and null is neither true nor
        /// false.
        /// </summary>
        public Nullable<bool> GORUNTULE_SERVIS { get; set; }
        public Nullable<bool> GORUNTULE_MOBIL_SERVIS { get; set; }
        public Nullable<bool> GORUNTULE_PAKET_SERVIS { get; set; }
        public Nullable<bool> GORUNTULE_PERAKENDE { get; set; }
        public Nullable<bool> GORUNTULE_SELF_SERVIS { get; set; }
        public Nullable<bool> GORUNTULE_AKILLI_MASA { get; set; }
        public Nullable<bool> GORUNTULE_MOBIL_PAKET_SERVIS_UYGULAMASI { get; set; }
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
