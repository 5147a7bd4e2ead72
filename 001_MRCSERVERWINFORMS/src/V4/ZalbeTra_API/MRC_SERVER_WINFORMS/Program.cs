using System;
using System.Windows.Forms;

namespace MRC_SERVER_WINFORMS
{
    static class Program
    {
        // The kitchen printer program: one form whose timer prints the order lines not yet printed.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AnaForm());
        }
    }
}
