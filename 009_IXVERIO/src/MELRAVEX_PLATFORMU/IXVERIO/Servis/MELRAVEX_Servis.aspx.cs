/*
 * Serves report data as JSON written straight into the page response. Each method wraps its query
 * result in an IslemSonucu envelope with Sonuc set to 1, or, after tracing any exception, sends an
 * empty envelope with Sonuc 99, serialized with indented Newtonsoft output.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using VELRILOR;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;


namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {


        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OzetGunlukUrunRaporuGetir()
        {
            try
            {
                // Both dates come from posted form fields, so a missing or unparsable value throws
                // here and the caller gets Sonuc 99.
                DateTime guntarihi = DateTime.Parse(Request.Form.Get("guntarihi"));
                DateTime guntarihi2 = DateTime.Parse(Request.Form.Get("guntarihi2"));
                IslemSonucu i = new IslemSonucu();
                var b = new BLL_VIEW_RPR_GUNLUK_URUN_SATIS_RAPORU();
                // Both bounds are inclusive; if guntarihi is later than guntarihi2, nothing
                // matches and an empty list goes out with Sonuc 1.
                var dbSonuc = b.GetAll(a => a.GUN_TARIHI >= guntarihi && a.GUN_TARIHI <= guntarihi2).ToList();
                // The descending ROW_ID sort is lazy and only runs when the envelope is
                // serialized.
                i.SonucObject = dbSonuc.OrderByDescending(a => a.ROW_ID);
                i.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(i, Formatting.Indented));
            }
            catch (Exception ex)
            {
                // Error details go only to the trace; the client sees code 99 alone.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                IslemSonucu i = new IslemSonucu();
                i.Sonuc = 99;
                Response.Write(JsonConvert.SerializeObject(i, Formatting.Indented));
            }
        }


        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SyncOzetBilgileriGetir()
        {
            try
            {
                IslemSonucu i = new IslemSonucu();
                var b = new BLL_VIEW_SYNC_OZET();
                // An empty view gives null with Sonuc 1, while more than one row throws and ends
                // in Sonuc 99.
                var dbSonuc = b.GetAll().SingleOrDefault();
                i.SonucObject = dbSonuc;
                i.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(i, Formatting.Indented));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
                IslemSonucu i = new IslemSonucu();
                i.Sonuc = 99;
                Response.Write(JsonConvert.SerializeObject(i, Formatting.Indented));
            }
        }



    }
}
