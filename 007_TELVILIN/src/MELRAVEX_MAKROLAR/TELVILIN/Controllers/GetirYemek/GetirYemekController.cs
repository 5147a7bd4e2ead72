/*
 * Exposes HTTP actions that pass requests through to the GetirEntegrasyon client: reading the menu
 * and restaurant list, fetching unapproved orders, posting to a caller-given order path,
 * cancelling an order, reading its cancel options and setting restaurant status. Each action
 * builds a new GetirEntegrasyon and wraps the outcome in an IslemSonucu, with Sonuc 1 and the
 * client's result on success, or Sonuc 99 and the caught exception on failure. Every outcome,
 * failures included, goes back through Ok, so callers must read Sonuc rather than the HTTP status.
 */
using VELRILOR.Business.Getir;
using DRANOREL.Entity;
using DRANOREL.Entity.Getir;
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.GetirYemek
{
    public class GetirYemekController : ApiController
    {

        [HttpPost]
        public IHttpActionResult MenuGetir()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {

                // Any exception from the client call goes to the catch below, which returns Sonuc
                // 99 and the exception object instead of the menu.
                RestaurantsMenu menu = new GetirEntegrasyon().HttpGet<RestaurantsMenu>("/restaurants/menu");
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = menu;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult SiparisleriGetir()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                // Sends a POST with a null body to the unapproved-orders path and passes the
                // untyped result back unchanged.
                var siparisler = new GetirEntegrasyon().HttpPost<object>("/food-orders/periodic/unapproved", null);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisler;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }

        }



        [HttpPost]
        public IHttpActionResult SiparisGuncelle(string url)
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                // Only paths under /food-orders/ are forwarded. A null value, another prefix, any
                // '..' or a string that is not a well-formed relative URI is rejected, so
                // /food-orders/x/y passes while /food-orders/../restaurants fails the '..' check.
                if (url == null || !url.StartsWith("/food-orders/") || url.Contains("..") || !Uri.IsWellFormedUriString(url, UriKind.Relative))
                {
                    // A rejected path sends no request and returns Sonuc 99 with SonucObject
                    // unset, unlike the catch path, which carries the exception.
                    islemSonucu.Sonuc = 99;
                    return Ok(islemSonucu);
                }

                object siparisSonuc = new GetirEntegrasyon().HttpPost<object>(url, null);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisSonuc;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult SiparisIptal()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                // The order id, cancel reason id and message come from posted form fields, not
                // from action parameters.
                string siparisID = HttpContext.Current.Request.Form.Get("siparisID");
                string opsiyonId = HttpContext.Current.Request.Form.Get("opsiyonID");
                string opsiyonMesaj = HttpContext.Current.Request.Form.Get("opsiyonMesaj");

                // The cancel body pairs the message with reasonId, and a missing form field leaves
                // that member null.
                object data2 = new { message = opsiyonMesaj, reasonId = opsiyonId };
                // Escaping keeps the id to one path segment, so 'a/b' becomes
                // /food-orders/a%2Fb/cancel, and a missing id gives /food-orders//cancel.
                string urlIslem = "/food-orders/" + Uri.EscapeDataString(siparisID ?? "") + "/cancel";
                object siparisSonuc = new GetirEntegrasyon().HttpPost<object>(urlIslem, data2);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisSonuc;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }
        }


        [HttpPost]
        public IHttpActionResult SiparisIptalSecenekleriGetir()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {

                string siparisID = HttpContext.Current.Request.Form.Get("siparisID");

                // Uses the same id escaping as the cancel action, but reads this path with
                // HttpGet.
                string urlIslem = "/food-orders/" + Uri.EscapeDataString(siparisID ?? "") + "/cancel-options";
                object siparisSonuc = new GetirEntegrasyon().HttpGet<object>(urlIslem);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisSonuc;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult RestoranAcKapa()
        {
            // The status form value is appended as an escaped path segment, so 'a b' becomes
            // /restaurants/status/a%20b.
            var eylem = HttpContext.Current.Request.Form.Get("status");

            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                new GetirEntegrasyon().HttpPut<String>("/restaurants/status/" + Uri.EscapeDataString(eylem ?? ""));
                // The PUT result is discarded, so success carries only Sonuc 1 and no SonucObject.
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult RestoranListesi()
        {
            var eylem = HttpContext.Current.Request.Form.Get("status");

            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                // The restaurant list is passed back as an untyped object.
                islemSonucu.SonucObject = new GetirEntegrasyon().HttpGet<Object>("/restaurants");
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = e;
                return Ok(islemSonucu);
            }
        }

    }
}
