/*
 * Adds, updates or deletes the product entries linked to a menu.
 */
using System.Linq;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_URUN_MENU_URUN : BllBaseAbstract<TBL_URUN_MENU_URUN>
    {
        public void UrunMenuUrunEkleGuncelle(TBL_URUN_MENU_URUN urunMenuUrun)
        {
            if (urunMenuUrun.ID > 0)
            {
                Update(urunMenuUrun);
            }
            else
            {
                // A new entry is added only if its menu and unit pair is not already stored. A
                // duplicate is ignored without any error.
                TBL_URUN_MENU_URUN mj = GetAll(a => a.URUN_MENU_ID == urunMenuUrun.URUN_MENU_ID && a.URUN_BIRIM_ID == urunMenuUrun.URUN_BIRIM_ID).FirstOrDefault();
                if (mj == null) Add(urunMenuUrun);
            }
        }

        public void urunMenuUrunSil(int urunMenuUrunID)
        {
            Delete(new TBL_URUN_MENU_URUN
            {
                ID = urunMenuUrunID
            });
        }
    }
}
