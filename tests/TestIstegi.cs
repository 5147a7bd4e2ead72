using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using System.Web.UI;
using Xunit.Abstractions;
using Xunit.Sdk;

// The tests' configuration is in place before the first test, whichever class runs first (TestIstegi.Cerceve).
[assembly: Xunit.TestFramework("BackEnd.Tests.TestIstegi+Cerceve", "BackEnd.Tests")]

namespace BackEnd.Tests
{
    // A real HttpContext whose request carries a form-encoded body, as the web host hands it to a
    // Web API action (HttpContext.Current.Request.Form) or to a service page's method (Request.Form).
    static class TestIstegi
    {
        // Under a request Mono's System.Web takes over ConfigurationManager to read web.config files of a
        // hosted application; outside a host the tests keep reading their own App.config.
        static readonly FieldInfo ayarSistemi = typeof(System.Configuration.ConfigurationManager)
            .GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        // The tests' own configuration system, made anew: by the time this class is first used, EF6 (which looks
        // at System.Web) or an earlier request may already have put ASP.NET's in ConfigurationManager.
        static readonly object testAyarlari = Activator.CreateInstance(
            typeof(System.Configuration.ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true);

        // The first HttpContext.Application of the process (every IslemSonucu reads it) starts ASP.NET, which
        // takes the configuration over again: done here once, before the first request.
        static TestIstegi()
        {
            // Reading Application on a throwaway context starts ASP.NET. The tests' configuration
            // is put back only after that, never before, or ASP.NET would take it over again.
            _ = new HttpContext(new FormIstegi("/", "", "")).Application;
            ayarSistemi.SetValue(null, testAyarlari);
        }

        // xunit's own framework, which first puts the tests' configuration in place (the static constructor above):
        // EF6 starts ASP.NET when it first loads a model, and a test that reads ConfigurationManager after that
        // and before any request would read ASP.NET's configuration, which holds no connection string.
        sealed class Cerceve : XunitTestFramework
        {
            /// <summary>
            /// Reading the field runs TestIstegi's static constructor, before xunit starts any test
            /// class.
            /// </summary>
            public Cerceve(IMessageSink sink) : base(sink) => _ = testAyarlari;
        }

        // alanlar: name, value, name, value...
        public static HttpContext Form(string yol, string sorgu, params string[] alanlar) => Form(yol, sorgu, alanlar, out _);

        static HttpContext Form(string yol, string sorgu, string[] alanlar, out FormIstegi istek)
        {
            // Pairs are URL-encoded and joined: ("a", "1", "b", "x y") gives "a=1&b=x+y". An odd
            // last name has no value and is dropped.
            string govde = string.Join("&", Enumerable.Range(0, alanlar.Length / 2)
                .Select(i => HttpUtility.UrlEncode(alanlar[2 * i]) + "=" + HttpUtility.UrlEncode(alanlar[2 * i + 1])));
            // A null query is taken as empty, so GetQueryString never returns null.
            istek = new FormIstegi(yol, sorgu ?? "", govde);
            var context = new HttpContext(istek);
            // Code that reads HttpContext.Current.Request.Form sees this request.
            HttpContext.Current = context;
            // Building an HttpContext may let System.Web take the configuration over again, so the
            // tests' own is put back after every request.
            ayarSistemi.SetValue(null, testAyarlari);
            return context;
        }

        // What an action answered with Ok(...).
        public static T Icerik<T>(IHttpActionResult cevap) => ((OkNegotiatedContentResult<T>)cevap).Content;

        // Calls the page method named t, as the page's Page_Load dispatch does once past its gate, and
        // returns what it wrote to the response.
        public static string SayfaMetodu<TSayfa>(string t, params string[] alanlar) where TSayfa : Page, new()
        {
            HttpContext.Current = null; // a page is built outside a hosted request
            var sayfa = new TSayfa();
            HttpContext context = Form("/Servis/" + typeof(TSayfa).Name + ".aspx", "t=" + t, alanlar, out FormIstegi istek);
            // The method is not public. The page then reads Request and Response from this
            // context.
            typeof(Page).GetMethod("SetContext", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sayfa, new object[] { context });
            // t must name a public parameterless instance method of the page. Any other name
            // leaves GetMethod returning null and the call throws.
            typeof(TSayfa).GetMethod(t).Invoke(sayfa, null);
            // Buffered output reaches SendResponseFromMemory, and so Cikti, only when it is
            // flushed.
            context.Response.Flush();
            return istek.Cikti.ToString();
        }

        sealed class FormIstegi : HttpWorkerRequest
        {
            readonly string yol, sorgu;
            readonly byte[] govde;
            internal readonly StringBuilder Cikti = new StringBuilder();

            public FormIstegi(string yol, string sorgu, string govde)
            {
                this.yol = yol;
                this.sorgu = sorgu;
                // Encoded in UTF-8 to match the charset in the Content-Type header.
                this.govde = Encoding.UTF8.GetBytes(govde);
            }

            public override string GetHttpVerbName() => "POST";
            public override string GetHttpVersion() => "HTTP/1.0";
            public override string GetUriPath() => yol;
            public override string GetFilePath() => yol;
            public override string GetAppPath() => "/";
            public override string GetQueryString() => sorgu;
            public override string GetRawUrl() => yol + "?" + sorgu;
            public override string GetLocalAddress() => "127.0.0.1";
            public override int GetLocalPort() => 80;
            public override string GetRemoteAddress() => "127.0.0.1";
            public override int GetRemotePort() => 50000;
            /// <summary>
            /// The form content type is what makes ASP.NET parse the body into Request.Form.
            /// Content-Length is the byte count, so "ç" counts as 2.
            /// </summary>
            public override string GetKnownRequestHeader(int index) =>
                index == HeaderContentType ? "application/x-www-form-urlencoded; charset=utf-8"
                : index == HeaderContentLength ? govde.Length.ToString() : null;
            public override byte[] GetPreloadedEntityBody() => govde;
            /// <summary>
            /// The whole body is handed over preloaded, so nothing is left for ReadEntityBody to
            /// read.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() => true;
            public override int ReadEntityBody(byte[] buffer, int size) => 0;
            public override void SendResponseFromMemory(byte[] data, int length) => Cikti.Append(Encoding.UTF8.GetString(data, 0, length));
            public override void SendKnownResponseHeader(int index, string value) { }
            public override void SendUnknownResponseHeader(string name, string value) { }
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
        }
    }
}
