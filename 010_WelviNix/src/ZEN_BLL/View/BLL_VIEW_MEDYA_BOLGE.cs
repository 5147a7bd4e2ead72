/*
 * Finds VW_MEDYA_BOLGE rows for a region, including the regions BLL_BOLGE lists together with it.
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
    public class BLL_VIEW_MEDYA_BOLGE : BllBaseAbstract<VW_MEDYA_BOLGE>
    {
        /// <summary>
        /// A row must match both a region ID from that list and one of the given reference type
        /// IDs. An empty referansTipIDListesi therefore always yields an empty result.
        /// </summary>
        public List<VW_MEDYA_BOLGE> MedyaBolgeListesi(int bolgeID, List<int> referansTipIDListesi)
        {
            List<BolgeModel> bolgeListesi = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(bolgeID, true);
            List<int> bolgeIDList = bolgeListesi.Select(a => a.ID).ToList();
            List<VW_MEDYA_BOLGE> medyaBolgeListesi = new BLL_VIEW_MEDYA_BOLGE()
                .GetAll(a => bolgeIDList.Contains(a.BOLGE_ID.Value) && referansTipIDListesi.Contains(a.MEDYA_REFERANS_TIP_ID.Value)).ToList();
            return medyaBolgeListesi;
        }

    }
}
