/*
 * Serves reports and permission settings as JSON through page methods. Each method reads its
 * inputs from posted form fields, calls one business-layer class and writes the outcome with
 * Response.Write. Every method uses the same envelope: IslemSonucu with Sonuc 1 and the data in
 * SonucObject on success, or Sonuc 99 with the caught exception when parsing, a lookup or the
 * business call throws. No state is kept between calls, because each method builds fresh business
 * objects, so the endpoints can be called in any order. Date handling differs per endpoint: some
 * truncate both dates to midnight, some stretch the upper bound to the end of a day, and one
 * passes the parsed values through unchanged.
 */
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// StokSatisRaporu reads the search text and a date range and trims both dates to midnight.
        /// It returns the GenelRapor from BLL_VIEW_RPR_ODEME_DETAY with NetToplam rounded to two
        /// decimals.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void StokSatisRaporu()
        {
            try
            {
                // Request.Form.Get returns null when the field is absent, and aranan is passed on
                // without a check, so a missing search text reaches the business call as null.
                String aranan = Request.Form.Get("aranan");
                // DateTime.Parse uses the server's current culture and throws on a missing or
                // unparsable value, which sends control to the catch block and produces a Sonuc 99
                // reply instead of a report.
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                // Date drops the time of day, so a posted value with a time of 14:30 becomes
                // midnight of that same day; both bounds handed on are day starts.
                var baslangicTarihi = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var bitisTarihi = tarih2.Date;

                IslemSonucu rsp = new IslemSonucu();

                GenelRapor navigationList = new BLL_VIEW_RPR_ODEME_DETAY().StokSatisRaporu(aranan, baslangicTarihi, bitisTarihi);

                rsp.Sonuc = 1;
                // Math.Round with two digits uses the default to-even midpoint rule, so an exact
                // 0.125 becomes 0.12. The rounding happens after the business call, so only the
                // serialized total changes.
                navigationList.NetToplam = Math.Round(navigationList.NetToplam, 2);
                rsp.SonucObject = navigationList;

                // Formatting.Indented writes the envelope as multi-line JSON, and the runtime type
                // of SonucObject decides which fields appear under it.
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                // A second envelope is built here because the one from the try block is out of
                // scope; SonucObject stays unset and the exception object is serialized in its
                // place.
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// KategoriRaporu takes the same inputs and applies the same day truncation as
        /// StokSatisRaporu, and also rounds NetToplam to two decimals before writing.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KategoriRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                var baslangicTarihi = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var bitisTarihi = tarih2.Date;

                IslemSonucu rsp = new IslemSonucu();

                // The arguments go in the order search text, start day, end day, the same as in
                // the other BLL_VIEW_RPR_ODEME_DETAY calls in this class.
                GenelRapor navigationList = new BLL_VIEW_RPR_ODEME_DETAY().KategoriRaporu(aranan, baslangicTarihi, bitisTarihi);

                rsp.Sonuc = 1;
                navigationList.NetToplam = Math.Round(navigationList.NetToplam, 2);
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// PersonelRaporu uses the same inputs and day truncation, but it passes NetToplam through
        /// without rounding.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void PersonelRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                var baslangicTarihi = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var bitisTarihi = tarih2.Date;

                IslemSonucu rsp = new IslemSonucu();

                GenelRapor navigationList = new BLL_VIEW_RPR_ODEME_DETAY().PersonelRaporu(aranan, baslangicTarihi, bitisTarihi);

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// OdemeTipiRaporu adds a required odeme_tip_id field to the usual search text and
        /// truncated day range, and its total is not rounded.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OdemeTipiRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                var baslangicTarihi = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var bitisTarihi = tarih2.Date;
                // int.Parse has no fallback, so a missing or non-numeric odeme_tip_id ends in the
                // Sonuc 99 reply even though the dates parsed.
                int odeme_tip_id = int.Parse(Request.Form.Get("odeme_tip_id"));

                IslemSonucu rsp = new IslemSonucu();

                GenelRapor navigationList = new BLL_VIEW_RPR_ODEME_DETAY().OdemeTipiRaporu(aranan, baslangicTarihi, bitisTarihi, odeme_tip_id);

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// KasaHareketRaporu keeps the posted time of day instead of truncating it. It moves the
        /// end date one day later and then queries BLL_VIEW_RPR_KASA_HAREKET.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KasaHareketRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));

                // Both branches give the same value, because when the dates are equal tarih1 plus
                // one day equals tarih2 plus one day. For example, a start and end at the same
                // midnight become the span from that midnight to the next one.
                if (tarih1 == tarih2)
                {
                    tarih2 = tarih1.AddDays(1);
                }
                else
                {
                    tarih2 = tarih2.AddDays(1);
                }
                // The payment type is parsed after the date shift; a parse failure here still
                // discards the whole request through the catch block.
                int odeme_tip_id = int.Parse(Request.Form.Get("odeme_tip_id"));

                IslemSonucu rsp = new IslemSonucu();

                // KasaGenelRapor is a different type from GenelRapor, so the SonucObject returned
                // by this endpoint has a different shape from the other report endpoints.
                KasaGenelRapor navigationList = new BLL_VIEW_RPR_KASA_HAREKET().OdemeTipiRaporu(aranan, tarih1, tarih2, odeme_tip_id);

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// MasaRaporu uses acik_masa to choose between two calls on BLL_VIEW_RPR_ODEME_DETAY:
        /// MasaRaporu for 0 and AcikMasaRaporu for 1. Both receive the truncated day range.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void MasaRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                var baslangicTarihi = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var bitisTarihi = tarih2.Date;

                // short.Parse accepts only -32768 to 32767; a value outside that range, or a
                // missing field, throws and returns Sonuc 99.
                short acik_masa = short.Parse(Request.Form.Get("acik_masa"));

                IslemSonucu rsp = new IslemSonucu();

                // This empty GenelRapor is what gets serialized when acik_masa is neither 0 nor 1,
                // and the reply still carries Sonuc 1.
                GenelRapor navigationList = new GenelRapor();

                if (acik_masa == 0)
                {
                    navigationList = new BLL_VIEW_RPR_ODEME_DETAY().MasaRaporu(aranan, baslangicTarihi, bitisTarihi);
                }
                else if (acik_masa == 1)
                {
                    navigationList = new BLL_VIEW_RPR_ODEME_DETAY().AcikMasaRaporu(aranan, baslangicTarihi, bitisTarihi);
                }



                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// DetayliSatisRaporu parses five numeric filters and three comma-separated id lists and
        /// passes them to BLL_VIEW_RPR_SIPARIS_DETAY. The dates go through exactly as parsed, time
        /// of day included.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void DetayliSatisRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                // Each of these five numeric fields is required, because int.Parse throws on a
                // missing field; a client must always send a number for every filter.
                int urun_id = int.Parse(Request.Form.Get("urun_id"));
                int kategori_id = int.Parse(Request.Form.Get("kategori_id"));
                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int islemi_yapan_kullanici_id = int.Parse(Request.Form.Get("islemi_yapan_kullanici_id"));
                int durum_degistiren_kullanici_id = int.Parse(Request.Form.Get("durum_degistiren_kullanici_id"));

                // These two lists are read without a null check, so if either field is missing the
                // Split below throws and the reply is Sonuc 99; only secilen_bolumler falls back
                // to an empty string.
                string siparis_baslik_durum_listesi = Request.Form.Get("siparis_baslik_durum_listesi");
                string siparis_detay_durum_listesi = Request.Form.Get("siparis_detay_durum_listesi");
                string secilen_bolumler = String.Empty;
                if (Request.Form.Get("secilen_bolumler") != null)
                    secilen_bolumler = Request.Form.Get("secilen_bolumler");
                List<int> BaslikDurumlar = new List<int>();
                List<int> DetayDurumlar = new List<int>();
                List<int> Bolumler = new List<int>();
                // Split keeps empty pieces and they are skipped, so "3,,5," yields [3, 5] and an
                // empty string yields an empty list. int.Parse tolerates spaces around digits, so
                // "3, 5" also works, but a piece made only of spaces throws.
                foreach (string item in siparis_baslik_durum_listesi.Split(','))
                {
                    if (item != "")
                        BaslikDurumlar.Add(int.Parse(item));
                }
                foreach (string item in siparis_detay_durum_listesi.Split(','))
                {
                    if (item != "")
                        DetayDurumlar.Add(int.Parse(item));
                }
                foreach (string item in secilen_bolumler.Split(','))
                {
                    if (item != "")
                        Bolumler.Add(int.Parse(item));
                }

                IslemSonucu rsp = new IslemSonucu();

                // The dates come first and aranan third here, and the detail-status list is passed
                // before the header-status list, the reverse of the order in which they were
                // parsed.
                GenelRapor result = new BLL_VIEW_RPR_SIPARIS_DETAY().DetayliSatisRaporu(tarih1, tarih2, aranan, urun_id, kategori_id, masa_id, islemi_yapan_kullanici_id, durum_degistiren_kullanici_id, DetayDurumlar, BaslikDurumlar, Bolumler);

                rsp.Sonuc = 1;
                // The same two-decimal rounding is used as in StokSatisRaporu and KategoriRaporu,
                // applied to the returned object after the query.
                result.NetToplam = Math.Round(result.NetToplam, 2);
                rsp.SonucObject = result;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// HazirServisRaporu reads the same form fields and parses the lists the same way as
        /// DetayliSatisRaporu. It differs in three ways: both dates are truncated to midnight, the
        /// call goes to BLL_VIEW_RPR_HAZIR_SERVIS, and the result is not rounded.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void HazirServisRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                var baslangicTarihi = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var bitisTarihi = tarih2.Date;
                int urun_id = int.Parse(Request.Form.Get("urun_id"));
                int kategori_id = int.Parse(Request.Form.Get("kategori_id"));
                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int islemi_yapan_kullanici_id = int.Parse(Request.Form.Get("islemi_yapan_kullanici_id"));
                int durum_degistiren_kullanici_id = int.Parse(Request.Form.Get("durum_degistiren_kullanici_id"));

                string siparis_baslik_durum_listesi = Request.Form.Get("siparis_baslik_durum_listesi");
                string siparis_detay_durum_listesi = Request.Form.Get("siparis_detay_durum_listesi");
                string secilen_bolumler = String.Empty;
                if (Request.Form.Get("secilen_bolumler") != null)
                    secilen_bolumler = Request.Form.Get("secilen_bolumler");
                List<int> BaslikDurumlar = new List<int>();
                List<int> DetayDurumlar = new List<int>();
                List<int> Bolumler = new List<int>();
                // This list parsing matches DetayliSatisRaporu line for line, so a change to the
                // list format has to be made in both methods.
                foreach (string item in siparis_baslik_durum_listesi.Split(','))
                {
                    if (item != "")
                        BaslikDurumlar.Add(int.Parse(item));
                }
                foreach (string item in siparis_detay_durum_listesi.Split(','))
                {
                    if (item != "")
                        DetayDurumlar.Add(int.Parse(item));
                }
                foreach (string item in secilen_bolumler.Split(','))
                {
                    if (item != "")
                        Bolumler.Add(int.Parse(item));
                }

                IslemSonucu rsp = new IslemSonucu();

                // The argument order mirrors DetayliSatisRaporu, including detail statuses before
                // header statuses, with the truncated dates in place of the parsed ones.
                GenelHazirServisRaporu navigationList = new BLL_VIEW_RPR_HAZIR_SERVIS().HazirServisRaporu(baslangicTarihi, bitisTarihi, aranan, urun_id, kategori_id, masa_id, islemi_yapan_kullanici_id, durum_degistiren_kullanici_id, DetayDurumlar, BaslikDurumlar, Bolumler);

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// CariHareketRaporu reads a date range, search text and four numeric filters. It stretches
        /// the end date to the end of a day in two cases and returns the CariRapor from
        /// BLL_VIEW_CARI_HAREKET.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void CariHareketRaporu()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                // The first test compares the raw form strings, not the parsed dates, and the
                // second test fires whenever the end falls exactly at midnight. For example, an
                // end at 00:00:00 becomes 23:59:59 of that day. If both strings are equal and
                // carry a time such as 10:00, the end moves to 09:59:59 on the next day.
                if (Request.Form.Get("tarih1") == Request.Form.Get("tarih2") || tarih2.TimeOfDay == TimeSpan.Zero)
                {
                    tarih2 = tarih2.AddHours(23);
                    tarih2 = tarih2.AddMinutes(59);
                    tarih2 = tarih2.AddSeconds(59);
                }
                int cari_id = int.Parse(Request.Form.Get("cari_id"));
                // islem_tip_id must fit a short and cari_tip a byte (0 to 255); any value outside
                // these ranges throws and the request returns Sonuc 99.
                short islem_tip_id = short.Parse(Request.Form.Get("islem_tip_id"));
                byte cari_tip = byte.Parse(Request.Form.Get("cari_tip"));
                int islemi_yapan_kullanici_id = int.Parse(Request.Form.Get("islemi_yapan_kullanici_id"));

                IslemSonucu rsp = new IslemSonucu();

                CariRapor navigationList = new BLL_VIEW_CARI_HAREKET().CariHareketRaporu(tarih1, tarih2, aranan, cari_id, islem_tip_id, cari_tip, islemi_yapan_kullanici_id);

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// ZamanRaporu returns the rows of BLL_VIEW_RPR_SAATLIK_URUN_SATIS_RAPORU whose
        /// ISLEM_TARIHI_DATE lies inside the range, ordered by that column.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ZamanRaporu()
        {
            try
            {
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                // The end date is always pushed forward by 23:59:59.999, so a plain posted date
                // covers its whole day. A posted time of day is added to, not replaced, and tarih1
                // is used as posted, so a start with a time drops earlier rows of that day.
                tarih2 = tarih2.AddHours(23);
                tarih2 = tarih2.AddMinutes(59);
                tarih2 = tarih2.AddSeconds(59);
                tarih2 = tarih2.AddMilliseconds(999);

                IslemSonucu rsp = new IslemSonucu();

                // The range filter is passed to GetAll as a predicate, and ToList builds the list,
                // which is serialized directly as SonucObject.
                var navigationList = new BLL_VIEW_RPR_SAATLIK_URUN_SATIS_RAPORU().GetAll(a => a.ISLEM_TARIHI_DATE >= tarih1 && a.ISLEM_TARIHI_DATE <= tarih2).OrderBy(a => a.ISLEM_TARIHI_DATE).ToList();

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// YetkiGrupListesi returns every row from BLL_YETKI_GRUP, unfiltered, and reads no form
        /// input.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YetkiGrupListesi()
        {
            try
            {
                IslemSonucu rsp = new IslemSonucu();

                List<SBT_YETKI_GRUP> navigationList = new BLL_YETKI_GRUP().GetAll().ToList();

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// YetkiDurumuGetir returns the VW_YETKI rows of one group ordered by SIRA; an unknown
        /// group id yields an empty list with Sonuc 1, not an error.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YetkiDurumuGetir()
        {
            try
            {
                int yetki_grup_id = int.Parse(Request.Form.Get("yetki_grup_id"));

                IslemSonucu rsp = new IslemSonucu();

                List<VW_YETKI> navigationList = new BLL_VIEW_YETKI().GetAll(a => a.YETKI_GRUP_ID == yetki_grup_id).OrderBy(a => a.SIRA).ToList();

                rsp.Sonuc = 1;
                rsp.SonucObject = navigationList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// YetkiKayitListesiDoldur makes sure a TBL_YETKI row exists for every pairing of a group
        /// with a type. It inserts only the missing pairs, leaves existing rows untouched and
        /// returns the group list.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YetkiKayitListesiDoldur()
        {
            try
            {
                IslemSonucu rsp = new IslemSonucu();

                List<SBT_YETKI_GRUP> YetkiGrupList = new BLL_YETKI_GRUP().GetAll().ToList();
                List<SBT_YETKI_TIP> YetkiTipList = new BLL_SBT_YETKI_TIP().GetAll().ToList();
                foreach (var yg in YetkiGrupList)
                {
                    short yetkiDurumu = 0;//kapalı

                    // The per-group default is used only when a row is inserted, so running this
                    // again never resets a state already changed through YetkiDegistir.
                    if (yg.ID == 1)//1 admin
                    {
                        yetkiDurumu = 1;//açık
                    }
                    foreach (var yt in YetkiTipList)
                    {
                        // There is one lookup per pair, so 3 groups and 10 types mean 30 queries
                        // plus one insert for each missing pair; a second run finds every pair and
                        // adds nothing. FirstOrDefault means rows already duplicated for a pair
                        // are left as they are.
                        var YetkiQuery = new BLL_YETKI().GetAll(a => a.YETKI_TIP_ID == yt.ID && a.YETKI_GRUP_ID == yg.ID).FirstOrDefault();
                        if (YetkiQuery == null)
                        {
                            TBL_YETKI Yetki = new TBL_YETKI();
                            Yetki.YETKI_GRUP_ID = yg.ID;
                            Yetki.YETKI_TIP_ID = yt.ID;
                            Yetki.YETKI_DURUM = yetkiDurumu;
                            Yetki.AKTIF = true;
                            // Each inserted row is stamped with the server's local time and saved
                            // through its own BLL_YETKI instance.
                            Yetki.T_ISLEM_TARIHI = DateTime.Now;
                            new BLL_YETKI().Add(Yetki);
                        }
                    }
                }

                rsp.Sonuc = 1;
                rsp.SonucObject = YetkiGrupList;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// YetkiDegistir sets YETKI_DURUM on one TBL_YETKI row chosen by ID and refreshes its time
        /// stamp; on success SonucObject stays empty.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YetkiDegistir()
        {
            try
            {
                int yetki_id = int.Parse(Request.Form.Get("yetki_id"));
                // yetki_durumu is stored exactly as sent, with no check beyond fitting a short.
                short yetki_durumu = short.Parse(Request.Form.Get("yetki_durumu"));

                IslemSonucu rsp = new IslemSonucu();

                // When no row has this ID, FirstOrDefault gives null, the next assignment throws,
                // and the client receives Sonuc 99 with no update made.
                var Yetki = new BLL_YETKI().GetAll(a => a.ID == yetki_id).FirstOrDefault();
                Yetki.YETKI_DURUM = yetki_durumu;
                Yetki.T_ISLEM_TARIHI = DateTime.Now;
                new BLL_YETKI().Update(Yetki);

                rsp.Sonuc = 1;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// MasaBolgeGetir returns only the BOLGE_ID of the table with the given masa_id as
        /// SonucObject.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void MasaBolgeGetir()
        {
            try
            {
                int masa_id = int.Parse(Request.Form.Get("masa_id"));

                IslemSonucu rsp = new IslemSonucu();

                // An unknown masa_id makes Masa null, so reading BOLGE_ID throws and the reply is
                // Sonuc 99 instead of an empty value.
                var Masa = new BLL_MASA().GetAll(a => a.ID == masa_id).FirstOrDefault();

                rsp.SonucObject = Masa.BOLGE_ID;
                rsp.Sonuc = 1;

                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu rsp = new IslemSonucu();
                rsp.Sonuc = 99;
                rsp.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(rsp, Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
