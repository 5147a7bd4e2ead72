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
                // Output is read to its end before waiting, so a full pipe cannot block the child.
                string cikti = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return cikti;
            }
        }

        // The text of a ticket (a PDF of the printers' stand-in). The font sets "ff", "fi" and "fl" as one
        // ligature character, which Mono's Normalize(FormKC) leaves as it is: spelled out here.
        public static string PdfMetni(string dosya) => Calistir("pdftotext", "\"" + dosya + "\" -")
            .Replace("\uFB00", "ff").Replace("\uFB01", "fi").Replace("\uFB02", "fl").Replace("\uFB03", "ffi").Replace("\uFB04", "ffl");

        // The printers' stand-in (scripts/start-printer.sh --printers: a CUPS-PDF queue for every printer of
        // TBL_YAZICI, and the X display WinForms needs); gives the folder the queues write their tickets to.
        // Mono reads the CUPS queues once a process; asking for them again makes it see the new ones.
        public static string Yazicilar()
        {
            Calistir("bash", "\"" + Path.Combine(Kok(), "scripts", "start-printer.sh") + "\" --printers");
            // Falls back to display ":99" when PRINTER_DISPLAY is unset.
            Environment.SetEnvironmentVariable("DISPLAY", Environment.GetEnvironmentVariable("PRINTER_DISPLAY") ?? ":99");
            _ = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            return Path.Combine(Kok(), ".run", "printer", "pdf");
        }
    }
}
