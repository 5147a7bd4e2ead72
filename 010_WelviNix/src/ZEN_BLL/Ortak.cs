/*
 * Shared helpers for an ASP.NET Web Forms application: date values parsed in a fixed culture,
 * fixed UI texts, JavaScript snippet builders for popups and confirm or alert dialogs,
 * query-string and redirect helpers, and typed wrappers over the current HTTP session. Most
 * members read HttpContext.Current, so they need a live request, and the session wrappers also
 * need session state to be enabled. Proje.Dil and Aktarmalar go through Sessions.Getir and
 * Sessions.Ekle, so the value one setter writes under a key is what the matching getter reads
 * back. BetterSession copies session entries into the ASP.NET Cache under "SessionID~key" and
 * records those keys, so that ClearSession can remove them from all three places.
 */
using System;
using System.Data.Entity;
using ZEN_BLL.View.BLL_VIEW_OZEL;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using Modeller;
using ZEN_BLL.Business;
using ZEN_DAL.Model;
using ZEN_DAL;
using System.Globalization;
using ZEN_BLL.Extensions;
using ZEN_DAL.Entities;
using System.Collections.Generic;

namespace ZEN_BLL
{
    /// <summary>
    /// Ortak işlemleri yapmak için oluşturulmuştur.
    /// </summary>
    public static class Ortak
    {
        /// <summary>
        /// Redirecting to the current URL makes the browser issue a new GET. With this one-argument
        /// overload the response is ended, so caller code after the call does not run.
        /// </summary>
        public static void Refresh()
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.ToString());
        }

        /// <summary>
        /// Created on first read and then kept for the process lifetime. There is no lock, so two
        /// threads may each build one; the last assignment wins, and both instances describe the
        /// same culture.
        /// </summary>
        private static CultureInfo yerelKultur;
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

        

        #region Error Message

        private static string ErorMessage(string errorMessage)
        {
            string uid = Guid.NewGuid().ToString("N");
            string ret;
            ret =
                "<DIV id=\"" + uid + "\" style=\"width:350px;\" class=\"alertPosition\">";
            ret += "<table width=\"100%\"><tr>";
            ret += "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/MelveVik/Images/ErrorCircle-48x48.png\" /></td>";
            ret = ret + "<td widht=\"60%\" valign=\"top\">" + errorMessage + "</td></tr>";
            ret = ret + "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + uid + "');\" /></td></tr></table>";
            ret += "</div>";
            return ret;
        }
        private static string OKMessage(string okMessage)
        {
            string uid = Guid.NewGuid().ToString("N");
            string ret;
            ret =
                "<DIV id=\"" + uid + "\" style=\"width:350px;\" class=\"alertPosition\">";
            ret += "<table width=\"100%\"><tr>";
            ret += "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/MelveVik/Images/OKShield-48x48.png\" /></td>";
            ret = ret + "<td widht=\"60%\" valign=\"top\">" + okMessage + "</td></tr>";
            ret = ret + "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + uid + "');\" /></td></tr></table>";
            ret += "</div>";
            return ret;
        }
        #endregion

        #region Guid

        public static Guid GuidOlustur()
        {
            return System.Guid.NewGuid();
        }

        public static string GuidOlusturToString()
        {
            return System.Guid.NewGuid().ToString();
        }

        public static string GuidOlusturToString(string toStrParam)
        {
            return System.Guid.NewGuid().ToString(toStrParam);
        }
        #endregion

        #region Tarih

        public static DateTime TarihGetir()
        {
            return TarihGetir(DateTime.Now);
        }

        /// <summary>
        /// Formats the value as text in the project culture and parses it back. The default pattern
        /// has seconds but no fraction, so 14:05:07.123 comes back as 14:05:07, and Kind becomes
        /// Unspecified.
        /// </summary>
        public static DateTime TarihGetir(DateTime tarih)
        {
            return DateTime.Parse(tarih.ToString(ProjeKulturu), ProjeKulturu);
        }

        /// <summary>
        /// The overloads without arguments read the server's local clock directly, with no culture
        /// round-trip.
        /// </summary>
        public static string TarihYilGetir()
        {
            return DateTime.Now.Year.ToString();
        }

        /// <summary>
        /// The text must match a format of the project culture, which puts the day before the
        /// month. Otherwise Parse throws FormatException, and null throws ArgumentNullException.
        /// </summary>
        public static string TarihYilGetir(string tarih)
        {
            DateTime getirilenTarih = DateTime.Parse(tarih, ProjeKulturu);
            return getirilenTarih.Year.ToString();
        }

        public static string TarihAyGetir()
        {
            return DateTime.Now.Month.ToString();
        }

        public static string TarihAyGetir(string tarih)
        {
            DateTime getirilenTarih = DateTime.Parse(tarih, ProjeKulturu);
            return getirilenTarih.Month.ToString();
        }

        public static string TarihGunGetir()
        {
            return DateTime.Now.Day.ToString();
        }

        public static string TarihGunGetir(string tarih)
        {
            DateTime getirilenTarih = DateTime.Parse(tarih, ProjeKulturu);
            return getirilenTarih.Day.ToString();
        }

        #endregion

        public static string DetayGosterGetir()
        {
            return "Detaylar ...";
        }

        public static string SecinizGetir()
        {
            return "---";
        }

        public static int SecinizKoduGetir()
        {
            return 0;
        }

        public static string GosterilecekDegerYokGetir()
        {
            return "Gösterilecek Değer Bulunamadı";
        }

        public static string GosterilecekDataSourceYok()
        {
            return "Bu liste hiç bir değer içermiyor...";
        }

        /// <summary>
        /// This overload returns a complete script block for page registration, with a fixed
        /// 730x400 window. The other overloads return a javascript: URL instead, for use in an href
        /// or a client click. The URI is placed between double quotes unchanged.
        /// </summary>
        public static string PopupWindowOlustur(string sayfaUri)
        {
            return String.Format("<script type='text/javascript'>yenipencere=window.open(\"{0}\",null,\"width=730,height=400,top=100,left=200,scrollbars=1 \");</script>", sayfaUri);
        }

        /// <summary>
        /// Only the width varies here. The height stays 400 and the position stays top 100, left
        /// 200.
        /// </summary>
        public static string PopupWindowOlustur(string sayfaUri, string genislik)
        {
            return String.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height=400,top=100,left=200,scrollbars=1 \");", sayfaUri, genislik);
        }

        public static string PopupWindowOlustur(string sayfaUri, string genislik, string yukseklik)
        {
            return String.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height={2},top=100,left=200,scrollbars=1 \");", sayfaUri, genislik, yukseklik);
        }

        /// <summary>
        /// Puts window.open in the control's client onClick attribute. The path goes between single
        /// quotes unchanged.
        /// </summary>
        public static void OpenPopUp(WebControl opener, string PagePath)
        {
            string popup = "window.open('" + PagePath + "')";
            opener.Attributes.Add("onClick", popup);
        }

        /// <summary>
        /// When used as a client click, a false result from confirm, which the user gets by
        /// choosing Cancel, stops the postback.
        /// </summary>
        public static string ClientClickMesajiOlustur(string mesaj)
        {
            return String.Format("return confirm('{0}');", mesaj);
        }

        public static string ClientClickMesajiOlustur(string mesaj, bool returnValue)
        {
            // bool.ToString gives "True" or "False", and JavaScript needs the lowercase literal.
            // For example, false becomes "return false;", which blocks the postback.
            return String.Format("alert('{0}'); return {1};", mesaj, returnValue.ToString().ToLower());
        }

        public static string LinkClientClickMesajiOlustur(string mesaj)
        {
            return String.Format("javascript:alert('{0}');", mesaj);
        }

        /// <summary>
        /// QueryString i getirir
        /// </summary>
        /// <param name="ifade">Getirilecek QueryString</param>
        public static string QueryStringGetir(string ifade)
        {
            // Both a missing key and an empty value end up as null, so callers only need to test
            // for null.
            string ifadeDegeri = HttpContext.Current.Request.QueryString[ifade];
            if (String.IsNullOrEmpty(ifadeDegeri))
                return null;
            return ifadeDegeri;
        }

        public static void Sayfayayonlendir(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }

        /// <summary>
        /// Uygulama içerisinde manuel sınıf çağırmak için gerekli repository objesi (her erişimde kendi bağlamıyla yeni)
        /// </summary>
        public static IRepository repository { get { return new Repository(new JalmevexLisansEntities()); } }

        /// <summary>
        /// These values are static. One value is seen by every request and every user in the
        /// application domain until another request overwrites it.
        /// </summary>
        public class Sabitler
        {
            private static string kullaniciAdi;
            public static string KullaniciAdi
            {
                get { return kullaniciAdi; }
                set { kullaniciAdi = value; }
            }

            private static string kullanicilar;
            public static string Kullanicilar
            {
                get { return kullanicilar; }
                set { kullanicilar = value; }
            }

            private static int haftaNo;
            public static int HaftaNo
            {
                get { return haftaNo; }
                set { haftaNo = value; }
            }
            private static string kartSeri;
            public static string KartSeri
            {
                get { return kartSeri; }
                set { kartSeri = value; }
            }
            private static string kartNo;
            public static string KartNo
            {
                get { return kartNo; }
                set { kartNo = value; }
            }

            public class Personeller
            {
                /// <summary>
                /// Kişilerin rollerini getirmek için kullanıldı
                /// </summary>
                private static int personelTurKodu;
                /// <summary>
                /// Like the members of Sabitler, this value is held statically and is not stored in
                /// the session.
                /// </summary>
                public static int PersonelTurKodu
                {
                    get { return Sabitler.Personeller.personelTurKodu; }
                    set { Sabitler.Personeller.personelTurKodu = value; }
                }
            }

        }

        public class Proje
        {
            public class Dil
            {
                private static string kultur="";
                public static string KulturID
                {
                    // Falls back to the current thread's culture name when the session key is
                    // missing or empty. For example, a thread running under en-US returns "en-US".
                    get
                    {
                        object oturumKultur = Ortak.Sessions.Getir("ProjeKulturu");
                        if (oturumKultur == null || oturumKultur.ToString() == string.Empty)
                            return CultureInfo.CurrentCulture.Name;

                        return oturumKultur.ToString();
                    }
                    // Writes through Sessions.ProjeKulturu, so the next read of the getter returns
                    // this value for the same session.
                    set
                    {
                        kultur = value;
                        Ortak.Sessions.ProjeKulturu = value;
                    }
                }
                
            }
        }

        /// <summary>
        /// Typed values passed between pages through the session. Each getter calls ToString on the
        /// stored value and parses it, so a missing key throws NullReferenceException and
        /// non-numeric text throws FormatException. For example, setting CatID = 42 stores a boxed
        /// long, and reading it parses "42" back to 42.
        /// </summary>
        public class Aktarmalar
        {
            public static long CatID
            {
                get { return long.Parse(Ortak.Sessions.Getir("CatID").ToString()); }
                set { Ortak.Sessions.Ekle("CatID", value); }
            }
            public static long UserID
            {
                get { return long.Parse(Ortak.Sessions.Getir("UserID").ToString()); }
                set { Ortak.Sessions.Ekle("UserID", value); }
            }
            public static long MessageID
            {
                get { return long.Parse(Ortak.Sessions.Getir("MessageID").ToString()); }
                set { Ortak.Sessions.Ekle("MessageID", value); }
            }
            public static int TabID
            {
                get { return int.Parse(Ortak.Sessions.Getir("TabID").ToString()); }
                set { Ortak.Sessions.Ekle("TabID", value); }
            }
            public static string Pass
            {
                get { return Ortak.Sessions.Getir("Pass").ToString(); }
                set { Ortak.Sessions.Ekle("Pass", value); }
            }
        }

        /// <summary>
        /// Uygulama içerisinde kullanılacak Sessionların uploud işlemleri yapılmaktadır.
        /// </summary>
        public class Sessions
        {
            /// <summary>
            /// Returns null for a key that was never set. HttpContext.Current.Session is null on
            /// requests that have session state disabled.
            /// </summary>
            public static Object Getir(string SessionName)
            {
                return HttpContext.Current.Session[SessionName];
            }

            public static void Ekle(string SessionName, Object value)
            {
                HttpContext.Current.Session[SessionName] = value;
            }

            public static String KullaniciAdi
            {
                // Unlike Giris, a missing key makes this getter throw on ToString instead of
                // returning a default.
                get { return Getir("KullaniciAdi").ToString(); }
                set { Ekle("KullaniciAdi", value); }
            }

            public static bool Giris
            {
                get
                {
                    // A missing key counts as not logged in. A stored value that is not a bool
                    // fails the cast.
                    if (Getir("Giris") == null)
                        return false;
                    return (bool)Getir("Giris");
                }
                set { Ekle("Giris", value); }
            }

            public static String ProjeKulturu
            {
                // Throws when the key is missing. Proje.Dil.KulturID reads the key through Getir
                // so that it can check for null first.
                get { return Getir("ProjeKulturu").ToString(); }
                set { Ekle("ProjeKulturu", value); }
            }

        }
    }

    #region Sessions

    /// <summary>
    /// Each value is kept three times: in Session[key], in Cache["SessionID~key"], and in this
    /// instance's dictionary under the prefixed key. For example, session id "abc" and key "X" give
    /// "abc~X".
    /// </summary>
    public class BetterSession : System.Collections.DictionaryBase
    {
        #region Public Instance Indexers

        public object this[string key]
        {
            // Reads the Cache first, then falls back to the session. On a fallback hit, the Cache
            // and dictionary entries are rebuilt, so later reads are served from the Cache.
            get
            {
                // retrieve from Cache
                if (HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] != null)
                    return HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key];
                else if (HttpContext.Current.Session[key] != null)
                {
                    // A Cache indexer insert has no expiration, but the Cache can still drop the
                    // item under memory pressure. That is why the getter keeps the session as the
                    // fallback.
                    HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] = HttpContext.Current.Session[key];
                    Add(HttpContext.Current.Session.SessionID + "~" + key, HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key]);
                    return HttpContext.Current.Session[key];
                }
                else
                    return null;
            }
            // Writes to the Cache, the session and the dictionary together, so the getter and
            // ClearSession see the same key.
            set
            {
                // store in Cache
                HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] = value;
                HttpContext.Current.Session[key] = value;
                Add(HttpContext.Current.Session.SessionID + "~" + key, value);
            }
        }

        public void ClearSession()
        {
            string session = HttpContext.Current.Session.SessionID;
            // Copies the keys first, because removing dictionary entries while enumerating the
            // live Keys collection would break the enumeration.
            System.Collections.ArrayList a = new System.Collections.ArrayList(Keys);
            for (int i = 0; i < a.Count; i++)
            {
                // Only keys starting with the current session id and "~" are touched. Entries
                // recorded for other sessions stay in the dictionary.
                if (a[i].ToString().IndexOf(session + "~") == 0)
                {
                    HttpContext.Current.Cache.Remove(a[i].ToString());
                    // Strips the prefix and the separator to get back the session key. For
                    // example, "abc~X" becomes "X".
                    HttpContext.Current.Session.Remove(a[i].ToString().Substring(session.Length + 1));
                    Dictionary.Remove(a[i].ToString());
                }
            }
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Indexer assignment replaces an existing entry, where DictionaryBase's Add would throw on
        /// a duplicate key. This lets repeated reads and writes of one key reuse a single entry.
        /// </summary>
        protected void Add(string key, object oValue)
        {
            Dictionary[key] = oValue;
        }

        protected bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }

        #endregion

        #region Protected Instance Properties

        /// <summary>
        /// A live view of the dictionary keys. It changes as entries are removed, hence the copy in
        /// ClearSession.
        /// </summary>
        protected System.Collections.ICollection Keys
        {
            get
            {
                return Dictionary.Keys;
            }
        }

        #endregion
    }
    #endregion
}
