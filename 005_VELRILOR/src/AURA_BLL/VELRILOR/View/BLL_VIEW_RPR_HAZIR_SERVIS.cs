/*
 * Filters the ready-service report view by an inclusive date range, a search text, optional ID
 * filters and status and section lists. It returns the rows wrapped in a GenelHazirServisRaporu,
 * newest ID first.
 */
using System.Collections.Generic;
using System.Linq;

using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_HAZIR_SERVIS : BllBaseAbstract<VW_RPR_HAZIR_SERVIS>
    {
        public GenelHazirServisRaporu HazirServisRaporu(System.DateTime tarih1, System.DateTime tarih2, string aranan, int urunID, int kategoriID, int masaID, int islemiYapanKullaniciID, int durumDegistirenKullaniciID
            , List<int> siparisDetayDurumListesi, List<int> siparisBaslikDurumListesi, List<int> secilenBolumListesi)
        {
            // An empty search text or an ID of -1 switches that filter off. Text matches the
            // product or category name as a case-insensitive substring, or the order ID exactly.
            // An empty section list means every section, but an empty header or detail status list
            // lets no row through.
            var liste = GetAll(a => (aranan == string.Empty ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.KATEGORI_ADI.ToLower().Contains(aranan.ToLower()) || a.SIPARIS_ID.ToString() == aranan)
             && (a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2)
             && (urunID == -1 ? true : a.URUN_ID == urunID)
             && (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID)
             && (masaID == -1 ? true : a.MASA_ID == masaID)
             && (islemiYapanKullaniciID == -1 ? true : a.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID == islemiYapanKullaniciID)
             && (durumDegistirenKullaniciID == -1 ? true : a.SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID == durumDegistirenKullaniciID)
             && (secilenBolumListesi.Count > 0 ? secilenBolumListesi.Contains(a.BOLUM_ID.Value) : true)
             && (siparisBaslikDurumListesi.Contains((int)a.SIPARIS_DURUM_ID.Value))
             && (siparisDetayDurumListesi.Contains((int)a.SIPARIS_DETAY_DURUM_ID.Value))
            ).ToList();

            GenelHazirServisRaporu item = new GenelHazirServisRaporu();
            // Rows are sorted by descending ID, so a row with ID 57 comes before one with ID 12.
            item.RaporListe = liste.OrderByDescending(a => a.ID);

            return item;
        }
    }
}
