/*
 * Exposes only an int ID per row, with no other field.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_SECENEK_BOLUM_YAZICI
    {
        public int ID { get; set; }
    }
}
