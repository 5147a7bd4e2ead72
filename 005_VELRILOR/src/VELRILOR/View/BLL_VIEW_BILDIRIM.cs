/*
 * Reads notification view rows: every row when bildirimID is -1, otherwise only the row with that
 * ID.
 */
using VELRILOR.Araclar;
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_BILDIRIM : BllBaseAbstract<VW_BILDIRIM>
    {
        public List<VW_BILDIRIM> BildirimGetir(Int32 bildirimID)
        {
            var gelen = new BLL_VIEW_BILDIRIM().GetAll(a => (bildirimID == -1 ? true : a.ID == bildirimID));
            return gelen.ToList();
        }
    }
}
