using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using DRANOREL;
using VELRILOR.Base;
using VELRILOR.Business.Getir;
using VELRILOR.Business.Sabit;
using VELRILOR.WebSocket;
using ZEN_DAL.Model;

namespace TELVILIN
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Actions are called by name: api/{controller}/{action}/{id}
            GlobalConfiguration.Configure(config => config.Routes.MapHttpRoute(
                "DefaultApi", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional }));
            // Mono's FaultException (a SOAP fault of the Yemeksepeti service, returned in IslemSonucu.Exception) has no
            // GetObjectData: the answer then carries the exception empty instead of failing to serialize.
            GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.Error =
                (sender, e) => e.ErrorContext.Handled = e.ErrorContext.Error is System.NotImplementedException;
            // The MVC pages: Home, Dyn, Monitor, OdemeDetay.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });

            BaseRepository.conStrDoldur();
            GetirEntegrasyon.GetirServiceUrl = ConfigurationManager.AppSettings["GetirServiceUrl"];
            // The ERP user the order and stock slips are written for (SiparisSenkronizasyon, StokFisSenkronizasyon).
            ErpKullanicisiniYukle();
            // The WebSocket server of the terminals (/giris) and the smart tables (/gsp).
            new WsServerProvider().SocketAc();
            // Every IslemSonucu carries it (LisansSonucu).
            Application["LISANS_KONTROL"] = LisansVar();
        }

        // The shop's ERP user (AYAR_JSON.ERP_PERSONEL) into StaticSinif.m320Kullanici, read as M320HttpOps reads it;
        // nothing when the shop has no settings yet.
        public static void ErpKullanicisiniYukle()
        {
            SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
            if (sistem != null && !string.IsNullOrEmpty(sistem.AYAR_JSON)) new M320HttpOps().m320ClientGetir();
        }

        // Whether the licence database holds this company's licence of the shop application (UYGULAMA_ID 3),
        // looked up as the user and terminal counts look it up.
        static bool LisansVar()
        {
            using (var db = new JalmevexLisansEntities(BaseRepository.conStrLisans))
                return db.VW_LISANS.Any(a => a.CARIKART_ID == BaseRepository.firmaConfig.CariID && a.UYGULAMA_ID == 3);
        }
    }
}
