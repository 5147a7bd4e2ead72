/*
 * Reads the active and closed order header views and shapes them for callers. The main
 * AktifSiparisler overload filters active headers with SIPARIS_TIP 1 by table name, region and
 * status. It can then narrow them to the tables a user holds permissions for, and it collapses
 * them into one summed row per grouping key. Other methods return unfiltered active headers by
 * type, table or status, or pair active headers with their detail lines. Closed headers are loaded
 * with their details in two queries through a context created on each call, and the details are
 * matched to headers in memory.
 */
using VELRILOR.Araclar;
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    /// <summary>
    /// Gets GetAll from BllBaseAbstract over the active header view; no method keeps state between
    /// calls, and each returns a new list.
    /// </summary>
    public class BLL_VIEW_AKTIF_SIPARISLER : BllBaseAbstract<VW_SIPARIS_BASLIK_AKTIF>
    {
        #region List
        /// <summary>
        /// An empty masaAdi skips the name filter, bolgeID -1 means every region, and kullaniciID
        /// -1 skips the permission filter. Name matching is a case-insensitive substring test done
        /// by lowering both sides.
        /// </summary>
        public List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisler(string masaAdi, int bolgeID, List<byte> durumlar, int kullaniciID = -1)
        {
            List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisler = null;

             AktifSiparisler = GetAll(a => (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))
             && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID)
             && durumlar.Contains(a.SIPARIS_DURUM_ID.Value)
             && a.SIPARIS_TIP == 1).ToList();
            


            // kullaniciID must match an existing user, since the FirstOrDefault result is
            // dereferenced on the next line. Only permission rows whose REFERANS_TIP equals the
            // user's are read. With REFERANS_TIP 2 each REFERANS_ID is matched against table IDs,
            // otherwise against region IDs.
            if (kullaniciID != -1)
            {
                List<VW_TBL_MASA> yetkiliMasalar = new List<VW_TBL_MASA>();

                VW_TBL_MASA m = new VW_TBL_MASA();

                TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                List<TBL_KULLANICI_YETKI> kullaniciYetkileri = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullanici.ID && a.REFERANS_TIP == kullanici.REFERANS_TIP).ToList();

                if (kullanici.REFERANS_TIP == 2)
                {
                // One table lookup runs per permission row, and table IDs of zero or below are
                // skipped. The name filter is not repeated here because it was already applied to
                // the orders.
                if (bolgeID == -1)
                {
                    foreach (TBL_KULLANICI_YETKI ky in kullaniciYetkileri)
                    {
                        m = new BLL_VIEW_MASA().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0).FirstOrDefault();
                        if (m != null)
                            yetkiliMasalar.Add(m);
                    }
                }
                else
                {
                    // The permitted table must also lie in the requested region and match the name
                    // filter, or it adds nothing.
                    foreach (TBL_KULLANICI_YETKI ky in kullaniciYetkileri)
                    {
                        List<VW_TBL_MASA> masalar = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == bolgeID && a.ID > 0 && a.ID == ky.REFERANS_ID && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).ToList();
                        foreach (VW_TBL_MASA vm in masalar)
                        {
                            yetkiliMasalar.Add(vm);
                        }
                    }
                }
                }
                else { //bölge yetki verilmişse
                    // Every table of each permitted region is collected, one query per permission
                    // row.
                    if (bolgeID == -1)
                    {
                        foreach (var ky in kullaniciYetkileri)
                        {
                            List<VW_TBL_MASA> masalar = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == ky.REFERANS_ID && a.ID > 0 && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).ToList();
                            foreach (VW_TBL_MASA vm in masalar)
                            {
                                yetkiliMasalar.Add(vm);
                            }
                        }
                    }
                    else
                    {
                      // Tables are loaded only if some permission names the requested region. For
                      // example, with permissions for regions 3 and 5 and bolgeID 4, the list is
                      // empty and no order survives the filter below.
                      List<VW_TBL_MASA> masalar = kullaniciYetkileri.Any(y => y.REFERANS_ID == bolgeID) ? new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == bolgeID && a.ID > 0  && (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower()))).ToList() : new List<VW_TBL_MASA>();
                            foreach (VW_TBL_MASA vm in masalar)
                            {
                                yetkiliMasalar.Add(vm);
                            }
                    
                    }
                
                }

                List<int> yetkilimasaList = yetkiliMasalar.Select(a => a.ID).ToList();

                // Repeated table IDs in the permitted list do no harm, because membership is
                // tested with Contains.
                AktifSiparisler = AktifSiparisler.Where(a => yetkilimasaList.Contains(a.MASA_ID)).ToList();
            }


            List<VW_SIPARIS_BASLIK_AKTIF> sonAktifSiparisler = new List<VW_SIPARIS_BASLIK_AKTIF>();
            // Rows that share table reference, status, region, table name and order, elapsed
            // minutes and owner merge into one row. Amounts are summed, distinct creators are
            // joined with commas, and the latest open and transaction times are kept. For example,
            // two headers with TOPLAM_TUTAR 40 and 60 under one key give a single row of 100. ID,
            // MASA_ID and SIPARIS_TIP are not set on the new rows.
            sonAktifSiparisler = AktifSiparisler.GroupBy(c => new { c.KAYNAK_REF, c.MASA_SIRA, c.MASA_ADI, c.SIPARIS_DURUM_ID, c.BOLGE_ID, c.GECEN_DAKIKA, c.SIPARIS_SAHIBI })
                .Select(gcs => new VW_SIPARIS_BASLIK_AKTIF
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
                    GECEN_ZAMAN = TarihSaatYardimcisi.HosGorunumluTarihSaat(gcs.Max(a => a.T_ISLEM_TARIHI) == null ? DateTime.Now : gcs.Max(a => a.T_ISLEM_TARIHI).Value),
                    GECEN_DAKIKA = gcs.Key.GECEN_DAKIKA,
                    SIPARIS_SAHIBI = gcs.Key.SIPARIS_SAHIBI
                }).ToList();

            return sonAktifSiparisler;
        }
        /// <summary>
        /// Only SIPARIS_TIP 2 is filtered; no name, region, status or grouping is applied.
        /// </summary>
        public List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparislerPaketServis()
        {
            List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisler = GetAll(a => a.SIPARIS_TIP == 2).ToList();
            return AktifSiparisler;
        }
        public List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisBaslikListesiMasaBazli(int masaID)
        {
            // The table is matched through KAYNAK_REF, the same field used as the table key in the
            // grouping above.
            List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisBaslikList = GetAll(a => a.KAYNAK_REF == masaID).ToList();
            return AktifSiparisBaslikList;
        }
        public List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisBaslikListesiMasaSiparisDurumBazli(int masaID, byte siparisDurumID)
        {
            List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisBaslikList = GetAll(a => a.KAYNAK_REF == masaID && a.SIPARIS_DURUM_ID == siparisDurumID).ToList();
            return AktifSiparisBaslikList;
        }
        public List<SiparisVeDetaylariEnt> AktifSiparisBaslikVeDetaylariMasaBazli(int masaID)
        {
            List<SiparisVeDetaylariEnt> sonEntityList = new List<SiparisVeDetaylariEnt>();
            // Details are fetched one query per header, keyed by the header's ID.
            List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisBaslikList = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);

            foreach (VW_SIPARIS_BASLIK_AKTIF b in AktifSiparisBaslikList)
            {
                SiparisVeDetaylariEnt entity = new SiparisVeDetaylariEnt();
                entity.SIPARIS_BASLIK = b;
                entity.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(b.ID);
                sonEntityList.Add(entity);
            }
            return sonEntityList;
        }
        public List<KapaliSiparisVeDetaylariEnt> KapaliSiparisler(int siparisID, DateTime tarih1, DateTime tarih2, bool tarih_es_gec, int cariID, int istekTipi, int baslatan_personel_id, short senkDurumu)
        {

            // The round trip through the short date string drops the time of day. tarih2 then
            // moves to the following midnight so the whole end day is covered. For example, 10:30
            // on a day becomes midnight of that day, and the end bound becomes midnight of the
            // next day.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            tarih2 = DateTime.Parse(tarih2.ToShortDateString());
            tarih2 = tarih2.AddDays(1);



            List<KapaliSiparisVeDetaylariEnt> kapaliSiparisler = new List<KapaliSiparisVeDetaylariEnt>();

            MELRAVEXEntities db = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

            List<VW_SIPARIS_BASLIK_KAPALI> kapaliSiparislerTumu = new List<VW_SIPARIS_BASLIK_KAPALI>();

            // A senkDurumu of -1 ignores sync state, 0 requires false and any other value requires
            // true. tarih_es_gec true ignores dates; otherwise both bounds are strict, so an order
            // opened exactly at the start midnight is excluded. A cariID above zero matches either
            // CARI_ID or SIPARIS_SAHIBI_CARI_ID, and a siparisID of -1 returns every order.
            kapaliSiparislerTumu = db.VW_SIPARIS_BASLIK_KAPALI.Where(a => (senkDurumu > -1 ? a.SYNC_DURUM == (senkDurumu == 0 ? false : true) : true) && (tarih_es_gec == false ? a.ACILIS_SAATI < tarih2 && a.ACILIS_SAATI > tarih1 : true) && (istekTipi > 0 ? a.SIPARIS_TIP == istekTipi : true) && (baslatan_personel_id > 0 ? a.BASLATAN_PERSONEL_ID == baslatan_personel_id : true)
            && ((cariID > 0 ? (a.CARI_ID == cariID) : true) || (cariID > 0 ? (a.SIPARIS_SAHIBI_CARI_ID == cariID) : true)) && (siparisID == -1 ? true : a.ID == siparisID)).OrderByDescending(a => a.ID).ToList();

            List<int> kapaliSiparislerIDList = kapaliSiparislerTumu.Select(a => a.ID).ToList();

            // All detail rows for the selected headers are loaded in one query, and no row count
            // limit is applied.
            List<VW_SIPARIS_DETAY> siparisDetaylariMax100 = db.VW_SIPARIS_DETAY.Where(a => kapaliSiparislerIDList.Contains(a.SIPARIS_ID.Value)).ToList();

            List<VW_SIPARIS_BASLIK_KAPALI> kapaliSiparisList = kapaliSiparislerTumu.OrderByDescending(a => a.ACILIS_SAATI).ToList();

            foreach (VW_SIPARIS_BASLIK_KAPALI kapaliSiparis in kapaliSiparisList)
            {
                KapaliSiparisVeDetaylariEnt entity = new KapaliSiparisVeDetaylariEnt();

                // Only detail lines with status 0, 3, 5 or 6 are kept for each header.
                List<VW_SIPARIS_DETAY> entityDetaylari = siparisDetaylariMax100.Where(a =>
                    a.SIPARIS_ID == kapaliSiparis.ID
                    &&
                    (a.DURUM_ID == 0 ||
                    a.DURUM_ID == 3 ||
                    a.DURUM_ID == 5 ||
                    a.DURUM_ID == 6))
                     .ToList();
                // Headers left with no kept detail lines are dropped from the result.
                if (entityDetaylari.Count > 0)
                {
                    entity.SIPARIS_BASLIK = kapaliSiparis;
                    entity.SIPARIS_DETAYLARI = entityDetaylari;
                    kapaliSiparisler.Add(entity);
                }

            }


            return kapaliSiparisler;
        }
        /// <summary>
        /// Filters closed headers only by CARI_ID. Unlike KapaliSiparisler, it keeps headers even
        /// when none of their detail lines pass the status filter.
        /// </summary>
        public List<KapaliSiparisVeDetaylariEnt> mPaketKapaliSiparisler(int cariID)
        {
            List<KapaliSiparisVeDetaylariEnt> kapaliSiparisler = new List<KapaliSiparisVeDetaylariEnt>();


            MELRAVEXEntities db = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
            List<VW_SIPARIS_BASLIK_KAPALI> kapaliSiparisList = new List<VW_SIPARIS_BASLIK_KAPALI>();
            kapaliSiparisList = db.VW_SIPARIS_BASLIK_KAPALI.Where(a => a.CARI_ID == cariID).OrderByDescending(a => a.ID).ToList();

            List<int> kapaliSiparislerIDList = kapaliSiparisList.Select(a => a.ID).ToList();

            List<VW_SIPARIS_DETAY> siparisDetaylariMax100 = db.VW_SIPARIS_DETAY.Where(a => kapaliSiparislerIDList.Contains(a.SIPARIS_ID.Value)).ToList();

            List<VW_SIPARIS_BASLIK_KAPALI> kapaliSiparislerListOrdered =
            kapaliSiparisList.OrderByDescending(a => a.ACILIS_SAATI).ToList();


            foreach (VW_SIPARIS_BASLIK_KAPALI kapaliSiparis in kapaliSiparislerListOrdered)
            {
                KapaliSiparisVeDetaylariEnt entity = new KapaliSiparisVeDetaylariEnt();

                List<VW_SIPARIS_DETAY> entityDetaylari = siparisDetaylariMax100.Where(a =>
                    a.SIPARIS_ID == kapaliSiparis.ID
                    &&
                    (a.DURUM_ID == 0 ||
                    a.DURUM_ID == 3 ||
                    a.DURUM_ID == 5 ||
                    a.DURUM_ID == 6)
                     )
                     .ToList();

                entity.SIPARIS_BASLIK = kapaliSiparis;
                entity.SIPARIS_DETAYLARI = entityDetaylari;
                kapaliSiparisler.Add(entity);
            }

            return kapaliSiparisler;
        }
        #endregion
        /// <summary>
        /// SIPARIS_ID = -1 ise tüm aktifSiparisleri getirir. Diğer Hallerde ise sipariş id ile filtreleme yapar.
        /// </summary>
        public List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisler(string masaAdi, int siparisID)
        {
            // The name filter works as in the other overload; no type, status, permission or
            // grouping step is applied.
            List<VW_SIPARIS_BASLIK_AKTIF> AktifSiparisler = GetAll(a => (masaAdi == "" ? true : a.MASA_ADI.ToLower().Contains(masaAdi.ToLower())) && (siparisID == -1 ? true : a.ID == siparisID)).ToList();

            return AktifSiparisler;
        }
    }
}
