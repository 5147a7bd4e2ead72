/*
 * Result envelope with an int code, four message strings, four untyped payload objects, an
 * exception slot and a license field that is captured for each instance.
 */
using System.Web;

namespace DRANOREL.Entity
{
    public partial class IslemSonucu
    {
        public int Sonuc { get; set; }
        public string SonucMesaji { get; set; }
        public string SonucMesaji_1 { get; set; }
        public string SonucMesaji_2 { get; set; }
        public string SonucMesaji_3 { get; set; }
        public object SonucObject { get; set; }
        public object SonucObject_1 { get; set; }
        public object SonucObject_2 { get; set; }
        public object SonucObject_3 { get; set; }
        public int LisansBilgiDurum { get; set; }
        public object Exception { get; set; }
        /// <summary>
        /// Evaluated once per instance when it is constructed. Inside a web request it takes
        /// whatever HttpContext.Current.Application holds under LISANS_KONTROL, which is null if
        /// that key is absent. Outside a request it falls back to an empty string.
        /// </summary>
        public object LisansSonucu { get; set; } = HttpContext.Current != null ? HttpContext.Current.Application["LISANS_KONTROL"] : "";
    }
}
