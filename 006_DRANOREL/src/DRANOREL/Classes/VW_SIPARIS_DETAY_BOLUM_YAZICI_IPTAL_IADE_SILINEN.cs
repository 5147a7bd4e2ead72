/*
 * Exposes only a long ID per row; it carries no other field.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_BOLUM_YAZICI_IPTAL_IADE_SILINEN
    {
        public long ID { get; set; }
    }
}
