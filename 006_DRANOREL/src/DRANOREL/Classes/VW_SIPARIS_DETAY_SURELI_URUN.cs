/*
 * Holds a line's TANIMLANAN_SURE with GUN_TARIHI and the minute counts GECEN_DAKIKA and
 * KALAN_DAKIKA; all are nullable, so arithmetic on them yields null when any one is null.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_SURELI_URUN
    {
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<byte> DURUM_ID { get; set; }
        public Nullable<double> TANIMLANAN_SURE { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> GECEN_DAKIKA { get; set; }
        public Nullable<int> KALAN_DAKIKA { get; set; }
    }
}
