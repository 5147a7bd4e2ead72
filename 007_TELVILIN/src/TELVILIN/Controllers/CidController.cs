/*
 * Forwards caller ID events. Caller reads the number and line number from the query string and
 * sends them as JSON over a WebSocket to port 3010 on the address in the first caller ID record.
 * The socket is static, so one connection is created once, shared by every request and reconnected
 * when it is no longer alive. The other actions read their query values and return no content.
 */
using System;
using System.Collections.Generic; using System.Linq; using System.Net; using System.Net.Http; using System.Threading.Tasks; using System.Web.Http.Description;
using System.Web.Http.Results;
using System.Security.Cryptography;
using System.Web.Hosting;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using WebSocketSharp;
using VELRILOR.Business;
using DRANOREL.Entity;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;

namespace TELVILIN.Controllers
{
    public class CidController : ApiController
    {
        /// <summary>
        /// Shared by all requests and controller instances; it stays null until a caller ID record
        /// is found.
        /// </summary>
        static WebSocketSharp.WebSocket socket;
        [HttpGet]
        public void Caller()
        {
            string numara = HttpContext.Current.Request.QueryString.Get("numara");
            string hatNo = HttpContext.Current.Request.QueryString.Get("hat_no");




            DRANOREL.Entity.CidSonuc cidSonuc = new DRANOREL.Entity.CidSonuc();
            cidSonuc.HatNo = hatNo;
            cidSonuc.Numara = numara;
            // Any exception from the lookup, the connection or the send is caught and discarded,
            // so the HTTP caller gets no sign of failure.
            try
            {



                // The socket is built only on first use, from the first TBL_CALLERID row; if the
                // table has no rows it remains null.
                if (socket == null)
                {
                    DRANOREL.TBL_CALLERID ipObj = new VELRILOR.Business.BLL_CALLER_ID().GetAll().FirstOrDefault();
                    if (ipObj != null)
                        socket = new WebSocketSharp.WebSocket("ws://" + ipObj.IP_ADDRESS + ":3010");
                }

                if (!socket.IsAlive)
                {
                    socket.Connect();
                }
                // For example, numara=5551234 and hat_no=2 travel as a CidSonuc with Numara
                // "5551234" and HatNo "2", serialized by Json.NET.
                socket.Send(JsonConvert.SerializeObject(cidSonuc));
            }
            catch (Exception)
            {

            }
        }
        [HttpGet]
        public void bg()
        {
            string numara = HttpContext.Current.Request.QueryString.Get("numara");
            string hatNo = HttpContext.Current.Request.QueryString.Get("hat_no");
        }
        [HttpGet]
        public void rkb()
        {
            string numara = HttpContext.Current.Request.QueryString.Get("numara");
            string hatNo = HttpContext.Current.Request.QueryString.Get("hat_no");
        }

        [HttpGet]
        public void CallerEnd()
        {
            string durum = HttpContext.Current.Request.QueryString.Get("durum");//ALINDI mı ARANAMIYOR mu
            string sure = HttpContext.Current.Request.QueryString.Get("sure");//konuşma süresi
            string hatNo = HttpContext.Current.Request.QueryString.Get("hat_no");


        }
    }
}
