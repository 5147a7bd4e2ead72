/*
 * Reads rows from an active-order view through the inherited GetAll filter. Table orders are
 * filtered and then collapsed into one summary row per table, status and region, with summed
 * amounts and elapsed-time fields. Package orders and per-table lookups come back as raw rows with
 * no grouping.
 */
using DRANOREL;
using VELRILOR.Araclar;
using System.Collections.Generic;
using System;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_AKTIF_SIPARISLER_TEMP : BllBaseAbstract<VW_SIPARIS_BASLIK_AKTIF_TEMP>
    {
        public List<VW_SIPARIS_BASLIK_AKTIF_TEMP> AktifSiparisler(string masaAdi, Int32 bolgeID, List<byte> durumlar)
        {
            // An empty masaAdi or a bolgeID of -1 turns that filter off. The name match ignores
            // case because both sides are lowered. An empty durumlar list matches no row.
            var gelen = GetAll(a => (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))
                        && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID)
                        && durumlar.Contains((byte)a.SIPARIS_DURUM_ID)
                        && a.SIPARIS_TIP == 1
                ).ToList();

            // Rows that share the five key values become one row. Their amounts are summed,
            // distinct creators are joined with commas, and the latest times are kept. For
            // example, TOPLAM_TUTAR values of 40 and 60 give 100. If no row in the group has
            // T_ISLEM_TARIHI, DateTime.Now is passed to both elapsed-time helpers.
            var gruplar = gelen.GroupBy(c => new { c.KAYNAK_REF, c.MASA_SIRA, c.MASA_ADI, c.SIPARIS_DURUM_ID, c.BOLGE_ID }).Select(gcs => new VW_SIPARIS_BASLIK_AKTIF_TEMP()
            {
                BOLGE_ID = gcs.Key.BOLGE_ID,
                MASA_ADI = gcs.Key.MASA_ADI,
                MASA_SIRA = gcs.Key.MASA_SIRA,
                KAYNAK_REF = gcs.Key.KAYNAK_REF,
                SIPARIS_DURUM_ID = gcs.Key.SIPARIS_DURUM_ID,

                ODENEN_TUTAR = gcs.Sum(a => a.ODENEN_TUTAR),
                TOPLAM_TUTAR = gcs.Sum(a => a.TOPLAM_TUTAR),
                OLUSTURAN_PERSONEL = string.Join(",", gcs.Select(a => a.OLUSTURAN_PERSONEL).Distinct().ToList()),
                ACILIS_SAATI = gcs.Max(a => a.ACILIS_SAATI),
                T_ISLEM_TARIHI = gcs.Max(a => a.T_ISLEM_TARIHI),
                GECEN_ZAMAN = TarihSaatYardimcisi.HosGorunumluTarihSaat(!gcs.Max(a => a.T_ISLEM_TARIHI).HasValue ? DateTime.Now : gcs.Max(a => a.T_ISLEM_TARIHI).Value),
                GECEN_DAKIKA = DakikaFarkiBul.DakikaFarkiHesapla(!gcs.Max(a => a.T_ISLEM_TARIHI).HasValue ? DateTime.Now : gcs.Max(a => a.T_ISLEM_TARIHI).Value),

            }).ToList();

            return gruplar;
        }

        /// <summary>
        /// Returns every SIPARIS_TIP 2 row as it is, with no grouping.
        /// </summary>
        public List<VW_SIPARIS_BASLIK_AKTIF_TEMP> AktifSiparislerPaketServis()
        {
            var gelen = GetAll(a => a.SIPARIS_TIP == 2).ToList();
            return gelen;
        }

        /// <summary>
        /// KAYNAK_REF is compared to masaID, so the rows of one table come back ungrouped.
        /// </summary>
        public List<VW_SIPARIS_BASLIK_AKTIF_TEMP> AktifSiparisBaslikListesiMasaBazli(Int32 masaID)
        {
            var gelen = GetAll(a => a.KAYNAK_REF == masaID).ToList();
            return gelen;
        }

        /// <summary>
        /// Narrows the per-table lookup further to a single order status.
        /// </summary>
        public List<VW_SIPARIS_BASLIK_AKTIF_TEMP> AktifSiparisBaslikListesiMasaSiparisDurumBazli(Int32 masaID, byte siparisDurumID)
        {
            var gelen = GetAll(a => a.KAYNAK_REF == masaID && a.SIPARIS_DURUM_ID == siparisDurumID).ToList();
            return gelen;
        }


    }
}
