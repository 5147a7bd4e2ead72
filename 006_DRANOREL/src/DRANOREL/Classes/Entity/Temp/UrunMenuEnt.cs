/*
 * Pairs one TBL_URUN_MENU with a list of VW_URUN_MENU_URUN rows; the list starts null.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class UrunMenuEnt
    {
        public TBL_URUN_MENU UrunMenu { get; set; }
        public List<VW_URUN_MENU_URUN> UrunMenuUrunListesi { get; set; }
    }
}
