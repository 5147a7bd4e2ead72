/*
 * Page base that pins each request to a culture through the cType query parameter.
 * InitializeCulture runs CTypeKontrol. If cType is missing, it redirects to the same URL with
 * cType taken from the stored culture. Otherwise it applies the requested culture to the thread
 * and saves it through Ortak.Proje.Dil. QString holds one key/value pair while the query string is
 * rebuilt.
 */
using Modeller.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using ZEN_BLL.Business;
using ZEN_DAL;
using ZEN_DAL.Model;

namespace ZEN_BLL
{
    public class QString
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// Case-insensitive membership test. Null entries are skipped because
        /// Request.QueryString.AllKeys can contain a null key, for example for a bare ?foo
        /// parameter.
        /// </summary>
        private bool DizideVarmi(string[] dizi, string kelam)
        {
            foreach (var item in dizi)
            {
                if (item != null)
                {
                    if (item.ToUpper().Equals(kelam.ToUpper()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the session culture first, then sets both the formatting and the UI culture of
        /// the thread. new CultureInfo throws ArgumentException for an unknown name, and by then
        /// the bad name is already in session until the caller restores the old one.
        /// </summary>
        private void ApplicationCultureDegistir(string kultur)
        {
            Ortak.Proje.Dil.KulturID = kultur;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(kultur);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(kultur);
        }
        private void CTypeKontrol()
        {
            List<QString> simdikiLinkParametre = new List<QString>();
            string[] parametreler = Request.QueryString.AllKeys;

            // With no cType, the stored culture goes first, the other parameters follow encoded,
            // and the browser is redirected. Because every later request carries cType, this
            // branch normally runs once per entry URL.
            if (!DizideVarmi(parametreler, "cType"))
            {
                string dilKulturID = Ortak.Proje.Dil.KulturID;
                simdikiLinkParametre.Add(new QString { Key = "cType", Value = dilKulturID });
                ApplicationCultureDegistir(dilKulturID);
                foreach (string parametre in parametreler)
                {
                    simdikiLinkParametre.Add(new QString { Key = parametre, Value = Request.QueryString[parametre] });
                }
                string sayfaUrl = Request.Url.AbsolutePath;
                StringBuilder sbParametre = new StringBuilder();
                foreach (var item in simdikiLinkParametre)
                {
                    sbParametre.Append(string.Format("{0}={1}&", HttpUtility.UrlEncode(item.Key), HttpUtility.UrlEncode(item.Value)));
                }
                string parametreler2 = sbParametre.ToString().Substring(0, sbParametre.ToString().Length - 1);
                parametreler2 = sayfaUrl + "?" + parametreler2;
                Response.Redirect(parametreler2);
            }
            else
            {
                // Keep the session culture so that an unknown cType such as xx-ZZ falls back to it
                // instead of failing the page.
                string oncekiKultur = Ortak.Proje.Dil.KulturID;
                try
                {
                    ApplicationCultureDegistir(Request.QueryString["cType"]);
                }
                catch (ArgumentException)
                {
                    ApplicationCultureDegistir(oncekiKultur);
                }
            }
        }
        protected override void InitializeCulture()
        {
            // InitializeCulture runs before controls are built, which is where ASP.NET expects the
            // thread culture to be set.
            CTypeKontrol();
            base.InitializeCulture();
        }
    }
}
