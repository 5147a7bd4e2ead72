using System.Collections.Generic;

namespace DRANOREL.Entity
{
    // A temporary (smart-table / mPaket) order with its lines.
    public class SiparisVeDetaylariEntTemp
    {
        public VW_SIPARIS_BASLIK_AKTIF_TEMP SIPARIS_BASLIK { get; set; }
        public List<VW_SIPARIS_DETAY_TEMP> SIPARIS_DETAYLARI { get; set; }
    }
}
