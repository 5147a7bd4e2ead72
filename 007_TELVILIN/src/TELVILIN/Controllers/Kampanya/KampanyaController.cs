/*
 * Exposes campaign maintenance, campaign-line maintenance, a lookup of the campaign lines that
 * apply to an account and its products, and account point add, list and spend operations. Each
 * action reads its input from HttpContext.Current.Request.Form, either as plain fields or as JSON
 * parsed with Newtonsoft. It then passes that input to a newly created business-layer object and
 * wraps the outcome in an IslemSonucu. Success sets Sonuc to 1 and puts any payload in SonucJSON.
 * Any exception is caught, and a fresh result is returned with Sonuc 99 and the exception in
 * SonucEx. Every action answers through Ok, so callers must inspect Sonuc rather than the HTTP
 * status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Data.Entity;
using System.Web.Http;
using EntityFramework.Utilities;
using VELRILOR.Business;
using VELRILOR.View;
using TELVILIN.Controllers;
using MELVEREX.Entities;
using DRANOREL;
using System.Web;

namespace TELVILIN.Controllers.Kampanya
{
    public class KampanyaController : ApiController
    {
        /// <summary>
        /// Returns every row of the campaign view. ToList runs the query inside the try, so a data
        /// error becomes Sonuc 99 instead of failing later during serialization.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KampanyaListesi()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucJSON = new BLL_VW_KAMPANYA().GetAll().ToList();
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaDetaylari()
        {
            try
            {
                // Int32.Parse throws on a missing (null) or non-numeric kampanya_id. For example,
                // "abc" raises a FormatException, which the catch turns into Sonuc 99.
                Int32 kampanyaID = Int32.Parse(HttpContext.Current.Request.Form.Get("kampanya_id"));

                IslemSonucu islemSonucu = new IslemSonucu();
                // Lines belong to a campaign through CAMPCARDREF, which holds the campaign's
                // LOGICALREF. An ID with no lines yields an empty list with Sonuc 1, not an error.
                islemSonucu.SonucJSON = new BLL_KAMPANYA_DETAY().GetAll(a=>a.CAMPCARDREF == kampanyaID).ToList();
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult SiparisBazliUygulananKampanyalariTemizle()
        {
            try
            {
                Int32 siparisID = Int32.Parse(HttpContext.Current.Request.Form.Get("siparisID"));

                IslemSonucu islemSonucu = new IslemSonucu();
                // Removes the campaigns applied to order siparisID. Nothing is placed in
                // SonucJSON, so Sonuc 1 is the only sign of success.
                new BLL_SIPARIS_DETAY().UygulananKampanyalariSil(siparisID);
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaSil()
        {
            try
            {
                Int32 kampanyaID = Int32.Parse(HttpContext.Current.Request.Form.Get("kampanya_id"));

                IslemSonucu islemSonucu = new IslemSonucu();
                // The campaign header is deleted through an entity that carries only LOGICALREF.
                // No other field of the campaign is read first.
                new BLL_KAMPANYA().Delete(new LG_001_CAMPAIGN { LOGICALREF = kampanyaID });

                // The lines are found by CAMPCARDREF and then deleted one at a time, each through
                // a new BLL_KAMPANYA_DETAY instance.
                List<LG_001_CMPGNLINE> kampanyaDetaylari = new BLL_KAMPANYA_DETAY().GetAll(a => a.CAMPCARDREF == kampanyaID).ToList();
                foreach (LG_001_CMPGNLINE kampanyaDetayi in kampanyaDetaylari)
                {
                    new BLL_KAMPANYA_DETAY().Delete(kampanyaDetayi);
                }

                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaEkleGuncelle()
        {
            try
            {
                // The whole campaign arrives as JSON in kampanya_json, and its LOGICALREF decides
                // between insert and update.
                LG_001_CAMPAIGN kampanya = Newtonsoft.Json.JsonConvert.DeserializeObject<LG_001_CAMPAIGN>(HttpContext.Current.Request.Form.Get("kampanya_json"));

                IslemSonucu islemSonucu = new IslemSonucu();
                // {"LOGICALREF":-1,...} goes to Add, while {"LOGICALREF":42,...} updates record
                // 42. Every value other than -1, including 0, takes the update path.
                if (kampanya.LOGICALREF == -1)
                {
                    new BLL_KAMPANYA().Add(kampanya);
                }
                else
                {
                    new BLL_KAMPANYA().Update(kampanya);
                }

                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult KampanyaDetayEkleGuncelle()
        {
            try
            {
                // Lines follow the same -1 convention as campaigns. The CAMPCARDREF inside the
                // JSON is what ties a new line to its campaign.
                LG_001_CMPGNLINE kampanya = Newtonsoft.Json.JsonConvert.DeserializeObject<LG_001_CMPGNLINE>(HttpContext.Current.Request.Form.Get("kampanya_detay_json"));

                IslemSonucu islemSonucu = new IslemSonucu();
                if (kampanya.LOGICALREF == -1)
                {
                    new BLL_KAMPANYA_DETAY().Add(kampanya);
                }
                else
                {
                    new BLL_KAMPANYA_DETAY().Update(kampanya);
                }

                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

		[HttpPost]
        public IHttpActionResult KampanyaDetaySil()
        {
            try
            {
				Int32 kampanyaDetayId = Int32.Parse(HttpContext.Current.Request.Form.Get("kampanya_detay_id"));
                IslemSonucu islemSonucu = new IslemSonucu();
				// Deletes a single line by its key and leaves the campaign header and the other
				// lines in place.
				new BLL_KAMPANYA_DETAY().Delete(new LG_001_CMPGNLINE { LOGICALREF = kampanyaDetayId });
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CariPuanEkle()
        {
            try
            {
                // The point record from cariPuanJson is handed over whole to CariPuanEkle. The
                // result carries no payload, only Sonuc.
                TBL_CARI_PUAN cariPuan = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CARI_PUAN>(HttpContext.Current.Request.Form.Get("cariPuanJson"));
                IslemSonucu islemSonucu = new IslemSonucu();
                new BLL_CARI_PUAN().CariPuanEkle(cariPuan);
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult UygulanacakKampanyaDetaylari()
        {
            try
            {
                // Form.Get returns null for absent fields, so a missing account code or specode
                // reaches UygulanacakKampanyaDetaylari as null rather than failing here.
                string cariKodu = HttpContext.Current.Request.Form.Get("cari_kodu");
                string cariSpeCode = HttpContext.Current.Request.Form.Get("cari_specode");
                string cariSpeCode2 = HttpContext.Current.Request.Form.Get("cari_specode2");
                string cariSpeCode3 = HttpContext.Current.Request.Form.Get("cari_specode3");
                string cariSpeCode4 = HttpContext.Current.Request.Form.Get("cari_specode4");
                string cariSpeCode5 = HttpContext.Current.Request.Form.Get("cari_specode5");
                // The product-unit IDs come as a JSON array of integers, for example [3,7], and
                // are passed along with the six account codes.
                List<Int32> urunBirimIDList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Int32>>(HttpContext.Current.Request.Form.Get("malzeme_urun_birim_id_list"));

                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucJSON = new BLL_VW_KAMPANYA_DETAY().UygulanacakKampanyaDetaylari(cariKodu, cariSpeCode, cariSpeCode2, cariSpeCode3, cariSpeCode4, cariSpeCode5, urunBirimIDList);
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;

                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CariPuanListesi()
        {
            try
            {
                Int32 cariID = Int32.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                IslemSonucu islemSonucu = new IslemSonucu();
                // Returns the points that KullanilabilirPuanListesi reports for account cariID.
                islemSonucu.SonucJSON = new BLL_VIEW_CARI_PUAN().KullanilabilirPuanListesi(cariID);
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CariPuanHarca()
        {
            try
            {
                List<VW_CARI_PUAN> cariPuanListesi = Newtonsoft.Json.JsonConvert.DeserializeObject<List<VW_CARI_PUAN>>(HttpContext.Current.Request.Form.Get("cariPuanListesiJson"));
                // Double.Parse uses the server's current culture, so harcananPuan must use that
                // culture's decimal separator. For example, "12.5" and "12,5" are read differently
                // depending on the culture.
                Double harcananPuan = Double.Parse(HttpContext.Current.Request.Form.Get("harcananPuan"));
                Int32 cariID = Int32.Parse(HttpContext.Current.Request.Form.Get("cariID"));
				
                IslemSonucu islemSonucu = new IslemSonucu();
                // Passes the account ID, the candidate point rows sent by the client and the
                // amount to spend, and returns CariPuanHarca's result as SonucJSON.
                islemSonucu.SonucJSON = new BLL_CARI_PUAN().CariPuanHarca(cariID,cariPuanListesi,harcananPuan);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucEx = exception;
                islemSonucu.Sonuc = 99;
                return Ok(islemSonucu);
            }
        }
    }
}
