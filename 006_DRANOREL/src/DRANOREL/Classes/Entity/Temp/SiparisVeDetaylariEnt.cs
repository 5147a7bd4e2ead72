/*
 * Bundles an order header with two lists of detail rows and two FiyatEnt results, FiyatSonuc and
 * FiyatSonucTemp; every member starts null.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class SiparisVeDetaylariEnt
    {
        public VW_SIPARIS_BASLIK_AKTIF SIPARIS_BASLIK { get; set; }
        public List<VW_SIPARIS_DETAY> SIPARIS_DETAYLARI { get; set; }
        public List<VW_SIPARIS_DETAY_TEMP> TEMP_SIPARIS_DETAYLARI { get; set; }
        public FiyatEnt FiyatSonuc { get; set; }
        public FiyatEnt FiyatSonucTemp { get; set; }
    }
}
