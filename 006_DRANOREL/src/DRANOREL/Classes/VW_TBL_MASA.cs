/*
 * Holds a MASA row's MASA_ADI, MASA_SIRA, BOLGE_ID, DURUM_ID byte and NFC_ID text; only ID cannot
 * be null.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_TBL_MASA
    {
        public int ID { get; set; }
        public string MASA_ADI { get; set; }
        public Nullable<int> MASA_SIRA { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<byte> DURUM_ID { get; set; }
        public string NFC_ID { get; set; }
    }
}
