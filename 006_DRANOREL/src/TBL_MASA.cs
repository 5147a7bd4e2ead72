/*
 * Holds one TBL_MASA record in auto-implemented properties with no logic. KAPASITE and
 * AKTIF_KISI_SAYISI, like ACILIS_ZAMANI and KAPANIS_ZAMANI, are set independently, so no bound or
 * ordering between them is kept.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_MASA
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public string KODU { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> KAPASITE { get; set; }
        public Nullable<int> AKTIF_KISI_SAYISI { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        /// <summary>
        /// REZERVE_EDEN is a free string with no link to any of the ID properties.
        /// </summary>
        public string REZERVE_EDEN { get; set; }
        /// <summary>
        /// DURUM_ID and DETAY_MEVCUT are nullable bytes, limited to 0 through 255.
        /// </summary>
        public Nullable<byte> DURUM_ID { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<int> MASA_TIP_ID { get; set; }
        public Nullable<System.DateTime> ACILIS_ZAMANI { get; set; }
        public Nullable<System.DateTime> KAPANIS_ZAMANI { get; set; }
        /// <summary>
        /// INDIRIM_TURU is byte? and INDIRIM_DEGERI is decimal?. The class only stores them and
        /// applies neither to anything.
        /// </summary>
        public Nullable<byte> INDIRIM_TURU { get; set; }
        public Nullable<decimal> INDIRIM_DEGERI { get; set; }
        public Nullable<byte> DETAY_MEVCUT { get; set; }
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
