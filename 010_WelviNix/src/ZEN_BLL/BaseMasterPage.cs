/*
 * Master-page base that switches the page language. It rebuilds the current request's query string
 * with cType set to the chosen code, then redirects to the same path. BasePage reads cType, so it
 * can apply the new culture on the next request.
 */
using Modeller.Model;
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
    public class BaseMasterPage : MasterPage
    {
        /// <summary>
        /// Every existing parameter is kept in its order, and cType is put first when it was
        /// absent. Example: /a.aspx?id=5 with "en-US" redirects to /a.aspx?cType=en-US&amp;id=5.
        /// </summary>
        protected void DilDegistir(string dilKodu)
        {
            List<QString> simdikiLinkParametre = new List<QString>();
            string[] parametreler = HttpContext.Current.Request.QueryString.AllKeys;
            if (!(Array.IndexOf(parametreler, "cType") > -1))
                simdikiLinkParametre.Add(new QString { Key = "cType", Value = dilKodu });
            foreach (string parametre in parametreler)
            {
                if (parametre == "cType")
                {
                    simdikiLinkParametre.Add(new QString { Key = parametre, Value = dilKodu });
                }
                else
                    simdikiLinkParametre.Add(new QString { Key = parametre, Value = HttpContext.Current.Request.QueryString[parametre] });
            }
            string sayfaUrl = HttpContext.Current.Request.Url.AbsolutePath;
            StringBuilder sbParametre = new StringBuilder();
            foreach (var item in simdikiLinkParametre)
            {
                sbParametre.Append(string.Format("{0}={1}&", item.Key, HttpUtility.UrlEncode(item.Value)));
            }
            // Drops the trailing '&' the loop leaves. The list is never empty here because cType
            // is always added, either up front or inside the loop.
            string parametreler2 = sbParametre.ToString().Substring(0, sbParametre.ToString().Length - 1);
            parametreler2 = sayfaUrl + "?" + parametreler2;
            // Response.Redirect with a single argument ends the current response, so nothing after
            // this call runs.
            HttpContext.Current.Response.Redirect(parametreler2);
        }


    }
}
