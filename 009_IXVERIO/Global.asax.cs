using System;
using System.Linq;
using System.Web;
using DRANOREL;
using ZEN_DAL.Model;

namespace IXVERIO
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            BaseRepository.conStrDoldur();
            // Every IslemSonucu carries it (LisansSonucu): whether the licence database holds this company's
            // licence of the shop application (UYGULAMA_ID 3), looked up as the user and terminal counts look it up.
            using (var db = new JalmevexLisansEntities(BaseRepository.conStrLisans))
                Application["LISANS_KONTROL"] = db.VW_LISANS.Any(a => a.CARIKART_ID == BaseRepository.firmaConfig.CariID && a.UYGULAMA_ID == 3);
        }
    }
}
