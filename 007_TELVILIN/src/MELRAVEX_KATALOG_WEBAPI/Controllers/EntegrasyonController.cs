/*
 * Exposes a POST endpoint that checks the posted one-time password with a helper method. When the
 * check passes, it returns all recipes with their details inside an IslemSonucu result.
 */
using VELRILOR.Business;
using TELVILIN.Araclar;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace TELVILIN.Controllers
{
    public class EntegrasyonController : ApiController
    {
        [HttpPost]
        public IHttpActionResult ReceteListesi()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
            string tekKulanimlikSifre = System.Web.HttpContext.Current.Request.Form.Get("tekKullanimlikSifre");
            string kontrol = new YardimciMetodlar().EntegrasyonBaglantiKontrol(tekKulanimlikSifre, true);
            // An empty string from the check means the connection is allowed. Any other text is
            // the refusal reason, returned to the caller with Sonuc 2.
            if (kontrol == "")
            {
                List<DRANOREL.Entity.ReceteVeDetaylari> receteler = new BLL_LG_001_BOMASTER().ReceteVeDetaylari("");
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = receteler;

            }
            else
            {
                islemSonucu.Sonuc = 2;
                islemSonucu.SonucMesaji = kontrol;
            }
            return Ok(islemSonucu);
        }
    }
}
