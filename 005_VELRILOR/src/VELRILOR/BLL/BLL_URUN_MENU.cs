/*
 * Creates, updates and deletes product menus, and builds each menu of a product unit together with
 * the products shown in that menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;

namespace VELRILOR.Business
{
    public class BLL_URUN_MENU : BllBaseAbstract<TBL_URUN_MENU>
    {
        /// <summary>
        /// An ID greater than zero marks a saved menu to update, and zero or less marks a new one
        /// to add.
        /// </summary>
        public void UrunMenuEkleGuncelle(TBL_URUN_MENU menu)
        {
            if (menu.ID > 0)
            {
                Update(menu);
            }
            else
            {
                Add(menu);
            }
        }

        public void UrunMenuSil(int urunMenuID)
        {
            // The linked menu-product rows are read before the menu is deleted, and are then
            // deleted one by one, so that none are left pointing at the removed menu.
            List<TBL_URUN_MENU_URUN> bagliUrunList = new BLL_URUN_MENU_URUN()
                .GetAll(a => a.URUN_MENU_ID == urunMenuID).ToList();

            // A stub entity carrying only the ID is enough for the delete.
            Delete(new TBL_URUN_MENU
            {
                ID = urunMenuID
            });

            foreach (TBL_URUN_MENU_URUN prd in bagliUrunList)
            {
                new BLL_URUN_MENU_URUN().Delete(prd);
            }
        }

        public List<TBL_URUN_MENU> GetirUrunBirimID(int urunBirimID)
        {
            var menuList = new BLL_URUN_MENU().GetAll(a => a.URUN_BIRIM_ID == urunBirimID).ToList();
            return menuList;
        }

        public List<UrunMenuEnt> GetirUrunBirimIDMenuListesi(int urunBirimID)
        {
            var menuListEnt = new List<UrunMenuEnt>();
            List<TBL_URUN_MENU> menuList = GetirUrunBirimID(urunBirimID);
            List<int> urunMenuIDList = menuList.Select(a => a.ID).ToList();
            // One query fetches the view rows for all menus at once, and they are then grouped per
            // menu in memory. A menu with no rows gets an empty list.
            List<VW_URUN_MENU_URUN> urunMenuUrunList = new BLL_VIEW_URUN_MENU_URUN().GetAll(a => urunMenuIDList.Contains(a.URUN_MENU_ID.Value)).ToList();
            foreach (var urunMenu in menuList)
            {
                var urunMenuEnt = new UrunMenuEnt();
                urunMenuEnt.UrunMenu = urunMenu;
                urunMenuEnt.UrunMenuUrunListesi = urunMenuUrunList.Where(a => a.URUN_MENU_ID == urunMenu.ID).ToList();
                menuListEnt.Add(urunMenuEnt);
            }
            return menuListEnt;
        }
    }
}
