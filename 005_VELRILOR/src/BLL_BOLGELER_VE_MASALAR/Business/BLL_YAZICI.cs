/*
 * Draws one printed receipt page for an order from the order-detail rows in siparisDetaylari,
 * sized for the paper type of the active printer. It is a PrintPage handler: it reads the system
 * settings JSON, then draws an optional logo and a header chosen by the order type. It then draws
 * the item table, totals, a footer and an optional QR code. Drawing position is kept in the Offset
 * member, which every step advances and none resets, and discounts build up in the toplamIskonto
 * member. Both therefore need to be set to their starting values before each page is printed.
 */
using DRANOREL;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using EntityFramework.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using QRCoder;
using DRANOREL.Entity;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {

        #region *** Çalışıyor -- Orjinal ***

        /// <summary>
        /// Needs siparisDetaylari to have at least one row whose SIPARIS_ID has a value, because
        /// the first row alone picks the order type, the header lookup and the QR content. Lookups
        /// go through several BLL classes, so each printed page queries the database.
        /// </summary>
        private void pdoc_PrintPageOrj(object sender, PrintPageEventArgs e)
        {
            // These starting values match paper type 2, apart from logoPointKucuk (200 here, 220
            // for type 2). A KAGIT_TIPI other than 1 or 2 prints with these defaults.
            Int32 width = 300;
            Graphics g = e.Graphics;
            Int32 yLokasyonu = 2;
            Int32 xLokasyonu = 4;
            Int32 Mlokasyonu = yLokasyonu;
            // Estimated characters per line for three text sizes. They turn a string length into a
            // line count when wrapped text moves Offset down; the 700, 500 and 400 series go with
            // the small, medium and large heading fonts.
            Int32 SatirdaEh700 = 42;
            Int32 SatirdaEh500 = 30;
            Int32 SatirdaEh400 = 26;
            // Font sizes are named by tier, not by point size; fnt30, fnt40 and fnt50 are 45, 55
            // and 65 pt on wide paper. Both paper branches replace every font, so these objects
            // only stay in use when KAGIT_TIPI is neither 1 nor 2.
            Font fnt = new Font("Arial", 10);
            Font fntb = new Font("Arial", 10, FontStyle.Bold);
            Font fntsr = new Font("Arial", 10, FontStyle.Strikeout);

            Font fnt10 = new Font("Arial", 12);
            Font fntb10 = new Font("Arial", 12, FontStyle.Bold);
            Font fntsr10 = new Font("Arial", 12, FontStyle.Strikeout);

            Font fnt14 = new Font("Arial", 14);
            Font fntb14 = new Font("Arial", 14, FontStyle.Bold);
            Font fntsr14 = new Font("Arial", 14, FontStyle.Strikeout);

            Font fnt30 = new Font("Arial", 45);
            Font fntb30 = new Font("Arial", 45, FontStyle.Bold);

            Font fnt40 = new Font("Arial", 55);
            Font fntb40 = new Font("Arial", 55, FontStyle.Bold);

            Font fnt50 = new Font("Arial", 65);
            Font fntb50 = new Font("Arial", 65, FontStyle.Bold);

            // The QR code is scaled to a 75×75 square. Only its x offset changes with paper type
            // (100 or 50).
            Int32 qrCodeBoyutu = 75;
            Int32 qrCodeGenislik = 75;
            Int32 qrCodeXPozisyon = 100;

            // Besides logo sizing, these values set the item table layout: logoGenislik and
            // logoGenisliKucuk are the x offsets of the quantity and amount columns. logoXPozisyon
            // and logoYPozisyon are the gaps below the table header and the height of each item
            // row. logoYPozisyonKucuk spaces the total and footer lines.
            Int32 logoGenislik = 170;
            Int32 logoGenisliKucuk = 230;
            Int32 logoXPozisyon = 10;
            Int32 logoYPozisyon = 20;
            Int32 logoYPozisyonKucuk = 25;
            // Width and height of the logo image when drawn. The height is also used to push
            // Offset below the logo.
            Int32 logoPoint = 290;
            Int32 logoPointKucuk = 200;
            // Dashed separator line. The narrow paper gets a shorter one so it fits the smaller
            // width.
            string tire = "-------------------------------------------------------------";
            // Paper type 1 is the narrow roll: width 200 instead of 300, about two-thirds of the
            // font sizes, and smaller column offsets and spacings.
            if (aktifYazici.KAGIT_TIPI == 1)
            {
                width = 200;
                g = e.Graphics;
                yLokasyonu = 1;
                xLokasyonu = 0;
                Mlokasyonu = yLokasyonu;
                SatirdaEh700 = 28;
                SatirdaEh500 = 20;
                SatirdaEh400 = 17;
                fnt = new Font("Arial", 7);
                fntb = new Font("Arial", 7, FontStyle.Bold);
                fntsr = new Font("Arial", 7, FontStyle.Strikeout);

                fnt10 = new Font("Arial", 8);
                fntb10 = new Font("Arial", 8, FontStyle.Bold);
                fntsr10 = new Font("Arial", 8, FontStyle.Strikeout);

                fnt14 = new Font("Arial", 11);
                fntb14 = new Font("Arial", 11, FontStyle.Bold);
                fntsr14 = new Font("Arial", 11, FontStyle.Strikeout);

                fnt30 = new Font("Arial", 18);
                fntb30 = new Font("Arial", 18, FontStyle.Bold);

                fnt40 = new Font("Arial", 23);
                fntb40 = new Font("Arial", 23, FontStyle.Bold);

                fnt50 = new Font("Arial", 36);
                fntb50 = new Font("Arial", 36, FontStyle.Bold);
                tire = "-----------------------------------------------------------";
                qrCodeXPozisyon = 50;

                logoGenislik = 112;
                logoGenisliKucuk = 155;
                logoXPozisyon = 7;
                logoYPozisyon = 15;
                logoYPozisyonKucuk = 18;
                logoPoint = 190;
                logoPointKucuk = 140;
            }

            // Paper type 2 sets the wide-roll values explicitly, so they no longer depend on the
            // starting defaults.
            if (aktifYazici.KAGIT_TIPI == 2)
            {
                width = 300;
                g = e.Graphics;
                yLokasyonu = 2;
                xLokasyonu = 4;
                Mlokasyonu = yLokasyonu;
                SatirdaEh700 = 42;
                SatirdaEh500 = 30;
                SatirdaEh400 = 26;
                fnt = new Font("Arial", 10);
                fntb = new Font("Arial", 10, FontStyle.Bold);
                fntsr = new Font("Arial", 10, FontStyle.Strikeout);

                fnt10 = new Font("Arial", 12);
                fntb10 = new Font("Arial", 12, FontStyle.Bold);
                fntsr10 = new Font("Arial", 12, FontStyle.Strikeout);

                fnt14 = new Font("Arial", 14);
                fntb14 = new Font("Arial", 14, FontStyle.Bold);
                fntsr14 = new Font("Arial", 14, FontStyle.Strikeout);

                fnt30 = new Font("Arial", 45);
                fntb30 = new Font("Arial", 45, FontStyle.Bold);

                fnt40 = new Font("Arial", 55);
                fntb40 = new Font("Arial", 55, FontStyle.Bold);

                fnt50 = new Font("Arial", 65);
                fntb50 = new Font("Arial", 65, FontStyle.Bold);
                tire = "-------------------------------------------------------------";
                qrCodeXPozisyon = 100;

                logoGenislik = 170;
                logoGenisliKucuk = 230;
                logoXPozisyon = 10;
                logoYPozisyon = 20;
                logoYPozisyonKucuk = 25;
                logoPoint = 290;
                logoPointKucuk = 220;
            }

            // Line heights used to step Offset, each being the font height plus the yLokasyonu
            // gap. fntHeight30 follows fnt (the small font) and fntHeight follows fnt10; the names
            // do not match the point sizes.
            float fntHeight30 = fnt.GetHeight() + yLokasyonu;
            float fntHeight = fnt10.GetHeight() + yLokasyonu;
            float fntHeight500 = fnt14.GetHeight() + yLokasyonu;
            float fntHeight1000 = fnt50.GetHeight() + yLokasyonu;
            // Layout box for centered and left-aligned single lines. It is one medium line high
            // and as wide as the paper, and is rebuilt at the current Offset after every step.
            SizeF maxLayoutSize = new SizeF(width, fntHeight500);
            // Mlokasyonu + Offset is the y used by every draw call, so a nonzero Offset at entry
            // shifts the whole receipt down.
            RectangleF currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);


            // tek satır başlığı sağa doğru hizalamak için
            StringFormat flags = new StringFormat(StringFormatFlags.NoClip);
            // Both are built from flags before flags gets its own alignment. So format ends up
            // centered, format1 right-aligned and flags left-aligned.
            StringFormat format = new StringFormat(flags);
            StringFormat format1 = new StringFormat(flags);
            format.Alignment = StringAlignment.Center;
            format1.Alignment = StringAlignment.Far;
            flags.Alignment = StringAlignment.Near;
            Brush myBrush = Brushes.Black;
            string ortaEnter = Environment.NewLine;
            // Takes the first system settings row and reads three switches from its JSON:
            // GUNLUK_SIPARIS_NO_GOSTER, HESAP_FISI_DETAYLANDIR and QR_CODE_YAZDIR. With no row,
            // ayarEntity is null and reading AYAR_JSON throws.
            var ayarEntity = new BLL_SISTEM().GetAll().FirstOrDefault();
            var json = ayarEntity.AYAR_JSON;
            var ayarJson = JsonConvert.DeserializeObject<Ayarlar>(json);

            // bmp drawn upon bitmap
            Image picture = null;

            // If the logo file is missing or unreadable, the exception is swallowed and the
            // receipt prints without a logo.
            try
            {
                picture = Image.FromFile(@"C:\hesapfisi.jpg");
            }
            catch (Exception)
            {
            }

            // The logo is always drawn at the page origin (0,0), not at Offset. It is scaled to
            // logoPoint × logoPointKucuk.
            if (picture != null)
            {
                Bitmap bmp = new Bitmap(picture);
                e.Graphics.DrawImage(bmp, 0, 0, logoPoint, logoPointKucuk);
                // Moves the text start below the logo, overlapping it by 10 px. Example: on type 2
                // paper, Offset grows by 220 − 10 = 210.
                Offset = Offset + logoPointKucuk -10;
                currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
            }

            // Table order: the header comes from the active-orders view. If no view row matches
            // the order ID, no header is drawn for this type.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)EnumSiparisTip.MASADA)
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var sb = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();

                if (sb != null)
                {
                    // With the daily-number setting on, the order number is printed very large on
                    // the left. The table name, print time and order ID are stacked in a narrow
                    // column to its right.
                    if (ayarJson.GUNLUK_SIPARIS_NO_GOSTER)
                    {
                        string GunlukSiparisNo = sb.GUNLUK_SIPARIS_NO.ToString();
                        int siparisNoLength = GunlukSiparisNo.Length;
                        // Drawn 10 px left of the margin. Offset then moves only 15 px, so the
                        // next lines start level with the big number instead of below it.
                        g.DrawString(GunlukSiparisNo, fnt40, new SolidBrush(Color.Black), xLokasyonu - 10, Mlokasyonu + Offset);
                        Offset = Offset + 15;

                        // The right-hand column starts further right when the daily number has
                        // more than two digits. Example: "7" or "42" puts it at x + 100, "123" at
                        // x + 137.
                        g.DrawString(sb.MASA_ADI, fntb14, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight500;
                        g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight;
                        g.DrawString("# " + sb.ID, fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight30;
                    }
                    else
                    {
                        // Without the big number, each line is centered in the full-width box:
                        // table name, then number, ID and staff, then the current time.
                        g.DrawString(sb.MASA_ADI, fntb14, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight500;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        g.DrawString("#" + sb.GUNLUK_SIPARIS_NO + " - " + sb.ID + " - " + sb.OLUSTURAN_PERSONEL, fntb, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    
                }
            }

            // Delivery order with an address: customer, phones, address, directions and payment
            // method are printed when present. Then come a separator, the order line and the
            // order's own transaction time.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)EnumSiparisTip.ADRES)
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var sb = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sb != null)
                {
                    String text = "";
                    // Each optional block is skipped when its value is null or empty. Skipped
                    // blocks add no height.
                    if (sb.CARI_UNVAN != null && sb.CARI_UNVAN != "")
                    {
                        // Write something to the page
                        text = sb.CARI_UNVAN;
                        g.DrawString("Müşteri", fnt, myBrush, currentLayout, flags);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        // The text is measured with the paper width as the wrap limit, and the box
                        // is sized to that measurement. DrawString can then wrap long names onto
                        // more lines.
                        SizeF measurePageSize = g.MeasureString(text, fntb14, width);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text, fntb14, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight500 * (int)(text.Length / SatirdaEh400 == 0 ? 1 : text.Length / SatirdaEh400));
                        // Lines used are estimated from the character count, not from the measured
                        // size. Example: on type 2 paper (26 per line), a 60-char name gives 60/26
                        // = 2 lines, plus one for the remainder 8, so 3. A 53-char name leaves
                        // remainder 1, which adds no line, and under 26 chars counts as 1 line.
                        if (text.Length > SatirdaEh400)
                        {
                            int sonSatir = 0;
                            // A remainder of 0 is mapped to 1, so an exact multiple of the line
                            // length adds no extra line. Only a remainder of 2 or more adds one.
                            sonSatir = text.Length % SatirdaEh400 == 0 ? 1 : text.Length % SatirdaEh400;
                            if (sonSatir > 1) Offset = Offset + fntHeight500;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    if (sb.CARI_TELEFON != null && sb.CARI_TELEFON != "")
                    {
                        // Write something to the page
                        text = sb.CARI_TELEFON;
                        g.DrawString("Telefon", fnt, myBrush, currentLayout, flags);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        SizeF measurePageSize = g.MeasureString(text, fntb10, width);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text, fntb10, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight * (int)(text.Length / SatirdaEh500 == 0 ? 1 : text.Length / SatirdaEh500));
                        if (text.Length > SatirdaEh500)
                        {
                            int sonSatir = 0;
                            sonSatir = text.Length % SatirdaEh500 == 0 ? 1 : text.Length % SatirdaEh500;
                            if (sonSatir > 1) Offset = Offset + fntHeight;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    // The second phone has no label of its own; it sits directly under the first
                    // phone's value.
                    if (sb.CARI_TELEFON2 != null && sb.CARI_TELEFON2 != "")
                    {
                        // Write something to the page
                        text = sb.CARI_TELEFON2;
                        SizeF measurePageSize = g.MeasureString(text, fntb10, width);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text, fntb10, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight * (int)(text.Length / SatirdaEh500 == 0 ? 1 : text.Length / SatirdaEh500));
                        if (text.Length > SatirdaEh500)
                        {
                            int sonSatir = 0;
                            sonSatir = text.Length % SatirdaEh500 == 0 ? 1 : text.Length % SatirdaEh500;
                            if (sonSatir > 1) Offset = Offset + fntHeight;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    // Address and directions use the small bold font with the 700-series character
                    // count. So each estimated line holds more characters than for the customer
                    // name.
                    if (sb.ADRES != null && sb.ADRES != "")
                    {
                        // Write something to the page
                        text = sb.ADRES;
                        g.DrawString("Adres", fnt, myBrush, currentLayout, flags);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        SizeF measurePageSize = g.MeasureString(text, fntb, width);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text, fntb, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight30 * (int)(text.Length / SatirdaEh700 == 0 ? 1 : text.Length / SatirdaEh700));
                        if (text.Length > SatirdaEh700)
                        {
                            int sonSatir = 0;
                            sonSatir = text.Length % SatirdaEh700 == 0 ? 1 : text.Length % SatirdaEh700;
                            if (sonSatir > 1) Offset = Offset + fntHeight30;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    if (sb.ADRES_TARIFI != null && sb.ADRES_TARIFI != "")
                    {
                        // Write something to the page
                        text = sb.ADRES_TARIFI;
                        g.DrawString("Tarif", fnt, myBrush, currentLayout, flags);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        SizeF measurePageSize = g.MeasureString(text, fntb, width);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text, fntb, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight30 * (int)(text.Length / SatirdaEh700 == 0 ? 1 : text.Length / SatirdaEh700));
                        if (text.Length > SatirdaEh700)
                        {
                            int sonSatir = 0;
                            sonSatir = text.Length % SatirdaEh700 == 0 ? 1 : text.Length % SatirdaEh700;
                            if (sonSatir > 1) Offset = Offset + fntHeight;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    // The payment type code is looked up in the cash-type table and printed by
                    // name. If the code has no match, "Belirtilmemiş" is printed.
                    if (sb.PAKET_ODEME_TIPI != null)
                    {
                        // Write something to the page
                        var kasaTip = new SBT_KASA_TIP();
                        // The result of this query replaces the empty instance created on the line
                        // above, so kasaTip is null when no match is found.
                        kasaTip = new BLL_SBT_KASA_TIP().GetAll(a => (int)a.ID == (int)sb.PAKET_ODEME_TIPI).FirstOrDefault();
                        string text1;
                        if (kasaTip != null) text1 = kasaTip.ADI; else text1 = "Belirtilmemiş";
                        g.DrawString("Ödeme Yöntemi", fnt, myBrush, currentLayout, flags);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        g.DrawString(text1, fnt, myBrush, currentLayout, flags);
                        // Get Y Location
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    // The separator and the order line are drawn even when none of the optional
                    // customer blocks were printed.
                    g.DrawString(tire, fnt, myBrush, currentLayout, flags);
                    Offset = Offset + fntHeight30;
                    // Page line
                    currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    g.DrawString("#" + sb.GUNLUK_SIPARIS_NO + " - " + sb.ID + " - " + sb.OLUSTURAN_PERSONEL, fntb, myBrush, currentLayout, format);
                    Offset = Offset + fntHeight30;
                    currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    // Write something to the page
                    g.DrawString(sb.T_ISLEM_TARIHI.ToString(), fnt, myBrush, currentLayout, format);
                    Offset = Offset + fntHeight30;
                    currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                }
                else
                {
                    // When the view has no row for this order, the table name and daily number
                    // come from the first detail row. The current time is printed instead of a
                    // transaction time.
                    g.DrawString(siparisDetaylari[0].MASA_ADI, fntb14, myBrush, currentLayout, format);
                    Offset = Offset + fntHeight500;
                    currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    g.DrawString("#" + siparisDetaylari[0].GUNLUK_SIPARIS_NO + " - " + sipDetayID, fntb, myBrush, currentLayout, format);
                    Offset = Offset + fntHeight30;
                    currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);

                    g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), fnt, myBrush, currentLayout, format);
                    Offset = Offset + fntHeight30;
                    currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                }
            }

            // Quick sale: the header is looked up first in the closed-order view. Only if nothing
            // is found there does it fall back to the active-orders view. Both paths print a fixed
            // label instead of a table name.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)EnumSiparisTip.HIZLI_SATIS)
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                // Closed-order rows give the opening time (ACILIS_SAATI) printed under the title;
                // this branch never prints the current time.
                var sb = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sb != null)
                {
                    if (ayarJson.GUNLUK_SIPARIS_NO_GOSTER)
                    {
                        string GunlukSiparisNo = sb.GUNLUK_SIPARIS_NO.ToString();
                        int siparisNoLength = GunlukSiparisNo.Length;
                        g.DrawString(GunlukSiparisNo, fnt40, new SolidBrush(Color.Black), xLokasyonu - 10, Mlokasyonu + Offset);
                        Offset = Offset + 15;

                        g.DrawString(sb.MASA_ADI, fntb14, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight500;
                        g.DrawString(sb.ACILIS_SAATI.ToString(), fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight;
                        g.DrawString("# " + sb.ID, fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight30;
                    }
                    else
                    {
                        g.DrawString("Perakende Satış", fntb14, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight500;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        // Write something to the page
                        g.DrawString("#" + sb.GUNLUK_SIPARIS_NO, fnt, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        // Write something to the page
                        g.DrawString(sb.ACILIS_SAATI.ToString(), fnt, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight30;
                    }
                }
                else
                {
                    // Fallback for an order that is not yet closed. It draws the same layout from
                    // the active-orders row; if that is also missing, no header is printed.
                    var sbAktif = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                    if (sbAktif != null)
                    {
                        if (ayarJson.GUNLUK_SIPARIS_NO_GOSTER)
                        {
                            string GunlukSiparisNo = sbAktif.GUNLUK_SIPARIS_NO.ToString();
                            int siparisNoLength = GunlukSiparisNo.Length;
                            g.DrawString(GunlukSiparisNo, fnt40, new SolidBrush(Color.Black), xLokasyonu - 10, Mlokasyonu + Offset);
                            Offset = Offset + 15;

                            g.DrawString("Perakende Satış", fntb14, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                            Offset = Offset + fntHeight500;
                            g.DrawString(sbAktif.ACILIS_SAATI.ToString(), fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                            Offset = Offset + fntHeight;
                            g.DrawString("# " + sbAktif.ID, fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                            Offset = Offset + fntHeight30;
                        }
                        else
                        {
                            g.DrawString("Perakende Satış", fntb14, myBrush, currentLayout, format);
                            Offset = Offset + fntHeight500;
                            currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                            // Write something to the page
                            g.DrawString("#" + sbAktif.GUNLUK_SIPARIS_NO, fnt, myBrush, currentLayout, format);
                            Offset = Offset + fntHeight30;
                            currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                            // Write something to the page
                            g.DrawString(sbAktif.ACILIS_SAATI.ToString(), fnt, myBrush, currentLayout, format);
                            Offset = Offset + fntHeight30;
                        }
                    }
                }
                // Rebuilt here because the big-number branches position text by coordinates and do
                // not refresh currentLayout.
                currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
            }

            // Self-service orders use the same closed-then-active lookup as quick sales. The title
            // is taken from SIPARIS_BASLIK_SIPARIS_SAHIBI on the first detail row when it is not
            // null.
            if (siparisDetaylari[0].SIPARIS_TIP == (int)EnumSiparisTip.SELF_SERVIS )
            {
                int sipDetayID = siparisDetaylari[0].SIPARIS_ID.Value;
                var sb = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                if (sb != null)
                {
                    if (ayarJson.GUNLUK_SIPARIS_NO_GOSTER)
                    {
                        string GunlukSiparisNo = sb.GUNLUK_SIPARIS_NO.ToString();
                        int siparisNoLength = GunlukSiparisNo.Length;
                        g.DrawString(GunlukSiparisNo, fnt40, new SolidBrush(Color.Black), xLokasyonu - 10, Mlokasyonu + Offset);
                        Offset = Offset + 15;

                        // In the big-number layout the owner name alone replaces the title. In the
                        // centered layout below it is appended after "Self Servis - ".
                        g.DrawString((siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null) ? siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", fntb14, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight500;
                        g.DrawString(sb.ACILIS_SAATI.ToString(), fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight;
                        g.DrawString("# " + sb.ID, fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                        Offset = Offset + fntHeight30;
                    }
                    else
                    {
                        // An empty but non-null owner still takes the first form and prints "Self
                        // Servis - " with nothing after it.
                        g.DrawString((siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null) ? "Self Servis - " + siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", fntb14, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight500;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        // Write something to the page
                        g.DrawString("#" + sb.GUNLUK_SIPARIS_NO + " - " + sb.OLUSTURAN_PERSONEL, fnt, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        // Write something to the page
                        g.DrawString(sb.ACILIS_SAATI.ToString(), fnt, myBrush, currentLayout, format);
                        Offset = Offset + fntHeight30;
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                       
                }
                else
                {
                    var sbAktif = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == sipDetayID).FirstOrDefault();
                    if (sbAktif != null)
                    {
                        if (ayarJson.GUNLUK_SIPARIS_NO_GOSTER)
                        {
                            string GunlukSiparisNo = sbAktif.GUNLUK_SIPARIS_NO.ToString();
                            int siparisNoLength = GunlukSiparisNo.Length;
                            g.DrawString(GunlukSiparisNo, fnt40, new SolidBrush(Color.Black), xLokasyonu - 10, Mlokasyonu + Offset);
                            Offset = Offset + 15;

                            g.DrawString((siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null) ? siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", fntb14, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                            Offset = Offset + fntHeight500;
                            g.DrawString(sbAktif.ACILIS_SAATI.ToString(), fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                            Offset = Offset + fntHeight;
                            g.DrawString("# " + sbAktif.ID, fnt, new SolidBrush(Color.Black), xLokasyonu + (siparisNoLength > 2 ? 137 : 100), Mlokasyonu + Offset);
                            Offset = Offset + fntHeight30;
                        }
                        else
                        {
                            g.DrawString((siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null) ? "Self Servis - " + siparisDetaylari[0].SIPARIS_BASLIK_SIPARIS_SAHIBI : "Self Servis", fntb14, myBrush, currentLayout, format);
                            Offset = Offset + fntHeight500;
                            currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                            // Write something to the page
                            g.DrawString("#" + sbAktif.GUNLUK_SIPARIS_NO + " - " + sbAktif.OLUSTURAN_PERSONEL, fnt, myBrush, currentLayout, format);
                            Offset = Offset + fntHeight30;
                            currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                            // Write something to the page
                            g.DrawString(sbAktif.ACILIS_SAATI.ToString(), fnt, myBrush, currentLayout, format);
                            Offset = Offset + fntHeight30;
                            currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                        }
                        
                    }
                }
            }
            
            // Write something to the page
            g.DrawString(tire, fnt, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            // Fixed 15 px step under the separator, not a font-based line height. Together with
            // the following steps it sets the spacing of the table header.
            Offset = Offset + 15;
            // Write something to the page
            g.DrawString("Ürün Adı", fntb, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            // Column headers sit at the same x offsets used later for each item's quantity and
            // amount. Changing logoGenislik or logoGenisliKucuk moves header and values together.
            g.DrawString("Miktar", fntb, new SolidBrush(Color.Black), xLokasyonu + logoGenislik, Mlokasyonu + Offset);
            g.DrawString("Tutar", fntb, new SolidBrush(Color.Black), xLokasyonu + logoGenisliKucuk, Mlokasyonu + Offset);
            // Gap from header to separator is logoXPozisyon (10 or 7). The gap from the separator
            // to the first item row is logoYPozisyon (20 or 15).
            Offset = Offset + logoXPozisyon;
            g.DrawString(tire, fnt, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            Offset = Offset + logoYPozisyon;

            // Running gross total of the printed line amounts, before positive discounts are taken
            // off.
            decimal hesap = 0;
            int siparisId = siparisDetaylari[0].SIPARIS_ID.Value;
            // Payment records for all detail IDs are fetched in one query. Each item then filters
            // them in memory.
            List<long> siparisDetayIdList = siparisDetaylari.Select(a => a.ID).ToList();
            List<TBL_ODEME_DETAY> odemeDetayList = new BLL_ODEME_DETAY().GetAll(a => siparisDetayIdList.Contains(a.SIPARISDETAY_ID.Value)).ToList();
            // Every row in siparisDetaylari is added to the totals, including cancelled,
            // complimentary and returned lines. Their drawn line shows a status word instead of an
            // amount, but their tutar still goes into hesap.
            foreach (var item in siparisDetaylari)
            {
                double miktar = 0;
                // The source-reference test looks at the first detail row only, so the whole
                // receipt uses one mode.
                if (siparisDetaylari[0].KAYNAK_REF != -120 && siparisDetaylari[0].KAYNAK_REF != -100  ) // -120 = eft satiş fişi // -100 =  e-satış faturası
                {
                    // The quantity to bill is the ordered quantity minus what has already been
                    // paid for this detail. Example: MIKTAR 3 with payments of 1 and 0.5 leaves
                    // 1.5.
                    miktar = double.Parse(item.MIKTAR.ToString());
                    if (odemeDetayList.Count > 0)
                    {
                        long siparisDetayID = item.ID;
                        // Detail rows with no payments match nothing here, so their quantity is
                        // left unchanged.
                        var odemeDetayListTemp = odemeDetayList.Where(a => a.SIPARISDETAY_ID == siparisDetayID);

                        foreach (TBL_ODEME_DETAY oDetay in odemeDetayListTemp )
                        {
                            // Subtraction is done in decimal and the result converted back to
                            // double, avoiding binary rounding drift when several partial payments
                            // are deducted.
                            miktar = (double)((decimal)miktar - decimal.Parse(oDetay.ODENEN_MIKTAR.Value.ToString())); 
                        }
                    }
                }
                else
                {
                    // For the two special source references the full quantity is printed and
                    // billed, and recorded payments are ignored.
                    miktar = float.Parse(item.MIKTAR.ToString());
                }
              
                decimal miktarHesapValue = decimal.Parse(miktar.ToString());
                // Line amount is remaining quantity times unit price. Example: 1.5 × 20 = 30. A
                // null BIRIM_FIYAT throws here.
                decimal tutar = miktarHesapValue * item.BIRIM_FIYAT.Value;
                if (item.UYGULANACAK_INDIRIM_TUTARI.HasValue)
                {
                    // A negative discount value raises the line amount by its absolute value.
                    // Example: 30 with −5 becomes 35. Positive values leave tutar unchanged and go
                    // to toplamIskonto instead.
                    if (item.UYGULANACAK_INDIRIM_TUTARI.Value < 0)
                    {
                        tutar = tutar - item.UYGULANACAK_INDIRIM_TUTARI.Value;
                    }
                }


                // hesap gets the unrounded amount, so rounding for display never changes the
                // total.
                hesap = hesap + tutar;
                // toplamIskonto is a member that keeps growing across items, so any value it
                // already holds at entry is part of the printed discount.
                toplamIskonto =toplamIskonto + (item.UYGULANACAK_INDIRIM_TUTARI.HasValue && item.UYGULANACAK_INDIRIM_TUTARI > 0 ? item.UYGULANACAK_INDIRIM_TUTARI.Value : 0);
                // Rounded only after tutar is computed, so this affects the printed quantity text
                // alone.
                miktar = Math.Round(miktar, 2);

                // In the normal mode, a status of cancel, complimentary or return prints its name
                // in the amount column. Other lines print their amount, in strikeout when nothing
                // is left to pay.
                if (siparisDetaylari[0].KAYNAK_REF != -120 && siparisDetaylari[0].KAYNAK_REF != -100)
                {
                    if (item.DURUM_ID == (int)Enum_SDurum.IPTAL || item.DURUM_ID == (int)Enum_SDurum.IKRAM || item.DURUM_ID == (int)Enum_SDurum.IADE)
                    {
                        // Names longer than 23 characters are cut to the first 20 plus "...", 23
                        // characters in all. A name of exactly 23 is printed whole.
                        g.DrawString((item.URUN_ADI.Length > 23 ? item.URUN_ADI.Substring(0, 20) + "..." : item.URUN_ADI), fntb, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
                        // Write Row Value
                        g.DrawString(miktar.ToString() + " " + item.BIRIM_KOD, fnt, new SolidBrush(Color.Black), xLokasyonu + logoGenislik, Mlokasyonu + Offset);
                        // Write Row Value
                        g.DrawString(item.DURUM_ID == (int)Enum_SDurum.IKRAM ? "İkram" : item.DURUM_ID == (int)Enum_SDurum.IADE ? "İade" : item.DURUM_ID == (int)Enum_SDurum.IPTAL ? "İptal" : string.Empty, fnt, new SolidBrush(Color.Black), xLokasyonu + logoGenisliKucuk, Mlokasyonu + Offset);
                        Offset = Offset + logoYPozisyon;

                    }
                    else
                    {
                        // A line stays in normal print while either amount or quantity is
                        // positive. A fully paid line (quantity 0, amount 0) is drawn in
                        // strikeout.
                        if (tutar > 0 || miktar > 0)
                        {
                            g.DrawString((item.URUN_ADI.Length > 23 ? item.URUN_ADI.Substring(0, 20) + "..." : item.URUN_ADI), fntb, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
                            // Write Row Value
                            g.DrawString(miktar.ToString() + " " + item.BIRIM_KOD, fnt, new SolidBrush(Color.Black), xLokasyonu + logoGenislik, Mlokasyonu + Offset);
                            // Write Row Value
                            g.DrawString(Math.Round(tutar, 2).ToString(), fnt, new SolidBrush(Color.Black), xLokasyonu + logoGenisliKucuk, Mlokasyonu + Offset);
                            Offset = Offset + logoYPozisyon;
                        }
                        else
                        {
                            // Struck-out lines still take a full row height, so fully paid items
                            // keep their place on the receipt.
                            g.DrawString((item.URUN_ADI.Length > 23 ? item.URUN_ADI.Substring(0, 20) + "..." : item.URUN_ADI), fntsr, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
                            // Write Row Value
                            g.DrawString(miktar.ToString() + " " + item.BIRIM_KOD, fntsr, new SolidBrush(Color.Black), xLokasyonu + logoGenislik, Mlokasyonu + Offset);
                            // Write Row Value
                            g.DrawString(Math.Round(tutar, 2).ToString(), fntsr, new SolidBrush(Color.Black), xLokasyonu + logoGenisliKucuk, Mlokasyonu + Offset);
                            Offset = Offset + logoYPozisyon;
                        }
                    }
                }
                else
                {
                    // For the special source references, lines whose amount is exactly zero are
                    // left out and take no space. Negative amounts are still printed.
                    if (tutar != 0)
                    {
                        g.DrawString((item.URUN_ADI.Length > 23 ? item.URUN_ADI.Substring(0, 20) + "..." : item.URUN_ADI), fntb, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
                        // Write Row Value
                        g.DrawString(miktar.ToString() + " " + item.BIRIM_KOD, fnt, new SolidBrush(Color.Black), xLokasyonu + logoGenislik, Mlokasyonu + Offset);
                        // Write Row Value
                        g.DrawString(Math.Round(tutar, 2).ToString(), fnt, new SolidBrush(Color.Black), xLokasyonu + logoGenisliKucuk, Mlokasyonu + Offset);
                        Offset = Offset + logoYPozisyon;
                    }
                }
                // When detailed receipts are enabled, the item's option, note and special note
                // each go on wrapped lines under the row. Their height is estimated like the
                // header blocks above.
                if (ayarJson.HESAP_FISI_DETAYLANDIR)
                {
                    if (item.URUN_SECENEGI != null && item.URUN_SECENEGI != "")
                    {
                        var text12 = "* " + item.URUN_SECENEGI;
                        // Wrapped 30 px narrower than the paper, which leaves a margin on the
                        // right for these indented notes.
                        SizeF measurePageSize = g.MeasureString(text12, fnt, width - 30);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text12, fnt, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight30 * (int)(text12.Length / SatirdaEh700 == 0 ? 1 : text12.Length / SatirdaEh700));
                        // Same character-count estimate as the header blocks, using the 700
                        // series. Example: on narrow paper (28 per line) a 70-char note gives 2
                        // lines, plus one for the remainder 14, so 3.
                        if (text12.Length > SatirdaEh700)
                        {
                            int sonSatir = 0;
                            sonSatir = text12.Length % SatirdaEh700 == 0 ? 1 : text12.Length % SatirdaEh700;
                            if (sonSatir > 1) Offset = Offset + fntHeight30;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    if (item.ACIKLAMA != null && item.ACIKLAMA != "")
                    {
                        // Write something to the page
                        var text12 = "Açıklama : " + item.ACIKLAMA;
                        SizeF measurePageSize = g.MeasureString(text12, fnt, width - 30);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text12, fnt, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight30 * (int)(text12.Length / SatirdaEh700 == 0 ? 1 : text12.Length / SatirdaEh700));
                        if (text12.Length > SatirdaEh700)
                        {
                            int sonSatir = 0;
                            sonSatir = text12.Length % SatirdaEh700 == 0 ? 1 : text12.Length % SatirdaEh700;
                            if (sonSatir > 1) Offset = Offset + fntHeight30;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    if (item.SATIR_OZEL_ACIKLAMA != null && item.SATIR_OZEL_ACIKLAMA != "")
                    {
                        // Write something to the page
                        var text12 = "Özel Açıklama : " + item.SATIR_OZEL_ACIKLAMA;
                        SizeF measurePageSize = g.MeasureString(text12, fnt, width - 30);
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), measurePageSize);
                        g.DrawString(text12, fnt, Brushes.Black, currentLayout, StringFormat.GenericTypographic);
                        // Get Y Location
                        Offset = Offset + (fntHeight30 * (int)(text12.Length / SatirdaEh700 == 0 ? 1 : text12.Length / SatirdaEh700));
                        if (text12.Length > SatirdaEh700)
                        {
                            int sonSatir = 0;
                            sonSatir = text12.Length % SatirdaEh700 == 0 ? 1 : text12.Length % SatirdaEh700;
                            if (sonSatir > 1) Offset = Offset + fntHeight30;
                        }
                        // Get Y Location END
                        currentLayout = new RectangleF(new PointF(xLokasyonu, Mlokasyonu + Offset), maxLayoutSize);
                    }
                    // Adds a third of a small line after each item's detail block, including items
                    // that had no notes to print.
                    Offset = Offset + fntHeight30 / 3;
                }
            }



            // Closing separator of the item table; it is drawn even when no item row was printed.
            g.DrawString(tire, fnt, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            Offset = Offset + logoYPozisyon;
            // With no positive discount the net total is printed alone. Here toplamIskonto is
            // zero, unless it was negative on entry.
            if (toplamIskonto <= 0)
            {
                // Write something to the page
                g.DrawString("Hesap: ₺" + Math.Round(hesap - toplamIskonto, 2).ToString(), fntb14, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            }
            else
            {
                // With a discount, the gross total is struck through, followed by the discount and
                // the net. Example: hesap 100 and toplamIskonto 15 print 100, 15 and 85.
                g.DrawString("Hesap: ₺" + Math.Round(hesap, 2).ToString(), fntsr, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
                Offset = Offset + logoYPozisyonKucuk;
                g.DrawString("İndirim: ₺" + Math.Round(toplamIskonto, 2).ToString(), fntb10, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
                Offset = Offset + logoYPozisyonKucuk;
                g.DrawString("Hesap: ₺" + Math.Round(hesap - toplamIskonto, 2).ToString(), fntb14, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            }
            // Footer lines are spaced by logoYPozisyonKucuk (25 or 18), the same step used between
            // the total lines.
            Offset = Offset + logoYPozisyonKucuk;
            g.DrawString("Afiyet olsun! Yine bekleriz...", fntb, new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);
            Offset = Offset + logoYPozisyonKucuk;
            // A fixed credit line, printed in a 5 pt Verdana font at the bottom.
            var projectUrl = "GastroPOS -- https://www.pos-vendor.example";
            g.DrawString(projectUrl, new Font("Verdana", 5), new SolidBrush(Color.Black), xLokasyonu, Mlokasyonu + Offset);

            // The QR code is drawn only when the setting is on. Any error while building or
            // drawing it goes to the console and does not stop the page.
            if (ayarJson.QR_CODE_YAZDIR)
            {
                try
                {
                    QRCodeGenerator qrGenerator = new QRCodeGenerator();
                    // The code encodes only the order ID in decimal text, at the lowest error
                    // correction level.
                    QRCodeData qrCodeData = qrGenerator.CreateQrCode(siparisDetaylari[0].SIPARIS_ID.Value.ToString(), QRCodeGenerator.ECCLevel.L);
                    QRCode qrCode = new QRCode(qrCodeData);
                    // Rendered at 10 pixels per module and then scaled down by DrawImage to the
                    // fixed 75×75 square. The resolution is reduced, not the module count.
                    Bitmap qrCodeImage = qrCode.GetGraphic(10);
                    Image img = qrCodeImage;
                    // Placed 10 px below the current Offset, which was last advanced before the
                    // credit line was drawn. Offset is not advanced for the QR code itself.
                    e.Graphics.DrawImage(img, xLokasyonu + qrCodeXPozisyon, Mlokasyonu + Offset + 10, qrCodeGenislik, qrCodeBoyutu);
                }
                catch (Exception exc)
                {
                    Console.Write(exc);
                }
            }
        }


        #endregion
    }
}
