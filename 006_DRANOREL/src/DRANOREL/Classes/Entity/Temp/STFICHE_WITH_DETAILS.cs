/*
 * Pairs one LG_001_01_STFICHE with a list of LG_001_01_STLINE rows; STLINE starts null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class STFICHE_WITH_DETAILS
    {
        public LG_001_01_STFICHE STFICHE { get; set; }
        public List<LG_001_01_STLINE> STLINE { get; set; }
    }
}
