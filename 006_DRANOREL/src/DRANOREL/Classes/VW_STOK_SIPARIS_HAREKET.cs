/*
 * Links a LOGICALREF-keyed row to a STOK_FIS_SIPARIS_ID and a STOK_ID, both nullable.
 */
namespace DRANOREL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class VW_STOK_SIPARIS_HAREKET
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> STOK_FIS_SIPARIS_ID { get; set; }
        public Nullable<int> STOK_ID { get; set; }
    }
}
