/*
 * Prints an order's account slip on a printer chosen by record ID, then flags the table as
 * printed. The method loads the printer and picks the detail rows: a filtered set of the order's
 * rows on a reprint, or the active rows of the order or the table otherwise. It leaves these in
 * instance fields (aktifYazici, siparisDetaylari, toplamIskonto) before printing, and
 * pdoc_PrintPage is attached as the page handler.
 */
using System.Linq;
using System.Linq.Expressions;
using DRANOREL;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using VELRILOR.View;
using DRANOREL.Data;
using ZENLIB;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {
        decimal IndirimToplamTutari, SilinenToplamTutar, IkramToplamTutar, IadeToplamTutar;
        bool tekrarYazdirmaIslemi = false;

        public void HesapFisiYazdir(int siparisID, int _yaziciID, int masaID, bool tekrarYazdir)
        {
            // When no printer matches the ID, nothing is loaded, printed or flagged.
            TBL_YAZICI yazici = GetAll(a => a.ID == _yaziciID).FirstOrDefault();
            if (yazici != null)
            {
                aktifYazici = yazici;
                toplamIskonto = 0;

                if (tekrarYazdir)
                {
                    // This flag stays on the instance after the method returns, so later code on
                    // the same object sees whether the last call was a reprint.
                    tekrarYazdirmaIslemi = true;

                    TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();

                    if (siparis != null)
                    {

                        var detaylar = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparis.ID).ToList();


                        // Reprints only take rows with nothing left to pay and DURUM_ID 0, 1 or 2.
                        // Non-partial-payment orders take kitchen-returned rows, and
                        // partial-payment orders take complimentary rows. If the order is not
                        // found, siparisDetaylari keeps its earlier value.
                        if (siparis.SIPARIS_TIP != (byte)MRC_Entities.Enums.SiparisTipiEnum.Kismi_Odeme)
                            siparisDetaylari = detaylar.Where(a => a.ODENECEK_MIKTAR == 0 && a.SIPARIS_DURUM_ID == (byte)MRC_Entities.Enums.SiparisDurumEnum.Mutfaktan_Iade && (a.DURUM_ID == 0 || a.DURUM_ID == 1 || a.DURUM_ID == 2)).ToList();
                        else
                            siparisDetaylari = detaylar.Where(a => a.ODENECEK_MIKTAR == 0 && a.SIPARIS_DURUM_ID == (byte)MRC_Entities.Enums.SiparisDurumEnum.Ikram && (a.DURUM_ID == 0 || a.DURUM_ID == 1 || a.DURUM_ID == 2)).ToList();

                    }
                }
                else
                {
                    tekrarYazdirmaIslemi = false;
                    // A siparisID of -1 means the rows are chosen by table instead of by order.
                    if (siparisID != -1)
                        siparisDetaylari = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);

                    else
                        siparisDetaylari = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                }
                PrintDialog pd = new PrintDialog();

                PrintDocument doc = new PrintDocument();

                PrinterSettings ps = new PrinterSettings();

                PaperSize ppr = new PaperSize();

                pd.Document = doc;
                // Print raises PrintPage for this document during the call, so the fields set
                // above must be ready first.
                doc.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);

                PrintPreviewDialog ppd = new PrintPreviewDialog();
                ppd.Document = doc;

                // With no rows, nothing prints and the table is left unchanged.
                if (siparisDetaylari.Count > 0)
                {
                    doc.PrinterSettings.PrinterName = yazici.ADI;

                    doc.Print();

                    TBL_MASA masa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
                    if (masa != null)
                    {
                        // The table is flagged after every print, reprints included.
                        masa.OZEL_ALAN_3 = true;
                        new BLL_MASA().Update(masa);
                    }
                }
            }
        }
    }
}
