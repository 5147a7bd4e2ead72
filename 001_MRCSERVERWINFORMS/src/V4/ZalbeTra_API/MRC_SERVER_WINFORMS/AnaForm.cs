using System;
using System.Windows.Forms;

namespace MRC_SERVER_WINFORMS
{
    // Every few seconds prints the kitchen and bar tickets of new order lines (YaziciMutfak.print),
    // never starting a print while one is running.
    public class AnaForm : Form
    {
        readonly Timer zamanlayici = new Timer();
        bool yazdiriliyor = false;

        public AnaForm()
        {
            Text = "MRC Server - Mutfak Yazıcısı";
            zamanlayici.Interval = 5000;
            zamanlayici.Tick += zamanlayici_Tick;
            zamanlayici.Start();
            Console.WriteLine(DateTime.Now + " Mutfak yazıcısı başladı, " + zamanlayici.Interval / 1000 + " saniyede bir yazdırıyor.");
        }

        void zamanlayici_Tick(object sender, EventArgs e)
        {
            if (yazdiriliyor)
                return;
            yazdiriliyor = true;
            try
            {
                new YaziciMutfak().print(null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now + " Yazdırma hatası: " + ex);
            }
            finally
            {
                yazdiriliyor = false;
            }
        }
    }
}
