/*
 * Pairs one closed order header view row with its order line rows.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class KapaliSiparisVeDetaylariEnt
    {
        public VW_SIPARIS_BASLIK_KAPALI SIPARIS_BASLIK { get; set; }
        public List<VW_SIPARIS_DETAY> SIPARIS_DETAYLARI { get; set; }
    }
}
