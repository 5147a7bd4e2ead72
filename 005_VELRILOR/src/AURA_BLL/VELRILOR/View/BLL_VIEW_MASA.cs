/*
 * Searches the table view by a name fragment, a region and a set of status codes. Without a user
 * ID, a single query applies every filter. With a user ID, the user's grant rows limit the search
 * either to specific tables or to specific regions, depending on the user's REFERANS_TIP. In every
 * branch the status filter is applied last to the collected rows. A second method fetches one
 * table by ID.
 */
using VELRILOR.Business;
using DRANOREL;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_MASA : BllBaseAbstract<VW_TBL_MASA>
    {
        /// <summary>
        /// A value of -1 in bolgeID or kullaniciID turns that filter off, and an empty masaAdi
        /// matches every name; name matching is a case-insensitive substring test.
        /// </summary>
        public List<VW_TBL_MASA> MasaAra(string masaAdi, int bolgeID, List<byte> durumlar, int kullaniciID = -1)
        {
            List<VW_TBL_MASA> listem = new List<VW_TBL_MASA>();

            if (kullaniciID == -1)
            {
                // Rows with ID 0 or below are excluded here and in every user branch below.
                listem = new BLL_VIEW_MASA().GetAll(a => (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))
                && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID)
                && (a.ID > 0) && (durumlar.Contains(a.DURUM_ID.Value)))
                .ToList();
            }
            else
            {
                var kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                var secim = new VW_TBL_MASA();
                // Grants are read with the user's own REFERANS_TIP, so REFERANS_ID holds a table
                // ID when the type is 2 and a region ID otherwise.
                var kullaniciYetki = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullanici.ID && a.REFERANS_TIP == kullanici.REFERANS_TIP).ToList();

                if (kullanici.REFERANS_TIP == 2) //Sipariş Alma Yetkisi Sadece Masa Görmek
                {
                    if (bolgeID == -1)
                    {
                        foreach (var ky in kullaniciYetki)
                        {
                            // Each granted table ID takes one query, and only the first matching
                            // row is kept.
                            secim = new BLL_VIEW_MASA().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0 && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).FirstOrDefault();
                            if (secim != null)
                                listem.Add(secim);
                        }
                    }
                    else
                    {
                        foreach (var ky in kullaniciYetki)
                        {
                            // When a region is given, a granted table is kept only if it also lies
                            // in that region.
                            var liste = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == bolgeID && a.ID > 0 && a.ID == ky.REFERANS_ID && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).ToList();
                            foreach (var l in liste)
                            {
                                listem.Add(l);
                            }
                        }
                    }
                }
                else
                {
                    if (bolgeID == -1)
                    {
                        foreach (var ky in kullaniciYetki)
                        {
                            // With no region requested, each granted region adds all of its tables
                            // that match the name.
                            var liste = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == ky.REFERANS_ID && a.ID > 0 && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).ToList();
                            foreach (var l in liste)
                            {
                                listem.Add(l);
                            }
                        }
                    }
                    else if (kullaniciYetki.Any(k => k.REFERANS_ID == bolgeID))
                    {
                        // A requested region is searched only if it appears among the user's
                        // grants; otherwise the list stays empty.
                        var liste = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == bolgeID && a.ID > 0 && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).ToList();
                        foreach (var l in liste)
                        {
                            listem.Add(l);
                        }
                    }
                }
            }

            // Rows with a null DURUM_ID are dropped; for example, with durumlar {1, 2}, a table
            // whose status is 3 or unset is removed.
            listem = listem.Where(a => a.DURUM_ID.HasValue && durumlar.Contains(a.DURUM_ID.Value)).ToList();
            return listem;
        }

        public VW_TBL_MASA MasaGetirID(int masaID)
        {
            // Returns null when no table has this ID.
            var item = new BLL_VIEW_MASA().GetAll().FirstOrDefault(p => p.ID == masaID);
            return item;
        }
    }
}
