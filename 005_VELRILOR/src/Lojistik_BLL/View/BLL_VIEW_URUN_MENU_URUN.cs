/*
 * Returns the VW_URUN_MENU_URUN rows whose URUN_MENU_ID matches, queried through a new instance of
 * this class.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_MENU_URUN : BllBaseAbstract<VW_URUN_MENU_URUN>
    {
       public List<VW_URUN_MENU_URUN> GetirUrunMenuID(int urunMenuID)
        {
            var urunler =new BLL_VIEW_URUN_MENU_URUN().GetAll(a => a.URUN_MENU_ID == urunMenuID).ToList();
            return urunler;
        }
    }
}
