using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_CARI_PUAN : BllBaseAbstract<VW_CARI_PUAN>
    {
        // The customer's points that are valid today and not yet spent, the soonest to expire first.
        public List<VW_CARI_PUAN> KullanilabilirPuanListesi(int cariID)
        {
            DateTime simdi = DateTime.Now;
            return GetAll(a => a.CARI_ID == cariID && a.KALAN_PUAN > 0
                    && (a.BASLANGIC == null || a.BASLANGIC <= simdi) && (a.BITIS == null || a.BITIS >= simdi))
                .OrderBy(a => a.BITIS ?? DateTime.MaxValue).ToList();
        }
    }
}
