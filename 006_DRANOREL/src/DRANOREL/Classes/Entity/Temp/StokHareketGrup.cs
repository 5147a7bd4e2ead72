/*
 * Groups a LG_001_01_STFICHE with a list of int order IDs and a list of VW_STOK_HAREKET rows; both
 * lists start null.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class StokHareketGrup
    {
        public LG_001_01_STFICHE STFICHE { get; set; }
        public List<int> GruplanmisSiparisIDList { get; set; }
        public List<VW_STOK_HAREKET> STLINE_VIEW { get; set; }
    }
}
