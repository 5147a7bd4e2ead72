/*
 * Reads VW_CARIKART_HIZMET_NOKTASI rows located in a region or in any region BLL_BOLGE returns
 * along with it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using ZEN_DAL;
using ZEN_DAL.Model;
using Modeller.Model;
using System.Data.Entity;
using ZEN_BLL.Database;
using ZEN_BLL.Business;
using ZEN_DAL.Entities;

namespace ZEN_BLL.View
{
    public class BLL_VIEW_CARIKART_HIZMET_NOKTASI : BllBaseAbstract<VW_CARIKART_HIZMET_NOKTASI>
    {

        public List<VW_CARIKART_HIZMET_NOKTASI> GetirBolgeID(int bolgeID,int take)
        {
            List<BolgeModel> bolgeListesi = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(bolgeID, true);
            // Rows must have a YER_ID in this ID list and a UYGULAMA_PAKET_ID of 1, 2 or 3. At
            // most take rows are returned, so take 0 gives an empty list.
            List<int> bolgeIDList = bolgeListesi.Select(a => a.ID).ToList();
            List<VW_CARIKART_HIZMET_NOKTASI> list = new BLL_VIEW_CARIKART_HIZMET_NOKTASI()
                .GetAll(a => bolgeIDList.Contains(a.YER_ID.Value) && (a.UYGULAMA_PAKET_ID == 1 || a.UYGULAMA_PAKET_ID == 2 || a.UYGULAMA_PAKET_ID == 3)).Take(take).ToList();
            return list;
        }
    }
}
