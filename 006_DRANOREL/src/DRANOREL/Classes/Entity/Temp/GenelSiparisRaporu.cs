/*
 * Pairs one VW_SIPARIS_BASLIK_DETAYLI_RAPOR header with its list of VW_RPR_SIPARIS_DETAY rows.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class GenelSiparisRaporu
    {
        public List<VW_RPR_SIPARIS_DETAY> siparisDetaylari { get; set; }
        public VW_SIPARIS_BASLIK_DETAYLI_RAPOR siparisBaslik { get; set; }
    }
}
