/*
 * Holds one VW_BOMLINE as Recete and a list of them as ReceteDetaylari; the list starts null.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class ReceteVeDetaylari
    {
        public VW_BOMLINE Recete { get; set; }
        public List<VW_BOMLINE> ReceteDetaylari { get; set; }
    }
}
