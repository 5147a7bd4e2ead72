/*
 * Two POST actions update system settings kept in SBT_SISTEM records through BLL_SISTEM, taking
 * JSON from form fields. SistemAyariDuzenle deserializes a whole record and either adds or updates
 * it, depending on its ID. AyarlarJSONGuncelle writes three raw JSON strings onto the first stored
 * record. Both reply HTTP 200 with IslemSonucu: Sonuc is 1 or 0 from the business call's boolean,
 * or 99 with the exception when anything throws.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using DRANOREL.Entity;
using Newtonsoft.Json;
using DRANOREL;

namespace TELVILIN.Controllers
{
    public class AyarlarController : ApiController
    {
        private IslemSonucu islemSonucu = new IslemSonucu();

        [HttpPost]
        public IHttpActionResult SistemAyariDuzenle()
        {
            try
            {
                string strSistemAyar = HttpContext.Current.Request.Form.Get("sistem_json");
                SBT_SISTEM sistemAyar = JsonConvert.DeserializeObject<SBT_SISTEM>(strSistemAyar);

                bool sonuc = false;
                // An ID of -1 marks a new record to add; every other ID, 0 included, goes to
                // Update.
                if (sistemAyar.ID == -1)
                {
                    sonuc = new BLL_SISTEM().Add(sistemAyar);
                }
                else
                {
                    sonuc = new BLL_SISTEM().Update(sistemAyar);
                }
                // Sonuc 1 when the business call returns true, 0 when it returns false.
                islemSonucu.Sonuc = sonuc ? 1 : 0;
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
        public IHttpActionResult AyarlarJSONGuncelle()
        {
           
            try
            {              

                string ayarJSON = HttpContext.Current.Request.Form.Get("ayar_json");
                string linkJSON = HttpContext.Current.Request.Form.Get("link_json");
                string sosyalJSON = HttpContext.Current.Request.Form.Get("sosyal_json");
                // The strings are deserialized only to prove they parse as Ayarlar, Link and
                // Sosyal; the parsed objects are not stored, the original strings are. A string
                // that fails to parse throws here, before anything is saved, and gives Sonuc 99.
                DRANOREL.Entity.Ayarlar ayarlar = JsonConvert.DeserializeObject<DRANOREL.Entity.Ayarlar>(ayarJSON);
                Link link = JsonConvert.DeserializeObject<Link>(linkJSON);
                Sosyal sosyal = JsonConvert.DeserializeObject<Sosyal>(sosyalJSON);
                bool sonuc = false;

                // Only the first SBT_SISTEM row is changed. With an empty table FirstOrDefault
                // returns null, the assignments throw, and the result is Sonuc 99.
                SBT_SISTEM sistemAyar = new BLL_SISTEM().GetAll().FirstOrDefault();
                sistemAyar.AYAR_JSON = ayarJSON;
                sistemAyar.LINK_JSON = linkJSON;
                sistemAyar.SOSYAL_JSON = sosyalJSON;

                sonuc = new BLL_SISTEM().Update(sistemAyar);
                islemSonucu.Sonuc = sonuc ? 1 : 0;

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
