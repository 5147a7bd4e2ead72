/*
 * One row: an ID, a product reference, nullable double bounds ILK_DEGER and SON_DEGER, and a
 * decimal price.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_URUN_BIRIM_SURELI
    {
        public int ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<double> ILK_DEGER { get; set; }
        public Nullable<double> SON_DEGER { get; set; }
        public Nullable<decimal> FIYAT { get; set; }
    }
}
