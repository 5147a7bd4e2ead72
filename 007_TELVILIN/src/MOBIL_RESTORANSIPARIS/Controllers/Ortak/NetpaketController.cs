/*
 * Exposes a POST endpoint that loads the records from BLL_NETPAKET_RAPOR and returns them as a
 * list; if anything throws, it returns the text "Hata" instead.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Http;

using VELRILOR;
using VELRILOR.Business;
using DRANOREL;

using Newtonsoft.Json;


using Newtonsoft.Json.Linq;
using System.Data.Entity;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;

namespace TELVILIN.Controllers.Ortak
{
    public class NetpaketController : ApiController
    {
        [HttpPost]
        public IHttpActionResult NetpaketGenelRaporlar()
        {
            try
            {
                // ToList runs the query here, inside the try, so an error while reading is caught
                // rather than surfacing later when the response is serialized.
                var veriListesi = new BLL_NETPAKET_RAPOR().GetAll().ToList();
                return Ok(veriListesi);
            }
            catch (Exception ex)
            {
                // The status stays 200, so callers can tell failure only from the body.
                return Ok("Hata");
            }
        }
    }
}
