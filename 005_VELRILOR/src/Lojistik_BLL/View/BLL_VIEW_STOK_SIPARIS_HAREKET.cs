/*
 * Lists rows of the VW_STOK_SIPARIS_HAREKET view by stock order and stock item.
 */
using MELVEREX;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_STOK_SIPARIS_HAREKET : BllBaseAbstract<VW_STOK_SIPARIS_HAREKET>
    {
        public List<VW_STOK_SIPARIS_HAREKET> StokSiparisHareketleri(int stokSiparisID, int stokID, int stokHareket)
        {
           
            // Passing -1 for stokSiparisID or stokID drops that condition, so passing -1 for both
            // returns every row.
            var req = new BLL_VIEW_STOK_SIPARIS_HAREKET().GetAll(a =>
                                                    (stokSiparisID == -1 ? true : a.STOK_FIS_SIPARIS_ID == stokSiparisID) &&
                                                     (stokID == -1 ? true : a.STOK_ID == stokID)).ToList();
           
            return req;
        }
    }
}
