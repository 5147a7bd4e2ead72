/*
 * Serves report requests over HTTP; every action except BolumListesi reads its filters from the
 * posted form, while BolumListesi takes no input. Each action parses dates and ids, converts
 * comma-separated id lists to integer lists, and adjusts the date range in its own way. It then
 * hands the values to a business-layer report method and wraps the result in an IslemSonucu. Sonuc
 * is 1 on success and 99 on any exception, with the exception stored. Every outcome, including
 * failures, is returned through Ok, so callers must read Sonuc rather than the HTTP status to tell
 * success from error.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.UI.WebControls;

namespace TELVILIN.Controllers.Raporlar
{
    public class RaporlarController : ApiController 
    {
        /// <summary>
        /// Result envelope shared by most actions of this controller instance; each action
        /// overwrites Sonuc and SonucObject (or Exception) before returning it, while ZamanRaporu,
        /// DetayliSiparisBaslikRaporu, and the catch blocks of those two build their own local
        /// envelope instead.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        [HttpGet]
        public IHttpActionResult BolumListesi()
        {
            // Returns every bolum row unfiltered; a failure in the data layer is reported as Sonuc
            // 99 rather than an HTTP error.
            try
            {
                List<TBL_BOLUM> liste = new BLL_BOLUM().GetAll().ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }

        }

        [HttpPost]
        public IHttpActionResult DetayliSatisRaporu()
        {
             // Any missing or malformed field makes one of the Parse calls or a Split throw, which
             // lands in the catch and yields Sonuc 99.
             try
              {
                    string aranan = HttpContext.Current.Request.Form.Get("aranan");
                    // DateTime.Parse uses the server's current culture, so the client must send
                    // dates in a format that culture accepts; the range is passed on with its time
                    // parts intact, unlike the reports that truncate to Date.
                    DateTime tarih1 =  DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                    DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                    // int.Parse throws on a null or absent field, so each of these five ids must
                    // always be posted, even when the caller wants no filter on it.
                    int urun_id =  int.Parse(HttpContext.Current.Request.Form.Get("urun_id"));
                    int kategori_id = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                    int masa_id = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                    int islemi_yapan_kullanici_id = int.Parse(HttpContext.Current.Request.Form.Get("islemi_yapan_kullanici_id"));
                    int durum_degistiren_kullanici_id = int.Parse(HttpContext.Current.Request.Form.Get("durum_degistiren_kullanici_id"));
                    string indirimli_siparisleri_listele = HttpContext.Current.Request.Form.Get("indirimli_siparisleri_listele");
                    // This list and the detail-status list have no null default, so omitting
                    // either field makes the Split below throw and the request returns Sonuc 99.
                    string siparis_baslik_durum_listesi = HttpContext.Current.Request.Form.Get("siparis_baslik_durum_listesi");

                    string siparis_detay_durum_listesi = HttpContext.Current.Request.Form.Get("siparis_detay_durum_listesi");
                    // Unlike the two status lists, the section list defaults to empty, so an
                    // absent field simply produces an empty listeSecilenBolumler.
                    string secilen_bolumler = string.Empty;
                    if (HttpContext.Current.Request.Form.Get("secilen_bolumler") != null)
                      secilen_bolumler = HttpContext.Current.Request.Form.Get("secilen_bolumler");


                    List<int> listeSiparisBaslikDurumlari = new List<int>();
                    List<int> listeSiparisDetayDurumlari = new List<int>();
                    List<int> listeSecilenBolumler = new List<int>();
                    // Only the exact string "1" turns the discount filter on; null, "true" or "0"
                    // all give false.
                    bool indirimliSiparisleriListele = indirimli_siparisleri_listele == "1" ? true : false;
                                    
                    // Empty entries are skipped, so "3,5," yields [3, 5] and an empty string
                    // yields an empty list; a non-numeric entry makes int.Parse throw.
                    foreach (string durumID in siparis_baslik_durum_listesi.Split(','))
                    {
                      if(durumID != "")
                         listeSiparisBaslikDurumlari.Add(int.Parse(durumID));
                    }

                    foreach (string durumID in siparis_detay_durum_listesi.Split(','))
                    {
                      if (durumID != "")
                         listeSiparisDetayDurumlari.Add(int.Parse(durumID));
                    }

                    foreach (string bolumID in secilen_bolumler.Split(','))
                    {
                        if (bolumID != "")
                            listeSecilenBolumler.Add(int.Parse(bolumID));
                    }

                    // The detail-status list is passed before the header-status list, the reverse
                    // of the order in which they were read, and this order must match the business
                    // method's parameters.
                    GenelRapor satisRaporu = new BLL_VIEW_RPR_SIPARIS_DETAY().DetayliSatisRaporu(tarih1, tarih2, aranan, urun_id, kategori_id, masa_id,

                                                                                                                        islemi_yapan_kullanici_id, durum_degistiren_kullanici_id,

                                                                                                                        listeSiparisDetayDurumlari, listeSiparisBaslikDurumlari, listeSecilenBolumler,
                                                                                                                        indirimliSiparisleriListele);


                    islemSonucu.Sonuc = 1;
                    // Math.Round with no mode rounds a midpoint to the even digit, so a total of
                    // 2.125 becomes 2.12, not 2.13.
                    satisRaporu.NetToplam = Math.Round(satisRaporu.NetToplam, 2);
                    islemSonucu.SonucObject = satisRaporu;
                    return Ok(islemSonucu);

                  }
                catch (Exception ex)
                {
                    islemSonucu.Sonuc = 99;
                    islemSonucu.Exception = ex;
                    return Ok(islemSonucu);
                }

        }

        [HttpPost]
        public IHttpActionResult CariHareketRaporu()
        {
            // Produces the account-movement report for a date range, an optional search text and
            // account, operation-type and user filters.
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                // When both dates were posted as the same string, or the end has no time part, the
                // end is moved to the last second of its day so the range covers that whole day;
                // for example an end of 00:00:00 becomes 23:59:59.
                if (HttpContext.Current.Request.Form.Get("tarih1") == HttpContext.Current.Request.Form.Get("tarih2") || tarih2.TimeOfDay == TimeSpan.Zero)
                {
                    tarih2 = tarih2.AddHours(23);
                    tarih2 = tarih2.AddMinutes(59);
                    tarih2 = tarih2.AddSeconds(59);
                }
              
                int cari_id =  int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                // These parse into Int16 and Byte, so a posted value outside their ranges (above
                // 32767 or above 255) throws OverflowException and yields Sonuc 99.
                Int16 islem_tip_id =  Int16.Parse(HttpContext.Current.Request.Form.Get("islem_tip_id"));
                Byte cari_tip =  Byte.Parse(HttpContext.Current.Request.Form.Get("cari_tip"));
                int islemi_yapan_kullanici_id = int.Parse(HttpContext.Current.Request.Form.Get("islemi_yapan_kullanici_id"));
            

                CariRapor cariRaporu = new BLL_VIEW_CARI_HAREKET().CariHareketRaporu(tarih1, tarih2, aranan, cari_id, islem_tip_id, cari_tip, islemi_yapan_kullanici_id);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = cariRaporu;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }

        }

        [HttpPost]
        public IHttpActionResult ZamanRaporu()
        {
            // Returns hourly product-sales rows whose ISLEM_TARIHI_DATE lies in the range, oldest
            // first.
            try
            {
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                // The end is pushed forward by 23:59:59.999 with no check on its time part, so a
                // posted end of 00:00 covers the whole of that day with the inclusive <= below; an
                // end that already has a time part is pushed almost a full day further.
                tarih2 = tarih2.AddHours(23);
                tarih2 = tarih2.AddMinutes(59);
                tarih2 = tarih2.AddSeconds(59);
                tarih2 = tarih2.AddMilliseconds(999);
                // A local envelope is used here, so this action leaves the shared islemSonucu
                // field untouched.
                IslemSonucu liste = new IslemSonucu();
                
                List<VW_RPR_SAATLIK_URUN_SATIS_RAPORU> data = new BLL_VIEW_RPR_SAATLIK_URUN_SATIS_RAPORU().GetAll(a => a.ISLEM_TARIHI_DATE >= tarih1  && 
                                                                                                                a.ISLEM_TARIHI_DATE <= tarih2 ).OrderBy(a=>a.ISLEM_TARIHI_DATE).ToList();
                
                liste.Sonuc = 1;
                liste.SonucObject = data;
                return Ok(liste);
            }
            catch (Exception ex)
            {
                IslemSonucu liste = new IslemSonucu();
                liste.Sonuc = 99;
                liste.Exception = ex;
                return Ok(liste);
            }

        }

        [HttpPost]
        public IHttpActionResult DetayliSiparisBaslikRaporu()
        {
            // Lists the order headers of one account, newest ACILIS_SAATI first, and pairs each
            // header with its detail lines.
            try
            {
                IslemSonucu liste = new IslemSonucu();
                // -1 marks "no account posted"; in that case no query runs and both result lists
                // come back empty with Sonuc 1.
                int cariID = -1;
                if (HttpContext.Current.Request.Form.Get("cariID") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID").ToString());
                }
                
                List<VW_SIPARIS_BASLIK_DETAYLI_RAPOR> siparis_baslik = new List<VW_SIPARIS_BASLIK_DETAYLI_RAPOR>();
                List<GenelSiparisRaporu> genel_rapor_liste = new List<GenelSiparisRaporu>();


                if (cariID != -1)
                {
                    siparis_baslik = new BLL_VIEW_SIPARIS_BASLIK_DETAYLI_RAPOR().GetAll(a => a.CARI_ID == cariID).OrderByDescending(a => a.ACILIS_SAATI).ToList();
                    foreach (VW_SIPARIS_BASLIK_DETAYLI_RAPOR siparis in siparis_baslik)
                    {
                        GenelSiparisRaporu to_add = new GenelSiparisRaporu();
                        // One detail query is made for each header, so the number of queries grows
                        // with the account's order count.
                        List<VW_RPR_SIPARIS_DETAY> siparis_detay = new BLL_VIEW_RPR_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparis.ID).ToList();
                        // Headers without any detail lines are left out of genel_rapor_liste but
                        // stay in siparis_baslik, so the two returned lists can differ in length.
                        if (siparis_detay.Count > 0)
                        {
                            to_add.siparisBaslik = siparis;
                            to_add.siparisDetaylari = siparis_detay;
                            genel_rapor_liste.Add(to_add);
                        }
                                            
                    }
                }
                

                liste.Sonuc = 1;
                // SonucObject carries every header and SonucObject_1 carries only the
                // header-with-details pairs, both in the same newest-first order.
                liste.SonucObject = siparis_baslik;
                liste.SonucObject_1 = genel_rapor_liste;
                return Ok(liste);
            }
            catch (Exception ex)
            {
                IslemSonucu liste = new IslemSonucu();
                liste.Sonuc = 99;
                liste.Exception = ex;
                return Ok(liste);
            }

        }

        [HttpPost]
        public IHttpActionResult GunSonuRaporu()
        {
            try
            {
                // Removing "Z" stops DateTime.Parse from treating the text as UTC and converting
                // it to server local time, so the posted clock value is kept; .Date then drops the
                // time, leaving whole days.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1").Replace("Z",""));
                DateTime date1 = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2").Replace("Z", ""));
                DateTime date2 = tarih2.Date;
                string gercek_zaman_esas_al = HttpContext.Current.Request.Form.Get("gercek_zaman_esas_al");
                // -1 is passed on when no closing-user id is posted; gercek_zaman_esas_al is
                // passed as the raw string and is null when absent.
                int islem_sonlandiran_id = -1;
                if (HttpContext.Current.Request.Form.Get("islem_sonlandiran_id") != null)
                {
                    islem_sonlandiran_id = int.Parse(HttpContext.Current.Request.Form.Get("islem_sonlandiran_id"));
                }
                
                GunSonuRaporu raporlar = new BLL_VIEW_RPR_ODEME_DETAY().GunSonuRaporu(date1, date2, islem_sonlandiran_id, gercek_zaman_esas_al);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = raporlar;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }

        }


        [HttpPost]
        public IHttpActionResult MasaRaporu()
        {
            try
            {

                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                // Both ends are truncated to midnight with .Date before being passed on, so any
                // time part the client sends is ignored.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime date1 =  tarih1.Date;
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                DateTime date2 = tarih2.Date;
                short acik_masa = short.Parse(HttpContext.Current.Request.Form.Get("acik_masa"));
                GenelRapor liste = new GenelRapor();
                // acik_masa chooses the report: 0 for the table report and 1 for the open-table
                // report; any other number skips both and returns an empty GenelRapor with Sonuc
                // 1.
                if (acik_masa == 0)
                {
                    liste = new BLL_VIEW_RPR_ODEME_DETAY().MasaRaporu(aranan, date1, date2);
                }
                else if(acik_masa == 1)
                {
                    liste = new BLL_VIEW_RPR_ODEME_DETAY().AcikMasaRaporu(aranan, date1, date2);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {

                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }

        }


        [HttpPost]
        public IHttpActionResult HazirServisRaporu()
        {
            // Builds the ready-service report from the same filter set as DetayliSatisRaporu, but
            // with dates truncated to whole days and no discount flag passed on.
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                DateTime tarih1 =  DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime date1 = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                DateTime date2 = tarih2.Date;
                int urun_id = int.Parse(HttpContext.Current.Request.Form.Get("urun_id"));
                int kategori_id =  int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                int masa_id =  int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                int islemi_yapan_kullanici_id =  int.Parse(HttpContext.Current.Request.Form.Get("islemi_yapan_kullanici_id"));
                int durum_degistiren_kullanici_id =  int.Parse(HttpContext.Current.Request.Form.Get("durum_degistiren_kullanici_id"));
                string indirimli_siparisleri_listele = HttpContext.Current.Request.Form.Get("indirimli_siparisleri_listele");
                string siparis_baslik_durum_listesi = HttpContext.Current.Request.Form.Get("siparis_baslik_durum_listesi");
                string siparis_detay_durum_listesi = HttpContext.Current.Request.Form.Get("siparis_detay_durum_listesi");
                // As in DetayliSatisRaporu, only the section list tolerates an absent field; the
                // two status lists must be posted, even if empty, or the Split calls throw.
                string secilen_bolumler = string.Empty;
                if (HttpContext.Current.Request.Form.Get("secilen_bolumler") != null)
                    secilen_bolumler = HttpContext.Current.Request.Form.Get("secilen_bolumler");

                List<int> listeSiparisBaslikDurumlari = new List<int>();
                List<int> listeSiparisDetayDurumlari = new List<int>();
                List<int> listeSecilenBolumler = new List<int>();

                foreach (string durumID in siparis_baslik_durum_listesi.Split(','))
                {
                    if (durumID != "")
                        listeSiparisBaslikDurumlari.Add(int.Parse(durumID));
                }

                foreach (string durumID in siparis_detay_durum_listesi.Split(','))
                {
                    if (durumID != "")
                        listeSiparisDetayDurumlari.Add(int.Parse(durumID));
                }

                foreach (string bolumID in secilen_bolumler.Split(','))
                {
                    if (bolumID != "")
                        listeSecilenBolumler.Add(int.Parse(bolumID));
                }

                // The detail-status list again precedes the header-status list in the argument
                // order.
                GenelHazirServisRaporu raporlar = new BLL_VIEW_RPR_HAZIR_SERVIS().HazirServisRaporu(date1, date2, aranan, urun_id, kategori_id, masa_id, islemi_yapan_kullanici_id, durum_degistiren_kullanici_id, listeSiparisDetayDurumlari, listeSiparisBaslikDurumlari, listeSecilenBolumler);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = raporlar;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {

                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }

        }


        [HttpPost]
        public IHttpActionResult KasaHareketRaporu()
        {
             try
              {
                    string aranan = HttpContext.Current.Request.Form.Get("aranan");
                    DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                    DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                    // Both branches give tarih2 plus one day, since in the first branch tarih1
                    // equals tarih2; with a midnight end, the range then runs through the end of
                    // that day. Times are not truncated here.
                    if(tarih1 == tarih2)
                    {
                        tarih2 = tarih1.AddDays(1);
                    }
                    else
                    {
                        tarih2 = tarih2.AddDays(1);
                    }                

                    int odeme_tip_id = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tip_id"));
                    // Despite the action's name, the call is to the payment-type report of the
                    // cash-movement business class.
                    KasaGenelRapor kasa_raporu_ode = new BLL_VIEW_RPR_KASA_HAREKET().OdemeTipiRaporu(aranan, tarih1, tarih2, odeme_tip_id);
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kasa_raporu_ode;
                    return Ok(islemSonucu);
              }
            
                  catch (Exception ex)
                  {
                        islemSonucu.Sonuc = 99;
                        islemSonucu.Exception = ex;
                        return Ok(islemSonucu);
                  }

        }


        [HttpPost]
        public IHttpActionResult KategoriRaporu()
        {
                    try
                    {
                            string aranan = HttpContext.Current.Request.Form.Get("aranan");
                            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                            DateTime date1 = tarih1.Date;
                            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                            DateTime date2 = tarih2.Date;
                            GenelRapor liste = new BLL_VIEW_RPR_ODEME_DETAY().KategoriRaporu(aranan, date1, date2);

                            islemSonucu.Sonuc = 1;
                            // Rounds the net total to two decimals with round-half-to-even, as in
                            // DetayliSatisRaporu; OdemeTipiRaporu and PersonelRaporu return their
                            // totals unrounded.
                            liste.NetToplam = Math.Round(liste.NetToplam, 2);
                            islemSonucu.SonucObject = liste;
                            return Ok(islemSonucu);

                    }

                    catch (Exception ex)
                    {

                            islemSonucu.Sonuc = 99;
                            islemSonucu.Exception = ex;
                            return Ok(islemSonucu);
                    }

        }

        [HttpPost]
        public IHttpActionResult OdemeTipiRaporu()
        {
                    try
                    {

                            // Same whole-day range handling as KategoriRaporu, with an additional
                            // payment-type id that must be posted and numeric.
                            string aranan = HttpContext.Current.Request.Form.Get("aranan");
                            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                            DateTime date1 = tarih1.Date;
                            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                            DateTime date2 = tarih2.Date;

                            int odeme_tip_id = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tip_id"));

                            GenelRapor liste = new BLL_VIEW_RPR_ODEME_DETAY().OdemeTipiRaporu(aranan, date1, date2, odeme_tip_id);

                            islemSonucu.Sonuc = 1;
                            islemSonucu.SonucObject = liste;
                            return Ok(islemSonucu);

                    }

                    catch (Exception ex)
                    {

                            islemSonucu.Sonuc = 99;
                            islemSonucu.Exception = ex;
                            return Ok(islemSonucu);
                    }

        }


        [HttpPost]
        public IHttpActionResult PersonelRaporu()
        {
                    try
                    {
                            // Passes the search text and the day-truncated range to the staff
                            // report; an absent aranan is passed on as null.
                            string aranan = HttpContext.Current.Request.Form.Get("aranan");
                            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                            DateTime date1 = tarih1.Date;
                            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                            DateTime date2 = tarih2.Date;
                      
                            GenelRapor liste = new BLL_VIEW_RPR_ODEME_DETAY().PersonelRaporu(aranan, date1, date2);

                            islemSonucu.Sonuc = 1;
                            islemSonucu.SonucObject = liste;
                            return Ok(islemSonucu);

                    }

                    catch (Exception ex)
                    {
                            islemSonucu.Sonuc = 99;
                            islemSonucu.Exception = ex;
                            return Ok(islemSonucu);
                    }

        }

        [HttpPost]
        public IHttpActionResult StokSatisRaporu()
        {
                    try
                    {
                            string aranan = HttpContext.Current.Request.Form.Get("aranan");
                            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                            DateTime date1 = tarih1.Date;
                            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                            DateTime date2 = tarih2.Date;

                            GenelRapor liste = new BLL_VIEW_RPR_ODEME_DETAY().StokSatisRaporu(aranan, date1, date2);

                            islemSonucu.Sonuc = 1;
                            // Only NetToplam is rounded; any other amounts in the result are
                            // returned as computed.
                            liste.NetToplam = Math.Round(liste.NetToplam, 2);
                            islemSonucu.SonucObject = liste;
                            return Ok(islemSonucu);

                    }

                    catch (Exception ex)
                    {

                            islemSonucu.Sonuc = 99;
                            islemSonucu.Exception = ex;
                            return Ok(islemSonucu);
                    }

        }


        [HttpPost]
        public IHttpActionResult OzetGunlukUrunRaporuGetir()
        {
                    try
                    {

                            // The range is inclusive at both ends and used as parsed, with no
                            // truncation or end-of-day extension, so matching depends on how
                            // GUN_TARIHI values are stored.
                            DateTime guntarihi = DateTime.Parse(HttpContext.Current.Request.Form.Get("guntarihi"));
                            DateTime guntarihi2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("guntarihi2"));
                            List<VW_RPR_GUNLUK_URUN_SATIS_RAPORU> siparis_rapor_list = new BLL_VIEW_RPR_GUNLUK_URUN_SATIS_RAPORU().GetAll(a => a.GUN_TARIHI >= guntarihi && a.GUN_TARIHI <= guntarihi2).ToList();

                            // OrderByDescending is deferred: the already-loaded list is sorted by
                            // ROW_ID, highest first, only when the result is enumerated during
                            // serialization.
                            islemSonucu.SonucObject = siparis_rapor_list.OrderByDescending(a => a.ROW_ID);
                            islemSonucu.Sonuc = 1;
                            return Ok(islemSonucu);

                    }

                    catch (Exception ex)
                    {

                            islemSonucu.Sonuc = 99;
                            islemSonucu.Exception = ex;
                            return Ok(islemSonucu);
                    }

        }


  
        [HttpPost]
        public IHttpActionResult KuryeRaporuGetir()
        {
                    try
                    {

                            // Same inclusive, unadjusted range as OzetGunlukUrunRaporuGetir,
                            // applied to the courier view.
                            DateTime guntarihi = DateTime.Parse(HttpContext.Current.Request.Form.Get("guntarihi"));
                            DateTime guntarihi2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("guntarihi2"));
                            List<VW_RPR_KURYE> siparis_rapor_list = new BLL_VIEW_RPR_KURYE().GetAll(a => a.GUN_TARIHI >= guntarihi && a.GUN_TARIHI <= guntarihi2).ToList();
                
                            // Courier rows are returned sorted by ID, highest first, with the sort
                            // running lazily when the response is serialized.
                            islemSonucu.SonucObject = siparis_rapor_list.OrderByDescending(a => a.ID);
                            islemSonucu.Sonuc = 1;
                            return Ok(islemSonucu);

                    }

                    catch (Exception ex)
                    {


                            islemSonucu.Sonuc = 99;
                            islemSonucu.Exception = ex;
                            return Ok(islemSonucu);
                    }

        }


    }

}
