/*
 * Receives a POST whose krediKarti form field holds a credit card as JSON and deserializes it into
 * a model. It sets the virtual POS payment system ID to 1 and returns an empty 200 response.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity.SanalPos.TurkPos;
using Newtonsoft.Json;
using System.Web.Http;
using System.Collections.Generic; using System.Linq; using System.Net; using System.Net.Http; using System.Threading.Tasks; using System.Web.Http.Description;
using System.Web.Http.Results;
using System.Security.Cryptography;
using System.Web.Hosting;
using System.Web;
using DRANOREL.Entity;

namespace TELVILIN.Controllers
{
    public class TurkPosController : ApiController
    {

        [HttpPost]
        public IHttpActionResult KrediKartiOdeme()
        {

            int odemeSonuc = 1;
            string resUrl = "";
            string sonuc = "";
            int hataKodu = 1;


            SanalPosModel sanalPos = new SanalPosModel();
            // Json.NET maps the form value to KrediKartiModel; a missing field or malformed JSON
            // throws before any response is built.
            KrediKartiModel krediKarti = JsonConvert.DeserializeObject<KrediKartiModel>(HttpContext.Current.Request.Form["krediKarti"]);
            TpAuthModel tpAuthModel = JsonConvert.DeserializeObject<TpAuthModel>("");


            sanalPos.SanalPosOdemeSistemID = 1;

            return Ok();
        }
    }
}
