/*
 * Static helpers for ASP.NET Web Forms pages. They build HTML and JavaScript snippets, read the
 * query string, redirect, give dates in the fixed tr-TR culture, and hand out a new repository on
 * each access. Nested classes keep state in two places. Sabitler keeps it in static fields that
 * every request in the application shares. Aktarmalar, Proje.Dil and the named Sessions properties
 * keep it in the current user's session through Sessions.Getir and Sessions.Ekle. A session-backed
 * getter that calls ToString needs its key set first: a missing key comes back as null and throws.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Globalization;
using DRANOREL;

namespace VELRILOR
{
    public static class Ortak
    {
        static CultureInfo yerelKultur;
        /// <summary>
        /// Redirects the browser to the current request URL, so the same page is requested again
        /// from scratch. Response.Redirect ends the current response, so code after this call does
        /// not run.
        /// </summary>
        public static void Refresh()
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.ToString());
        }
        /// <summary>
        /// Created on first use and cached in yerelKultur, so every later date parse and format
        /// reuses the same tr-TR instance.
        /// </summary>
        public static CultureInfo ProjeKulturu
        {
            get
            {
                if (yerelKultur == null)
                {
                    yerelKultur = new CultureInfo("tr-TR");
                }
                return yerelKultur;
            }
        }
        #region Mesaj Div'i

        #region ErorMessage metodu
        /// <summary>
        /// Builds a closable alert box. A new GUID in "N" format (32 hex digits, no hyphens) is
        /// used as the div id and passed to closeAlert, so the button closes only this box even
        /// when several are on the page. The message text is inserted into the markup unchanged.
        /// </summary>
        static string ErorMessage(string errorMessage)
        {
            string guid = Guid.NewGuid().ToString("N");
            string span = "<DIV id=\"" + guid + "\" style=\"width:350px;\" class=\"alertPosition\">";
            span += "<table width=\"100%\"><tr>";
            span += "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/MelveVik/Images/ErrorCircle-48x48.png\" /></td>";
            span += "<td widht=\"60%\" valign=\"top\">" + errorMessage + "</td></tr>";
            span += "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + guid + "');\" /></td></tr></table>";
            span += "</div>";
            return span;
        }
        #endregion
        #region OKMessage metodu
        /// <summary>
        /// Same layout and closing mechanism as ErorMessage; only the icon image differs.
        /// </summary>
        static string OKMessage(string okMessage)
        {
            string guid = Guid.NewGuid().ToString("N");
            string span = "<DIV id=\"" + guid + "\" style=\"width:350px;\" class=\"alertPosition\">";
            span += "<table width=\"100%\"><tr>";
            span += "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/MelveVik/Images/OKShield-48x48.png\" /></td>";
            span += "<td widht=\"60%\" valign=\"top\">" + okMessage + "</td></tr>";
            span += "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + guid + "');\" /></td></tr></table>";
            span += "</div>";
            return span;
        }
        #endregion

        #endregion
        #region Guid metodlarý
        public static Guid GuidOlustur()
        {
            return Guid.NewGuid();
        }
        public static string GuidOlusturToString()
        {
            return Guid.NewGuid().ToString();
        }
        /// <summary>
        /// toStrParam is passed straight to Guid.ToString: "N" gives 32 digits without hyphens, "D"
        /// the hyphenated form. A format it does not accept throws FormatException.
        /// </summary>
        public static string GuidOlusturToString(string toStrParam)
        {
            return Guid.NewGuid().ToString(toStrParam);
        }
        #endregion

        #region Tarih metodlarý
        public static DateTime TarihGetir()
        {
            return TarihGetir(DateTime.Now);
        }
        /// <summary>
        /// Formats the value with the tr-TR culture and parses it back. The default pattern has no
        /// fractional seconds, so milliseconds are dropped: a time of 14:05:30.750 comes back as
        /// 14:05:30.000.
        /// </summary>
        public static DateTime TarihGetir(DateTime tarih)
        {
            return DateTime.Parse(tarih.ToString(ProjeKulturu), ProjeKulturu);
        }
        public static string TarihYilGetir()
        {
            return DateTime.Now.Year.ToString();
        }
        /// <summary>
        /// The string is parsed with tr-TR, so day.month.year order is expected. Text that does not
        /// parse throws FormatException. The day and month overloads below work the same way.
        /// </summary>
        public static string TarihYilGetir(string tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Year.ToString();
        }
        public static string TarihAyGetir()
        {
            return DateTime.Now.Month.ToString();
        }
        public static string TarihAyGetir(string tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Month.ToString();
        }
        public static string TarihGunGetir()
        {
            return DateTime.Now.Day.ToString();
        }
        public static string TarihGunGetir(string tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Day.ToString();
        }
        #endregion

        #region DropDownList Metodlarý
        /// <summary>
        /// Text="Detaylar..." Value="0" olarak deðer döndürür
        /// </summary>
        /// <returns>Detaylar ...</returns>
        public static string DetayGosterGetir()
        {
            return "Detaylar ...";
        }

        /// <summary>
        /// Text="---" Value="0" olarak deðer döndürür
        /// </summary>
        /// <returns>---</returns>
        public static string SecinizGetir()
        {
            return "---";
        }

        public static int SecinizKoduGetir()
        {
            return 0;
        }
        /// <summary>
        /// Text="Gösterilecek Deðer Bulunamadý" Value="-1" olarak deðer döndürür
        /// </summary>
        /// <returns>Gösterilecek Deðer Bulunamadý</returns>
        public static string GosterilecekDegerYokGetir()
        {
            return "Gösterilecek Değer Bulunamadı";
        }

        public static string GosterilecekDataSourceYok()
        {
            return "Bu liste hiç bir değer içermiyor...";
        }
        #endregion
        #region Javascript metodlarý

        #region PopupWindowOlustur metodlarý (4).(JS ile pop up penceresi oluþturur)
        /// <summary>
        /// Returns a complete script element for writing into the page, so the window opens when
        /// the page loads. Size is fixed at 730 by 400.
        /// </summary>
        public static string PopupWindowOlustur(string sayfaUri)
        {
            return string.Format("<script type='text/javascript'>yenipencere=window.open(\"{0}\",null,\"width=730,height=400,top=100,left=200,scrollbars=1 \");</script>", sayfaUri);
        }
        /// <summary>
        /// Returns a javascript: URL rather than a script block, for use in an href or click
        /// handler. Height stays 400, and top and left stay 100 and 200 in every overload.
        /// </summary>
        public static string PopupWindowOlustur(string sayfaUri, string genislik)
        {
            return string.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height=400,top=100,left=200,scrollbars=1 \");", sayfaUri, genislik);
        }
        public static string PopupWindowOlustur(string sayfaUri, string genislik, string yukseklik)
        {
            return string.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height={2},top=100,left=200,scrollbars=1 \");", sayfaUri, genislik, yukseklik);
        }
        /// <summary>
        /// Sets the control's client-side onClick attribute, so the popup opens in the browser
        /// without a postback.
        /// </summary>
        public static void OpenPopUp(WebControl opener, string PagePath)
        {
            string OpenScript = "window.open('" + PagePath + "')";
            opener.Attributes.Add("onClick", OpenScript);
        }
        #endregion

        #region ClientClickMesajiOlustur metodlarý (3).(Kullanýcýya Mesaj Dýþarýya Conf
        /// <summary>
        /// Returning the result of confirm lets the user's Cancel stop the click, for example a
        /// postback. The text is placed inside single quotes as given.
        /// </summary>
        public static string ClientClickMesajiOlustur(string mesaj)
        {
            return string.Format("return confirm('{0}');", mesaj);
        }
        public static string ClientClickMesajiOlustur(string mesaj, bool returnValue)
        {
            // bool.ToString gives "True" or "False"; lowercasing turns it into the JavaScript
            // literal true or false.
            return string.Format("alert('{0}'); return {1};", mesaj, returnValue.ToString().ToLower());
        }
        public static string LinkClientClickMesajiOlustur(string mesaj)
        {
            return string.Format("javascript:alert('{0}');", mesaj);
        }
        #endregion

        #endregion

        #region QueryString Metodlarý
        /// <summary>
        /// /QueryString'den deðer dönderir.
        /// </summary>
        /// <param name="ifade"></param>
        /// <returns></returns>
        public static string QueryStringGetir(string ifade)
        {
            // Both a missing key and an empty value return null, so callers need to check only for
            // null.
            var qsifade = HttpContext.Current.Request.QueryString[ifade];
            if (string.IsNullOrEmpty(qsifade))
                return null;
            else
                return qsifade;
        }
        #endregion

        #region Yönlendirme Metodlarý
        public static void Sayfayayonlendir(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }
        #endregion

        #region Repository
        /// <summary>
        /// Every read of this property builds a new Repository over a new MELRAVEXEntities context.
        /// Callers that need one context across several operations should keep the returned
        /// instance.
        /// </summary>
        public static IRepository repository { get { return new Repository(new MELRAVEXEntities()); } }
        #endregion

        /// <summary>
        /// Bu classýn alanlarýnda projenin genelinde kullanýlacak sabitler bulunur.
        /// </summary>
        public class Sabitler
        {
            /// <summary>
            /// These are static fields rather than session values, so one value is shared by all
            /// users and requests in the application domain.
            /// </summary>
            static string kullaniciAdi;

            public static string KullaniciAdi
            {
                get { return kullaniciAdi; }
                set { kullaniciAdi = value; }
            }

            static string kullanicilar;
            public static string Kullanicilar
            {
                get { return kullanicilar; }
                set { kullanicilar = value; }
            }
            static int haftaNo;
            public static int HaftaNo
            {
                get { return haftaNo; }
                set { haftaNo = value; }
            }
            static string kartSeri;
            public static string KartSeri
            {
                get { return kartSeri; }
                set { kartSeri = value; }
            }
             static string kartNo;
            public static string KartNo
            {
                get { return kartNo; }
                set { kartNo = value; }
            }
            public class Personeller
            {
                static int personelTurKodu;

                public static int PersonelTurKodu
                {
                    get { return personelTurKodu; }
                    set { personelTurKodu = value; }
                }
            }
        }

        #region Nesnelerin genel özelliklerini kullanmak için tanýmlanan sýnýf

        public class Proje
        {
            public class Dil
            {
                private static string kultur = "";
                public static string KulturID
                {
                    // Reads only the session key "ProjeKulturu". When that key is missing or
                    // empty, the name of the current thread's culture is returned instead.
                    get { object oturumKultur = Sessions.Getir("ProjeKulturu"); if (oturumKultur == null || oturumKultur.ToString() == string.Empty) return CultureInfo.CurrentCulture.Name; else return oturumKultur.ToString(); }
                    // Writes the value to the static field and to the session. Only the session
                    // copy is read back by the getter.
                    set { kultur = value; Sessions.ProjeKulturu = value; }
                }
            }
        }


        public class Aktarmalar
        {
            public static long CatID
            {
                // The stored value is read back through ToString and long.Parse. If the key was
                // never set in this session, Getir returns null and ToString throws
                // NullReferenceException. The other getters in this class behave the same way.
                get { return long.Parse(Sessions.Getir("CatID").ToString()); }
                set { Sessions.Ekle("CatID", value); }
            }
            public static long UserID
            {
                get { return long.Parse(Sessions.Getir("UserID").ToString()); }
                set { Sessions.Ekle("UserID", value); }
            }
            public static long MessageID
            {
                get { return long.Parse(Sessions.Getir("MessageID").ToString()); }
                set { Sessions.Ekle("MessageID", value); }
            }
            public static int TabID
            {
                get { return int.Parse(Sessions.Getir("TabID").ToString()); }
                set { Sessions.Ekle("TabID", value); }
            }
            public static string Pass
            {
                get { return Sessions.Getir("Pass").ToString(); }
                set { Sessions.Ekle("Pass", value); }
            }
        }

        /// <summary>
        /// Bu sýnýf Session deðiþkenlerini oluþturma ve almak için oluþturuldu.
        /// </summary>
        public class Sessions
        {
            #region Genel Metodlar
            /// <summary>
            /// Bu Metod Session'dan Yalnýzca Deðer Döndürür. Ýstediðiniz Bir Session Tanýmý Hazýr Olmayan Bir Tip Dönderirse Bu Metodu Kullanýn
            /// </summary>
            /// <param name="SessionName"></param>
            /// <returns></returns>
            public static object Getir(string SessionName)
            {
                // Returns whatever object is stored under the key, or null when nothing is stored.
                // Callers cast or convert the result themselves.
                return HttpContext.Current.Session[SessionName];
            }

            /// <summary>
            /// Bu Metod Session'a Deðer Ekler. Ancak Ekleyeceðiniz Nesnenin Önceden Belirtilmiþ Olmasý Gereklidir.
            /// </summary>
            /// <param name="SessionName"></param>
            /// <param name="value"></param>
            public static void Ekle(string SessionName, object value)
            {
                // Assigning to the same key again replaces the earlier value. Assigning null
                // stores null, which later reads treat the same as a missing key.
                HttpContext.Current.Session[SessionName] = value;
            }
            #endregion
            #region Özel Metodlar
            public static string KullaniciAdi
            {
                // Throws NullReferenceException when no user name has been stored in the session
                // yet.
                get { return Getir("KullaniciAdi").ToString(); }
                set { Ekle("KullaniciAdi", value); }
            }
            public static bool Giris
            {
                // A missing key counts as not logged in. Otherwise the stored object is unboxed as
                // bool, so the value must have been stored as a bool, for example through the
                // setter.
                get { if (Getir("Giris") == null) return false; else return (bool)Getir("Giris"); }
                set { Ekle("Giris", value); }
            }

            public static string ProjeKulturu
            {
                // Unlike Proje.Dil.KulturID, this has no fallback and throws when the key is
                // absent.
                get { return Getir("ProjeKulturu").ToString(); }
                set { Ekle("ProjeKulturu", value); }
            }
            #endregion
        }

        #endregion
    }
}
