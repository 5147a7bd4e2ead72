/*
 * Draws a bill receipt onto the page graphics supplied in PrintPageEventArgs. It first picks
 * fonts, column positions and line steps from the active printer's paper type and reads system
 * settings from JSON. It then draws, top to bottom, an optional logo, a header chosen by order
 * type, the product rows, the totals, the payments received, a footer and an optional QR code.
 * Apart from the logo, which is drawn at the page origin, each position comes from the shared
 * Offset field, which each block advances after drawing. Rows use the siparisDetaylari list, whose
 * first element supplies the order-level values, plus payment and order-header records loaded
 * through other business classes.
 */
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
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
        /// <summary>
        /// Offset is read and advanced throughout but never reset here, so it must hold the
        /// starting height before this runs. siparisDetaylari must hold at least one row, because
        /// element 0 is indexed without a check, and its SIPARIS_ID must have a value, because
        /// .Value is read. toplamIskonto is only added to, so whatever it holds beforehand is
        /// carried into the discount line.
        /// </summary>
        private void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Text width in the page units of e.Graphics. It is used as the width of the centered
            // header boxes and as the wrap width when long text is measured.
            int kagitGenisligi = 300;
            System.Drawing.Graphics nGraphics = e.Graphics;

            // sh is extra spacing added to each font height. stepx is the left margin used for
            // every x position. s is the base y that is added to Offset on every draw.
            int sh = 2, stepx = 4, s = sh;
            int bA = 42; // bAItem(açıklaması) textbox ın taşacağı genişlik
            int hA = 30; // hAItem(açıklaması) textbox ın taşacağı genişlik
            int pA = 26; // pA(açıklaması) textbox ın taşacağı genişlik
            // Default Arial sizes 10, 12, 14, 45, 55 and 65. The size shown in each variable name
            // does not match the point size it is given.
            Font regularFont8 = new Font("Arial", 10);
            Font boldFont8 = new Font("Arial", 10, FontStyle.Bold);
            Font strikeFont8 = new Font("Arial", 10, FontStyle.Strikeout);
            Font regularFont10 = new Font("Arial", 12);
            Font boldFont10 = new Font("Arial", 12, FontStyle.Bold);
            Font strikeFont10 = new Font("Arial", 12, FontStyle.Strikeout);
            Font regularFont12 = new Font("Arial", 14);
            Font boldFont12 = new Font("Arial", 14, FontStyle.Bold);
            Font strikeFont12 = new Font("Arial", 14, FontStyle.Strikeout);
            Font regularFont16 = new Font("Arial", 45);
            Font boldFont16 = new Font("Arial", 45, FontStyle.Bold);

            Font regularFont20 = new Font("Arial", 55);
            Font boldFont20 = new Font("Arial", 55, FontStyle.Bold);

            Font regularFont24 = new Font("Arial", 65);
            Font boldFont24 = new Font("Arial", 65, FontStyle.Bold);

            // Layout constants that the code below uses beyond what their names suggest.
            // QRCODELOCATIONYADD and QRCODELOCATIONYADD2 are the x offsets of the quantity and
            // amount columns. LOGYERI, LOGWIDTH and LOGHEIGHT are vertical steps. LOGYAZI and
            // LOGSIPCIK are the logo's drawn width and height. QRCODELOCATIONX is the QR code's x
            // offset.
            int QRCODESIZEW = 75, QRCODESIZEH = 75, QRCODELOCATIONX = 100, QRCODELOCATIONYADD = 170, QRCODELOCATIONYADD2 = 230, LOGYERI = 10, LOGWIDTH = 20, LOGHEIGHT = 25, LOGYAZI = 290, LOGSIPCIK = 200;
            // Dashed separator line. Its length is set to span the paper width in regularFont8.
            var cizgi = "-------------------------------------------------------------";
            // On 50 mm paper every size shrinks: the width drops to 200, the left margin to 0,
            // fonts to 7 through 36 point, and the column x offsets to 112 and 155. If KAGIT_TIPI
            // matches neither this constant nor the 75 mm one, the initial values above stay in
            // force.
            if (aktifYazici.KAGIT_TIPI == (int)SBT_YZC_KAGIT_TIP.KOD_50MM)
            {
                kagitGenisligi = 200;
                nGraphics = e.Graphics;
                sh = 1;
                stepx = 0;
                s = sh;
                bA = 28; // bAItem(açıklaması) textbox ın taşacağı genişlik
                hA = 20; // hAItem(açıklaması) textbox ın taşacağı genişlik
                pA = 17; // pA(açıklaması) textbox ın taşacağı genişlik
                regularFont8 = new Font("Arial", 7);
                boldFont8 = new Font("Arial", 7, FontStyle.Bold);
                strikeFont8 = new Font("Arial", 7, FontStyle.Strikeout);
                regularFont10 = new Font("Arial", 8);
                boldFont10 = new Font("Arial", 8, FontStyle.Bold);
                strikeFont10 = new Font("Arial", 8, FontStyle.Strikeout);
                regularFont12 = new Font("Arial", 11);
                boldFont12 = new Font("Arial", 11, FontStyle.Bold);
                strikeFont12 = new Font("Arial", 11, FontStyle.Strikeout);
                regularFont16 = new Font("Arial", 18);
                boldFont16 = new Font("Arial", 18, FontStyle.Bold);
                regularFont20 = new Font("Arial", 23);
                boldFont20 = new Font("Arial", 23, FontStyle.Bold);
                regularFont24 = new Font("Arial", 36);
                boldFont24 = new Font("Arial", 36, FontStyle.Bold);
                cizgi = "-----------------------------------------------------------";
                QRCODELOCATIONX = 50; QRCODELOCATIONYADD = 112; QRCODELOCATIONYADD2 = 155;

                LOGYERI = 7; LOGWIDTH = 15; LOGHEIGHT = 18; LOGYAZI = 190; LOGSIPCIK = 140;
            }

            // Explicit 75 mm settings. They mirror the initial values except LOGSIPCIK, which is
            // 220 here, so the logo is drawn taller and pushes the content lower than with the
            // defaults.
            if (aktifYazici.KAGIT_TIPI == (int)SBT_YZC_KAGIT_TIP.KOD_75MM)
            {
                kagitGenisligi = 300;
                nGraphics = e.Graphics;
                sh = 2;
                stepx = 4;
                s = sh;
                bA = 42; // bAItem(açıklaması) textbox ın taşacağı genişlik
                hA = 30; // hAItem(açıklaması) textbox ın taşacağı genişlik
                pA = 26; // pA(açıklaması) textbox ın taşacağı genişlik
                regularFont8 = new Font("Arial", 10);
                boldFont8 = new Font("Arial", 10, FontStyle.Bold);
                strikeFont8 = new Font("Arial", 10, FontStyle.Strikeout);
                regularFont10 = new Font("Arial", 12);
                boldFont10 = new Font("Arial", 12, FontStyle.Bold);
                strikeFont10 = new Font("Arial", 12, FontStyle.Strikeout);
                regularFont12 = new Font("Arial", 14);
                boldFont12 = new Font("Arial", 14, FontStyle.Bold);
                strikeFont12 = new Font("Arial", 14, FontStyle.Strikeout);
                regularFont16 = new Font("Arial", 45);
                boldFont16 = new Font("Arial", 45, FontStyle.Bold);
                regularFont20 = new Font("Arial", 55);
                boldFont20 = new Font("Arial", 55, FontStyle.Bold);
                regularFont24 = new Font("Arial", 65);
                boldFont24 = new Font("Arial", 65, FontStyle.Bold);
                cizgi = "-------------------------------------------------------------";
                QRCODELOCATIONX = 100; QRCODELOCATIONYADD = 170; QRCODELOCATIONYADD2 = 230;

                LOGYERI = 10; LOGWIDTH = 20; LOGHEIGHT = 25; LOGYAZI = 290; LOGSIPCIK = 220;
            }

            // Line pitches: each font's line height plus the sh spacing. Every text block below
            // advances Offset by one or more of these.
            float maxCharHeight8 = regularFont8.GetHeight() + sh;
            float maxCharHeight10 = regularFont10.GetHeight() + sh;
            float maxCharHeight12 = regularFont12.GetHeight() + sh;
            float maxCharHeight24 = regularFont24.GetHeight() + sh;

            // Box for centered single lines: the full text width and one regularFont12 line high.
            // RectangleF is a value type, so after each change to Offset the code rebuilds
            // layoutRect from it; otherwise the next line would be drawn over the previous one.
            SizeF layoutSize = new SizeF(kagitGenisligi, maxCharHeight12);
            RectangleF layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
            // dFormatC and dFormatR are copies of dFormat, so each can take its own alignment.
            // NoClip lets text run past the box height instead of being cut off.
            StringFormat dFormat = new StringFormat(StringFormatFlags.NoClip);
            StringFormat dFormatC = new StringFormat(dFormat);
            StringFormat dFormatR = new StringFormat(dFormat);
            dFormatC.Alignment = StringAlignment.Center;
            dFormatR.Alignment = StringAlignment.Far;
            dFormat.Alignment = StringAlignment.Near;
            Brush blackBrush = System.Drawing.Brushes.Black;

            string newline = Environment.NewLine;

            // System settings are the first row of the system table, with AYAR_JSON deserialized
            // into Ayarlar. The header, row-detail and QR blocks all read flags from it. If the
            // table has no rows, FirstOrDefault returns null and the next line throws.
            var sbtSistem = new BLL_SISTEM().GetAll().FirstOrDefault();
            string sistemJson = sbtSistem.AYAR_JSON;
            Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(sistemJson);

            // Optional logo read from a fixed file path. If the file is missing or cannot be
            // loaded, the exception is ignored, imgHesapLogo stays null and the receipt prints
            // without a logo.
            System.Drawing.Image imgHesapLogo = null;
            try
            {
                imgHesapLogo = System.Drawing.Image.FromFile("C:\\hesapfisi.jpg");
            }
            catch (Exception ex)
            {

            }

            if (imgHesapLogo != null)
            {
                Bitmap bitMapHesapLogo = new Bitmap(imgHesapLogo);
                // Drawn at the page origin, independent of Offset, and stretched to LOGYAZI by
                // LOGSIPCIK.
                e.Graphics.DrawImage(bitMapHesapLogo, 0, 0, LOGYAZI, LOGSIPCIK);

                // The text starts 10 units above the logo's bottom edge. For example, on 75 mm
                // paper with Offset 0, Offset becomes 0 + 220 - 10 = 210.
                Offset = Offset + LOGSIPCIK - 10;
                layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
            }

            // Table-service header. Its data comes from the active-orders view, looked up by the
            // order id of the first detail row.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)TBLSIPARISTIP.SALON)
            {
                var sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var siparisBaslik = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (siparisBaslik != null)
                {
                    // With GUNLUK_SIPARIS_NO_GOSTER set, the daily order number is printed large
                    // on the left, and the table name, time and order id are printed in a column
                    // to its right.
                    if (ayarlar.GUNLUK_SIPARIS_NO_GOSTER)
                    {
                        #region GUNLUK_SIPARIS_NO_GOSTER
                        var ft1 = siparisBaslik.GUNLUK_SIPARIS_NO.ToString();
                        int ft1lg = ft1.Length;
                        Font textFont = null;
                        Graphics g = null;

                        g = e.Graphics;
                        textFont = regularFont20;
                        Brush brushBlack = new SolidBrush(Color.Black);
                        // Drawn 10 units left of the margin. Offset then moves down only 15, so
                        // the following lines sit beside this large number rather than below it.
                        g.DrawString(siparisBaslik.GUNLUK_SIPARIS_NO.ToString(), textFont, brushBlack, stepx - 10, s + Offset);

                        Offset += 15;

                        // The right-hand column starts 137 units from the margin when the daily
                        // number has more than two digits, and 100 units otherwise. This keeps it
                        // clear of the wider number: for "123", x = 4 + 137 on 75 mm paper.
                        nGraphics.DrawString(siparisBaslik.MASA_ADI, boldFont12, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight12;

                        nGraphics.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight10;
                        nGraphics.DrawString("# " + siparisBaslik.ID.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight8;
                        #endregion
                    }
                    else
                    {
                        #region GUNLUK_SIPARIS_NO_GOSTERME
                        // Without the large number, the table name, the number, id and creator
                        // line, and the print time are each centered on their own line.
                        nGraphics.DrawString(siparisBaslik.MASA_ADI, boldFont12, blackBrush, layoutRect, dFormatC);
                        Offset += maxCharHeight12;

                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        nGraphics.DrawString("#" + siparisBaslik.GUNLUK_SIPARIS_NO + " - " + siparisBaslik.ID + " - " + siparisBaslik.OLUSTURAN_PERSONEL, boldFont8, blackBrush, layoutRect, dFormatC);

                        Offset += maxCharHeight8;

                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        nGraphics.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), regularFont8, blackBrush, layoutRect, dFormatC);
                        Offset += maxCharHeight8;



                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        #endregion
                    }

                }
                else
                {
                    // No header record was found in the active view, so the table name and daily
                    // number are taken from the first detail row instead.
                    nGraphics.DrawString(siparisDetaylari[0].MASA_ADI, boldFont12, blackBrush, layoutRect, dFormatC);
                    Offset += maxCharHeight12;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    nGraphics.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO, regularFont8, blackBrush, layoutRect, dFormatC);

                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    nGraphics.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), regularFont8, blackBrush, layoutRect, dFormatC);

                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                }
            }
            // Delivery header. It shows the customer name, phones, address, directions and payment
            // method, each printed only when it is present.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)TBLSIPARISTIP.PAKET)
            {
                var sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var sb = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sb != null)
                {
                    string str = "";
                    // Each field prints a small label line and then the value in a box sized by
                    // MeasureString at the paper width, so long text wraps. Offset, however, is
                    // advanced by a character-count estimate rather than by the measured height.
                    if (sb.CARI_UNVAN != null && sb.CARI_UNVAN != "")
                    {
                        str = sb.CARI_UNVAN;
                        nGraphics.DrawString("Müşteri", regularFont8, blackBrush, layoutRect, dFormat);
                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);

                        SizeF sizef = nGraphics.MeasureString(str, boldFont12, kagitGenisligi);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(str, boldFont12, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        // Lines are estimated as length / pA, with a minimum of 1, plus one more
                        // when the text is longer than pA and the remainder is over 1. With pA 26:
                        // 60 characters gives 2 + 1 = 3 lines; 27 characters gives 1 line, since
                        // 27 % 26 = 1; 52 characters gives 2 lines; 10 characters gives 1 line.
                        Offset += maxCharHeight12 * (str.Length / pA == 0 ? 1 : str.Length / pA);
                        if (str.Length > pA) { int mod_x = 0; mod_x = str.Length % pA == 0 ? 1 : str.Length % pA; if (mod_x > 1) { Offset += (maxCharHeight12); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    // Same scheme at the boldFont10 pitch, with hA as the characters-per-line
                    // estimate.
                    if (sb.CARI_TELEFON != null && sb.CARI_TELEFON != "")
                    {
                        str = sb.CARI_TELEFON;
                        nGraphics.DrawString("Telefon", regularFont8, blackBrush, layoutRect, dFormat);
                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);

                        SizeF sizef = nGraphics.MeasureString(str, boldFont10, kagitGenisligi);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(str, boldFont10, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight10 * (str.Length / hA == 0 ? 1 : str.Length / hA);
                        if (str.Length > hA) { int mod_x = 0; mod_x = str.Length % hA == 0 ? 1 : str.Length % hA; if (mod_x > 1) { Offset += (maxCharHeight10); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    // The second phone number has no label of its own and follows directly under
                    // the first.
                    if (sb.CARI_TELEFON2 != null && sb.CARI_TELEFON2 != "")
                    {
                        str = sb.CARI_TELEFON2;

                        SizeF sizef = nGraphics.MeasureString(str, boldFont10, kagitGenisligi);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(str, boldFont10, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight10 * (str.Length / hA == 0 ? 1 : str.Length / hA);
                        if (str.Length > hA) { int mod_x = 0; mod_x = str.Length % hA == 0 ? 1 : str.Length % hA; if (mod_x > 1) { Offset += (maxCharHeight10); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    // Address and directions use the smallest bold font, with bA as the
                    // characters-per-line estimate.
                    if (sb.ADRES != null && sb.ADRES != "")
                    {
                        str = sb.ADRES;
                        nGraphics.DrawString("Adres", regularFont8, blackBrush, layoutRect, dFormat);
                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);

                        SizeF sizef = nGraphics.MeasureString(str, boldFont8, kagitGenisligi);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(str, boldFont8, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight8 * (str.Length / bA == 0 ? 1 : str.Length / bA);
                        if (str.Length > bA) { int mod_x = 0; mod_x = str.Length % bA == 0 ? 1 : str.Length % bA; if (mod_x > 1) { Offset += (maxCharHeight8); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    if (sb.ADRES_TARIFI != null && sb.ADRES_TARIFI != "")
                    {
                        str = sb.ADRES_TARIFI;
                        nGraphics.DrawString("Tarif", regularFont8, blackBrush, layoutRect, dFormat);
                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);

                        SizeF sizef = nGraphics.MeasureString(str, boldFont8, kagitGenisligi);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(str, boldFont8, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight8 * (str.Length / bA == 0 ? 1 : str.Length / bA);
                        // The extra partial line here is added at the maxCharHeight10 pitch, not
                        // maxCharHeight8.
                        if (str.Length > bA) { int mod_x = 0; mod_x = str.Length % bA == 0 ? 1 : str.Length % bA; if (mod_x > 1) { Offset += (maxCharHeight10); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }

                    if (sb.PAKET_ODEME_TIPI != null)
                    {
                        SBT_KASA_TIP sbtKasaTip = new SBT_KASA_TIP();
                        // PAKET_ODEME_TIPI is looked up in the cash-type table. If no row matches,
                        // "Belirtilmemiş" is printed instead of a name.
                        sbtKasaTip = new BLL_SBT_KASA_TIP().GetAll(a => a.ID == sb.PAKET_ODEME_TIPI).FirstOrDefault();
                        string odemeTip = "";
                        if (sbtKasaTip != null)
                        {
                            odemeTip = sbtKasaTip.ADI;
                        }
                        else
                        {
                            odemeTip = "Belirtilmemiş";
                        }

                        nGraphics.DrawString("Ödeme Yöntemi", regularFont8, blackBrush, layoutRect, dFormat);
                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);

                        nGraphics.DrawString(odemeTip, regularFont8, blackBrush, layoutRect, dFormat);
                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }

                    // The separator and the order line close the delivery header. The time shown
                    // is the record's T_ISLEM_TARIHI rather than the current time.
                    nGraphics.DrawString(cizgi, regularFont8, blackBrush, layoutRect, dFormat);
                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    nGraphics.DrawString("#" + sb.GUNLUK_SIPARIS_NO + " - " + sb.ID + " - " + sb.OLUSTURAN_PERSONEL, boldFont8, blackBrush, layoutRect, dFormatC);

                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    nGraphics.DrawString(sb.T_ISLEM_TARIHI.ToString(), regularFont8, blackBrush, layoutRect, dFormatC);

                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                }
                else
                {
                    // No delivery record was found, so the table name and daily number come from
                    // the first detail row, and the current time is printed.
                    nGraphics.DrawString(siparisDetaylari[0].MASA_ADI, boldFont12, blackBrush, layoutRect, dFormatC);
                    Offset += maxCharHeight12;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    nGraphics.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO + " - " + sipDetayID, boldFont8, blackBrush, layoutRect, dFormatC);

                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    nGraphics.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), regularFont8, blackBrush, layoutRect, dFormatC);

                    Offset += maxCharHeight8;
                    layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                }
            }
            // Retail header. It looks in the closed-order-header view first and falls back to the
            // active-orders view. Both paths print the order's ACILIS_SAATI rather than the
            // current time.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)TBLSIPARISTIP.PERAKENDE)
            {
                var sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var siparisBaslik = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (siparisBaslik != null)
                {
                    if (ayarlar.GUNLUK_SIPARIS_NO_GOSTER)
                    {
                        var ft1 = siparisBaslik.GUNLUK_SIPARIS_NO.ToString();
                        int ft1lg = ft1.Length;
                        Font textFont = null;
                        Graphics g = null;

                        g = e.Graphics;
                        textFont = regularFont20;
                        Brush brushBlack = new SolidBrush(Color.Black);
                        g.DrawString(siparisBaslik.GUNLUK_SIPARIS_NO.ToString(), textFont, brushBlack, stepx - 10, s + Offset);

                        Offset += 15;

                        nGraphics.DrawString(siparisBaslik.MASA_ADI, boldFont12, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight12;

                        nGraphics.DrawString(siparisBaslik.ACILIS_SAATI.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight10;
                        nGraphics.DrawString("# " + siparisBaslik.ID.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight8;
                    }
                    else
                    {
                        nGraphics.DrawString("Perakende Satış", boldFont12, blackBrush, layoutRect, dFormatC);
                        Offset += maxCharHeight12;

                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        nGraphics.DrawString("#" + siparisBaslik.GUNLUK_SIPARIS_NO, regularFont8, blackBrush, layoutRect, dFormatC);

                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        nGraphics.DrawString(siparisBaslik.ACILIS_SAATI.ToString(), regularFont8, blackBrush, layoutRect, dFormatC);

                        Offset += maxCharHeight8;
                    }

                }
                else
                {
                    // Fallback to the active-orders view. If neither view has the order, no header
                    // text is printed.
                    var sb = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                    if (sb != null)
                    {
                        if (ayarlar.GUNLUK_SIPARIS_NO_GOSTER)
                        {
                            var ft1 = sb.GUNLUK_SIPARIS_NO.ToString();
                            int ft1lg = ft1.Length;
                            Font textFont = null;
                            Graphics g = null;

                            g = e.Graphics;
                            textFont = regularFont20;
                            Brush brushBlack = new SolidBrush(Color.Black);
                            g.DrawString(ft1, textFont, brushBlack, stepx - 10, s + Offset);

                            Offset += 15;

                            nGraphics.DrawString("Perakende Satış", boldFont12, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                            Offset += maxCharHeight12;

                            nGraphics.DrawString(sb.ACILIS_SAATI.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                            Offset += maxCharHeight10;
                            nGraphics.DrawString("# " + sb.ID.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                            Offset += maxCharHeight8;
                        }
                        else
                        {
                            nGraphics.DrawString("Perakende Satış", boldFont12, blackBrush, layoutRect, dFormatC);
                            Offset += maxCharHeight12;
                            layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                            nGraphics.DrawString("#" + sb.GUNLUK_SIPARIS_NO, regularFont8, blackBrush, layoutRect, dFormatC);

                            Offset += maxCharHeight8;
                            layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                            nGraphics.DrawString(sb.ACILIS_SAATI.ToString(), regularFont8, blackBrush, layoutRect, dFormatC);

                            Offset += maxCharHeight8;
                        }

                    }
                }

                // Rebuilt here because some of the branches above end without refreshing
                // layoutRect.
                layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
            }
            // Self-service header, looked up in the same order as retail. The title uses
            // SIPARIS_BASLIK_SIPARIS_SAHIBI from the first detail row when it is not null, and
            // "Self Servis" otherwise.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)TBLSIPARISTIP.SELF_SERVICE)
            {
                var sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var siparisBaslik = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (siparisBaslik != null)
                {
                    if (ayarlar.GUNLUK_SIPARIS_NO_GOSTER)
                    {
                        var ft1 = siparisBaslik.GUNLUK_SIPARIS_NO.ToString();
                        int ft1lg = ft1.Length;
                        Font textFont = null;
                        Graphics g = null;

                        g = e.Graphics;
                        textFont = regularFont20;
                        Brush brushBlack = new SolidBrush(Color.Black);
                        g.DrawString(ft1, textFont, brushBlack, stepx - 10, s + Offset);

                        Offset += 15;

                        nGraphics.DrawString(siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null ? siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", boldFont12, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight12;

                        nGraphics.DrawString(siparisBaslik.ACILIS_SAATI.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight10;
                        nGraphics.DrawString("# " + siparisBaslik.ID.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                        Offset += maxCharHeight8;

                    }
                    else
                    {
                        // In this branch the owner is prefixed with "Self - ". The active-view
                        // fallback below uses "Self Servis - ".
                        nGraphics.DrawString(siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null ? "Self - " + siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", boldFont12, blackBrush, layoutRect, dFormatC);
                        Offset += maxCharHeight12;

                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        nGraphics.DrawString("#" + siparisBaslik.GUNLUK_SIPARIS_NO + " - " + siparisBaslik.OLUSTURAN_PERSONEL, regularFont8, blackBrush, layoutRect, dFormatC);

                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        nGraphics.DrawString(siparisBaslik.ACILIS_SAATI.ToString(), regularFont8, blackBrush, layoutRect, dFormatC);

                        Offset += maxCharHeight8;
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                }
                else
                {
                    var sb = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                    if (sb != null)
                    {
                        if (ayarlar.GUNLUK_SIPARIS_NO_GOSTER)
                        {
                            var ft1 = sb.GUNLUK_SIPARIS_NO.ToString();
                            int ft1lg = ft1.Length;
                            Font textFont = null;
                            Graphics g = null;

                            g = e.Graphics;
                            textFont = regularFont20;
                            Brush brushBlack = new SolidBrush(Color.Black);
                            g.DrawString(ft1, textFont, brushBlack, stepx - 10, s + Offset);

                            Offset += 15;

                            nGraphics.DrawString(siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null ? siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", boldFont12, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                            Offset += maxCharHeight12;

                            nGraphics.DrawString(sb.ACILIS_SAATI.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                            Offset += maxCharHeight10;
                            nGraphics.DrawString("# " + sb.ID.ToString(), regularFont8, new SolidBrush(Color.Black), stepx + (ft1lg > 2 ? 137 : 100), s + Offset);
                            Offset += maxCharHeight8;
                        }
                        else
                        {
                            nGraphics.DrawString(siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null ? "Self Servis - " + siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", boldFont12, blackBrush, layoutRect, dFormatC);
                            Offset += maxCharHeight12;
                            layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                            nGraphics.DrawString("#" + sb.GUNLUK_SIPARIS_NO + " - " + sb.OLUSTURAN_PERSONEL, regularFont8, blackBrush, layoutRect, dFormatC);

                            Offset += maxCharHeight8;
                            layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                            nGraphics.DrawString(sb.ACILIS_SAATI.ToString(), regularFont8, blackBrush, layoutRect, dFormatC);

                            Offset += maxCharHeight8;
                            layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                        }

                    }
                }

            }


            // From here on, text is drawn at plain points rather than in layoutRect, and Offset is
            // advanced by the fixed steps LOGYERI, LOGWIDTH and LOGHEIGHT.
            nGraphics.DrawString(cizgi, regularFont8, new SolidBrush(Color.Black), stepx, s + Offset); Offset += 15;


            // Column headings for name, quantity and amount. They line up with the row x offsets
            // stepx, stepx + QRCODELOCATIONYADD and stepx + QRCODELOCATIONYADD2.
            nGraphics.DrawString("Ürün Adı", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
            nGraphics.DrawString("Miktar", boldFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD, s + Offset);
            nGraphics.DrawString("Tutar", boldFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD2, s + Offset);
            Offset += LOGYERI;

            nGraphics.DrawString(cizgi, regularFont8, new SolidBrush(Color.Black), stepx, s + Offset); Offset += LOGWIDTH;



            // hesap is the bill subtotal. The four toplam variables are amounts already paid by
            // cash, credit card, ticket and transfer to account. All of them sum only rows whose
            // DURUM_ID is ACIK.
            decimal hesap = 0;
            decimal toplamNakit = 0, toplamKredi = 0, toplamTicket = 0, toplamCariAktarma = 0;
            double miktar;

            var siparisID = siparisDetaylari[0].SIPARIS_ID.Value;
            List<long> siparisDetayIdList = siparisDetaylari.Select(a => a.ID).ToList();
            // All payment-detail records for the printed rows are loaded in one query and later
            // matched to each row by SIPARISDETAY_ID.
            var sipodemeler = new BLL_ODEME_DETAY().GetAll(a => siparisDetayIdList.Contains(a.SIPARISDETAY_ID.Value)).ToList();


            foreach (VW_SIPARIS_DETAY urun in siparisDetaylari)
            {
                miktar = 0;
                // On a first print, unless the first row's KAYNAK_REF is -120 or -100, the printed
                // quantity is the remaining unpaid amount. On a reprint, or for those KAYNAK_REF
                // values, it is the full MIKTAR.
                if (!tekrarYazdirmaIslemi)
                {
                    if (siparisDetaylari[0].KAYNAK_REF != -120 && siparisDetaylari[0].KAYNAK_REF != -100)
                    {
                        miktar = double.Parse(urun.MIKTAR.ToString());

                        if (sipodemeler.Count > 0)
                        {
                            long siparisDetayID = urun.ID;
                            var sipod = sipodemeler.Where(a => a.SIPARISDETAY_ID == siparisDetayID);
                            foreach (var so in sipod)
                            {
                                // Each payment record for this row subtracts its ODENEN_MIKTAR.
                                // For example, MIKTAR 3 with two payments of 1 leaves 1.
                                miktar = miktar - double.Parse(so.ODENEN_MIKTAR.Value.ToString());
                            }
                        }
                    }

                    else
                    {
                        miktar = float.Parse(urun.MIKTAR.ToString());
                    }
                }
                else
                {
                    miktar = float.Parse(urun.MIKTAR.ToString());
                }
                // The row amount is computed from the possibly reduced quantity, so a fully paid
                // row has an amount of 0. BIRIM_FIYAT.Value throws if the price is null.
                var urunMiktar = (decimal)miktar;
                decimal urunTutar = urunMiktar * urun.BIRIM_FIYAT.Value;

                // A negative UYGULANACAK_INDIRIM_TUTARI is subtracted and so raises the row
                // amount. For example, 2 × 10 = 20 with -5 gives 25. Positive values are left out
                // here and collected in toplamIskonto instead.
                if (urun.UYGULANACAK_INDIRIM_TUTARI.HasValue && urun.UYGULANACAK_INDIRIM_TUTARI.Value < 0)
                {
                    urunTutar -= urun.UYGULANACAK_INDIRIM_TUTARI.Value;
                }

                // Rows that are not ACIK, such as IKRAM or IADE, are still printed but add nothing
                // to the subtotal, the discount or the paid totals.
                hesap = urun.DURUM_ID == (int)TBLSIPARISDURUM.ACIK ? hesap + urunTutar : hesap;
                toplamIskonto = urun.DURUM_ID == (int)TBLSIPARISDURUM.ACIK && urun.UYGULANACAK_INDIRIM_TUTARI > 0 ? toplamIskonto + urun.UYGULANACAK_INDIRIM_TUTARI.Value : toplamIskonto;

                // ODENEN_NAKIT and its siblings are converted through their string form with
                // decimal.Parse, so a value whose text does not parse under the current culture
                // throws.
                toplamNakit = urun.DURUM_ID == (int)TBLSIPARISDURUM.ACIK ? toplamNakit + decimal.Parse(urun.ODENEN_NAKIT.ToString()) : toplamNakit;
                toplamKredi = urun.DURUM_ID == (int)TBLSIPARISDURUM.ACIK ? toplamKredi + decimal.Parse(urun.ODENEN_KREDI.ToString()) : toplamKredi;
                toplamTicket = urun.DURUM_ID == (int)TBLSIPARISDURUM.ACIK ? toplamTicket + decimal.Parse(urun.ODENEN_TICKET.ToString()) : toplamTicket;
                toplamCariAktarma = urun.DURUM_ID == (int)TBLSIPARISDURUM.ACIK ? toplamCariAktarma + decimal.Parse(urun.ODENEN_CARI_AKTARMA.ToString()) : toplamCariAktarma;
                // Rounded to 2 places for display only. urunTutar was already computed from the
                // unrounded quantity.
                miktar = Math.Round(miktar, 2);

                // The KAYNAK_REF test uses the first row for every line, so all rows follow the
                // same printing rule.
                if (siparisDetaylari[0].KAYNAK_REF != -120 && siparisDetaylari[0].KAYNAK_REF != -100)
                {
                    // IKRAM and IADE rows show the word "İkram" or "İade" in the amount column in
                    // place of a price.
                    if (urun.DURUM_ID == (int)TBLSIPARISDURUM.IKRAM || urun.DURUM_ID == (int)TBLSIPARISDURUM.IADE)
                    {
                        // Names longer than 23 characters are cut to their first 20 plus "...". A
                        // 25-character name becomes 23 characters.
                        nGraphics.DrawString(urun.URUN_ADI.Length > 23 ? urun.URUN_ADI.Substring(0, 20) + "..." : urun.URUN_ADI, boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                        nGraphics.DrawString(miktar.ToString() + " " + urun.BIRIM_KOD, regularFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD, s + Offset);
                        nGraphics.DrawString(urun.DURUM_ID == (int)TBLSIPARISDURUM.IKRAM ? "İkram" : (urun.DURUM_ID == (int)TBLSIPARISDURUM.IADE ? "İade" : ""), regularFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD2, s + Offset);
                        Offset += LOGWIDTH;
                    }
                    else
                    {
                        // A row with a positive amount or remaining quantity prints normally.
                        // Anything else, such as a fully paid row with quantity 0 and amount 0, is
                        // printed struck through.
                        if (urunTutar > decimal.Zero || miktar > 0)
                        {
                            nGraphics.DrawString(urun.URUN_ADI.Length > 23 ? urun.URUN_ADI.Substring(0, 20) + "..." : urun.URUN_ADI, boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                            nGraphics.DrawString(miktar.ToString() + " " + urun.BIRIM_KOD, regularFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD, s + Offset);
                            nGraphics.DrawString(Math.Round(urunTutar, 2).ToString(), regularFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD2, s + Offset);
                            Offset += LOGWIDTH;
                        }
                        else
                        {
                            nGraphics.DrawString(urun.URUN_ADI.Length > 23 ? urun.URUN_ADI.Substring(0, 20) + "..." : urun.URUN_ADI, strikeFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                            nGraphics.DrawString(miktar.ToString() + " " + urun.BIRIM_KOD, strikeFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD, s + Offset);
                            nGraphics.DrawString(Math.Round(urunTutar, 2).ToString(), strikeFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD2, s + Offset);
                            Offset += LOGWIDTH;
                        }
                    }
                }
                else
                {
                    // For KAYNAK_REF -120 or -100, rows whose amount is zero are left out entirely
                    // rather than struck through.
                    if (urunTutar != decimal.Zero)
                    {
                        nGraphics.DrawString(urun.URUN_ADI.Length > 23 ? urun.URUN_ADI.Substring(0, 20) + "..." : urun.URUN_ADI, boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                        nGraphics.DrawString(miktar.ToString() + " " + urun.BIRIM_KOD, regularFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD, s + Offset);
                        nGraphics.DrawString(Math.Round(urunTutar, 2).ToString(), regularFont8, new SolidBrush(Color.Black), stepx + QRCODELOCATIONYADD2, s + Offset);
                        Offset += LOGWIDTH;
                    }
                }

                // With HESAP_FISI_DETAYLANDIR set, the row's option, note and special note are
                // each printed under it when not null or empty. They wrap at 30 units less than
                // the paper width and use the same line-count estimate with bA.
                if (ayarlar.HESAP_FISI_DETAYLANDIR)
                {
                    if (urun.URUN_SECENEGI != null && urun.URUN_SECENEGI != "")
                    {
                        string acklm = "* " + urun.URUN_SECENEGI;
                        SizeF sizef = nGraphics.MeasureString(acklm, regularFont8, kagitGenisligi - 30);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(acklm, regularFont8, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight8 * (acklm.Length / bA == 0 ? 1 : acklm.Length / bA);
                        if (acklm.Length > bA) { int mod_x = 0; mod_x = acklm.Length % bA == 0 ? 1 : acklm.Length % bA; if (mod_x > 1) { Offset += (maxCharHeight8); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    if (urun.ACIKLAMA != null && urun.ACIKLAMA != "")
                    {

                        string acklm = "Açıklama : " + urun.ACIKLAMA;
                        SizeF sizef = nGraphics.MeasureString(acklm, regularFont8, kagitGenisligi - 30);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(acklm, regularFont8, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight8 * (acklm.Length / bA == 0 ? 1 : acklm.Length / bA);
                        if (acklm.Length > bA) { int mod_x = 0; mod_x = acklm.Length % bA == 0 ? 1 : acklm.Length % bA; if (mod_x > 1) { Offset += (maxCharHeight8); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    if (urun.SATIR_OZEL_ACIKLAMA != null && urun.SATIR_OZEL_ACIKLAMA != "")
                    {
                        string acklm = "Özel Açıklama : " + urun.SATIR_OZEL_ACIKLAMA;
                        SizeF sizef = nGraphics.MeasureString(acklm, regularFont8, kagitGenisligi - 30);
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), sizef);

                        nGraphics.DrawString(acklm, regularFont8, System.Drawing.Brushes.Black, layoutRect, StringFormat.GenericTypographic);

                        Offset += maxCharHeight8 * (acklm.Length / bA == 0 ? 1 : acklm.Length / bA);
                        if (acklm.Length > bA) { int mod_x = 0; mod_x = acklm.Length % bA == 0 ? 1 : acklm.Length % bA; if (mod_x > 1) { Offset += (maxCharHeight8); } }
                        layoutRect = new RectangleF(new PointF(stepx, s + Offset), layoutSize);
                    }
                    // A third of a line is added after each row's details, to separate it from the
                    // next product.
                    Offset += maxCharHeight8 / 3;
                }
            }

            nGraphics.DrawString(cizgi, regularFont8, new SolidBrush(Color.Black), stepx, s + Offset); Offset += LOGWIDTH;
            // Without a discount, a single bold total line is printed. With one, the gross amount
            // is struck through, followed by the discount and the net total. For example, hesap
            // 120 and toplamIskonto 20 print 120 struck, İndirim 20 and Hesap 100.
            if (toplamIskonto <= decimal.Zero)
            {
                nGraphics.DrawString("Hesap: ₺" + Math.Round((hesap - toplamIskonto), 2).ToString(), boldFont12, new SolidBrush(System.Drawing.Color.Black), stepx, s + Offset);
            }
            else
            {
                nGraphics.DrawString("Hesap: ₺" + Math.Round((hesap), 2).ToString(), strikeFont8, new SolidBrush(System.Drawing.Color.Black), stepx, s + Offset);
                Offset += LOGHEIGHT;
                nGraphics.DrawString("İndirim: ₺" + Math.Round((toplamIskonto), 2).ToString(), boldFont10, new SolidBrush(System.Drawing.Color.Black), stepx, s + Offset);
                Offset += LOGHEIGHT;
                nGraphics.DrawString("Hesap: ₺" + Math.Round((hesap - toplamIskonto), 2).ToString(), boldFont12, new SolidBrush(System.Drawing.Color.Black), stepx, s + Offset);
            }
            Offset += LOGHEIGHT;
            // The "Alınan Ödemeler" heading appears only when at least one payment total is
            // positive. Each positive total then gets its own line below it.
            if (toplamNakit > decimal.Zero || toplamKredi > decimal.Zero || toplamTicket > decimal.Zero || toplamCariAktarma > decimal.Zero)
            {
                nGraphics.DrawString("Alınan Ödemeler", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                Offset += LOGWIDTH;
            }

            if (toplamNakit > decimal.Zero)
            {
                nGraphics.DrawString("Nakit", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                // The amount column sits halfway to the quantity column, using integer division.
                // On 75 mm paper that is 4 + (4 + 170) / 2 - 5 = 86; on 50 mm paper it is 0 + 112
                // / 2 - 5 = 51.
                nGraphics.DrawString(Math.Round(toplamNakit, 2).ToString(), boldFont8, new SolidBrush(Color.Black), stepx + (stepx + QRCODELOCATIONYADD) / 2 - 5, s + Offset);
                Offset += LOGWIDTH;
            }

            if (toplamKredi > decimal.Zero)
            {
                nGraphics.DrawString("Kredi Kartı", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                nGraphics.DrawString(Math.Round(toplamKredi, 2).ToString(), boldFont8, new SolidBrush(Color.Black), stepx + (stepx + QRCODELOCATIONYADD) / 2 - 5, s + Offset);
                Offset += LOGWIDTH;
            }

            if (toplamTicket > decimal.Zero)
            {
                nGraphics.DrawString("Ticket", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                nGraphics.DrawString(Math.Round(toplamTicket, 2).ToString(), boldFont8, new SolidBrush(Color.Black), stepx + (stepx + QRCODELOCATIONYADD) / 2 - 5, s + Offset);
                Offset += LOGWIDTH;
            }

            if (toplamCariAktarma > decimal.Zero)
            {
                nGraphics.DrawString("Açık Hesap", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
                nGraphics.DrawString(Math.Round(toplamCariAktarma, 2).ToString(), boldFont8, new SolidBrush(Color.Black), stepx + (stepx + QRCODELOCATIONYADD) / 2 - 5, s + Offset);
                Offset += LOGWIDTH;
            }

            nGraphics.DrawString("Afiyet olsun! Yine bekleriz...", boldFont8, new SolidBrush(Color.Black), stepx, s + Offset);
            Offset += LOGHEIGHT;

            string txt = "GastroPOS -- https://www.pos-vendor.example";

            // Offset is not advanced after this footer text, so the QR code's position is measured
            // from the same Offset.
            nGraphics.DrawString(txt, new Font("Verdana", 5), new SolidBrush(Color.Black), stepx, s + Offset);
            if (ayarlar.QR_CODE_YAZDIR)
            {
                try
                {
                    var qrCode = new QRCoder.QRCodeGenerator();
                    // The QR code encodes the order id as text at error-correction level L.
                    // GetGraphic(10) renders 10 pixels per module, and the bitmap is then scaled
                    // to 75 × 75 when drawn.
                    var data = qrCode.CreateQrCode(siparisDetaylari[0].SIPARIS_ID.Value.ToString(), QRCoder.QRCodeGenerator.ECCLevel.L);
                    var code = new QRCoder.QRCode(data);
                    var qrBmp = code.GetGraphic(10);
                    var imgQRCode = qrBmp;
                    // Drawn 10 units below the footer text, at stepx + QRCODELOCATIONX.
                    e.Graphics.DrawImage(imgQRCode, stepx + QRCODELOCATIONX, s + Offset + 10, QRCODESIZEW, QRCODESIZEH);
                }
                catch (Exception ex)
                {
                    // A failure while generating or drawing the QR code is written to the console.
                    // The rest of the page has already been drawn and is unaffected.
                    Console.Write(ex);
                }
            }

        }
    }
}
