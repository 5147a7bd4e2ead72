/*
 * Starts the service pages and the Test page through scripts/start-pages.sh, picks their URLs out
 * of what the script prints, and checks them over real HTTP. Each test calls StartPages itself, so
 * the script runs once per test, and a non-zero exit fails that test before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    public class ServicePagesTests
    {
        // Starts the service pages and the Test page as the README says; returns the URLs the script prints.
        static string[] StartPages()
        {
            var psi = new ProcessStartInfo("bash", Path.Combine(TestOrtami.Kok(), "scripts", "start-pages.sh"))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // Output is read to its end before waiting, because waiting first could hang if
                // the script filled the redirected pipe and blocked on writing.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                // The pattern stops at whitespace or '?', so a URL printed with a query string
                // yields only its path, which the EndsWith and Contains filters in the tests rely
                // on.
                return Regex.Matches(output, @"http://[^\s?]+").Cast<Match>().Select(m => m.Value).ToArray();
            }
        }

        [Fact]
        public async Task TheTestPageShowsTheNumberInTheServersCulture()
        {
            // Single fails the test if no printed URL, or more than one, ends with
            // /Test/Test.aspx.
            string testPage = StartPages().Single(u => u.EndsWith("/Test/Test.aspx"));
            using (var client = new HttpClient())
            {
                string html = await client.GetStringAsync(testPage);
                // "18,564" read in tr-TR (the culture of Web.config) and rounded to 2 places.
                Assert.Equal("18,56", Regex.Match(html, "<span id=\"lblTest\">([^<]*)</span>").Groups[1].Value);
            }
        }

        [Fact]
        public async Task BothServicePagesAnswer9999WithoutALicence()
        {
            string[] pages = StartPages().Where(u => u.Contains("/Servis/")).ToArray();
            Assert.Equal(2, pages.Length); // MRC_SERVIS and MELRAVEX_SERVIS
            foreach (string page in pages)
                using (var client = new HttpClient())
                {
                    var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "kullanici_yetki_id", "1" } });
                    // Each page gets the same POST, and the answer expected from both is the
                    // licence refusal: Sonuc 9999 with LisansSonucu false.
                    var answer = await client.PostAsync(page + "?key=YOUR_SERVICE_KEY&t=Sayfalar", form);
                    JObject sonuc = JObject.Parse(await answer.Content.ReadAsStringAsync());
                    Assert.Equal(9999, (int)sonuc["Sonuc"]);
                    Assert.Equal("Lisans bilgilerinizi kontrol ediniz.", (string)sonuc["SonucMesaji"]);
                    Assert.False((bool)sonuc["LisansSonucu"]);
                }
        }
    }
}
