using System;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Http;
using ZenTemelMimariLib.CLSResponse;

using VELRILOR;
using VELRILOR.Business;
using VELRILOR.EXT;
using VELRILOR.EXT.FIRSAT;
using VELRILOR.EXT.HATIRLATMA;
using VELRILOR.EXT.ODEMETIP;
using VELRILOR.EXT.ODEMETIPGRUP;
using VELRILOR.EXT.PERSONEL;
using VELRILOR.EXT.PREORDER;
using VELRILOR.EXT.REZERVASYON;
using VELRILOR.EXT.VARLIK;
using VELRILOR.EXT.YAZICI;
using VELRILOR.HELPER;
using DRANOREL;
using TELVILIN.Filter;
using TELVILIN.InstantPrint;

using Newtonsoft.Json;


using Newtonsoft.Json.Linq;
using ZenTemelMimariLib;
using ZenTemelMimariLib.LOG;
using System.Data.Entity;
using static VELRILOR.Business.BLL_PLSIPARIS;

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
                var veriListesi = new BLL_NETPAKET_RAPOR().GetAll().ToList();
                return Ok(veriListesi);
            }
            catch (Exception ex)
            {
                return Ok("Hata");
            }
        }
    }
}
