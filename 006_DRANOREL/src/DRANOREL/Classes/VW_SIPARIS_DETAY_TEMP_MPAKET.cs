/*
 * Carries only a long ID and a nullable SIPARIS_ID per row.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_TEMP_MPAKET
    {
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
    }
}
