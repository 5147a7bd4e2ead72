/*
 * A flat row that puts product columns (name, code, order, picture, type, tax rates, rating) side
 * by side with region, section, category and unit columns. Apart from ID and URUN_BIRIM_ID, every
 * value type is Nullable and every other member a string, so a column with no value in a row reads
 * as null rather than zero or false.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_URUN_BOLGE_BOLUM
    {
        public int ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_KODU { get; set; }
        public Nullable<int> URUN_SIRA { get; set; }
        public string URUN_RESIM { get; set; }
        public Nullable<byte> URUN_TIP { get; set; }
        public Nullable<bool> PLU { get; set; }
        public Nullable<long> RATING { get; set; }
        public Nullable<bool> SECENEKLI_URUN { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public Nullable<short> KDV__SATIS { get; set; }
        public Nullable<short> KDV_SATINALMA { get; set; }
        public string KATEGORI_ADI { get; set; }
        public Nullable<int> ANA_KATEGORI_ID { get; set; }
        /// <summary>
        /// URUN_BIRIM_ID is a plain int, unlike the unit columns around it, so it cannot hold null.
        /// </summary>
        public int URUN_BIRIM_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public string BIRIM_BARKOD { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public string YS_URUN_ID { get; set; }
        public Nullable<short> FIYAT_TIP { get; set; }
        public Nullable<short> ONCELIK { get; set; }
        public Nullable<int> URUN_MENU { get; set; }
        public string CARI_GRUP_KODU { get; set; }
    }
}
