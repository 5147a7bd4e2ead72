/*
 * Prints kitchen order slips by loading order-detail rows that have a printer name, splitting them
 * by order and then by printer, and sending each batch of up to 30 rows to that printer. Rows that
 * name a second printer are also sent there. The print method hands each batch to the page handler
 * through the shared odList field, and each doc.Print call raises PrintPage, which reads odList
 * and draws the slip. The drawing steps advance the shared Offset field down the page, so print
 * puts Offset back to 10 after each page and before the second printer's copy. While drawing, the
 * handler marks each row's detail record as printed and, for delivery orders, totals the unpaid
 * amount for the footer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using VELRILOR.View;
using DRANOREL;
using System.Drawing;
using VELRILOR.Business;

namespace MRC_SERVER_WINFORMS
{
    public class YaziciMutfak
    {

        PrintDocument pdoc = null;
        string masaNo = string.Empty;
        /// <summary>
        /// Holds the rows of the slip being printed right now. Before each Print call, print
        /// narrows it to one order, one printer and one 30-row page. pdoc_PrintPage reads it and
        /// takes the header data from its first row.
        /// </summary>
        List<VW_SIPARIS_DETAY_BOLUM_YAZICI> odList = new List<VW_SIPARIS_DETAY_BOLUM_YAZICI>();
        /// <summary>
        /// Vertical drawing cursor in pixels, added to startY for every line drawn. It carries over
        /// from one Print call to the next, so print resets it to 10 once a page is done.
        /// </summary>
        int Offset = 10;
        /// <summary>
        /// Runs the whole print job in one pass. Each doc.Print call raises PrintPage for one page,
        /// and the handler never sets HasMorePages, so a page holds at most the 30 rows placed in
        /// odList.
        /// </summary>
        public void print(string yazici)
        {
            // Only rows with a printer name are taken, and the lookup is not limited to one order,
            // so every such row in the view is grouped and printed below.
            odList = new BLL_VIEW_SIPARIS_DETAY_BOLUM_YAZICI().GetAll(a => a.YAZICI_ADI != null)
                                    .ToList();

            PrintDialog dialog = new PrintDialog();
            PrintDocument doc = new PrintDocument();
            PrinterSettings printerSettings = new PrinterSettings();
            Font fonty = new Font("Verdana", 15);
            PaperSize paperSize = new PaperSize();
            dialog.Document = doc;
            // Hooks the page handler. Each Print below reaches pdoc_PrintPage, which reads odList
            // rather than any argument.
            doc.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
            DialogResult result = System.Windows.Forms.DialogResult.None;
            PrintPreviewDialog pprvwDialog = new PrintPreviewDialog();
            pprvwDialog.Document = doc;

            //bu sekilde kullanilmasinin sebebi ayni siparise ait
            //farkli yaziciya giden urunleri sipariste yeralan
            //sira no ile gruplayarak yazdirmak

            var groups = odList.GroupBy(p => p.SIPARIS_ID).
                Select(g => new { Key = g.Key });

            // Keeps the full result, because odList is reassigned inside the loops and the filters
            // below must run against the complete set.
            List<VW_SIPARIS_DETAY_BOLUM_YAZICI> tmpOdList2 = odList;

            foreach (var item in groups)
            {
                // Rows of this order only, used just to find which printers the order needs.
                odList = tmpOdList2.Where(a => a.SIPARIS_ID == item.Key).ToList();

                var yaziciAdiGrouu = odList.GroupBy(p => p.YAZICI_ADI)
                .Select(g => new { Key = g.Key });

                foreach (var i in yaziciAdiGrouu)
                {
                    // Rows for this order and this printer, filtered again from the full set.
                    odList = tmpOdList2.Where(a => a.YAZICI_ADI == i.Key && a.SIPARIS_ID == item.Key).ToList();

                    if (odList.Count > 0)
                    {
                        // One page per 30 rows, plus one. For 45 rows this gives 45/30 + 1 = 2
                        // pages (30 and 15 rows). Exactly 30 rows also give 2 pages, the second
                        // slice being empty.
                        int pageCount = odList.Count / 30;
                        pageCount += 1;

                        // Keeps the rows for this order and printer, because odList is about to be
                        // replaced by each page slice.
                        List<VW_SIPARIS_DETAY_BOLUM_YAZICI> tmpOdList = odList;

                        for (int i_ = 0; i_ < pageCount; i_++)
                        {
                            int skibSayisi = i_ * 30;

                            // Takes page slice i_, rows i_*30 through i_*30+29. For example, page
                            // 1 of 45 rows is rows 30 to 44.
                            odList = tmpOdList.Skip(skibSayisi).Take(30).ToList();
                            // Skips the empty trailing slice that pageCount produces when the row
                            // count is a multiple of 30.
                            if (odList.Count > 0)
                            {
                                // The printer comes from the slice's first row. All rows in the
                                // slice share that name because of the grouping above.
                                doc.PrinterSettings.PrinterName = odList[0].YAZICI_ADI;
                                doc.Print();

                                //ikinci yazici kaydi var ise bir tane daha yazdiracagiz
                                if (odList[0].YAZICI_OZEL_ALAN_1 != null && odList[0].YAZICI_OZEL_ALAN_1 != "")
                                {
                                    // This is the second copy for the printer named in
                                    // YAZICI_OZEL_ALAN_1. Offset goes back to 10 because the
                                    // previous Print left it at the bottom of the slip. The
                                    // handler runs again and marks the same detail records again.
                                    Offset = 10;
                                    doc.PrinterSettings.PrinterName = odList[0].YAZICI_OZEL_ALAN_1;
                                    doc.Print();
                                }

                                // Resets the cursor so the next page or order starts at the top.
                                Offset = 10;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Draws text at startX in bold Arial 13, in lines of at most 28 characters. Text shorter
        /// than 28 characters goes on one line and advances Offset by 32. Longer text is cut into
        /// 28-character chunks, each advancing Offset by 22, with 10 more added at the end. For 60
        /// characters the chunks start at 0, 28 and 56 (the last holds 4 characters), so Offset
        /// grows by 3*22 + 10 = 76.
        /// </summary>
        void parcala(string gelenDeger, Graphics graphics, int startX, int startY)
        {
            int boy = 0;
            string yenisatir = string.Empty;
            int skbSayisi = -28;

            boy = gelenDeger.Length;

            if (gelenDeger.Length < 28)
            {
                graphics.DrawString(gelenDeger, new Font("Arial", 13, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                Offset = Offset + 32;
            }
            else
            {
                while (boy > 0)
                {
                    // skbSayisi starts at -28 so that the first pass begins at index 0.
                    skbSayisi = skbSayisi + 28;

                    // boy counts the characters still to draw. The last chunk takes only what is
                    // left, which keeps Substring in range. A length of exactly 28 takes one full
                    // chunk and ends with boy at 0.
                    if (boy < 28)
                        yenisatir = gelenDeger.Substring(skbSayisi, boy);
                    else
                        yenisatir = gelenDeger.Substring(skbSayisi, 28);

                    graphics.DrawString(yenisatir, new Font("Arial", 13, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                    Offset = Offset + 22;
                    boy = boy - 28;
                }
                Offset = Offset + 10;
            }
        }

        /// <summary>
        /// Uses the same 28-character wrapping and the same Offset steps as parcala, line for line.
        /// </summary>
        void aciklamaParcala(string gelenDeger, Graphics graphics, int startX, int startY)
        {
            int boy = 0;
            string yenisatir = string.Empty;
            int skbSayisi = -28;

            boy = gelenDeger.Length;

            if (gelenDeger.Length < 28)
            {
                graphics.DrawString(gelenDeger, new Font("Arial", 13, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                Offset = Offset + 32;
            }
            else
            {
                while (boy > 0)
                {
                    skbSayisi = skbSayisi + 28;

                    if (boy < 28)
                        yenisatir = gelenDeger.Substring(skbSayisi, boy);
                    else
                        yenisatir = gelenDeger.Substring(skbSayisi, 28);

                    graphics.DrawString(yenisatir, new Font("Arial", 13, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                    Offset = Offset + 22;
                    boy = boy - 28;
                }
                Offset = Offset + 10;
            }
        }

        /// <summary>
        /// Draws one slip from odList: an optional logo, a header from the first row and one block
        /// per row. For delivery orders it adds the package note, the payment method and the total.
        /// It reads and advances the shared Offset, so print must reset it between calls. It also
        /// writes to the database for each row while drawing.
        /// </summary>
        void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            #region Siparis Detay Fisi
            int calisan = 0;
            Image imgLogo = null;

            Graphics graphic = e.Graphics;
            Font f1 = new Font("Arial", 10);
            float fontHeight = f1.GetHeight();
            int startX = 8;
            int startY = 0;

            // A logo that cannot be loaded is skipped without error. When it loads, it is drawn 25
            // pixels in from startX and the header starts 150 pixels lower.
            try
            {
                imgLogo = Image.FromFile(@"C:\FENDALIA\logoFirma\siparisfisi.jpg");
            }
            catch (Exception)
            {
            }
            if (imgLogo != null)
            {
                graphic.DrawImage(imgLogo, startX + 25, startY + Offset);
                Offset += 150;
            }

            // Delivery orders print the customer name, phones, address and directions through
            // parcala so that long values wrap. Other orders print only the table name.
            if (odList[0].SIPARIS_TIP == (int)EnumParameter.SiparisTipi.PAKET_SERVIS)
            {
                if (odList[0].CARI_UNVAN != null)
                {
                    parcala("Müşteri: " + odList[0].CARI_UNVAN, graphic, startX, startY);
                }
                else
                {
                    parcala("Müşteri: " + "Bilgi Yok.", graphic, startX, startY);
                }

                if (odList[0].CARI_TELEFON != null)
                {
                    parcala("Telefon: " + odList[0].CARI_TELEFON, graphic, startX, startY);
                }
                else
                {
                    parcala("Telefon: " + "Bilgi Yok.", graphic, startX, startY);
                }
                // The second phone is printed only when it has content. The first phone shows a
                // placeholder when it is null.
                if (odList[0].CARI_TELEFON2 != null && odList[0].CARI_TELEFON2 != string.Empty)
                {
                    parcala("Telefon 2: " + odList[0].CARI_TELEFON2, graphic, startX, startY);
                }

                if (odList[0].CARI_ADRES != null)
                {
                    parcala("Adres: " + odList[0].CARI_ADRES, graphic, startX, startY);
                }
                if (odList[0].CARI_ADRES_TARIF != null)
                {
                    parcala("Tarif: " + odList[0].CARI_ADRES_TARIF, graphic, startX, startY);
                }
            }
            else
            {
                // The table name is drawn on one line without wrapping, in a larger font.
                graphic.DrawString("Masa No: " + odList[0].MASA_ADI, new Font("Arial", 16, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                Offset = Offset + 30;
            }

            // Header values come from odList[0]. All rows on a page belong to the same order
            // because print groups by SIPARIS_ID.
            graphic.DrawString("Görevli: " + odList[0].ISLEMI_YAPAN_KULLANICI, new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
            Offset = Offset + 22;
            graphic.DrawString("Sipariş No: " + odList[0].SIPARIS_ID.ToString(), new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
            Offset = Offset + 22;
            graphic.DrawString("Tarih: " + odList[0].ISLEM_TARIHI.ToString(), new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
            Offset = Offset + 22;


            string hattCiz = "----------------------------------------------------------";
            graphic.DrawString(hattCiz, new Font("Arial", 10), new SolidBrush(Color.Black), startX, startY + Offset);
            // Only 10 is added here, because each row block adds another 10 before it draws.
            Offset = Offset + 10;
            int sipID = odList[0].SIPARIS_ID.Value;

            decimal tutar = 0;


            foreach (VW_SIPARIS_DETAY_BOLUM_YAZICI item in odList)
            {
                // Quantity is parsed to float only for the printed product line.
                float miktar = float.Parse(item.MIKTAR.ToString());


                #region DefaultBoyutlar

                long odID = item.ID;
                string yeniSatir_ = string.Empty;
                // Reset for each row so that the product-line wrap starts at index 0.
                int skbSayisi = -28;
                Offset = Offset + 10;
                #region Yenileri
                string fiyatBilgisi = "";
                // The price switch is read from the first row, not from the current item. It is a
                // nullable bool, so only a true value turns the price line on.
                if (odList[0].SD_OZEL_ALAN_3_FIYAT_YAZDIRMA == true && odList[0].SD_OZEL_ALAN_3_FIYAT_YAZDIRMA != null)
                {
                    // The unit price and the line total are each rounded to two places. For 3 at
                    // 4.333 the unit shows 4.33 and the total 12.999 shows 13, so the two printed
                    // figures need not multiply exactly.
                    fiyatBilgisi = "Fiyat: " + item.MIKTAR.ToString() + " x " + Math.Round((decimal)item.BIRIM_FIYAT, 2).ToString() + " = " + Math.Round(decimal.Parse(item.MIKTAR.ToString()) * (decimal)item.BIRIM_FIYAT, 2).ToString();
                }

                string yazilacakAciklamaSat1 = "";
                string yazilacakAciklamaSat2 = "";


                // Deleted rows get a marker heading, then the product line with its options
                // inline, then the description and SD_OZEL_ALAN_1_ACIKLAMA. No price line is drawn
                // for them.
                if (item.DURUM_ID == (int)EnumParameter.SiparisDetayDurum.SIL)
                {
                    graphic.DrawString("---- Silinen Sipariş ----", new Font("Arial", 10, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                    Offset = Offset + 24;

                    yazilacakAciklamaSat1 = miktar.ToString() + " " + item.BIRIM_KODU + " - " + item.URUN_ADI + (item.URUN_SECENEGI != "" ? " - " + item.URUN_SECENEGI : "");
                    calisan = yazilacakAciklamaSat1.Length;

                    // Uses the same 28-character wrapping as parcala, but with 24-pixel steps and
                    // no extra gap at the end.
                    if (yazilacakAciklamaSat1.Length < 28)
                    {
                        graphic.DrawString(yazilacakAciklamaSat1, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                        Offset = Offset + 24;
                    }
                    else
                    {
                        while (calisan > 0)
                        {
                            skbSayisi = skbSayisi + 28;

                            if (calisan < 28)
                                yeniSatir_ = yazilacakAciklamaSat1.Substring(skbSayisi, calisan);
                            else
                                yeniSatir_ = yazilacakAciklamaSat1.Substring(skbSayisi, 28);

                            graphic.DrawString(yeniSatir_, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                            Offset = Offset + 24;
                            calisan = calisan - 28;
                        }
                    }
                    graphic.DrawString("Açıklama : " + item.ACIKLAMA, new Font("Arial", 10, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                    Offset = Offset + 24;
                    yazilacakAciklamaSat2 = item.SD_OZEL_ALAN_1_ACIKLAMA;
                    graphic.DrawString(yazilacakAciklamaSat2, new Font("Arial", 10, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                    Offset = Offset + 24;

                    // The separator is drawn 6 pixels above the cursor and Offset is not advanced,
                    // so the next row's 10-pixel gap follows it.
                    graphic.DrawString(hattCiz, new Font("Arial", 10), new SolidBrush(Color.Black), startX, startY + Offset - 6);
                }
                // Active rows print the product line without options, then the optional price
                // line, then each option on its own starred line.
                if (item.DURUM_ID == (int)EnumParameter.SiparisDetayDurum.AKTIF)
                {
                    yazilacakAciklamaSat1 = miktar.ToString() + " " + item.BIRIM_KODU + " - " + item.URUN_ADI;
                    calisan = yazilacakAciklamaSat1.Length;

                    if (yazilacakAciklamaSat1.Length < 28)
                    {
                        graphic.DrawString(yazilacakAciklamaSat1, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                        Offset = Offset + 24;

                        if (odList[0].SD_OZEL_ALAN_3_FIYAT_YAZDIRMA == true && odList[0].SD_OZEL_ALAN_3_FIYAT_YAZDIRMA != null)
                        {
                            graphic.DrawString(fiyatBilgisi, new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
                            Offset = Offset + 24;
                        }


                    }
                    else
                    {
                        while (calisan > 0)
                        {
                            skbSayisi = skbSayisi + 28;

                            if (calisan < 28)
                                yeniSatir_ = yazilacakAciklamaSat1.Substring(skbSayisi, calisan);
                            else
                                yeniSatir_ = yazilacakAciklamaSat1.Substring(skbSayisi, 28);

                            graphic.DrawString(yeniSatir_, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                            Offset = Offset + 24;
                            calisan = calisan - 28;
                        }
                        if (odList[0].SD_OZEL_ALAN_3_FIYAT_YAZDIRMA == true && odList[0].SD_OZEL_ALAN_3_FIYAT_YAZDIRMA != null)
                        {
                            graphic.DrawString(fiyatBilgisi, new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
                            Offset = Offset + 24;
                        }
                    }


                    if (item.URUN_SECENEGI != "")
                    {
                        skbSayisi = -28;
                        // Options are stored comma-separated. Empty pieces, such as those from a
                        // trailing comma, are skipped.
                        string[] urunSecenekleri = item.URUN_SECENEGI.Split(',');
                        foreach (string urunSecenegi in urunSecenekleri)
                        {
                            if (urunSecenegi != "")
                            {
                                int sayi = urunSecenegi.Length;
                                if (urunSecenegi.Length < 28)
                                {
                                    graphic.DrawString("* " + urunSecenegi, new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
                                    Offset = Offset + 24;
                                }
                                else
                                {
                                    // kontrol makes sure only the first chunk of a wrapped option
                                    // carries the star.
                                    int kontrol = 0;
                                    skbSayisi = -28;
                                    // A 60-character option draws "* " plus characters 0–27, then
                                    // characters 28–55, then the last 4. A 56-character option
                                    // ends through the == 28 branch. An option of exactly 28
                                    // characters takes that branch on the first pass and prints
                                    // without the star.
                                    while (sayi > 0)
                                    {
                                        skbSayisi = skbSayisi + 28;

                                        // The three checks run in turn within one pass. Each check
                                        // sets sayi so that at most one of them fires. The < 28
                                        // case ends the loop by setting sayi to zero.
                                        if (sayi < 28)
                                        {
                                            yeniSatir_ = urunSecenegi.Substring(skbSayisi, sayi);
                                            sayi = 0;
                                        }
                                        if (sayi == 28)
                                        {
                                            yeniSatir_ = urunSecenegi.Substring(skbSayisi, sayi);
                                            sayi = sayi - 28;
                                        }
                                        if (sayi > 28)
                                        {
                                            if (kontrol == 0)
                                            {
                                                kontrol++;
                                                yeniSatir_ = "* " + urunSecenegi.Substring(skbSayisi, 28);
                                            }
                                            else
                                            {
                                                yeniSatir_ = urunSecenegi.Substring(skbSayisi, 28);
                                            }

                                            sayi = sayi - 28;
                                        }

                                        graphic.DrawString(yeniSatir_, new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
                                        Offset = Offset + 24;
                                    }
                                }
                            }
                        }
                    }

                    graphic.DrawString(hattCiz, new Font("Arial", 10), new SolidBrush(Color.Black), startX, startY + Offset - 6);
                }

                // Marks this detail record as printed by loading it by ID and saving
                // YAZDIRMA_BILGISI = 1. This runs on every Print, so the second-printer copy
                // updates the record again.
                TBL_SIPARIS_DETAY tmpSd = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == odID)[0];
                tmpSd.YAZDIRMA_BILGISI = 1;
                new BLL_SIPARIS_DETAY().Update(tmpSd);

                // Every row on the page adds quantity times unit price, whatever its status, and
                // then the amount already paid against it is subtracted.
                tutar += (decimal.Parse(item.MIKTAR.ToString()) * (decimal)item.BIRIM_FIYAT);

                decimal odemeDetayTutar = 0;

                // Payments are taken from the end-of-day payment detail view, matched by this
                // detail ID. For example, 3 ordered at 10 with 1 paid at 10 adds 30 - 10 = 20 to
                // the total.
                List<VW_RPR_ODEME_DETAY_GUNSONU> tmpListODGS = new BLL_VIEW_RPR_ODEME_DETAY_GUNSONU().GetAll(a => a.SIPARISDETAY_ID == item.ID).ToList();

                foreach (VW_RPR_ODEME_DETAY_GUNSONU itemODGS in tmpListODGS)
                {
                    odemeDetayTutar += decimal.Parse(itemODGS.ODENEN_MIKTAR.ToString()) * (decimal)itemODGS.ODEME_DETAY_BIRIM_FIYAT;
                }

                tutar = tutar - odemeDetayTutar;
                #endregion Yenileri

                #endregion Default Boyutlar
            }

            // The footer and its total are drawn only for delivery orders. Since tutar starts at
            // zero in each call, the total covers only the rows on this page.
            if (odList[0].SIPARIS_TIP == (int)EnumParameter.SiparisTipi.PAKET_SERVIS)
            {
                if (odList[0].SB_OZEL_ALAN_1_PAKET_SERVIS_ODEME_BILGI != null)
                {
                    // The stored value holds the package note before '©' and the payment method
                    // after it.
                    string tmpAdres = odList[0].SB_OZEL_ALAN_1_PAKET_SERVIS_ODEME_BILGI;
                    string[] tmpStr = tmpAdres.Split('©');
                    if (tmpStr[0].Trim().Length > 0)
                    {
                        int skbSayisi = -28;
                        string yeniSatir_ = "";
                        Offset = Offset + 22;
                        graphic.DrawString("Paket Açıklaması", new Font("Arial", 11, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                        Offset = Offset + 22;
                        int sayi = tmpStr[0].Length;
                        // The one-line case is chosen by the length of the whole stored value, not
                        // just the note. Once the whole value reaches 28 characters, the note goes
                        // through the loop, where a short note prints as one line without the
                        // star.
                        if (tmpAdres.Length < 28)
                        {
                            graphic.DrawString("* " + tmpStr[0], new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
                            Offset = Offset + 22;
                        }
                        else
                        {
                            int kontrol = 0;
                            while (sayi > 0)
                            {
                                skbSayisi = skbSayisi + 28;

                                if (sayi < 28)
                                {
                                    yeniSatir_ = tmpStr[0].Substring(skbSayisi, sayi);
                                    sayi = 0;
                                }
                                if (sayi == 28)
                                {
                                    yeniSatir_ = tmpStr[0].Substring(skbSayisi, sayi);
                                    sayi = sayi - 28;
                                }
                                if (sayi > 28)
                                {
                                    if (kontrol == 0)
                                    {
                                        kontrol++;
                                        yeniSatir_ = "* " + tmpStr[0].Substring(skbSayisi, 28);
                                    }
                                    else
                                    {
                                        yeniSatir_ = tmpStr[0].Substring(skbSayisi, 28);
                                    }

                                    sayi = sayi - 28;
                                }

                                graphic.DrawString(yeniSatir_, new Font("Arial", 12), new SolidBrush(Color.Black), startX, startY + Offset);
                                Offset = Offset + 24;
                            }
                        }
                    }
                    // The payment method is printed as it is stored, on a single line without
                    // wrapping.
                    if (tmpStr[1].Trim().Length > 0)
                    {
                        Offset = Offset + 22;
                        graphic.DrawString("Ödeme Yöntemi", new Font("Arial", 11, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
                        Offset = Offset + 22;
                        graphic.DrawString(tmpStr[1], new Font("Arial", 11), new SolidBrush(Color.Black), startX, startY + Offset);
                    }
                }

                Offset = Offset + 22;
                // The total is rounded to two places. Offset is not advanced after it because it
                // is the last line drawn on the slip.
                graphic.DrawString("Genel Toplam: " + Math.Round(tutar, 2).ToString(), new Font("Arial", 13, FontStyle.Bold), new SolidBrush(Color.Black), startX, startY + Offset);
            }

            #endregion

        }

    }
}
