/*
 * Pairs a product unit, with its product, image and category, with YS_URUN_ID and GY_URUN_ID, both
 * kept as nullable text.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_URUN_BIRIM_BAZLI_YS_ESITLEME
    {
        public int ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_RESIM { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public string KATEGORI_ADI { get; set; }
        public string YS_URUN_ID { get; set; }
        public string GY_URUN_ID { get; set; }
    }
}
