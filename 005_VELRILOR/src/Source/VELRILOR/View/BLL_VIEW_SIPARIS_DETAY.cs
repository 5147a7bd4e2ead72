/*
 * Reads VW_SIPARIS_DETAY rows for one or more SIPARIS_ID values or a KAYNAK_REF, filtered by the
 * line's DURUM_ID and the parent's SIPARIS_DURUM_ID, and writes results back through
 * EntityFramework.Utilities batch operations. Every reading method is a single inherited GetAll
 * query. The writing methods take view rows whose ODENECEK_MIKTAR a caller has set, or that
 * ParcaliOdemeTutarBazli fills in from an amount. They turn each accepted row into a
 * TBL_ODEME_DETAY and bulk insert them, while ListeyiGuncelle instead bulk updates
 * TBL_SIPARIS_DETAY.MIKTAR. Each writing method opens its own MELRAVEXEntities on
 * BaseRepository.conStr, and only ParcaliCariAktar wraps its work in a TransactionScope.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace VELRILOR.View
{
    /// <summary>
    /// Each query here ends in ToList, so callers get a materialized list rather than a deferred
    /// query.
    /// </summary>
    public class BLL_VIEW_SIPARIS_DETAY : BllBaseAbstract<VW_SIPARIS_DETAY>
    {
        public List<VW_SIPARIS_DETAY> OnaylananSiparisDetayListesi(List<VW_SIPARIS_BASLIK_AKTIF> onaylananSiparisBaslikListesi)
        {
            List<VW_SIPARIS_DETAY> detaylar = new List<VW_SIPARIS_DETAY>();
            // One GetAll query runs per header row, matching SIPARIS_ID to the header's ID, and
            // the results are concatenated in header order; an empty header list gives an empty
            // list without any query.
            foreach (var siparisler in onaylananSiparisBaslikListesi)
            {
                List<VW_SIPARIS_DETAY> detay = GetAll(p => p.SIPARIS_ID == siparisler.ID).ToList();
                detaylar.AddRange(detay);
            }


            return detaylar;
        }

        /// <summary>
        /// Keeps rows whose KAYNAK_REF is masaID, whose SIPARIS_DURUM_ID is AKTIF or
        /// SIPARIS_ONAYLANMIS, and whose DURUM_ID is NORMAL or IPTAL.
        /// AktifMasaBazliSiparisDetaylariIkramIade applies the same first two conditions with IKRAM
        /// or IADE instead, so together the two split those rows by DURUM_ID.
        /// </summary>
        public List<VW_SIPARIS_DETAY> AktifMasaBazliSiparisDetaylari(int masaID)
        {
            return GetAll(a => a.KAYNAK_REF == masaID && (a.SIPARIS_DURUM_ID == (byte)DRANOREL.ENTITES.SIPARIS_DURUM.AKTIF || a.SIPARIS_DURUM_ID == (byte)DRANOREL.ENTITES.SIPARIS_DURUM.SIPARIS_ONAYLANMIS) && (a.DURUM_ID == (int)STATUS.NORMAL || a.DURUM_ID == (int)STATUS.IPTAL)).ToList();
        }

        /// <summary>
        /// Ignores SIPARIS_DURUM_ID and accepts six DURUM_ID values; rows with any other DURUM_ID
        /// are left out.
        /// </summary>
        public List<VW_SIPARIS_DETAY> AktifSiparisDetayViewBySiparisID(int siparisID)
        {
            return GetAll(a => a.SIPARIS_ID == siparisID && (a.DURUM_ID == (int)STATUS.NORMAL || a.DURUM_ID == (int)STATUS.IKRAM || a.DURUM_ID == (int)STATUS.IADE
                || a.DURUM_ID == (int)STATUS.IPTAL || a.DURUM_ID == (int)STATUS.AKTARILAN || a.DURUM_ID == (int)STATUS.ODEME_ALINMIS)).ToList();
        }

        /// <summary>
        /// No DURUM_ID filter, so every view row with this SIPARIS_ID is returned whatever its
        /// status.
        /// </summary>
        public List<VW_SIPARIS_DETAY> PerakendeSiparisOdenenHesapFisi(int siparisID)
        {
            return GetAll(a => a.SIPARIS_ID == siparisID).ToList();
        }

        public List<VW_SIPARIS_DETAY> AktifMasaBazliSiparisDetaylariIkramIade(int masaID)
        {
            return GetAll(a => a.KAYNAK_REF == masaID && (a.SIPARIS_DURUM_ID == (byte)DRANOREL.ENTITES.SIPARIS_DURUM.AKTIF || a.SIPARIS_DURUM_ID == (byte)DRANOREL.ENTITES.SIPARIS_DURUM.SIPARIS_ONAYLANMIS) && (a.DURUM_ID == (int)STATUS.IKRAM || a.DURUM_ID == (int)STATUS.IADE)).ToList();
        }

        /// <summary>
        /// Only the IKRAM and IADE rows of one SIPARIS_ID, with no SIPARIS_DURUM_ID check.
        /// </summary>
        public List<VW_SIPARIS_DETAY> AktifSiparisDetayViewBySiparisIDIkramIade(int siparisID)
        {
            return GetAll(a => a.SIPARIS_ID == siparisID && (a.DURUM_ID == (int)STATUS.IKRAM || a.DURUM_ID == (int)STATUS.IADE)).ToList();
        }

        /// <summary>
        /// Contains matches any of the given IDs in one query, and an empty list matches no rows;
        /// only NORMAL and IPTAL rows are kept.
        /// </summary>
        public List<VW_SIPARIS_DETAY> AktifSiparisDetayViewBySiparisIDList(List<int> siparisIDList)
        {
            return GetAll(a => siparisIDList.Contains(a.SIPARIS_ID.Value) && (a.DURUM_ID == (int)STATUS.NORMAL || a.DURUM_ID == (int)STATUS.IPTAL)).ToList();
        }

        /// <summary>
        /// Rows are accepted only when ODENECEK_MIKTAR lies in (0, MIKTAR - ODENEN_MIKTAR], and any
        /// other row is skipped silently. For example, with MIKTAR 5 and ODENEN_MIKTAR 2, an
        /// ODENECEK_MIKTAR of 3 is accepted but 4 is not.
        /// </summary>
        public void ParcaliOdeme(List<VW_SIPARIS_DETAY> siparisDetaylariView, int odemeTipi)
        {
            MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);
            List<TBL_ODEME_DETAY> jsonTemp = new List<TBL_ODEME_DETAY>();
            foreach (VW_SIPARIS_DETAY item in siparisDetaylariView)
            {
                if (item.ODENECEK_MIKTAR > 0 && item.ODENECEK_MIKTAR <= (item.MIKTAR - item.ODENEN_MIKTAR))
                {
                    TBL_ODEME_DETAY obj = new TBL_ODEME_DETAY();
                    obj.BIRIM_FIYAT = item.BIRIM_FIYAT;
                    // The row's whole UYGULANACAK_INDIRIM_TUTARI is taken, with null becoming 0.
                    obj.INDIRIM_TUTARI = item.UYGULANACAK_INDIRIM_TUTARI ?? 0;
                    obj.INDIRIM_ORANI = 0;
                    obj.ODEME_TIP_ID = odemeTipi;
                    obj.ODENEN_MIKTAR = item.ODENECEK_MIKTAR;
                    obj.SIPARISDETAY_ID = item.ID;
                    // ODENEN_MIKTAR becomes a decimal through its string form. With BIRIM_FIYAT
                    // 10, ODENEN_MIKTAR 3 and INDIRIM_TUTARI 5, TUTAR is 30 and NET_TUTAR is 25.
                    obj.TUTAR = obj.BIRIM_FIYAT * decimal.Parse(obj.ODENEN_MIKTAR.ToString());
                    obj.NET_TUTAR = obj.TUTAR - obj.INDIRIM_TUTARI;
                    jsonTemp.Add(obj);
                }
            }
            // Nothing reaches the database before this single batch insert of all accepted rows.
            EntityFramework.Utilities.EFBatchOperation.For(db, db.TBL_ODEME_DETAY).InsertAll(jsonTemp);
        }

        public void ParcaliCariAktar(List<VW_SIPARIS_DETAY> _siparisDetaylariView, int odemeTipi, int cariID, int siparisID, int islemiYapanKullaniciID, decimal toplamIskonto)
        {
            MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);
            using (TransactionScope trans = new TransactionScope())
            {
                List<TBL_ODEME_DETAY> jsonTemp = new List<TBL_ODEME_DETAY>();

                // A siparisID of -1 means the first row's SIPARIS_ID is used, so the list must
                // then be non-empty and that SIPARIS_ID set, or this line throws.
                if (siparisID == -1)
                    siparisID = _siparisDetaylariView[0].SIPARIS_ID.Value;

                // If no TBL_SIPARIS_BASLIK has this ID, baslik is null and the later baslik.ID
                // reads throw, leaving the scope without Complete.
                TBL_SIPARIS_BASLIK baslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();

                decimal toplamCariTutari = 0;
                foreach (VW_SIPARIS_DETAY item in _siparisDetaylariView)
                {


                    // Uses the same acceptance range as ParcaliOdeme, and only accepted rows add
                    // to toplamCariTutari; accepted rows of 2 x 15 and 1 x 40 give a total of 70.
                    if (item.ODENECEK_MIKTAR > 0 && item.ODENECEK_MIKTAR <= (item.MIKTAR - item.ODENEN_MIKTAR))
                    {
                        TBL_ODEME_DETAY obj = new TBL_ODEME_DETAY();
                        obj.BIRIM_FIYAT = item.BIRIM_FIYAT;
                        obj.INDIRIM_TUTARI = 0;

                        obj.INDIRIM_ORANI = 0;
                        obj.ODEME_TIP_ID = -99;
                        obj.ODENEN_MIKTAR = item.ODENECEK_MIKTAR;
                        obj.SIPARISDETAY_ID = item.ID;
                        obj.TUTAR = obj.BIRIM_FIYAT * decimal.Parse(obj.ODENEN_MIKTAR.ToString());
                        obj.NET_TUTAR = obj.TUTAR - obj.INDIRIM_TUTARI;
                        jsonTemp.Add(obj);

                        if (obj.NET_TUTAR != null)
                            toplamCariTutari += obj.NET_TUTAR.Value;
                    }
                }

                EntityFramework.Utilities.EFBatchOperation.For(db, db.TBL_ODEME_DETAY).InsertAll(jsonTemp);
                // Passes the summed total and the header's ID to CariHareketEkle after the batch
                // insert and before Complete.
                new BLL_CARIHAREKET().CariHareketEkle(cariID, (short)ENUM_ISLEM_TURU.SATIS, toplamCariTutari, baslik.ID.ToString() + " numaralı sipariş sonucu oluşan kayıt", 0, islemiYapanKullaniciID, (int)ENUM_ODEME_TIPLERI.AKTARIM, baslik.ID, cariID);

                // Without this call, disposing the scope rolls back the work enlisted in the
                // ambient transaction, so an exception in the insert or in CariHareketEkle keeps
                // this step from committing.
                trans.Complete();
            }
        }


        /// <summary>
        /// Copies MIKTAR onto a bare TBL_SIPARIS_DETAY keyed by ID and bulk updates only that
        /// column. Rows with a null or non-positive MIKTAR are skipped, so this method never sets a
        /// quantity to zero.
        /// </summary>
        public void ListeyiGuncelle(List<VW_SIPARIS_DETAY> siparisDetaylariView)
        {
            MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);
            List<TBL_SIPARIS_DETAY> jsonTemp = new List<TBL_SIPARIS_DETAY>();
            foreach (VW_SIPARIS_DETAY item in siparisDetaylariView)
            {
                if (item.MIKTAR != null && item.MIKTAR > 0)
                {
                    TBL_SIPARIS_DETAY obj = new TBL_SIPARIS_DETAY();
                    obj.ID = item.ID;
                    obj.MIKTAR = item.MIKTAR;
                    jsonTemp.Add(obj);
                }
            }
            EntityFramework.Utilities.EFBatchOperation.For(db, db.TBL_SIPARIS_DETAY).UpdateAll(jsonTemp, x => x.ColumnsToUpdate(c => c.MIKTAR));
        }


        /// <summary>
        /// Spreads odenecekTutar over the NORMAL rows in list order, each row taking its unpaid
        /// quantity at its discounted unit price, until the amount is used up; the row where the
        /// amount runs out gets a fractional quantity. Touched input rows come back in SonucObject
        /// with Sonuc 1, and any exception gives Sonuc 99. Inserts happen only when islemYapilacak
        /// is 1, so any other value just previews the split.
        /// </summary>
        public IslemSonucu ParcaliOdemeTutarBazli(List<VW_SIPARIS_DETAY> siparisDetaylariView, int odemeTipi, decimal odenecekTutar, int islemYapilacak)
        {
            try
            {
                MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);
                List<TBL_ODEME_DETAY> jsonTemp = new List<TBL_ODEME_DETAY>();
                decimal tutar = odenecekTutar;
                foreach (VW_SIPARIS_DETAY item in siparisDetaylariView)
                {
                    TBL_ODEME_DETAY obj = new TBL_ODEME_DETAY();
                    if (item.DURUM_ID == (int)STATUS.NORMAL)
                    {

                        // Once tutar reaches 0, later rows are skipped, and so are rows with
                        // nothing unpaid.
                        if (tutar > 0)
                        {
                            double oden = item.MIKTAR.Value - item.ODENEN_MIKTAR;
                            if (oden > 0)
                            {
                                decimal brmFiyat = item.BIRIM_FIYAT.Value;
                                if (item.UYGULANACAK_INDIRIM_TUTARI != null && item.UYGULANACAK_INDIRIM_TUTARI > 0)
                                {


                                    // The discount is spread per unit over the full MIKTAR:
                                    // BIRIM_FIYAT 20, UYGULANACAK_INDIRIM_TUTARI 6 and MIKTAR 3
                                    // give 18.
                                    brmFiyat = brmFiyat - (decimal.Parse(item.UYGULANACAK_INDIRIM_TUTARI.ToString()) / decimal.Parse(item.MIKTAR.ToString()));

                                }

                                decimal toplamTutar = decimal.Parse(oden.ToString()) * brmFiyat;

                                toplamTutar = Math.Round(toplamTutar, 7);
                                obj.BIRIM_FIYAT = item.BIRIM_FIYAT;
                                obj.INDIRIM_TUTARI = item.UYGULANACAK_INDIRIM_TUTARI ?? 0;
                                obj.INDIRIM_ORANI = 0;
                                obj.ODEME_TIP_ID = odemeTipi;

                                // Here the remainder covers the whole row. With tutar 50 and 2
                                // unpaid units at 20, toplamTutar is 40, so the row gets quantity
                                // 2 and 10 is left.
                                if (tutar >= toplamTutar)
                                {
                                    if (item.UYGULANACAK_INDIRIM_TUTARI != null && item.UYGULANACAK_INDIRIM_TUTARI > 0)
                                    {
                                        obj.BIRIM_FIYAT = obj.BIRIM_FIYAT - (item.UYGULANACAK_INDIRIM_TUTARI / decimal.Parse(item.MIKTAR.ToString()));
                                    }

                                    obj.ODENEN_MIKTAR = oden;
                                    obj.TUTAR = obj.BIRIM_FIYAT * decimal.Parse(obj.ODENEN_MIKTAR.ToString());
                                    tutar = tutar - toplamTutar;
                                }
                                else if (tutar < toplamTutar)
                                {
                                    // Works out the quantity that tutar buys, oden * tutar /
                                    // toplamTutar. Continuing the example, 10 against 2 units at
                                    // 15 gives 2 - 20*2/30 = 0.6666667 and a TUTAR of 10.0000005.
                                    double bolunenTutar = oden - ((double.Parse(toplamTutar.ToString()) - double.Parse(tutar.ToString())) * oden / double.Parse(toplamTutar.ToString()));

                                    bolunenTutar = Math.Round(bolunenTutar, 7);
                                    obj.TUTAR = brmFiyat * decimal.Parse(bolunenTutar.ToString());
                                    obj.ODENEN_MIKTAR = bolunenTutar;

                                    tutar = 0;
                                }
                                obj.SIPARISDETAY_ID = item.ID;
                                // NET_TUTAR equals TUTAR because both branches already take the
                                // discount out of the unit price.
                                obj.NET_TUTAR = obj.TUTAR;
                                jsonTemp.Add(obj);
                            }
                        }
                    }
                }

                List<VW_SIPARIS_DETAY> siparisDetaylar = new List<VW_SIPARIS_DETAY>();
                foreach (var item in jsonTemp)
                {
                    // Writes each computed quantity into ODENECEK_MIKTAR of the matching input
                    // row, the same field that ParcaliOdeme and ParcaliCariAktar read.
                    VW_SIPARIS_DETAY temp = siparisDetaylariView.Where(a => a.ID == item.SIPARISDETAY_ID).FirstOrDefault();
                    if (temp != null)
                    {
                        temp.ODENECEK_MIKTAR = item.ODENEN_MIKTAR;
                        siparisDetaylar.Add(temp);
                    }
                }

                if (islemYapilacak == 1)
                    EntityFramework.Utilities.EFBatchOperation.For(db, db.TBL_ODEME_DETAY).InsertAll(jsonTemp);

                return new IslemSonucu() { Sonuc = 1, SonucObject = siparisDetaylar };
            }
            catch (Exception ex)
            {
                return new IslemSonucu() { Sonuc = 99, Exception = ex };
            }

        }
    }
}
