/*
 * Stores one record pairing two nullable int IDs with a nullable decimal FIYAT_FARK, with no
 * logic.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_URUN_MENU_URUN
    {
        public int ID { get; set; }
        public Nullable<int> URUN_MENU_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<decimal> FIYAT_FARK { get; set; }
    }
}
