/*
 * Builds a cash-movement report: OdemeTipiRaporu filters the view once, groups rows by TUR_ID and
 * ADI, and passes the same list to OdemeTipToplamSonuc for per-KASA_ID nets summed into NetToplam.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_KASA_HAREKET : BllBaseAbstract<VW_RPR_KASA_HAREKET>
    {
        public KasaGenelRapor OdemeTipiRaporu(string aranan, DateTime tarih1, DateTime tarih2, int odemeTipID)
        {
            KasaGenelRapor raporSonuc = new KasaGenelRapor();

            // Empty aranan skips the name filter, else ADI must contain it ignoring case; dates
            // are inclusive, and odemeTipID of zero or less keeps every TUR_ID.
            var raporlarVt = GetAll(a => (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()))
            && a.TARIH >= tarih1 && a.TARIH <= tarih2 && (odemeTipID > 0 ? a.TUR_ID == odemeTipID : true)).ToList();
            // GIRIS sums status-1 rows, CIKIS status-0 rows, and TOPLAM is CIKIS minus GIRIS: 100
            // at status 0 and 30 at status 1 give 70; other statuses count nowhere.
            var groupedResult = raporlarVt.GroupBy(c =>
                         new
                         {
                             c.TUR_ID,
                             c.ADI
                         }).Select(gcs => new
                         {
                             TUR_ID = gcs.Key.TUR_ID,
                             ADI = gcs.Key.ADI,
                             GIRIS = gcs.Sum(a => a.GIRIS_CIKIS_DURUMU == 1 ? a.TUTAR : 0),
                             CIKIS = gcs.Sum(a => a.GIRIS_CIKIS_DURUMU == 0 ? a.TUTAR : 0),
                             TOPLAM = gcs.Sum(a => a.GIRIS_CIKIS_DURUMU == 0 ? a.TUTAR : 0) - gcs.Sum(a => a.GIRIS_CIKIS_DURUMU == 1 ? a.TUTAR : 0),
                             Liste = gcs.ToList()
                         }).ToList();

            raporSonuc.OdemeTipleri = OdemeTipToplamSonuc(raporlarVt);
            raporSonuc.RaporListe = groupedResult;
            raporSonuc.NetToplam = raporSonuc.OdemeTipleri.Sum(a => a.TUTAR.Value);

            return raporSonuc;
        }


        public List<VW_RPR_KASA_HAREKET> OdemeTipToplamSonuc(List<VW_RPR_KASA_HAREKET> raporlarVt)
        {
            // Uses the TOPLAM sign rule, but grouped by KASA_ID and ADI, filling only KASA_ID, ADI
            // and TUTAR.
            var toplam = raporlarVt.GroupBy(c =>
                         new
                         {
                             c.KASA_ID,
                             c.ADI
                         }).Select(gcs => new VW_RPR_KASA_HAREKET()

                         {
                             KASA_ID = gcs.Key.KASA_ID,
                             ADI = gcs.Key.ADI,
                             TUTAR = gcs.Sum(a => a.GIRIS_CIKIS_DURUMU == 0 ? a.TUTAR : 0) - gcs.Sum(a => a.GIRIS_CIKIS_DURUMU == 1 ? a.TUTAR : 0)
                         }).ToList();
            return toplam;
        }

    }




}
