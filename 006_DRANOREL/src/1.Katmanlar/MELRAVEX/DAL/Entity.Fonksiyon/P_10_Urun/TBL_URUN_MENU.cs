/*
 * Stores one record of four values: ID, a nullable URUN_BIRIM_ID, a BASLIK string and a nullable
 * SIRA.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_URUN_MENU
    {
        public int ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public string BASLIK { get; set; }
        public Nullable<int> SIRA { get; set; }
    }
}
