/*
 * Response shape with a list of STFICHE_WITH_DETAILS and a list that maps each PK_ID to a list of
 * int ids.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
   
    public class GruplanmisStokFisResponse
    {
        public List<STFICHE_WITH_DETAILS> StokFisVeDetaylari { get; set; }
        public List<GrupluSiparisPKIDEsitleme> GruplanmisPKIDList { get; set; }
    }

    public class GrupluSiparisPKIDEsitleme
    {
        public int PK_ID { get; set; }
        public List<int> SiparisIDList { get; set; }
    }
}
