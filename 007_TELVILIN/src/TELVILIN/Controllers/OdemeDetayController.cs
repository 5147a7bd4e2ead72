/*
 * Shows the payment result page. Index renders the view directly. Sonuc reads OdemeSonuc and
 * SiparisID from the query string and confirms the temporary order when the result is 1, or
 * deletes it otherwise. It then fills ViewBag with the matching message, title and icon for the
 * same Index view.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity.SanalPos.TurkPos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic; using System.Linq; using System.Net; using System.Net.Http; using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Web.Hosting;
using System.Web;
using System.Web.Mvc;
using DRANOREL.Entity;

namespace TELVILIN.Controllers
{
    public class OdemeDetayController : Controller
    {
        // GET: OdemeDetay
        public ActionResult Index()
        {
            return View("Index");
        }
        public ActionResult Sonuc()
        {
            // int.Parse throws if OdemeSonuc is missing or not a number, so the page fails before
            // any order is touched. Any value other than 1, such as 0 or 2, counts as a failed
            // payment and deletes the order.
            int odemeDurumu = int.Parse(HttpContext.Request.QueryString.Get("OdemeSonuc"));
            ViewBag.Status = odemeDurumu;

            int odemeID = int.Parse(HttpContext.Request.QueryString.Get("SiparisID"));
            if (odemeDurumu == 1)
            {
                new BLL_SIPARIS_BASLIK_TEMP().DurumGuncelle(odemeID);
                ViewBag.Message = "Ödemeniz Başarı İle Alınmıştır! Siparişlerinizi Siparişlerim Ekranından Takip Edebilirsiniz!";
                ViewBag.Title = "Başarılı Ödeme!";
                ViewBag.Icon = "fa fa-check";
            }
            else
            {
                new BLL_SIPARIS_BASLIK_TEMP().OlusturulanSiparisiSil(odemeID);
                ViewBag.Message = "Ödeme Sırasında Bir Hata Oluştu!";
                ViewBag.Title = "Hatalı Ödeme!";
                ViewBag.Icon = "fa fa-times";
            }

            return View("Index");
        }
    }
}
