/*
 * Stores the values of one unit-level record: several ID and code strings, a decimal FIYAT, two
 * double amounts, a few flags and descriptive text. Everything is held as auto-properties with no
 * logic.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_URUN_BIRIM
    {
        public int ID { get; set; }
        /// <summary>
        /// Nullable and unchecked here. A null, or a value with no matching row, is accepted as is,
        /// so any lookup by it must handle finding nothing.
        /// </summary>
        public Nullable<int> URUN_ID { get; set; }
        public string GY_URUN_ID { get; set; }
        public string YS_URUN_ID { get; set; }
        public string ERP_ID { get; set; }
        public string ERP_ID_STOK { get; set; }
        public string ERP_ID_STOK_FIYAT { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public string BIRIM_KOD { get; set; }
        public string BIRIM_ACIKLAMA { get; set; }
        public Nullable<bool> TERAZI_BIRIMI { get; set; }
        /// <summary>
        /// FIYAT is decimal while ANA_BIRIM_DEGER and BIRIM_DEGER are double. C# has no implicit
        /// conversion between the two, so FIYAT * BIRIM_DEGER does not compile without an explicit
        /// cast on one side.
        /// </summary>
        public Nullable<decimal> FIYAT { get; set; }
        public string HAZIRLANMA_SURESI { get; set; }
        public string KALORI_DEGERI { get; set; }
        public string ACIKLAMA { get; set; }
        public string ICINDEKILER { get; set; }
        public string BIRIM_BARKOD { get; set; }
        public Nullable<bool> ANA_BIRIM { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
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
