/*
 * Holds one fiche row keyed by LOGICALREF through [Key], with FIS_TUR_ID, TARIH, CARI fields and a
 * nullable STOK_FIS.
 */
namespace DRANOREL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class VW_STOK_SIPARIS_FIS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> FIS_TUR_ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public Nullable<int> STOK_FIS { get; set; }
    }
}
