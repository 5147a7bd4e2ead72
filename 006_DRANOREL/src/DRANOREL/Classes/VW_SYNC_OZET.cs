/*
 * Exposes only an int ID per row, with no other field.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SYNC_OZET
    {
        public int ID { get; set; }
    }
}
