/*
 * Holds one product-unit row with product, category, BOLUM_ID and barcode fields, plus five KDV
 * rates as nullable shorts.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_URUN_BIRIM_BAZLI_MUHASEBE
    {
        public int ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_KODU { get; set; }
        public Nullable<int> URUN_SIRA { get; set; }
        public string URUN_RESIM { get; set; }
        public Nullable<byte> URUN_TIP { get; set; }
        public Nullable<bool> PLU { get; set; }
        public Nullable<bool> SECENEKLI_URUN { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public string KATEGORI_ADI { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public string BIRIM_BARKOD { get; set; }
        /// <summary>
        /// The KDV rates are shorts, so only whole numbers fit. KDV__SATIS is spelled with two
        /// underscores, so code that names it must match that spelling exactly.
        /// </summary>
        public Nullable<short> KDV_SATINALMA { get; set; }
        public Nullable<short> KDV__SATIS { get; set; }
        public Nullable<short> KDV_IADE { get; set; }
        public Nullable<short> KDV_PERAKENDE_SATIS { get; set; }
        public Nullable<short> KDV_PERAKENDE_IADE { get; set; }
    }
}
