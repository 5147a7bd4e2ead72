using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace BackEnd.Tests
{
    public class WebApiTests
    {
        static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "BackEnd.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        // Starts the Web API as the README says and returns the base URL it prints.
        public static string StartWebApi()
        {
            var psi = new ProcessStartInfo("bash", Path.Combine(RepoRoot(), "scripts", "start-webapi.sh"))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output.Substring(output.LastIndexOf("http", StringComparison.Ordinal)).Trim();
            }
        }

        [Fact]
        public async Task TheStartedWebApiAnswersThroughItsRoute()
        {
            string url = StartWebApi();
            using (var client = new HttpClient())
            {
                var answer = await client.PostAsync(url + "api/Ortak/SistemAyariGetir", new StringContent(""));
                string body = await answer.Content.ReadAsStringAsync();
                // ASP.NET Web API itself answers (its own JSON message), not nginx.
                Assert.Contains("\"Message\"", body);
                Assert.Contains("Ortak", body);
            }
        }
    }
}
