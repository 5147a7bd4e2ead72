/*
 * Holds a product's IDs, name, barcode and category, with GIRIS, CIKIS and ERP_STOK_MIKTARI as
 * nullable doubles, so arithmetic on them yields null when any one is null.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_URUN
    {
        public int ID { get; set; }
        public string ERP_ID { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_ANA_BARKOD { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public Nullable<double> CIKIS { get; set; }
        public Nullable<double> ERP_STOK_MIKTARI { get; set; }
    }
}
