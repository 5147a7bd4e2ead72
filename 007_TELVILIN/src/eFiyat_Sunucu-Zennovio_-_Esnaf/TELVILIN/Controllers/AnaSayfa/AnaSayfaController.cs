/*
 * Two POST actions read form fields from the current HTTP request and always answer HTTP 200 OK
 * with an IslemSonucu object; a caught exception is reported as Sonuc 99 with the exception
 * attached, not as an error status. One action stores a device user ID string on a user row. The
 * other compares a submitted time of day with the server clock.
 */
using System;
using System.Web;
using System.Web.Http;
using DRANOREL;
using DRANOREL.Entity;
using VELRILOR.Business;
using System.Linq;

namespace TELVILIN.Controllers.AnaSayfa
{
    public class AnaSayfaController : ApiController
    {
        /// <summary>
        /// Web API creates a new controller for each request, so each request gets its own result
        /// object, which the action fills and returns.
        /// </summary>
        private IslemSonucu islemSonucu = new IslemSonucu();
        [HttpPost]
        public IHttpActionResult KullaniciOSUserIDGuncelle()
        {
            try
            {
                MELRAVEXEntities melravex = new MELRAVEXEntities(BaseRepository.conStr);
                // int.Parse throws on a missing or non-numeric kullanici_id, and that throw ends
                // in the catch with Sonuc 99.
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                string osUserID = HttpContext.Current.Request.Form.Get("os_user_id");
                // FirstOrDefault gives null when no user has this ID, so the assignment below
                // throws and the request ends with Sonuc 99.
                var kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                kullanici.OS_USER_ID = osUserID;
                new BLL_KULLANICI().Update(kullanici);
                return Ok(islemSonucu);              
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult OtomatikGunSonuKontrolu()
        {
            try
            {
                // Only the time-of-day part of zaman is used and its date is dropped;
                // DateTime.Parse reads it with the server's current culture.
                var t1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("zaman")).TimeOfDay;
                var t2 = DateTime.Now.TimeOfDay;
                // SonucObject echoes both times, server time first, joined around a fixed literal.
                islemSonucu.SonucObject = t2.ToString() + " asdasdsa " + t1.ToString();
                // Sonuc 1 means the server clock has not yet reached the submitted time, 2 means
                // it has reached or passed it: with zaman 23:00, 22:30 gives 1 and 23:00 gives 2.
                // Midnight has no special case, so 23:50 against 00:10 gives 2.
                if (t2 < t1)
                {
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                }

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
    }
}
