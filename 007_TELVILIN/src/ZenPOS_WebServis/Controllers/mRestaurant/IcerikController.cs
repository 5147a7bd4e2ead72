/*
 * One POST action parses a region id and a JSON list of reference type ids from the form, and
 * replies with an IslemSonucu status.
 */
using System;
using System.Web.Http;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;

namespace TELVILIN.Controllers.AkilliMasa
{
    public class IcerikController : ApiController
    {


        [HttpPost]
        public IHttpActionResult BolgeBazliMedyaListesi()
        {
            try
            {
                int bolgeID = int.Parse(System.Web.HttpContext.Current.Request.Form["bolgeID"]);

                // The field must hold a JSON integer array such as [1,2,5]; a missing or malformed
                // value makes deserialization throw into the catch.
                var referansTipIDListesi = JsonConvert.DeserializeObject<System.Collections.Generic.List<int>>(System.Web.HttpContext.Current.Request.Form["referansTipIDListesi"]);

                IslemSonucu islemSonuc = new IslemSonucu();

                islemSonuc.Sonuc = 1;

                return Ok(islemSonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 99;
                // The exception object is returned in SonucObject alongside Sonuc 99.
                islemSonuc.SonucObject = ex;
                return Ok(islemSonuc);
            }
        }

        
    }
}
