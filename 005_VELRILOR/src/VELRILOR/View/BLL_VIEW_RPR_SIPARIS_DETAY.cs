/*
 * Builds a detailed sales report from the order line view: one filtered query, then totals
 * computed in memory for each line state and placed in a GenelRapor.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_SIPARIS_DETAY : BllBaseAbstract<VW_RPR_SIPARIS_DETAY>
    {
        // Order lines of the period with the filters given (-1 or an empty list: all), and their
        // totals by line state (STATUS): sold (0, 3, 5, 6, as GunSonuRaporu counts them), void, comp, return, discount.
        public GenelRapor DetayliSatisRaporu(DateTime tarih1, DateTime tarih2, string aranan, int urunID, int kategoriID, int masaID,
            int islemiYapanKullaniciID, int durumDegistirenKullaniciID, List<int> detayDurumlari, List<int> baslikDurumlari,
            List<int> bolumler, bool indirimliler = false)
        {
            // A null search becomes an empty string, which turns the name filter off; lower-casing
            // both sides makes the name match case-insensitive.
            aranan = (aranan ?? "").ToLower();
            // The date range includes both ends, and these scalar filters run in the database
            // through GetAll. The state and section lists are checked in memory after loading,
            // where a null id becomes -1 and matches only a list that holds -1.
            var satirlar = GetAll(a => a.SIPARIS_DETAY_ISLEM_TARIHI >= tarih1 && a.SIPARIS_DETAY_ISLEM_TARIHI <= tarih2
                    && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan))
                    && (urunID == -1 ? true : a.URUN_ID == urunID)
                    && (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID)
                    && (masaID == -1 ? true : a.MASA_ID == masaID)
                    && (islemiYapanKullaniciID == -1 ? true : a.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID == islemiYapanKullaniciID)
                    && (durumDegistirenKullaniciID == -1 ? true : a.SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID == durumDegistirenKullaniciID)
                    && (indirimliler ? a.INDIRIM_TUTARI > 0 : true))
                .Where(a => (detayDurumlari.Count == 0 || detayDurumlari.Contains(a.SIPARIS_DETAY_DURUM_ID ?? -1))
                    && (baslikDurumlari.Count == 0 || baslikDurumlari.Contains(a.SIPARIS_DURUM_ID ?? -1))
                    && (bolumler.Count == 0 || bolumler.Contains(a.BOLUM_ID ?? -1)))
                .ToList();

            // A line is worth quantity times unit price, with a null counted as 0: 2 at 7.50 gives
            // 15.00.
            Func<IEnumerable<VW_RPR_SIPARIS_DETAY>, decimal> tutar = l => l.Sum(a => (decimal)(a.SIPARIS_DETAY_MIKTAR ?? 0) * (a.SIPARIS_DETAY_BIRIM_FIYAT ?? 0));
            var satilan = satirlar.Where(a => a.SIPARIS_DETAY_DURUM_ID == (int)STATUS.NORMAL || a.SIPARIS_DETAY_DURUM_ID == (int)STATUS.ODEME_ALINMIS
                || a.SIPARIS_DETAY_DURUM_ID == (int)STATUS.AKTARILAN || a.SIPARIS_DETAY_DURUM_ID == 6);

            var rapor = new GenelRapor();
            rapor.RaporListe = satirlar;
            // Discount is summed only over sold lines, so a discount on a voided, comped or
            // returned line does not reduce the net.
            rapor.IndirimToplam = satilan.Sum(a => a.INDIRIM_TUTARI ?? 0);
            rapor.SilinenToplam = tutar(satirlar.Where(a => a.SIPARIS_DETAY_DURUM_ID == (int)STATUS.IPTAL));
            rapor.IkramToplam = tutar(satirlar.Where(a => a.SIPARIS_DETAY_DURUM_ID == (int)STATUS.IKRAM));
            rapor.IadeToplam = tutar(satirlar.Where(a => a.SIPARIS_DETAY_DURUM_ID == (int)STATUS.IADE));
            rapor.AraToplam = tutar(satilan);
            // Sold lines worth 100 with a 12 discount give NetToplam 88. The void, comp and return
            // totals are reported but not subtracted.
            rapor.NetToplam = rapor.AraToplam - rapor.IndirimToplam;
            return rapor;
        }
    }
}
