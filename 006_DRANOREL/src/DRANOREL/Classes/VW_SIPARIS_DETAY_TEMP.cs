/*
 * Holds a temporary order line's quantity, price, states, KAYNAK_REF, MASA_ADI and paid amounts.
 * As in VW_SIPARIS_DETAY, only ODENEN_MIKTAR is a plain double, defaulting to 0, while
 * ODENECEK_MIKTAR may be null.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_TEMP
    {
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        public Nullable<byte> DURUM_ID { get; set; }
        public Nullable<byte> HAZIR_SERVIS_DURUM { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public string MASA_ADI { get; set; }
        public double ODENEN_MIKTAR { get; set; }
        public Nullable<double> ODENECEK_MIKTAR { get; set; }
    }
}
