using System.Collections.Generic;

namespace DRANOREL.Entity
{
    // Collections to send to the ERP (grouped) and the ids of the rows they cover.
    public class GonderilecekTahsilatlar
    {
        public List<VW_ODEME_DETAY_ENTEGRASYON> tahsilatlar { get; set; }
        public List<int> IDList { get; set; }
    }
}
