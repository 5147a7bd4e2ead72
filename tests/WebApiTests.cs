using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using VELRILOR.Business.Sabit;
using Xunit;

namespace BackEnd.Tests
{
    public class WebApiTests
    {
        // Starts the Web API as the README says and returns the base URL it prints.
        public static string StartWebApi()
        {
            var psi = new ProcessStartInfo("bash", Path.Combine(TestOrtami.Kok(), "scripts", "start-webapi.sh"))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                // The base URL is everything from the last "http" in the output, trimmed, so the
                // script must print it last. Output with no "http" makes Substring throw.
                return output.Substring(output.LastIndexOf("http", StringComparison.Ordinal)).Trim();
            }
        }

        [Fact]
        public async Task SistemAyariGetirAnswersWithTheSettingsRow()
        {
            string url = StartWebApi();
            using (var client = new HttpClient())
            {
                // A GET action ([HttpGet]) that creates the settings row when there is none.
                JObject answer = JObject.Parse(await client.GetStringAsync(url + "api/Ortak/SistemAyariGetir"));

                Assert.Equal(1, (int)answer["Sonuc"]);
                // The answer's row must be the first row BLL_SISTEM.GetAll gives, read straight
                // from the database.
                Assert.Equal(new BLL_SISTEM().GetAll().First().ID, (int)answer["SonucObject"]["ID"]);
                // No licence of this shop in the licence database: every answer says so.
                Assert.False((bool)answer["LisansSonucu"]);
            }
        }
    }
}
