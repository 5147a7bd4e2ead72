/*
 * Entry of the service page: gates each request, then dispatches by name.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        // The same gate as MRC_SERVIS.Page_Load: the service key, then the HDD-serial licence; the method named by t.
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any other key, or none, writes nothing at all.
            if (Request.QueryString.Get("key") == "YOUR_SERVICE_KEY")
            {
                BaseRepository.conStrDoldur();
                // conStrDoldur runs on every request, so the settings are reloaded before each
                // serial comparison.
                if (BaseRepository.firmaConfig.HddSeri == new ZENLIB.HddIslemleri().GetPrimaryHddInfo())
                {
                    // GetMethod finds only public methods by exact name and Invoke passes no
                    // arguments: an unknown name gives null and a NullReferenceException, a method
                    // with parameters a TargetParameterCountException.
                    GetType().GetMethod(Request.QueryString.Get("t")).Invoke(this, null);
                }
                else
                {
                    IslemSonucu islemSonucu = new IslemSonucu();
                    islemSonucu.Sonuc = 9999;
                    islemSonucu.SonucObject = "";
                    islemSonucu.SonucMesaji = "Lisans bilgilerinizi kontrol ediniz.";
                    Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
                }
            }
        }
    }
}
