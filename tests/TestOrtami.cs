using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BackEnd.Tests
{
    // The repository's folder, and the programs the tests run there (the start scripts, lpstat, pdftotext).
    static class TestOrtami
    {
        public static string Kok()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "BackEnd.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        // Runs a program to its end and gives what it printed; it must succeed.
        public static string Calistir(string dosya, string argumanlar)
        {
            var psi = new ProcessStartInfo(dosya, argumanlar) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string cikti = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return cikti;
            }
        }
    }
}
