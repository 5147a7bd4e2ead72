/*
 * Renders a partial-bill receipt onto one print page. Layout sizes and fonts come from the active
 * printer's paper type; it then optionally draws a logo image and prints a header chosen by the
 * order type of the first order detail. After that come a product table, totals with any discount,
 * closing lines and an optional QR code. The vertical position lives in the Offset member, which
 * every drawn block advances, so blocks appear in the order they run. The detail list
 * siparisDetaylari, the printer aktifYazici and the discount accumulator toplamIskonto are read
 * from class state and must be set before printing starts.
 */
using DRANOREL;
using DRANOREL.Entity;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using Newtonsoft.Json;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using System.Windows;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {

        /// <summary>
        /// PrintPage handler that never sets HasMorePages, so the whole receipt is drawn on a
        /// single page starting from whatever value Offset holds on entry.
        /// </summary>
        private void pdoc_PrintPageParcaliHesap(object sender, PrintPageEventArgs e)
        {
            // The defaults match the wide layout. Paper type 1 replaces them below and type 2
            // restates them, so any other type value keeps these.
            int PAPER_WIDTH = 300;
            Graphics graphics = e.Graphics;
            int PAPER_TOP_SPACING = 2;
            int MENU_LEFT_SPACING = 4;
            int MENU_TOP_SPACING = PAPER_TOP_SPACING;

            // Characters per printed line, used to estimate how many lines wrapped text takes:
            // satirsayisi for menu-font text (address, directions), satirsayisimathoff for
            // category-font phone numbers, and satirsayisihesapoff for the header-font customer
            // name.
            int satirsayisi = 42;
            int satirsayisimathoff = 30;
            int satirsayisihesapoff = 26;

            Font menuFont = new Font("Arial", 10);
            Font menuFontBold = new Font("Arial", 10, System.Drawing.FontStyle.Bold);
            Font menuFontStrikeout = new Font("Arial", 10, System.Drawing.FontStyle.Strikeout);
            Font kategoriFont = new Font("Arial", 12);
            Font kategoriFontBold = new Font("Arial", 12, System.Drawing.FontStyle.Bold);
            Font kategoriFontStrikeout = new Font("Arial", 12, System.Drawing.FontStyle.Strikeout);
            Font baslikFont = new Font("Arial", 14);
            Font baslikFontBold = new Font("Arial", 14, System.Drawing.FontStyle.Bold);
            Font baslikFontStrikeout = new Font("Arial", 14, System.Drawing.FontStyle.Strikeout);

            // Layout positions and gaps. hesapOffset is the QR code's left edge, and baslikOffset
            // and tutarOffset are the x positions of the quantity and amount columns. The spacing
            // values are vertical steps between rows, and the two Hesap sizes are the drawn logo's
            // width and height.
            int qrWidight = 75;
            int qrHeight = 75;
            int hesapOffset = 100;
            int baslikOffset = 170;
            int tutarOffset = 230;
            int baslikSpacing = 10;
            int menuSpacing = 20;
            int baslikSeperatorSpacing = 25;
            int paperHeigthHesap = 290;
            int logoHeigthHesap = 220;

            // The separator is drawn at a point without a bounding rectangle, so its character
            // count alone decides how far it runs; the narrow layout uses a shorter one.
            string ayirac = "-------------------------------------------------------------";

            // Paper type 1 is the narrow layout: 200 wide, with smaller fonts, fewer characters
            // per line and tighter columns, so every position below scales down together.
            if (aktifYazici.KAGIT_TIPI == 1)
            {
                PAPER_WIDTH = 200;
                graphics = e.Graphics;
                PAPER_TOP_SPACING = 1;
                MENU_LEFT_SPACING = 0;
                MENU_TOP_SPACING = PAPER_TOP_SPACING;
                satirsayisi = 28;
                satirsayisimathoff = 20;
                satirsayisihesapoff = 17;
                menuFont = new Font("Arial", 7);
                menuFontBold = new Font("Arial", 7, System.Drawing.FontStyle.Bold);
                menuFontStrikeout = new Font("Arial", 7, System.Drawing.FontStyle.Strikeout);
                kategoriFont = new Font("Arial", 8);
                kategoriFontBold = new Font("Arial", 8, System.Drawing.FontStyle.Bold);
                kategoriFontStrikeout = new Font("Arial", 8, System.Drawing.FontStyle.Strikeout);
                baslikFont = new Font("Arial", 11);
                baslikFontBold = new Font("Arial", 11, System.Drawing.FontStyle.Bold);
                baslikFontStrikeout = new Font("Arial", 11, System.Drawing.FontStyle.Strikeout);
                ayirac = "-----------------------------------------------------------";

                hesapOffset = 50;
                baslikOffset = 112;
                tutarOffset = 155;
                baslikSpacing = 7;
                menuSpacing = 15;
                baslikSeperatorSpacing = 18;
                paperHeigthHesap = 190;
                logoHeigthHesap = 140;
            }

            // Type 2 sets exactly the default values, so every type other than 1 prints the wide
            // layout.
            if (aktifYazici.KAGIT_TIPI == 2)
            {
                PAPER_WIDTH = 300;
                graphics = e.Graphics;
                PAPER_TOP_SPACING = 2;
                MENU_LEFT_SPACING = 4;
                MENU_TOP_SPACING = PAPER_TOP_SPACING;

                satirsayisi = 42;
                satirsayisimathoff = 30;
                satirsayisihesapoff = 26;
                menuFont = new Font("Arial", 10);
                menuFontBold = new Font("Arial", 10, System.Drawing.FontStyle.Bold);
                menuFontStrikeout = new Font("Arial", 10, System.Drawing.FontStyle.Strikeout);
                kategoriFont = new Font("Arial", 12);
                kategoriFontBold = new Font("Arial", 12, System.Drawing.FontStyle.Bold);
                kategoriFontStrikeout = new Font("Arial", 12, System.Drawing.FontStyle.Strikeout);
                baslikFont = new Font("Arial", 14);
                baslikFontBold = new Font("Arial", 14, System.Drawing.FontStyle.Bold);
                baslikFontStrikeout = new Font("Arial", 14, System.Drawing.FontStyle.Strikeout);
                ayirac = "-------------------------------------------------------------";

                hesapOffset = 100;
                baslikOffset = 170;
                tutarOffset = 230;
                baslikSpacing = 10;
                menuSpacing = 20;
                baslikSeperatorSpacing = 25;
                paperHeigthHesap = 290;
                logoHeigthHesap = 220;
            }

            // Each row height is a font's line height plus the top spacing. menuFontHeigth is
            // taken from baslikFont and enlargedFontHeigth from menuFont, and header blocks step
            // by these names.
            float enlargedFontHeigth = menuFont.GetHeight() + PAPER_TOP_SPACING;
            float kategoriFontHeigth = kategoriFont.GetHeight() + PAPER_TOP_SPACING;
            float menuFontHeigth = baslikFont.GetHeight() + PAPER_TOP_SPACING;
            // RectangleF is a value type, so after every Offset change a new drawRect is built.
            // Drawing with the old rectangle would print over the previous row.
            SizeF textSize = new SizeF(PAPER_WIDTH, menuFontHeigth);
            RectangleF drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);

            // drawCategoryCenter centers text and drawMenuCenter is left-aligned. Both carry the
            // NoClip flag, so text taller than its rectangle is not cut off.
            StringFormat drawMenuCenter = new StringFormat(StringFormatFlags.NoClip);
            StringFormat drawCategoryCenter = new StringFormat(drawMenuCenter);
            StringFormat drawItemCenter = new StringFormat(drawMenuCenter);
            drawCategoryCenter.Alignment = StringAlignment.Center;
            drawItemCenter.Alignment = StringAlignment.Far;
            drawMenuCenter.Alignment = StringAlignment.Near;

            Brush brush = Brushes.Black;
            string newLine = Environment.NewLine;

            //logo
            SBT_SISTEM sbtSistem = new BLL_SISTEM().GetAll().FirstOrDefault();
            // Settings are parsed from the JSON of the first system row. At least one row must
            // exist, because sbtSistem is used without a null check. The parsed settings decide at
            // the end whether a QR code is drawn.
            string ayarJson = sbtSistem.AYAR_JSON;
            Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(ayarJson);

            // A missing or unreadable logo file is swallowed by the empty catch, leaving img null
            // so the receipt starts without a logo.
            Image img = null;
            try
            {
                img = System.Drawing.Image.FromFile("C:\\hesapfisi.jpg");
            }
            catch (Exception)
            {
            }
            if (img != null)
            {
                Bitmap destinationImage = new Bitmap(img);
                // The logo is stretched to paperHeigthHesap by logoHeigthHesap at the page's
                // top-left corner, regardless of Offset. Offset then moves down by the logo height
                // (220 on wide paper), so the header starts below it.
                e.Graphics.DrawImage(destinationImage, 0, 0, paperHeigthHesap, logoHeigthHesap);
                Offset += logoHeigthHesap;
                drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
            }

            // The header depends on SIPARIS_TIP of the first detail, so siparisDetaylari must hold
            // at least one item with a non-null SIPARIS_ID. Types 1 to 4 each print a header; any
            // other value prints none.
            if (siparisDetaylari[0].SIPARIS_TIP == 1)
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                // Type 1 prints the table name, the daily order number with the creating staff,
                // and the time, using the active-orders view. If the order is not found there, the
                // detail's own table name and number are used, without staff.
                VW_SIPARIS_BASLIK_AKTIF siparis = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (siparis != null)
                {
                    graphics.DrawString(siparis.MASA_ADI, baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparis.GUNLUK_SIPARIS_NO + " - " + siparis.OLUSTURAN_PERSONEL, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    // The printed time is the moment of printing, formatted as day.month.year with
                    // 24-hour hours, minutes and seconds.
                    graphics.DrawString((DateTime.Now).ToString("dd.MM.yyyy HH:mm:ss"), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
                else
                {
                    graphics.DrawString(siparisDetaylari[0].MASA_ADI, baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString((DateTime.Now).ToString("dd.MM.yyyy HH:mm:ss"), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
            }


            //Paket Servis
            if (siparisDetaylari[0].SIPARIS_TIP == 2)
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                VW_SIPARIS_BASLIK_AKTIF siparis = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                // A delivery order found in the active view prints customer name, phones, address
                // and directions, each with a left-aligned label where present, before the order
                // line.
                if (siparis != null)
                {
                    string yazilacak = "";
                    if (siparis.CARI_UNVAN != null && siparis.CARI_UNVAN != "")
                    {
                        yazilacak = siparis.CARI_UNVAN;
                        graphics.DrawString("Müşteri", menuFont, brush, drawRect, drawMenuCenter);
                        Offset += enlargedFontHeigth;
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                        // The name is measured against the paper width and drawn in a rectangle of
                        // that size, so it wraps there. Offset, however, advances by a line count
                        // estimated from the character count, not by the measured height.
                        SizeF textSizeMusteri = graphics.MeasureString(yazilacak, baslikFontBold, PAPER_WIDTH);
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSizeMusteri);
                        graphics.DrawString(yazilacak, baslikFontBold, Brushes.Black, drawRect, StringFormat.GenericTypographic);
                        // Lines are estimated as length divided by satirsayisihesapoff, with a
                        // minimum of one. When the text is longer than one line, another line is
                        // added if the remainder exceeds 1. With 26 per line, a 60-character name
                        // gives 60/26 = 2, plus one for remainder 8, so 3 lines; a 53-character
                        // name gives 2 with remainder 1 and stays at 2.
                        Offset += (menuFontHeigth) * (yazilacak.Length / satirsayisihesapoff == 0 ? 1 : yazilacak.Length / satirsayisihesapoff);
                        if (yazilacak.Length > satirsayisihesapoff)
                        {
                            int kalanMusteri = 0;
                            kalanMusteri = yazilacak.Length % satirsayisihesapoff == 0 ? 1 : yazilacak.Length % satirsayisihesapoff;

                            if (kalanMusteri > 1)
                                Offset += menuFontHeigth;
                        }
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    }
                    // Each optional field prints only when it is non-null and non-empty. Skipped
                    // blocks consume no space, so the following blocks move up.
                    if (siparis.CARI_TELEFON != null && siparis.CARI_TELEFON != "")
                    {
                        yazilacak = siparis.CARI_TELEFON;
                        graphics.DrawString("Telefon", menuFont, brush, drawRect, drawMenuCenter);
                        Offset += enlargedFontHeigth;
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                        SizeF textSizeTelefon = graphics.MeasureString(yazilacak, kategoriFontBold, PAPER_WIDTH);
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSizeTelefon);
                        graphics.DrawString(yazilacak, kategoriFontBold, Brushes.Black, drawRect, StringFormat.GenericTypographic);
                        // Phone numbers follow the same estimate, using the category font height
                        // and satirsayisimathoff characters per line.
                        Offset += (kategoriFontHeigth) * (yazilacak.Length / satirsayisimathoff == 0 ? 1 : yazilacak.Length / satirsayisimathoff);
                        if (yazilacak.Length > satirsayisimathoff)
                        {
                            int kalanMusteri = 0;
                            kalanMusteri = yazilacak.Length % satirsayisimathoff == 0 ? 1 : yazilacak.Length % satirsayisimathoff;

                            if (kalanMusteri > 1)
                                Offset += kategoriFontHeigth;
                        }
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    }
                    // The second phone number has no label of its own and prints directly under
                    // the first phone block.
                    if (siparis.CARI_TELEFON2 != null && siparis.CARI_TELEFON2 != "")
                    {
                        yazilacak = siparis.CARI_TELEFON2;
                        SizeF textSizeTelefon = graphics.MeasureString(yazilacak, kategoriFontBold, PAPER_WIDTH);
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSizeTelefon);
                        graphics.DrawString(yazilacak, kategoriFontBold, Brushes.Black, drawRect, StringFormat.GenericTypographic);
                        Offset += (kategoriFontHeigth) * (yazilacak.Length / satirsayisimathoff == 0 ? 1 : yazilacak.Length / satirsayisimathoff);
                        if (yazilacak.Length > satirsayisimathoff)
                        {
                            int kalanMusteri = 0;
                            kalanMusteri = yazilacak.Length % satirsayisimathoff == 0 ? 1 : yazilacak.Length % satirsayisimathoff;

                            if (kalanMusteri > 1)
                                Offset += kategoriFontHeigth;
                        }
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);

                    }
                    if (siparis.ADRES != null && siparis.ADRES != "")
                    {
                        yazilacak = siparis.ADRES;
                        graphics.DrawString("Adres", menuFont, brush, drawRect, drawMenuCenter);
                        Offset += enlargedFontHeigth;
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);

                        SizeF textSizeAdres = graphics.MeasureString(yazilacak, menuFontBold, PAPER_WIDTH);
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSizeAdres);
                        graphics.DrawString(yazilacak, menuFontBold, Brushes.Black, drawRect, StringFormat.GenericTypographic);
                        // The address uses menu-font rows with satirsayisi characters per line (42
                        // on wide paper). A 90-character address gives 90/42 = 2 rows, plus one
                        // more for remainder 6, so 3 rows.
                        Offset += (enlargedFontHeigth) * (yazilacak.Length / satirsayisi == 0 ? 1 : yazilacak.Length / satirsayisi);
                        if (yazilacak.Length > satirsayisimathoff)
                        {
                            int kalanAdres = 0;
                            kalanAdres = yazilacak.Length % satirsayisi == 0 ? 1 : yazilacak.Length % satirsayisi;

                            if (kalanAdres > 1)
                                Offset += enlargedFontHeigth;
                        }
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    }
                    if (siparis.ADRES_TARIFI != null && siparis.ADRES_TARIFI != "")
                    {
                        yazilacak = siparis.ADRES_TARIFI;
                        graphics.DrawString("Tarif", menuFont, brush, drawRect, drawMenuCenter);
                        Offset += enlargedFontHeigth;
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                        SizeF textSizeTarif = graphics.MeasureString(yazilacak, menuFontBold, PAPER_WIDTH);
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSizeTarif);
                        graphics.DrawString(yazilacak, menuFontBold, Brushes.Black, drawRect, StringFormat.GenericTypographic);
                        Offset += (enlargedFontHeigth) * (yazilacak.Length / satirsayisi == 0 ? 1 : yazilacak.Length / satirsayisi);
                        if (yazilacak.Length > satirsayisi)
                        {
                            int kalanAdres = 0;
                            kalanAdres = yazilacak.Length % satirsayisi == 0 ? 1 : yazilacak.Length % satirsayisi;

                            if (kalanAdres > 1)
                                Offset += kategoriFontHeigth;
                        }
                        drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    }
                    // A separator follows the customer block, then the order number with staff,
                    // then the order's T_ISLEM_TARIHI. That date is printed in its default
                    // ToString form, not the fixed pattern used for the current time.
                    graphics.DrawString(ayirac, menuFont, brush, drawRect, drawMenuCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparis.GUNLUK_SIPARIS_NO + " - " + siparis.OLUSTURAN_PERSONEL, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString(siparis.T_ISLEM_TARIHI.ToString(), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
                else
                {
                    // When the delivery order is not in the active view, the same fallback as type
                    // 1 is printed: table name, number and current time.
                    graphics.DrawString(siparisDetaylari[0].MASA_ADI, baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString((DateTime.Now).ToString("dd.MM.yyyy HH:mm:ss"), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
            }


            //adisyon dısı satışlar
            if (siparisDetaylari[0].SIPARIS_TIP == 3)
            {
                // Retail sales look the order up in the closed-orders view and print a fixed
                // title, the order number and the opening time. Without a match, the detail's
                // number and the current time are used.
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                VW_SIPARIS_BASLIK_KAPALI siparis = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (siparis != null)
                {
                    graphics.DrawString("Perakende Satış", baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparis.GUNLUK_SIPARIS_NO, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString(siparis.ACILIS_SAATI.ToString(), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
                else
                {
                    graphics.DrawString("Perakende Satış", baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString((DateTime.Now).ToString("dd.MM.yyyy HH:mm:ss"), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
            }

            //self servis siparişler
            if (siparisDetaylari[0].SIPARIS_TIP == 4)
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                VW_SIPARIS_BASLIK_KAPALI siparis = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (siparis != null)
                {
                    // The self-service title gets SIPARIS_BASLIK_SIPARIS_SAHIBI appended when that
                    // value is non-null; the fallback branch below prints the bare title.
                    graphics.DrawString(siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null ? "Self Servis - " + siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparis.GUNLUK_SIPARIS_NO + " - " + siparis.OLUSTURAN_PERSONEL, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString(siparis.ACILIS_SAATI.ToString(), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
                else
                {
                    graphics.DrawString("Self Servis", baslikFontBold, brush, drawRect, drawCategoryCenter);
                    Offset += menuFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                    graphics.DrawString((DateTime.Now).ToString("dd.MM.yyyy HH:mm:ss"), menuFont, brush, drawRect, drawCategoryCenter);
                    Offset += enlargedFontHeigth;
                    drawRect = new RectangleF(new PointF(MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset), textSize);
                }
            }

            // From here on, text is drawn at points rather than in rectangles, so nothing wraps.
            // The fixed step of 15 after this separator is the same on both paper types.
            e.Graphics.DrawString(ayirac, menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            Offset += 15;

            // Column titles sit at MENU_LEFT_SPACING, plus baslikOffset, and plus tutarOffset.
            // Product rows use the same three x positions so their values line up under the
            // titles.
            e.Graphics.DrawString("Ürün Adı", menuFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            e.Graphics.DrawString("Miktar", menuFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING + baslikOffset, MENU_TOP_SPACING + Offset);
            e.Graphics.DrawString("Tutar", menuFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING + tutarOffset, MENU_TOP_SPACING + Offset);
            Offset += (baslikSpacing);
            e.Graphics.DrawString(ayirac, menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            Offset += menuSpacing;

            // odenecekTutar sums the line amounts before positive discounts. toplamIskonto is not
            // reset here, so it adds onto whatever value it holds on entry.
            decimal odenecekTutar = 0;
            int sipDetayIDHesap = siparisDetaylari[0].SIPARIS_ID.Value;
            List<long> siparisDetayIdList = siparisDetaylari.Select(a => a.ID).ToList();
            List<TBL_ODEME_DETAY> tblOdemeDetay = new BLL_ODEME_DETAY().GetAll(a => siparisDetayIdList.Contains(a.SIPARISDETAY_ID.Value)).ToList();
            foreach (var item in siparisDetaylari)
            {
                float kalan = 0;
                // kalan is the quantity still to pay and miktar is the full ordered quantity. Both
                // are converted to float through their string form, and kalan is converted again
                // to decimal for the amount.
                kalan = float.Parse(item.ODENECEK_MIKTAR.ToString());
                float miktar = float.Parse(item.MIKTAR.ToString());
                decimal tutar = decimal.Parse(kalan.ToString()) * item.BIRIM_FIYAT.Value;
                // Only a negative UYGULANACAK_INDIRIM_TUTARI changes the line amount: it is
                // prorated by kalan/miktar and subtracted. With kalan 2, unit price 10 and a value
                // of -3 over miktar 3, the amount is 20 - (-3 / 3 * 2) = 22.
                if (item.UYGULANACAK_INDIRIM_TUTARI != null && item.UYGULANACAK_INDIRIM_TUTARI < 0)
                    tutar = !item.UYGULANACAK_INDIRIM_TUTARI.HasValue ? tutar : tutar - (item.UYGULANACAK_INDIRIM_TUTARI.Value / decimal.Parse(miktar.ToString()) * decimal.Parse(kalan.ToString()));

                odenecekTutar += tutar;
                // A positive discount is not taken off the line but prorated into toplamIskonto: a
                // value of 6 over miktar 3 with kalan 2 adds 4. Zero or null leaves the total
                // unchanged.
                toplamIskonto = item.UYGULANACAK_INDIRIM_TUTARI > 0 ? toplamIskonto + (item.UYGULANACAK_INDIRIM_TUTARI.Value / decimal.Parse(miktar.ToString()) * decimal.Parse(kalan.ToString())) : toplamIskonto;
                // The first detail's KAYNAK_REF, not each item's, sets the row rule for every
                // line. For other values, lines with a positive amount or quantity print normally
                // and the rest are struck out. For -120 and -100, only lines with a non-zero
                // amount print at all.
                if ((siparisDetaylari[0].KAYNAK_REF != -120) && (siparisDetaylari[0].KAYNAK_REF != -100))
                {
                    if (tutar > 0 || kalan > 0)
                    {
                        // Here, names longer than 23 characters are cut to 20 plus an ellipsis.
                        // The struck-out branch and the -120/-100 branch cut names over 20
                        // characters to 17 plus an ellipsis.
                        e.Graphics.DrawString((item.URUN_ADI.Length > 23 ? item.URUN_ADI.Substring(0, 20) + "..." : item.URUN_ADI), menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
                        e.Graphics.DrawString(kalan.ToString() + " " + item.BIRIM_KOD, menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING + baslikOffset, MENU_TOP_SPACING + Offset);
                        e.Graphics.DrawString(Math.Round(tutar, 2).ToString(), menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING + tutarOffset, MENU_TOP_SPACING + Offset);
                        Offset += (menuSpacing);
                    }
                    else
                    {
                        e.Graphics.DrawString((item.URUN_ADI.Length > 20 ? item.URUN_ADI.Substring(0, 17) + "..." : item.URUN_ADI), menuFontStrikeout, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
                        e.Graphics.DrawString(kalan.ToString() + " " + item.BIRIM_KOD, menuFontStrikeout, new SolidBrush(Color.Black), MENU_LEFT_SPACING + baslikOffset, MENU_TOP_SPACING + Offset);
                        e.Graphics.DrawString(Math.Round(tutar, 2).ToString(), menuFontStrikeout, new SolidBrush(Color.Black), MENU_LEFT_SPACING + tutarOffset, MENU_TOP_SPACING + Offset);
                        Offset += menuSpacing;
                    }
                }
                else
                {
                    if (tutar != 0)
                    {
                        e.Graphics.DrawString((item.URUN_ADI.Length > 20 ? item.URUN_ADI.Substring(0, 17) + "..." : item.URUN_ADI), menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
                        e.Graphics.DrawString(kalan.ToString() + " " + item.BIRIM_KOD, menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING + baslikOffset, MENU_TOP_SPACING + Offset);
                        e.Graphics.DrawString(Math.Round(tutar, 2).ToString(), menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING + tutarOffset, MENU_TOP_SPACING + Offset);
                        Offset += (menuSpacing);
                    }
                }
            }
            e.Graphics.DrawString(ayirac, menuFont, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            Offset += (menuSpacing);
            // Without a positive toplamIskonto, the gross total prints once in the header bold
            // font. Otherwise the gross is struck out, followed by the discount and then the net.
            if (toplamIskonto <= 0)
                e.Graphics.DrawString("Hesap: ₺" + Math.Round(odenecekTutar, 2).ToString(), baslikFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            else
            {
                e.Graphics.DrawString("Hesap: ₺" + Math.Round(odenecekTutar, 2).ToString(), menuFontStrikeout, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
                Offset += baslikSeperatorSpacing;
                e.Graphics.DrawString("İndirim: ₺" + Math.Round(toplamIskonto, 2).ToString(), kategoriFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
                Offset += baslikSeperatorSpacing;
                // The net is odenecekTutar minus toplamIskonto, so 50 gross with a 4 discount
                // prints 46. Each of these rows steps down by baslikSeperatorSpacing.
                e.Graphics.DrawString("Hesap: ₺" + Math.Round((odenecekTutar - toplamIskonto), 2).ToString(), baslikFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            }
            // A fixed farewell line and a small 5-point Verdana credit line close the text part,
            // each one baslikSeperatorSpacing step lower.
            Offset += baslikSeperatorSpacing;
            e.Graphics.DrawString("Afiyet olsun! Yine bekleriz...", menuFontBold, new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);
            Offset += baslikSeperatorSpacing;
            string altMetin = "ZalbeTra -- https://www.pos-vendor.example";
            e.Graphics.DrawString(altMetin, new System.Drawing.Font("Verdana", 5), new SolidBrush(Color.Black), MENU_LEFT_SPACING, MENU_TOP_SPACING + Offset);

            // The QR code is drawn only when the QR_CODE_YAZDIR setting is true, below the closing
            // lines.
            if (ayarlar.QR_CODE_YAZDIR)
            {
                try
                {
                    QRCodeGenerator qrGenerator = new QRCodeGenerator();
                    // The code encodes the first detail's order id as text, with the lowest
                    // error-correction level, rendered at 10 pixels per module before scaling.
                    QRCodeData qrCodeData = qrGenerator.CreateQrCode(siparisDetaylari[0].SIPARIS_ID.Value.ToString(), QRCodeGenerator.ECCLevel.L);
                    QRCode qrCode = new QRCode(qrCodeData);
                    Bitmap qrCodeImage = qrCode.GetGraphic(10);
                    System.Drawing.Image imgQrCode = qrCodeImage;
                    // The image is scaled to qrWidight by qrHeight and placed at x = hesapOffset,
                    // 10 below the current Offset. Offset is not advanced afterwards.
                    e.Graphics.DrawImage(imgQrCode, MENU_LEFT_SPACING + hesapOffset, MENU_TOP_SPACING + Offset + 10, qrWidight, qrHeight);
                }
                catch (Exception exp)
                {
                    // Any failure while generating or drawing the code is written to the console,
                    // and the page keeps everything already drawn, just without the QR code.
                    Console.Write(exp);
                }
            }
        }

    }
}
