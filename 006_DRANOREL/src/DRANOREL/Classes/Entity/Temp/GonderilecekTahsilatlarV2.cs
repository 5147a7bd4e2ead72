using System.Collections.Generic;

namespace DRANOREL.Entity
{
    // Cash movements to send to the ERP (grouped) and the ids of the rows they cover.
    public class GonderilecekTahsilatlarV2
    {
        public List<VW_KASA_HAREKET> tahsilatlar { get; set; }
        public List<int> IDList { get; set; }
    }
}
