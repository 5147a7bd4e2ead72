/*
 * Reads VW_SIPARIS_DETAY_BOLUM_TABLET rows filtered by user, BILDIRIM_DURUMU, HAZIR_SERVIS_DURUM
 * and BOLGE_ID, with a sentinel value turning each filter off, and can group them by SIPARIS_ID
 * and MASA_ADI.
 */
using DRANOREL;
using DRANOREL.ENTITES;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET : BllBaseAbstract<VW_SIPARIS_DETAY_BOLUM_TABLET>
    {

        /// <summary>
        /// Returns anonymous objects typed as object, each with CLOSE set to true and its rows in
        /// LIST.
        /// </summary>
        public object BildirimIcinHazirSiparisDetaylari(int siparisVerenKullaniciID, byte hazirServisDurum, short bildirimDurumu, int bolgeID)
        {
            List<VW_SIPARIS_DETAY_BOLUM_TABLET> directory = GetirByKullaniciID(siparisVerenKullaniciID, hazirServisDurum, bildirimDurumu, bolgeID);

            var temp = directory.GroupBy(c => new { c.SIPARIS_ID, c.MASA_ADI })
                       .Select(gcs => new
                       {
                           SIPARIS_ID = gcs.Key.SIPARIS_ID,
                           MASA_ADI = gcs.Key.MASA_ADI,
                           CLOSE = true,
                           LIST = gcs.ToList(),
                       }).ToList();

            return temp;
        }

        public List<VW_SIPARIS_DETAY_BOLUM_TABLET> GetirByKullaniciID(int kullaniciID, byte hazirServisDurum, short bildirimDurumu, int bolgeID)
        {
            // A user with YETKI_GRUP 1 gets -1, which drops the user filter.
            VW_KULLANICI kull = new BLL_VIEW_KULLANICI().GetAll(a => a.ID == kullaniciID).SingleOrDefault();
            if (kull != null)
                if (kull.YETKI_GRUP == 1)
                    kullaniciID = -1;

            // Each filter is off at its sentinel: -1 for kullaniciID, bildirimDurumu and bolgeID,
            // and 255 for hazirServisDurum.
            List<VW_SIPARIS_DETAY_BOLUM_TABLET> directory = GetAll(a => (kullaniciID == -1 || a.ISLEMI_YAPAN_KULLANICI_ID == kullaniciID) && (bildirimDurumu == -1 || a.BILDIRIM_DURUMU == bildirimDurumu)
            && (hazirServisDurum == 255 || a.HAZIR_SERVIS_DURUM == hazirServisDurum) && (bolgeID == -1 || a.BOLGE_ID == bolgeID)
             ).ToList();

            return directory;
        }

    }
}
