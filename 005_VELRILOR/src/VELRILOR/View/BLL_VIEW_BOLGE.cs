/*
 * Builds the list of regions a user may see, each with its table count and occupied-table count.
 * Users with authority IDs 1, 2, 4, 9 or 11 get every region with a positive ID. Other users get
 * the regions named by REFERANS_ID in their own authority rows. The list is then grouped so each
 * region appears once, and both counts are filled in per region by BolgeListeAraci helpers.
 */
using VELRILOR.Araclar;
using VELRILOR.Business;
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_BOLGE : BllBaseAbstract<VW_BOLGE>
    {
        public List<VW_BOLGE> BolgeListe(Int32 kullaniciID, Int32 kullaniciYetkiID)
        {
            List<VW_BOLGE> l = new List<VW_BOLGE>();

            if (kullaniciYetkiID == 1 || kullaniciYetkiID == 2 || kullaniciYetkiID == 4 || kullaniciYetkiID == 9 || kullaniciYetkiID == 11)
            {
                l = new BLL_VIEW_BOLGE().GetAll(a => a.ID > 0).ToList();
            }
            else
            {
                List<TBL_KULLANICI_YETKI> k = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID).ToList();

                if (k != null)
                {
                    foreach (var ky in k)
                    {
                        // Runs one query per authority row. A reference that matches no region
                        // with a positive ID adds nothing.
                        VW_BOLGE bS = new BLL_VIEW_BOLGE().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0).FirstOrDefault();

                        if (bS != null)
                            l.Add(bS);
                    }
                }
            }

            // Grouping on ID and name removes duplicates when two authority rows point at the same
            // region. The count helpers run when ToList enumerates the result.
            var r = l.GroupBy(c => new { c.ID, c.ADI }).Select(gcs => new VW_BOLGE()
            {
                ID = gcs.Key.ID,
                ADI = gcs.Key.ADI,
                MASA_SAYISI = BolgeListeAraci.MasaSayisiYardimcisi(gcs.Key.ID),
                DOLU_MASA_SAYISI = BolgeListeAraci.DoluMasaSayisiYardimcisi(gcs.Key.ID)

            });

            return r.ToList();
        }
    }
}
