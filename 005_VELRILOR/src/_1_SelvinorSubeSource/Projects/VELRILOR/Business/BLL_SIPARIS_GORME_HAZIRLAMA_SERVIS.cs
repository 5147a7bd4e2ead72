/*
 * Builds the order lists for the preparation and service screens by reading order-detail view rows
 * and folding them into one summary entity per group. Three of the methods first decide which
 * section IDs the caller may see. Level 1 gets every section; any other level gets the REFERANS_ID
 * values of the user's permission rows. They then fetch view rows for those sections and group
 * them, and each group carries a readiness flag, a count of new items and its detail rows. The
 * other two methods do no user check: one reads the temp detail view, the other all sections
 * limited to MASA_ID -100. Nothing is kept between calls, so the methods may be called in any
 * order.
 */
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    /// <summary>
    /// Has no fields; every method creates its own BLL objects, so each call queries the data
    /// afresh.
    /// </summary>
    public class BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS
    {
        /// <summary>
        /// Returns one entry per order with its table and customer data, for the sections the user
        /// may see.
        /// </summary>
        public List<HazirlanacakServiseSunuculacakSiparislerEntity> HazirlanacakServiseSunuculacakSiparisler(int kullaniciID, int yetkiseviyesi)
        {
            List<HazirlanacakServiseSunuculacakSiparislerEntity> siparisler = new List<HazirlanacakServiseSunuculacakSiparislerEntity>();
            List<int> kullaniciYetkiliBolumler = new List<int>();


            // Level 1 gets every section ID; any other value falls back to the user's own
            // permission rows.
            if (yetkiseviyesi == 1)
            {
                List<TBL_BOLUM> tumBolumler = new BLL_BOLUM().GetAll().ToList();
                foreach (TBL_BOLUM item in tumBolumler)
                {
                    kullaniciYetkiliBolumler.Add(item.ID);
                }
            }
            else
            {
                // REFERANS_ID is used as a section ID because it is matched against BOLUM_ID
                // below. A permission row with a null REFERANS_ID makes .Value throw. A user with
                // no permission rows gets an empty list and so an empty result.
                kullaniciYetkiliBolumler = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID).Select(a => a.REFERANS_ID.Value).ToList();
            }

            // Rows whose MASA_ID is -120 are left out of all three user-facing lists.
            List<VW_SIPARIS_DETAY_BOLUM_TABLET> rows = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().GetAll(a => kullaniciYetkiliBolumler.Contains(a.BOLUM_ID.Value) && a.MASA_ID != -120).ToList();

            // Each group is never empty, so FirstOrDefault always returns a row. TUMU_HAZIR is
            // true only when every row has HAZIR_SERVIS_DURUM 1: with 3 rows of which 2 are ready,
            // 3 > 2 gives false. ISLEM_TARIHI is the group's earliest row time, and Detaylar is
            // sorted by time.
            siparisler = rows.GroupBy(c => new { c.SIPARIS_ID, c.GUNLUK_SIPARIS_NO, c.SIPARIS_BASLIK_SIPARIS_SAHIBI, c.MASA_ACIKLAMA, c.MASA_ADI, c.CARI_UNVANI, c.CARI_ID }).Select(gcs => new HazirlanacakServiseSunuculacakSiparislerEntity()
            {

                MASA_ACIKLAMA = gcs.Key.MASA_ACIKLAMA,
                SIPARIS_BASLIK_SIPARIS_SAHIBI = gcs.Key.SIPARIS_BASLIK_SIPARIS_SAHIBI,
                MASA_ADI = gcs.Key.MASA_ADI,
                CARI_UNVANI = gcs.Key.CARI_UNVANI,
                GUNLUK_SIPARIS_NO = gcs.Key.GUNLUK_SIPARIS_NO,
                SIPARIS_ID = gcs.FirstOrDefault().SIPARIS_ID,
                TUMU_HAZIR = (gcs.ToList().Count > gcs.Where(a => a.HAZIR_SERVIS_DURUM == 1).ToList().Count ? false : true),
                YENI_URUN_SAYISI = gcs.Where(a => a.YENI_URUN == 1).Count(),
                CARI_ID = gcs.Key.CARI_ID,
                ISLEM_TARIHI = gcs.Min(a => a.ISLEM_TARIHI),
                Detaylar = gcs.OrderBy(a => a.ISLEM_TARIHI).ToList()
            }).ToList();

            // Oldest orders come first. On equal times, false sorts before true, so orders that
            // are not fully ready come before ready ones.
            siparisler = siparisler.OrderBy(a => a.ISLEM_TARIHI).ThenBy(a => a.TUMU_HAZIR).ToList();

            return siparisler;
        }


        /// <summary>
        /// Same as the method above, except the key omits SIPARIS_BASLIK_SIPARIS_SAHIBI. Rows that
        /// differ only in that field merge into one entry, and the field stays unset.
        /// </summary>
        public List<HazirlanacakServiseSunuculacakSiparislerEntity> HazirlanacakServiseSunuculacakSiparislerGunlukSiparisNoyaGore(int kullaniciID, int yetkiseviyesi)
        {
            List<HazirlanacakServiseSunuculacakSiparislerEntity> siparisler = new List<HazirlanacakServiseSunuculacakSiparislerEntity>();
            List<int> kullaniciYetkiliBolumler = new List<int>();


            if (yetkiseviyesi == 1)
            {
                List<TBL_BOLUM> tumBolumler = new BLL_BOLUM().GetAll().ToList();
                foreach (TBL_BOLUM item in tumBolumler)
                {
                    kullaniciYetkiliBolumler.Add(item.ID);
                }
            }
            else
            {
                kullaniciYetkiliBolumler = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID).Select(a => a.REFERANS_ID.Value).ToList();
            }

            List<VW_SIPARIS_DETAY_BOLUM_TABLET> rows = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().GetAll(a => kullaniciYetkiliBolumler.Contains(a.BOLUM_ID.Value) && a.MASA_ID != -120).ToList();

            siparisler = rows.GroupBy(c => new { c.SIPARIS_ID, c.GUNLUK_SIPARIS_NO, c.MASA_ADI, c.MASA_ACIKLAMA, c.CARI_UNVANI, c.CARI_ID }).Select(gcs => new HazirlanacakServiseSunuculacakSiparislerEntity()
            {
                MASA_ACIKLAMA = gcs.Key.MASA_ACIKLAMA,
                MASA_ADI = gcs.Key.MASA_ADI,
                CARI_UNVANI = gcs.Key.CARI_UNVANI,
                GUNLUK_SIPARIS_NO = gcs.Key.GUNLUK_SIPARIS_NO,
                SIPARIS_ID = gcs.FirstOrDefault().SIPARIS_ID,
                TUMU_HAZIR = (gcs.ToList().Count > gcs.Where(a => a.HAZIR_SERVIS_DURUM == 1).ToList().Count ? false : true),
                YENI_URUN_SAYISI = gcs.Where(a => a.YENI_URUN == 1).Count(),
                CARI_ID = gcs.Key.CARI_ID,
                ISLEM_TARIHI = gcs.Min(a => a.ISLEM_TARIHI),
                Detaylar = gcs.OrderBy(a => a.ISLEM_TARIHI).ToList()
            }).ToList();





            // Sorted the same way as the first method: earliest time, then not-ready before ready.
            siparisler = siparisler.OrderBy(a => a.ISLEM_TARIHI).ThenBy(a => a.TUMU_HAZIR).ToList();

            return siparisler;
        }

        /// <summary>
        /// Groups by product, option and customer rather than by order, so one entry can hold rows
        /// from several orders.
        /// </summary>
        public List<HazirlanacakServiseSunuculacakSiparislerEntity> HazirlanacakServiseSunuculacakSiparislerUruneGore(int kullaniciID, int yetkiseviyesi)
        {
            List<HazirlanacakServiseSunuculacakSiparislerEntity> siparisler = new List<HazirlanacakServiseSunuculacakSiparislerEntity>();
            List<int> kullaniciYetkiliBolumler = new List<int>();


            if (yetkiseviyesi == 1)
            {
                List<TBL_BOLUM> tumBolumler = new BLL_BOLUM().GetAll().ToList();
                foreach (TBL_BOLUM item in tumBolumler)
                {
                    kullaniciYetkiliBolumler.Add(item.ID);
                }
            }
            else
            {
                kullaniciYetkiliBolumler = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID).Select(a => a.REFERANS_ID.Value).ToList();
            }

            List<VW_SIPARIS_DETAY_BOLUM_TABLET> rows = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().GetAll(a => kullaniciYetkiliBolumler.Contains(a.BOLUM_ID.Value) && a.MASA_ID != -120).ToList();

            // SIPARIS_ID comes from the group's first row only. GUNLUK_SIPARIS_NO and ISLEM_TARIHI
            // are not set, and Detaylar keeps the view's row order.
            siparisler = rows.GroupBy(c => new { c.URUN_SECENEGI, c.URUN_ADI, c.CARI_UNVANI, c.CARI_ID }).Select(gcs => new HazirlanacakServiseSunuculacakSiparislerEntity()
            {
                URUN_ADI = gcs.Key.URUN_ADI,
                URUN_SECENEGI = gcs.Key.URUN_SECENEGI,
                CARI_UNVANI = gcs.Key.CARI_UNVANI,
                SIPARIS_ID = gcs.FirstOrDefault().SIPARIS_ID,
                TUMU_HAZIR = (gcs.ToList().Count > gcs.Where(a => a.HAZIR_SERVIS_DURUM == 1).ToList().Count ? false : true),
                YENI_URUN_SAYISI = gcs.Where(a => a.YENI_URUN == 1).Count(),
                CARI_ID = gcs.Key.CARI_ID,
                Detaylar = gcs.ToList()
            }).ToList();


            // Only readiness is sorted on: groups with any unready row come first, and within each
            // half OrderBy keeps the grouping order.
            siparisler = siparisler.OrderBy(a => a.TUMU_HAZIR).ToList();



            List<long> ids = new List<long>();

            foreach (HazirlanacakServiseSunuculacakSiparislerEntity siparis in siparisler)
            {
                foreach (VW_SIPARIS_DETAY_BOLUM_TABLET item in siparis.Detaylar)
                {
                    ids.Add(item.ID);
                }
            }


            return siparisler;
        }


        /// <summary>
        /// Reads every row of the temp detail view with no section or user filter.
        /// </summary>
        public List<SmartOnaylanacakSiparislerEntity> OnaylanacakSmartSiparisleri()
        {
            List<SmartOnaylanacakSiparislerEntity> siparisler = new List<SmartOnaylanacakSiparislerEntity>();


            List<VW_SIPARIS_DETAY_TEMP> rows = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY_TEMP().GetAll().ToList();
            // One entry per KAYNAK_REF and table name pair, with the same readiness rule as the
            // other methods. The result is not sorted.
            siparisler = rows.GroupBy(c => new { c.KAYNAK_REF, c.MASA_ADI }).Select(gcs => new SmartOnaylanacakSiparislerEntity()
            {

                MASA_ADI = gcs.Key.MASA_ADI,
                SIPARIS_ID = gcs.FirstOrDefault().SIPARIS_ID,
                TUMU_HAZIR = (gcs.ToList().Count > gcs.Where(a => a.HAZIR_SERVIS_DURUM == 1).ToList().Count ? false : true),

                Detaylar = gcs.ToList()
            }).ToList();




            return siparisler;
        }

        /// <summary>
        /// Takes every section without checking the user and keeps only rows whose MASA_ID is -100.
        /// </summary>
        public List<HazirlanacakServiseSunuculacakSiparislerEntity> SelfServisSiparisMonutoru()
        {
            List<HazirlanacakServiseSunuculacakSiparislerEntity> siparisler = new List<HazirlanacakServiseSunuculacakSiparislerEntity>();
            List<int> kullaniciYetkiliBolumler = new List<int>();

            List<TBL_BOLUM> tumBolumler = new BLL_BOLUM().GetAll().ToList();

            foreach (TBL_BOLUM item in tumBolumler)
            {
                kullaniciYetkiliBolumler.Add(item.ID);
            }

            List<VW_SIPARIS_DETAY_BOLUM_TABLET> rows = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().GetAll(a => kullaniciYetkiliBolumler.Contains(a.BOLUM_ID.Value) && a.MASA_ID == -100).ToList();

            // The key adds SIPARIS_DETAY_SIPARIS_SAHIBI, so one order whose detail rows have
            // different values there splits into several entries.
            siparisler = rows.GroupBy(c => new { c.SIPARIS_ID, c.GUNLUK_SIPARIS_NO, c.SIPARIS_BASLIK_SIPARIS_SAHIBI, c.SIPARIS_DETAY_SIPARIS_SAHIBI, c.MASA_ACIKLAMA, c.MASA_ADI, c.CARI_UNVANI, c.CARI_ID }).Select(gcs => new HazirlanacakServiseSunuculacakSiparislerEntity()
            {

                MASA_ACIKLAMA = gcs.Key.MASA_ACIKLAMA,
                SIPARIS_BASLIK_SIPARIS_SAHIBI = gcs.Key.SIPARIS_BASLIK_SIPARIS_SAHIBI,
                SIPARIS_DETAY_SIPARIS_SAHIBI = gcs.Key.SIPARIS_DETAY_SIPARIS_SAHIBI,
                MASA_ADI = gcs.Key.MASA_ADI,
                CARI_UNVANI = gcs.Key.CARI_UNVANI,
                GUNLUK_SIPARIS_NO = gcs.Key.GUNLUK_SIPARIS_NO,
                SIPARIS_ID = gcs.FirstOrDefault().SIPARIS_ID,
                TUMU_HAZIR = (gcs.ToList().Count > gcs.Where(a => a.HAZIR_SERVIS_DURUM == 1).ToList().Count ? false : true),
                YENI_URUN_SAYISI = gcs.Where(a => a.YENI_URUN == 1).Count(),
                CARI_ID = gcs.Key.CARI_ID,
                ISLEM_TARIHI = gcs.Min(a => a.ISLEM_TARIHI),
                Detaylar = gcs.OrderBy(a => a.ISLEM_TARIHI).ToList()
            }).ToList();

            // Sorts by ID descending. Among equal IDs, the key TUMU_HAZIR == false is false for
            // ready groups, so fully ready groups come before unready ones, the opposite of the
            // other lists.
            siparisler = siparisler.OrderByDescending(a => a.ID).ThenBy(a => a.TUMU_HAZIR == false).ToList();




            return siparisler;
        }
    }
}
