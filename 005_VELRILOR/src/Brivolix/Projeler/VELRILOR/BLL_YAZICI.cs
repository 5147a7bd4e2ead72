/*
 * Sends split-bill receipts, reprinted bill receipts and an end-of-day report straight to a
 * printer chosen by record ID. Each public method looks the printer up, stores it and the data to
 * print in class-level members, attaches a PrintPage handler and calls Print, so those members
 * must be filled before printing starts. When no printer record matches the ID, nothing is loaded
 * or printed. The parcala helper draws text on a page in lines of at most 28 characters and moves
 * the shared vertical Offset down after each line.
 */
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {
        #region *** METHODS ***
        /// <summary>
        /// Each phfDetayList entry gives a detail row ID (dID) and an amount (oM). The matching
        /// order-detail view row is loaded, its ODENECEK_MIKTAR is replaced by oM, and the row is
        /// appended to siparisDetaylari for the print handler to read.
        /// </summary>
        public void ParcaliHesapFisiYazdir(int siparisID, int _yaziciID, List<parcaliHesapFisiDetayList> phfDetayList)
        {
            TBL_YAZICI yazici = GetAll(a => a.ID == _yaziciID).FirstOrDefault() as TBL_YAZICI;

            if (yazici != null)
            {
                aktifYazici = yazici;

                foreach (var _d in phfDetayList)
                {
                    var detay = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.ID == _d.dID).FirstOrDefault();
                    if (detay != null) detay.ODENECEK_MIKTAR = (double)_d.oM;
                    // The row is added even when the lookup returned null. Rows are appended to
                    // whatever siparisDetaylari already holds.
                    siparisDetaylari.Add(detay);
                }

                PrintDialog printDialog = new PrintDialog();
                PrintDocument pdoc = new PrintDocument();
                PrinterSettings ps = new PrinterSettings();
                Font font = new Font("Verdana", 15);
                PaperSize psize = new PaperSize();
                printDialog.Document = pdoc;
                // The handler draws the page from aktifYazici and siparisDetaylari, which are set
                // above. Print is called after that setup.
                pdoc.PrintPage += new PrintPageEventHandler(pdoc_PrintPageParcaliHesap);
                DialogResult result = DialogResult.None;
                PrintPreviewDialog printpreviewdlg = new PrintPreviewDialog();
                printpreviewdlg.Document = pdoc;
                // The target printer is picked by the record's ADI value. Print sends the document
                // directly, without showing a dialog or preview.
                pdoc.PrinterSettings.PrinterName = yazici.ADI;
                pdoc.Print();
            }
        }

        /// <summary>
        /// Rebuilds the list of lines to print from the stored order instead of taking them from
        /// the caller.
        /// </summary>
        public void TekrarHesapFisiYazdir(int siparisID, int _yaziciID)
        {
            TBL_YAZICI yazici = GetAll(a => a.ID == _yaziciID).FirstOrDefault() as TBL_YAZICI;

            if (yazici != null)
            {
                aktifYazici = yazici;

                TBL_SIPARIS_BASLIK sb = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault() as TBL_SIPARIS_BASLIK;
                {
                    // When no order matches siparisID, siparisDetaylari keeps its previous
                    // contents and printing still runs.
                    if (sb != null)
                    {
                        List<VW_SIPARIS_DETAY> tumSd = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == sb.ID).ToList();

                        // All rows must have ODENECEK_MIKTAR of 0 and detail status Taslak. For
                        // Özel orders the order status must also be Acik. For every other order
                        // type it must be Kapali.
                        if (sb.SIPARIS_TIP == (byte)SiparisTip.Özel)
                        {
                            //tumsd içerisindekiler taslak-açık durumunda ise 
                            siparisDetaylari = tumSd.Where(a => a.ODENECEK_MIKTAR == 0 && a.SIPARIS_DURUM_ID == (byte)SiparisDurumu.Acik && a.DURUM_ID == (byte)DetayDurum.Taslak).ToList();
                        }
                        else
                        {
                            //tumsd içerisindekiler taslak-kapalı durumunda ise
                            siparisDetaylari = tumSd.Where(a => a.ODENECEK_MIKTAR == 0 && a.SIPARIS_DURUM_ID == (byte)SiparisDurumu.Kapali && a.DURUM_ID == (byte)DetayDurum.Taslak).ToList();
                        }
                    }
                }

                PrintDialog printDialog = new PrintDialog();
                PrintDocument pdoc = new PrintDocument();
                PrinterSettings ps = new PrinterSettings();
                Font font = new Font("Verdana", 15);
                PaperSize psize = new PaperSize();
                printDialog.Document = pdoc;
                // pdoc_PrintPageTekrarHesapFisi reads the siparisDetaylari list filtered above.
                pdoc.PrintPage += new PrintPageEventHandler(pdoc_PrintPageTekrarHesapFisi);
                DialogResult result = DialogResult.None;
                PrintPreviewDialog printpreviewdlg = new PrintPreviewDialog();
                printpreviewdlg.Document = pdoc;
                pdoc.PrinterSettings.PrinterName = yazici.ADI;
                pdoc.Print();
            }
        }

        public void GunSonuYazdir(DateTime tarih1, DateTime tarih2, int _yazici_ID, string gercekZamanKontrolu)
        {
            try
            {
                GenelRapor result = new GenelRapor();

                // The date range is kept in members so the page handler can use it after this
                // method hands off to Print.
                paramTarih1 = tarih1;
                paramTarih2 = tarih2;
                TBL_YAZICI yazici = GetAll(a => a.ID == _yazici_ID).FirstOrDefault() as TBL_YAZICI;
                if (yazici != null)
                {
                    aktifYazici = yazici;

                    List<VW_RPR_SIPARIS_DETAY_GUN_SONU> tumyazdirkategoriRapor = new List<VW_RPR_SIPARIS_DETAY_GUN_SONU>();

                    // The third argument, -1, goes to GunSonuRaporu as given. The returned
                    // GunSonuRaporu supplies every total and list copied into members below.
                    GunSonuRaporu grpr = new BLL_VIEW_RPR_ODEME_DETAY().GunSonuRaporu(tarih1, tarih2, -1, gercekZamanKontrolu);

                    var odemeTiplerKapali = new List<int>();
                    var odemeTiplerAcik = new List<int>();
                    // Özel, Masa and Paket go in the first type list and Açık in the second. Both
                    // lists are passed to DetayliSatisRaporu.
                    odemeTiplerKapali.Add((int)SiparisTip.Özel);
                    odemeTiplerKapali.Add((int)SiparisTip.Masa);
                    odemeTiplerKapali.Add((int)SiparisTip.Paket);
                    odemeTiplerAcik.Add((int)SiparisTip.Açık);

                    result = new BLL_VIEW_RPR_SIPARIS_DETAY().DetayliSatisRaporu(tarih1, tarih2, "", -1, -1, -1, -1, -1, odemeTiplerKapali, odemeTiplerAcik, new List<int>(), false);

                    yazdirRapor = grpr.OdemetipiRaporlari;
                    IndirimToplamTutari = grpr.ToplamIndirimOdemeTipiRaporu;
                    // Deleted, returned and complimentary totals each add the active and closed
                    // parts. For example, AktifSilinenToplam 40 plus KapaliSilinenToplam 15 gives
                    // 55.
                    SilinenToplamTutar = grpr.AktifSilinenToplam + grpr.KapaliSilinenToplam;
                    IadeToplamTutar = grpr.AktifIadeToplam + grpr.KapaliIadeToplam;
                    IkramToplamTutar = grpr.AktifIkramToplam + grpr.KapaliIkramToplam;
                    // The category report is flattened: the CHILDREN of every top-level category
                    // are appended to one list for printing.
                    foreach (var kat in grpr.KategoriRaporlari)
                    {
                        yazdirkategoriRapor.AddRange(kat.CHILDREN);
                    }
                    yazdirPesonelRapor = grpr.PersonelRaporlari;


                    #region Çap
                    PrintDialog printDialog = new PrintDialog();
                    PrintDocument pdoc = new PrintDocument();
                    PrinterSettings ps = new PrinterSettings();
                    Font font = new Font("Verdana", 15);
                    PaperSize psize = new PaperSize();
                    printDialog.Document = pdoc;
                    pdoc.PrintPage += new PrintPageEventHandler(pdoc_PrintPage_GunSonu);
                    DialogResult result3 = DialogResult.None;
                    PrintPreviewDialog printpreviewdlg = new PrintPreviewDialog();
                    printpreviewdlg.Document = pdoc;
                    pdoc.PrinterSettings.PrinterName = yazici.ADI;
                    pdoc.Print();
                    #endregion
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Short text (under 28 characters) is drawn as one line and Offset moves down 25. Longer
        /// text is cut into 28-character pieces, each drawn at startY + Offset, with Offset moving
        /// down 22 per piece.
        /// </summary>
        private void parcala(String gelenDeger, Graphics graphics, int startX, int startY)
        {
            int uzunluk = 0;
            string yazdir = string.Empty;

            int x = -28;
            uzunluk = gelenDeger.Length;
            if (gelenDeger.Length < 28)
            {
                graphics.DrawString(gelenDeger,
                            new Font("Arial", 13, FontStyle.Bold),
                            new SolidBrush(Color.Black),
                            startX, startY + Offset);
                Offset += 25;
            }
            else
            {
                // Example with 60 characters: x takes the values 0, 28 and 56, and uzunluk goes
                // 60, 32, 4. This draws pieces of 28, 28 and 4 characters, and Offset rises by 66.
                // Text of exactly 28 characters gives one piece and moves Offset by 22, not 25.
                while (uzunluk > 0)
                {
                    // x starts at -28 so the first pass reads from index 0.
                    x += 28;
                    // On the last pass uzunluk is the number of characters left, so Substring does
                    // not run past the end.
                    if (uzunluk < 28)
                        yazdir = gelenDeger.Substring(x, uzunluk);
                    else
                        yazdir = gelenDeger.Substring(x, 28);

                    graphics.DrawString(yazdir,
                           new Font("Arial", 13, FontStyle.Bold),
                           new SolidBrush(Color.Black),
                           startX, startY + Offset);
                    Offset += 22;
                    uzunluk -= 28;
                }
            }
        }

        #endregion
    }
}
