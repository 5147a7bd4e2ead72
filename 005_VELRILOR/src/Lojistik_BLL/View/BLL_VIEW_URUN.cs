/*
 * Searches the VW_URUN product view by name or barcode and by category.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_URUN : BllBaseAbstract<VW_URUN>
    {
        public List<VW_URUN> UrunAra(string aranan,int kategoriID)
        {
            // An empty aranan matches all names. Otherwise the name matches without regard to
            // case, or the main barcode must match exactly. A kategoriID of -1 allows every
            // category.
            return GetAll(a => (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_ANA_BARKOD == aranan) && (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID)).ToList();
        }
    }
}
