/*
 * Draws a reprinted bill slip for one order onto a print page, as the handler for a
 * PrintDocument's PrintPage event. It first picks a set of fonts, column positions and spacings
 * from the active printer's KAGIT_TIPI. It then draws an optional header image and a header block
 * chosen by the first detail row's SIPARIS_TIP, followed by the item table, the totals with any
 * discount, a footer and a QR code of the order ID. The vertical position lives in the class field
 * Offset, which every step adds to and this method never resets, so the caller must set its
 * starting value before printing. It reads aktifYazici, siparisDetaylari and toplamIskonto from
 * the class, and it never sets HasMorePages, so the whole slip goes on one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing;
using DRANOREL;
using System.Media;
using Newtonsoft.Json;
using VELRILOR.View;
using VELRILOR.Business.Sabit;
using DRANOREL.Entity;
using QRCoder;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {

        //Adisyonların Tekrar alınmasında kullanılan event


        private void pdoc_PrintPageTekrarHesapFisi(object sender, PrintPageEventArgs e)
        {
            // These defaults are the wide-paper layout, kept for any KAGIT_TIPI other than 1; the
            // type 2 block assigns the same values again. maxLength, maxLengthTarif and
            // maxLengthGecici act as characters-per-line limits when estimating how many lines a
            // wrapped customer field occupies.
            int restaurantWidth = 300;
            Graphics g = e.Graphics;
            int yPos = 2;
            int leftMargin = 4;
            int Y = yPos;
            int maxLength = 42;
            int maxLengthTarif = 30;
            int maxLengthGecici = 26;


            // Each size comes in plain, bold and strikeout forms; the Odeme strikeout fonts mark
            // zero-value item rows and the crossed-out gross total when a discount applies.
            System.Drawing.Font fnt = new Font("Arial", 10);
            System.Drawing.Font fntBold = new Font("Arial", 10, FontStyle.Bold);
            System.Drawing.Font fntBoldOdeme = new Font("Arial", 10, FontStyle.Strikeout);
            System.Drawing.Font fnt3 = new Font("Arial", 12);
            System.Drawing.Font fnt3Bold = new Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fnt3BoldOdeme = new Font("Arial", 12, FontStyle.Strikeout);
            System.Drawing.Font fnt2 = new Font("Arial", 14);
            System.Drawing.Font fnt2Bold = new Font("Arial", 14, FontStyle.Bold);
            System.Drawing.Font fnt2BoldOdeme = new Font("Arial", 14, FontStyle.Strikeout);


            // The QR bitmap is scaled to this 75 by 75 box whatever its generated pixel size.
            int qrWidth = 75; int qrHeight = 75;
            int leftMarginQRCode = 100;
            int leftMarginUrunMiktar = 170;
            int leftMarginUrunTutar = 230;
            int spaceUrunlerHesap = 10;
            int spaceHesapIndirim = 20;
            int spaceIndirimToplam = 25;


            // The header image is stretched to this box, and its height is also how far the text
            // below it is pushed down.
            int restaurantWidthReceipt = 290;
            int restaurantHeightReceipt = 220;

            string stringHorizontal = "-------------------------------------------------------------";

            // Paper type 1 switches to the narrow layout: smaller fonts, no left margin, closer
            // item columns, tighter spacings, a shorter rule string and a smaller header image
            // box.
            if (aktifYazici.KAGIT_TIPI == 1)
            {
                restaurantWidth = 200;
                g = e.Graphics;
                yPos = 1;
                leftMargin = 0;
                Y = yPos;
                maxLength = 28;
                maxLengthTarif = 20;

                maxLengthGecici = 17;

                fnt = new Font("Arial", 7);
                fntBold = new Font("Arial", 7, FontStyle.Bold);
                fntBoldOdeme = new Font("Arial", 7, FontStyle.Strikeout);

                fnt3 = new Font("Arial", 8);
                fnt3Bold = new Font("Arial", 8, FontStyle.Bold);
                fnt3BoldOdeme = new Font("Arial", 8, FontStyle.Strikeout);

                fnt2 = new Font("Arial", 11);
                fnt2Bold = new Font("Arial", 11, FontStyle.Bold);
                fnt2BoldOdeme = new Font("Arial", 11, FontStyle.Strikeout);

                stringHorizontal = "-----------------------------------------------------------";

                leftMarginQRCode = 50;
                leftMarginUrunMiktar = 112;
                leftMarginUrunTutar = 155;

                spaceUrunlerHesap = 7;
                spaceHesapIndirim = 15;
                spaceIndirimToplam = 18;

                restaurantWidthReceipt = 190;
                restaurantHeightReceipt = 140;
            }
            // Type 2 restores exactly the wide defaults set above, so it prints the same as any
            // unlisted paper type.
            if (aktifYazici.KAGIT_TIPI == 2)
            {
                restaurantWidth = 300;
                g = e.Graphics;
                yPos = 2;
                leftMargin = 4;
                Y = yPos;
                maxLength = 42;
                maxLengthTarif = 30;

                maxLengthGecici = 26;

                fnt = new Font("Arial", 10);
                fntBold = new Font("Arial", 10, FontStyle.Bold);
                fntBoldOdeme = new Font("Arial", 10, FontStyle.Strikeout);

                fnt3 = new Font("Arial", 12);
                fnt3Bold = new Font("Arial", 12, FontStyle.Bold);
                fnt3BoldOdeme = new Font("Arial", 12, FontStyle.Strikeout);

                fnt2 = new Font("Arial", 14);
                fnt2Bold = new Font("Arial", 14, FontStyle.Bold);
                fnt2BoldOdeme = new Font("Arial", 14, FontStyle.Strikeout);

                stringHorizontal = "-------------------------------------------------------------";

                leftMarginQRCode = 100;
                leftMarginUrunMiktar = 170;
                leftMarginUrunTutar = 230;

                spaceUrunlerHesap = 10;
                spaceHesapIndirim = 20;
                spaceIndirimToplam = 25;

                restaurantWidthReceipt = 290;
                restaurantHeightReceipt = 220;
            }

            // Each line height is the font's own height plus yPos as a gap, so rows sit 1 unit
            // apart on narrow paper and 2 on wide.
            float lineheight3 = fnt.GetHeight() + yPos;
            float lineheight4 = fnt3.GetHeight() + yPos;
            float lineheight2 = fnt2.GetHeight() + yPos;

            // Header text is drawn into a box one 14-pt line tall and restaurantWidth wide;
            // centered text is centered within that width from leftMargin.
            SizeF restaurantSize = new SizeF(restaurantWidth, lineheight2);
            RectangleF restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);

            // NoClip lets text that overflows the box still render; both copies inherit the flag
            // before their alignment is changed.
            StringFormat drawformat = new StringFormat(StringFormatFlags.NoClip);
            StringFormat drawformat2 = new StringFormat(drawformat);
            StringFormat drawformat3 = new StringFormat(drawformat);

            // Set the alignment to be centered.
            drawformat2.Alignment = StringAlignment.Center;
            drawformat3.Alignment = StringAlignment.Far;


            // Set the alignment to be left aligned.
            drawformat.Alignment = StringAlignment.Near;

            var backgroundBrush = Brushes.Black;

            string faturaAlt = Environment.NewLine;
            // At least one system row must exist, since AYAR_JSON is read from the first row
            // without a null check and then deserialized into Ayarlar.
            SBT_SISTEM sabitSistem = new BLL_SISTEM().GetAll().FirstOrDefault();
            string ayarJson = sabitSistem.AYAR_JSON;
            Ayarlar adminAyarlar = JsonConvert.DeserializeObject<Ayarlar>(ayarJson);

            Image backgroundImage = null;
            // A missing or unreadable image file only leaves backgroundImage null, and the slip
            // then prints without a header image.
            try
            {
                backgroundImage = Image.FromFile("C:\\hesapfisi.jpg");
            }
            catch (Exception)
            {

            }
            if (backgroundImage != null)
            {
                // After drawing the image at the page origin, Offset is advanced by its box height
                // and the rectangle rebuilt, because RectangleF holds a copy of the old Y and
                // would otherwise draw over the image.
                Bitmap bm_dest = new Bitmap(backgroundImage);
                e.Graphics.DrawImage(bm_dest, 0, 0, restaurantWidthReceipt, restaurantHeightReceipt);
                Offset = Offset + restaurantHeightReceipt;
                restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
            }

            // siparisDetaylari must have at least one row; its first row alone decides the header.
            // SIPARIS_TIP values 1 to 4 each draw a header, and any other value prints no header
            // and goes straight to the item table.
            if (siparisDetaylari[0].SIPARIS_TIP == 1)
            {
                var sipDetayID = (int)siparisDetaylari[0].SIPARIS_ID;
                // Looks up the order header in the active-orders view by the first row's
                // SIPARIS_ID; FirstOrDefault yields null when no row matches, which selects the
                // fallback branch.
                var sipBaslik = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sipBaslik != null)
                {
                    // Every header line follows the same three steps: draw, add that font's line
                    // height to Offset, rebuild the rectangle; leaving out the rebuild makes the
                    // next line print over the previous one.
                    g.DrawString(sipBaslik.MASA_ADI, fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + sipBaslik.GUNLUK_SIPARIS_NO + " - " + sipBaslik.OLUSTURAN_PERSONEL, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    // The printed time is the moment of reprinting, not a time stored with the
                    // order.
                    g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                }
                else
                {
                    // Fallback when the view has no row: the table name and daily number come from
                    // the first detail row, and no staff name is shown.
                    g.DrawString(siparisDetaylari[0].MASA_ADI, fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                }
            }
            if (siparisDetaylari[0].SIPARIS_TIP == 2)
            {
                var sipDetayID = (int)siparisDetaylari[0].SIPARIS_ID;
                // The SIPARIS_TIP 2 header prints the customer block from the active-orders view,
                // with each field appearing only when it is neither null nor empty.
                VW_SIPARIS_BASLIK_AKTIF sipBaslik = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();

                if(sipBaslik != null)
                {
                    // This one variable is reused for each customer field in turn, so every block
                    // works on its own value.
                    string gosterilecekSayi = "";
                    if (sipBaslik.CARI_UNVAN != null && sipBaslik.CARI_UNVAN != "")
                    {
                        gosterilecekSayi = sipBaslik.CARI_UNVAN;
                        g.DrawString("Müşteri", fnt, backgroundBrush, restaurantLocation, drawformat);
                        Offset = Offset + lineheight3;
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);

                        // MeasureString with restaurantWidth as its maximum width returns the
                        // wrapped size, so the drawing box fits the text; GenericTypographic drops
                        // the usual padding around it.
                        SizeF stringSize = g.MeasureString(gosterilecekSayi, fnt2Bold, restaurantWidth);
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), stringSize);
                        g.DrawString(gosterilecekSayi, fnt2Bold, Brushes.Black, restaurantLocation, StringFormat.GenericTypographic);
                        // The advance is estimated from the character count, not the measured
                        // height. With maxLengthGecici 26: a 20-character name gives 20/26=0, so 1
                        // line; 60 characters give 2 lines plus one more since 60%26=8 is over 1,
                        // so 3; 52 characters give 2, and 52%26=0 maps to 1, so no extra line.
                        Offset = Offset + (lineheight2 * ((gosterilecekSayi.Length / maxLengthGecici) == 0 ? 1 : (gosterilecekSayi.Length / maxLengthGecici)));
                        if (gosterilecekSayi.Length > maxLengthGecici)
                        {
                            int costumerNoSize = 0;
                            costumerNoSize = gosterilecekSayi.Length % maxLengthGecici == 0 ? 1 : gosterilecekSayi.Length % maxLengthGecici;
                            if (costumerNoSize > 1)
                                Offset = Offset + lineheight2;
                        }
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }
                    if (sipBaslik.CARI_TELEFON != null && sipBaslik.CARI_TELEFON != "")
                    {
                        // Telephone uses the 12-pt bold font and maxLengthTarif (30 on wide
                        // paper): an 11-character number gives 11/30=0, so one lineheight4 step.
                        gosterilecekSayi = sipBaslik.CARI_TELEFON;
                        g.DrawString("Telefon", fnt, backgroundBrush, restaurantLocation, drawformat);
                        Offset = Offset + lineheight3;
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);

                        SizeF stringSize = g.MeasureString(gosterilecekSayi, fnt3Bold, restaurantWidth);
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), stringSize);
                        g.DrawString(gosterilecekSayi, fnt3Bold, Brushes.Black, restaurantLocation, StringFormat.GenericTypographic);
                        Offset = Offset + (lineheight4 * ((gosterilecekSayi.Length / maxLengthTarif) == 0 ? 1 : ((gosterilecekSayi.Length / maxLengthTarif))));
                        
                        if (gosterilecekSayi.Length > maxLengthTarif)
                        {
                            int costumerNoSize = 0;
                            costumerNoSize = gosterilecekSayi.Length % maxLengthTarif == 0 ? 1 : gosterilecekSayi.Length % maxLengthTarif;
                            if (costumerNoSize > 1)
                                Offset = Offset + lineheight4;
                        }
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }
                    // The second telephone has no label of its own and prints directly under the
                    // first, using the same 12-pt line estimate.
                    if (sipBaslik.CARI_TELEFON2 != null && sipBaslik.CARI_TELEFON2 != "")
                    {
                        gosterilecekSayi = sipBaslik.CARI_TELEFON2;

                        SizeF stringSize = g.MeasureString(gosterilecekSayi, fnt3Bold, restaurantWidth);
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), stringSize);
                        g.DrawString(gosterilecekSayi, fnt3Bold, Brushes.Black, restaurantLocation, StringFormat.GenericTypographic);
                        Offset = Offset + (lineheight4 * ((gosterilecekSayi.Length / maxLengthTarif) == 0 ? 1 : ((gosterilecekSayi.Length / maxLengthTarif))));
                        
                        if (gosterilecekSayi.Length > maxLengthTarif)
                        {
                            int costumerNoSize = 0;
                            costumerNoSize = gosterilecekSayi.Length % maxLengthTarif == 0 ? 1 : gosterilecekSayi.Length % maxLengthTarif;
                            if (costumerNoSize > 1)
                                Offset = Offset + lineheight4;
                        }
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }
                    if (sipBaslik.ADRES != null && sipBaslik.ADRES != "")
                    {
                        // Address uses the 10-pt bold font and maxLength 42 for the line count,
                        // while the extra-line test compares against maxLengthTarif. A
                        // 100-character address gives 100/42=2, plus one since 100%42=16, so 3
                        // lines; a 35-character one gives 1 line, plus one since 35 is over 30 and
                        // 35%42=35, so 2.
                        gosterilecekSayi = sipBaslik.ADRES;
                        g.DrawString("Adres", fnt, backgroundBrush, restaurantLocation, drawformat);
                        Offset = Offset + lineheight3;
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);

                        SizeF stringSize = g.MeasureString(gosterilecekSayi, fntBold, restaurantWidth);
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), stringSize);
                        g.DrawString(gosterilecekSayi, fntBold, Brushes.Black, restaurantLocation, StringFormat.GenericTypographic);

                        Offset = Offset + (lineheight3 * ((gosterilecekSayi.Length / maxLength) == 0 ? 1 : (gosterilecekSayi.Length / maxLength)));
                        if (gosterilecekSayi.Length > maxLengthTarif)
                        {
                            int costumerNoSize = 0;
                            costumerNoSize = gosterilecekSayi.Length % maxLength == 0 ? 1 : gosterilecekSayi.Length % maxLength;
                            if (costumerNoSize > 1)
                                Offset = Offset + lineheight3;
                        }
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }

                    if (sipBaslik.ADRES_TARIFI != null && sipBaslik.ADRES_TARIFI != "")
                    {
                        // Directions are counted against maxLength like the address, but the extra
                        // line added for a remainder is lineheight4, the 12-pt height.
                        gosterilecekSayi = sipBaslik.ADRES_TARIFI;
                        g.DrawString("Tarif", fnt, backgroundBrush, restaurantLocation, drawformat);
                        Offset = Offset + lineheight3;
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);

                        SizeF stringSize = g.MeasureString(gosterilecekSayi, fntBold, restaurantWidth);
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), stringSize);
                        g.DrawString(gosterilecekSayi, fntBold, Brushes.Black, restaurantLocation, StringFormat.GenericTypographic);
                        Offset = Offset + (lineheight3 * ((gosterilecekSayi.Length / maxLength) == 0 ? 1 : (gosterilecekSayi.Length / maxLength)));
                        if (gosterilecekSayi.Length > maxLength)
                        {
                            int costumerNoSize = 0;
                            costumerNoSize = gosterilecekSayi.Length % maxLength == 0 ? 1 : gosterilecekSayi.Length % maxLength;
                            if (costumerNoSize > 1)
                                Offset = Offset + lineheight4;
                        }
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }

                    // After the customer fields come a rule, the daily order number with the
                    // creating staff name, and T_ISLEM_TARIHI in its default ToString format
                    // rather than the fixed pattern used elsewhere.
                    g.DrawString(stringHorizontal, fnt, backgroundBrush, restaurantLocation, drawformat);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + sipBaslik.GUNLUK_SIPARIS_NO + " - " + sipBaslik.OLUSTURAN_PERSONEL, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString((sipBaslik.T_ISLEM_TARIHI).ToString(), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                }
                else
                {
                    // Fallback when the view has no row: the same three lines as the type 1
                    // fallback, with no customer fields.
                    g.DrawString(siparisDetaylari[0].MASA_ADI, fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                }
            }

            if (siparisDetaylari[0].SIPARIS_TIP == 3)
            {
                var sipDetayID = (int)siparisDetaylari[0].SIPARIS_ID;
                // SIPARIS_TIP 3 reads its header from the closed-orders view, not the active one,
                // and prints a fixed title with the order's ACILIS_SAATI.
                VW_SIPARIS_BASLIK_KAPALI sipBaslik = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sipBaslik != null)
                {
                    g.DrawString("Perakende Satış", fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + sipBaslik.GUNLUK_SIPARIS_NO, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString((sipBaslik.ACILIS_SAATI).ToString(), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    // The order owner's name prints only when SIPARIS_SAHIBI_CARI_ID is not 1.
                    if (sipBaslik.SIPARIS_SAHIBI_CARI_ID != 1)
                    {
                        g.DrawString((sipBaslik.SIPARIS_SAHIBI_CARI_UNVAN).ToString(), fnt, backgroundBrush, restaurantLocation, drawformat2);
                        Offset = Offset + lineheight3;
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }
                }
                else
                {
                    g.DrawString("Perakende Satış", fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                }
            }

            if (siparisDetaylari[0].SIPARIS_TIP == 4)
            {
                var sipDetayID = (int)siparisDetaylari[0].SIPARIS_ID;
                // SIPARIS_TIP 4 also uses the closed-orders view, adding the staff name beside the
                // daily number.
                VW_SIPARIS_BASLIK_KAPALI sipBaslik = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sipBaslik != null)
                {
                    // The title gains the first detail row's SIPARIS_BASLIK_SIPARIS_SAHIBI after a
                    // dash whenever that value is not null.
                    g.DrawString(siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null ? "Self Servis - " + siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + sipBaslik.GUNLUK_SIPARIS_NO + " - " + sipBaslik.OLUSTURAN_PERSONEL, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString((sipBaslik.ACILIS_SAATI).ToString(), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    if (sipBaslik.SIPARIS_SAHIBI_CARI_ID != 1)
                    {
                        g.DrawString((sipBaslik.SIPARIS_SAHIBI_CARI_UNVAN).ToString(), fnt, backgroundBrush, restaurantLocation, drawformat2);
                        Offset = Offset + lineheight3;
                        restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    }
                }
                else
                {
                    // The fallback title is the fixed text alone, even if the detail row carries
                    // an owner.
                    g.DrawString("Self Servis", fnt2Bold, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight2;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                    g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, backgroundBrush, restaurantLocation, drawformat2);
                    Offset = Offset + lineheight3;
                    restaurantLocation = new RectangleF(new PointF(leftMargin, Y + Offset), restaurantSize);
                }
            }

            // From here text is drawn at plain points, not into the header rectangle, so it is
            // left-aligned at fixed x positions and does not wrap.
            g.DrawString(stringHorizontal, fnt, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            // This 15-unit step below the rule is the same on both paper types, unlike the
            // spacings that follow.
            Offset = Offset + 15;
            g.DrawString("Ürün Adı", fntBold, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            // Quantity and amount headings sit at leftMarginUrunMiktar and leftMarginUrunTutar
            // from the margin, the same x positions the item rows use below.
            g.DrawString("Miktar", fntBold, new SolidBrush(System.Drawing.Color.Black), leftMargin + leftMarginUrunMiktar, Y + Offset);
            g.DrawString("Tutar", fntBold, new SolidBrush(System.Drawing.Color.Black), leftMargin + leftMarginUrunTutar, Y + Offset);
            Offset = Offset + spaceUrunlerHesap;
            g.DrawString(stringHorizontal, fnt, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            Offset = Offset + spaceHesapIndirim;
            // toplam is the sum of every row's price, before the discount.
            decimal toplam = 0;
            var sipDetayIDTT = (int)siparisDetaylari[0].SIPARIS_ID;

            // Collects the detail IDs so the payment details can be fetched in one query filtered
            // by SIPARISDETAY_ID.
            var siparisDetayIdList = siparisDetaylari.Select(a => a.ID).ToList();

            List<TBL_ODEME_DETAY> ödemeBaslikDetaylari = new BLL_ODEME_DETAY().GetAll(a => siparisDetayIdList.Contains((long)a.SIPARISDETAY_ID)).ToList();
            foreach (VW_SIPARIS_DETAY detay in siparisDetaylari)
            {
                float qty = 0;
                // The quantity is ODENEN_MIKTAR, and price is that quantity times BIRIM_FIYAT,
                // which must not be null: 2 at 12.50 gives 25.00. The value passes through float
                // and its string form before becoming a decimal.
                qty = float.Parse(detay.ODENEN_MIKTAR.ToString());
                decimal price = decimal.Parse(qty.ToString()) * detay.BIRIM_FIYAT.Value;
                // Rows with a positive price or quantity print normally; rows where both are zero
                // or below print in strikeout. Both branches add the price to toplam, so a
                // negative price lowers the total.
                if (price > 0 || qty > 0)
                {
                    // Names longer than 23 characters are cut to their first 20 plus "...", so a
                    // 25-character name prints as 23 characters.
                    g.DrawString((detay.URUN_ADI.Length > 23) ? detay.URUN_ADI.Substring(0, 20) + "..." : detay.URUN_ADI, fnt, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
                    g.DrawString(qty + " " + detay.BIRIM_KOD, fnt, new SolidBrush(System.Drawing.Color.Black), leftMargin + leftMarginUrunMiktar, Y + Offset);
                    // Amounts are rounded to 2 decimals and formatted in the current culture.
                    g.DrawString((Math.Round(price, 2).ToString()), fnt, new SolidBrush(System.Drawing.Color.Black), leftMargin + leftMarginUrunTutar, Y + Offset);
                    Offset = Offset + spaceHesapIndirim;
                    toplam = toplam + price;
                }
                else
                {
                    // The strikeout row uses a tighter limit: names over 20 characters keep 17
                    // plus "...".
                    g.DrawString((detay.URUN_ADI.Length > 20) ? detay.URUN_ADI.Substring(0, 17) + "..." : detay.URUN_ADI, fntBoldOdeme, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
                    g.DrawString(qty + " " + detay.BIRIM_KOD, fntBoldOdeme, new SolidBrush(System.Drawing.Color.Black), leftMargin + leftMarginUrunMiktar, Y + Offset);
                    g.DrawString((Math.Round(price, 2).ToString()), fntBoldOdeme, new SolidBrush(System.Drawing.Color.Black), leftMargin + leftMarginUrunTutar, Y + Offset);
                    Offset = Offset + spaceHesapIndirim;
                    toplam = toplam + price;
                }
            }
            g.DrawString(stringHorizontal, fnt, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            Offset = Offset + spaceHesapIndirim;

            // A toplamIskonto of zero or less prints a single total of toplam minus toplamIskonto.
            // Otherwise, for toplam 100 and toplamIskonto 15, it prints 100 struck through, then a
            // discount line of 15, then 85 in bold.
            if (toplamIskonto <= 0)
                g.DrawString("Hesap: ₺" + Math.Round(toplam - toplamIskonto, 2).ToString(), fnt2Bold, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            else
            {
                g.DrawString("Hesap: ₺" + Math.Round(toplam, 2).ToString(), fntBoldOdeme, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
                Offset = Offset + spaceIndirimToplam;
                g.DrawString("İndirim: ₺" + Math.Round(toplamIskonto, 2).ToString(), fnt3Bold, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
                Offset = Offset + spaceIndirimToplam;
                g.DrawString("Hesap: ₺" + Math.Round(toplam - toplamIskonto, 2).ToString(), fnt2Bold, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            }
            // Both total branches end with this same step, so the thank-you line sits one
            // spaceIndirimToplam below whichever total was printed last.
            Offset = Offset + spaceIndirimToplam;

            g.DrawString("Afiyet olsun! Yine bekleriz...", fntBold, new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            Offset = Offset + spaceIndirimToplam;
            // The footer is a fixed string printed in 5-pt Verdana, whatever the paper type.
            string footer = "ZalbeTra -- https://www.zalbetra.example";
            g.DrawString(footer, new System.Drawing.Font("Verdana", 5), new SolidBrush(System.Drawing.Color.Black), leftMargin, Y + Offset);
            // Any failure while building or drawing the QR code is written to the console, so the
            // rest of the page still prints.
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // The QR content is the first row's SIPARIS_ID as a decimal string, at ECC level
                // L, the lowest error correction.
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(Convert.ToString((int)siparisDetaylari[0].SIPARIS_ID), QRCodeGenerator.ECCLevel.L);
                QRCode qrCode = new QRCode(qrCodeData);
                // GetGraphic(10) renders 10 pixels per QR module; the bitmap is then scaled down
                // into the 75 by 75 box.
                Bitmap qrCodeImage = qrCode.GetGraphic(10);
                Image dimg = qrCodeImage;
                // The code sits 10 units below the footer line and leftMarginQRCode in from the
                // margin; Offset is not advanced past it.
                e.Graphics.DrawImage(dimg, leftMargin + leftMarginQRCode, Y + Offset + 10, qrWidth, qrHeight);
            }
            catch (Exception x)
            {
                Console.Write(x);
            }
        }
    }
}
