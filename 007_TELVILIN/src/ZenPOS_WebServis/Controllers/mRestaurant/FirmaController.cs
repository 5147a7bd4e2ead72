/*
 * A POST action reads a region id and a take count from the form and answers with an IslemSonucu,
 * and a GET action answers a constant status with no input.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using DRANOREL.Entity;

namespace TELVILIN.Controllers.AkilliMasa
{
    public class FirmaController : ApiController
    {
        [HttpPost]
        public IHttpActionResult BolgeBazliFirmaListesi()
        {
            try
            {
                // Both bolgeID and take must parse as int, otherwise the catch returns Sonuc 99.
                int bolgeID = int.Parse(System.Web.HttpContext.Current.Request.Form["bolgeID"]);

                int take = int.Parse(System.Web.HttpContext.Current.Request.Form["take"]);

                IslemSonucu islemSonuc = new IslemSonucu();

                // Success carries only Sonuc 1, with no payload.
                islemSonuc.Sonuc = 1;

                return Ok(islemSonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 99;
                // Here the exception goes into SonucObject, not into an Exception field.
                islemSonuc.SonucObject = ex;
                return Ok(islemSonuc);
            }
        }

        [HttpGet]
        public IHttpActionResult ServisKontrol()
        {
            // There is no try block, so this always returns Sonuc 1.
            IslemSonucu islemSonuc = new IslemSonucu();

            islemSonuc.Sonuc = 1;

            return Ok(islemSonuc);
        }
    }
}
