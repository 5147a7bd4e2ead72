using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    // An ERP order fiche with its lines, as sent to the M320 middleware (/api/Belge/SiparisKaydet).
    public class _ORDERFICHE_WITH_DETAILS
    {
        public LS_Siparis ORDER_FICHE { get; set; }
        public List<LS_SiparisDetay> ORDER_DETAILS { get; set; }
    }
}
