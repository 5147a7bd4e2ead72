/*
 * Pairs one VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET header with a list of VW_SIPARIS_DETAY_TEMP_MPAKET
 * lines; the list starts null.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class mPaketSiparislerTemp
    {
        public VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET SIPARIS_BASLIK { get; set; }
        public List<VW_SIPARIS_DETAY_TEMP_MPAKET> SIPARIS_DETAYLARI { get; set; }
    }
}
