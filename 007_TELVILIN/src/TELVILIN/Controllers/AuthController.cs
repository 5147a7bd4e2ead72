/*
 * Handles sign-in and sign-out. Sign-in looks up an active user of application 3 by the posted
 * name and password, then stores that user as an encrypted JSON cookie named kb that expires after
 * twenty minutes. Sign-out replaces kb with an already expired cookie. Results come back in an
 * IslemSonucu, where Sonuc 1 means success and 2 means no match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers
{
    public class AuthController : ApiController
    {
        /// <summary>
        /// Returns the fixed text "oldu"; whether the request reaches this body is decided by the
        /// ProviderAuth.Yetki attribute.
        /// </summary>
        [ProviderAuth.Yetki]
        [HttpGet]
        public IHttpActionResult SonKullaniciGiris()
        {
            return Ok("oldu");
        }
        [HttpPost]
        public IHttpActionResult SmartNetPaketGiris()
        {
            DRANOREL.Entity.IslemSonucu IS = new DRANOREL.Entity.IslemSonucu();
            string kullaniciAdi= System.Web.HttpContext.Current.Request.Form["KullaniciAdi"];
            string sifre= System.Web.HttpContext.Current.Request.Form["Sifre"];
            ZEN_DAL.Model.JalmevexLisansEntities zl = new ZEN_DAL.Model.JalmevexLisansEntities() ;
            // Takes the first row where the name and password match exactly, AKTIF is 1 and
            // UYGULAMA_ID is 3; with no such row dt stays null and the response carries Sonuc 2.
            ZEN_DAL.Model.TBL_KULLANICI dt = zl.TBL_KULLANICI.Where(a => a.KULLANICI_ADI == kullaniciAdi && a.SIFRE == sifre && a.AKTIF ==1 && a.UYGULAMA_ID==3).FirstOrDefault();
            if (dt != null)
            {
                //Cerezde sifre göndermek hata oluşturduğuğundan dolayı sifre bilgisi silindi
                dt.SIFRE = "";
                //Başarılı giriş olduğunda çerez oluştuyoruz
                HttpCookie cookie = new HttpCookie("kb",new ZENLIB.Crypto().EncryptString(Newtonsoft.Json.JsonConvert.SerializeObject(dt)));
                cookie.Expires= DateTime.Now.AddMinutes(20);
                
                
                HttpContext.Current.Response.Cookies.Set(cookie);
                IS.Sonuc = 1;
                IS.SonucObject = dt;
            }
            else
            {
                IS.Sonuc = 2;
            }
            return Ok(IS);
        }
        [HttpGet]
        public IHttpActionResult SmartNetPaketCikis()
        {
            DRANOREL.Entity.IslemSonucu IS = new DRANOREL.Entity.IslemSonucu();
            // Removing the cookie from the request only affects this request. The browser drops kb
            // because the empty replacement's expiry is one day in the past.
            HttpContext.Current.Request.Cookies.Remove("kb");
            HttpCookie cikisCerezi = new HttpCookie("kb", "");
            cikisCerezi.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Set(cikisCerezi);
            IS.Sonuc = 1;
            return Ok(IS);
        }

    }
}
