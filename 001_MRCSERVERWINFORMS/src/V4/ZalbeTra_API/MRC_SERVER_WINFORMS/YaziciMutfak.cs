/*
 * Prints kitchen order slips, one per order and printer, in chunks of at most 30 detail rows.
 * print loads every order-detail row that has a printer name and groups the rows by order, then by
 * printer. It stores each chunk in the odList field and calls PrintDocument.Print, which raises
 * pdoc_PrintPage on the same thread. That handler reads odList and moves the shared Offset field
 * down the page as it draws the header, the items and, for delivery orders, the customer details,
 * total and QR code. It also marks each printed detail row in the database. print resets Offset to
 * 10 after each job, because the handler never rewinds it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System;
using System.Windows.Forms;
using VELRILOR.Business;
using DRANOREL;
using VELRILOR.View;
using VELRILOR.Business.Sabit;
using Newtonsoft.Json;
using DRANOREL.Entity;
using System.Drawing.Text;
using QRCoder;
using Microsoft.Win32;
using System.Management;
using VELRILOR;

namespace MRC_SERVER_WINFORMS
{
    public class YaziciMutfak
    {
        PrintDocument pdoc = null;
        String masaNo = string.Empty;
        /// <summary>
        /// The rows for the slip being printed now. print replaces this list before every Print
        /// call, and pdoc_PrintPage reads only this field, so it must hold the intended chunk when
        /// Print is called.
        /// </summary>
        List<VW_SIPARIS_DETAY_BOLUM_YAZICI> odList = new List<VW_SIPARIS_DETAY_BOLUM_YAZICI>();
        List<VW_SIPARIS_DETAY_SECENEK_BOLUM_YAZICI> odListSecenek = new List<VW_SIPARIS_DETAY_SECENEK_BOLUM_YAZICI>();
        TBL_YAZICI aktifYazici = new TBL_YAZICI();
        /// <summary>
        /// Running vertical cursor in page units, shared by pdoc_PrintPage and the two wrapping
        /// helpers. Every drawn line adds its height here, and the next line is placed at topLeftY
        /// plus this value.
        /// </summary>
        float Offset = 0f;

        /// <summary>
        /// Loads all rows from the view that have a printer name and sends one slip per order, per
        /// printer and per 30-row chunk. It also sends a second copy when the first row of a chunk
        /// names a second printer in YAZICI_OZEL_ALAN_1. The yazici argument does not affect which
        /// rows are printed.
        /// </summary>
        public void print(string yazici)
        {
            // The full result set is loaded once. Grouping, filtering and chunking then happen in
            // memory on this list.
            odList = new BLL_VIEW_SIPARIS_DETAY_BOLUM_YAZICI().GetAll(a => a.YAZICI_ADI != null).ToList();
            PrintDialog pd = new PrintDialog();
            PrintDocument doc = new PrintDocument();
            PrinterSettings ps = new PrinterSettings();
            Font font = new Font("Verdana", 15);
            PaperSize psize = new PaperSize();
            pd.Document = doc;
            // The handler does not set HasMorePages, so each Print call produces exactly one page
            // from whatever odList holds at that moment.
            doc.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
            DialogResult result = DialogResult.None;
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = doc;
            // Distinct order ids, in first-seen order. Each one drives a separate set of slips.
            var groupByDemo = odList.GroupBy(p => p.SIPARIS_ID).Select(g => new { g.Key });
            // Keeps a reference to the full result set, because odList is overwritten below with
            // subsets before each print.
            var odListInner = odList;
            foreach (var item in groupByDemo)
            {
                // Rows of the current order. They are used only to find which printers this order
                // targets.
                odList = odListInner.Where(a => a.SIPARIS_ID == item.Key).ToList();
                var groupByInner = odList.GroupBy(p => p.YAZICI_ADI).Select(g => new { g.Key });
                foreach (var i in groupByInner)
                {
                    // Filters the full set again on both keys, so odList now holds every row for
                    // one order on one printer.
                    odList = odListInner.Where(a => a.YAZICI_ADI == i.Key && a.SIPARIS_ID == item.Key).ToList();

                    if (odList.Count > 0)
                    {
                        // Page count is rows / 30 + 1. With 45 rows this gives 2 pages of 30 and
                        // 15. With exactly 30 rows it also gives 2, but the second slice is empty
                        // and the Count check below skips it.
                        int paging = odList.Count / 30;
                        paging += 1;
                        // Holds the full per-order, per-printer list so Skip/Take can slice it
                        // while odList is reassigned to each slice.
                        var temporaryProducts = odList;
                        for (int paginator = 0; paginator < paging; paginator++)
                        {
                            int skip = paginator * 30;
                            // The slice is at most 30 rows. This bounds how many items one slip
                            // draws, because the handler prints one page per call.
                            odList = temporaryProducts
                                .Skip(skip)
                                .Take(30)
                                .ToList();
                            // Guards both empty slices and the odList[0] reads below and in the
                            // handler.
                            if (odList.Count > 0)
                            {
                                // The target printer comes from the data row itself. All rows in
                                // this slice share it because of the grouping above.
                                doc.PrinterSettings.PrinterName = odList[0].YAZICI_ADI;
                                // Synchronous: the PrintPage handler runs and draws this slice
                                // before Print returns, so odList and Offset can safely be changed
                                // afterwards.
                                doc.Print();
                                // An optional second printer name on the row makes the same slice
                                // print again there. Offset is reset first, so the copy also
                                // starts 10 units from the top.
                                if (odList[0].YAZICI_OZEL_ALAN_1 != null && odList[0].YAZICI_OZEL_ALAN_1 != "")
                                {
                                    // Restores the cursor for the copy, because the previous
                                    // handler run left Offset at the bottom of the first slip.
                                    Offset = 10f;
                                    doc.PrinterSettings.PrinterName = odList[0].YAZICI_OZEL_ALAN_1;
                                    doc.Print();
                                }
                                // Resets the cursor before the next chunk, order or printer, so
                                // each slip starts 10 units down. Leaving this out would push
                                // later slips off the page.
                                Offset = 10f;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Draws one wrapped string and advances Offset by an estimated line count. The count is
        /// length / fontSatirKarakterSayisi, at least 1, plus one more line when the text is longer
        /// than a line and the remainder is above 1. For example, with 42 characters per line, 100
        /// characters give 2 + 1 = 3 lines, while 84 characters give exactly 2.
        /// </summary>
        void parcala(string gelenDeger, Graphics gf, int startX, int startY, RectangleF layout, SizeF layoutSize, Font font, float lineheight, int pageSizeWidth, int fontSatirKarakterSayisi)
        {
            // Measures the text wrapped to pageSizeWidth. The resulting height lets DrawString
            // wrap inside a box that fits the text.
            SizeF tempSize = gf.MeasureString(gelenDeger, font, pageSizeWidth);
            layout = new RectangleF(new PointF(startX, startY + Offset),
                        tempSize);
            gf.DrawString(gelenDeger, font, Brushes.Black, layout, StringFormat.GenericTypographic);
            // Integer division: strings shorter than one line give 0, which the ternary turns into
            // 1 so every string takes at least one line.
            Offset += lineheight * (gelenDeger.Length / fontSatirKarakterSayisi == 0 ? 1 : gelenDeger.Length / fontSatirKarakterSayisi);
            if (gelenDeger.Length > fontSatirKarakterSayisi)
            {
                int modlu = 0;
                // A remainder of 0 is mapped to 1, so exact multiples of the line length add no
                // extra line.
                modlu = gelenDeger.Length % fontSatirKarakterSayisi == 0 ? 1 : gelenDeger.Length % fontSatirKarakterSayisi;
                if (modlu > 1)
                    Offset += lineheight;

            }
        }

        /// <summary>
        /// Splits a note into fixed 28-character pieces and draws each piece as its own line in
        /// bold 13-pt Arial. A note under 28 characters takes one 32-unit line. A longer note takes
        /// 22 units per piece plus 10 after the last piece. For example, 60 characters give pieces
        /// of 28, 28 and 4, and Offset grows by 22 × 3 + 10 = 76.
        /// </summary>
        void aciklamaParcala(string gelenDeger, Graphics graphics, int startX, int startY)
        {
            int uzunluk = 0;
            string yaz = string.Empty;

            // Starts at -28 so the first increment in the loop gives a start index of 0.
            int cut = -28;
            uzunluk = gelenDeger.Length;
            // Strings of exactly 28 characters go to the loop and come out as one 22-unit piece
            // followed by the 10-unit gap.
            if (gelenDeger.Length < 28)
            {
                graphics.DrawString(gelenDeger, new Font("Arial", 13, FontStyle.Bold), new SolidBrush(System.Drawing.Color.Black), startX, startY + Offset);
                Offset += 32;
            }
            else
            {
                // uzunluk counts the characters not yet drawn. When fewer than 28 remain, the
                // substring takes only those, which keeps Substring inside the string.
                while (uzunluk > 0)
                {

                    cut += 28;
                    if (uzunluk < 28)
                        yaz = gelenDeger.Substring(cut, uzunluk);
                    else
                        yaz = gelenDeger.Substring(cut, 28);

                    graphics.DrawString(yaz, new Font("Arial", 13, FontStyle.Bold), new SolidBrush(System.Drawing.Color.Black), startX, startY + Offset);
                    Offset += 22;
                    uzunluk = uzunluk - 28;
                }
                // Extra gap after a multi-line note, separating it from whatever is drawn next.
                Offset += 10;
            }
        }
        /// <summary>
        /// Draws one slip from odList. Header fields all come from odList[0], which is valid
        /// because print groups every chunk by a single order and printer. Layout values start at
        /// the wide defaults and are overridden by KAGIT_TIPI. The order-level section is drawn
        /// first, then each item, and finally the delivery-only footer with payment, total and QR
        /// code. Offset is left at the bottom of the drawn content.
        /// </summary>
        void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Width in page units used for layout rectangles and for wrapping measurements.
            int sayfaMaxLength = 300;
            Graphics graphics = e.Graphics;
            int startX = 4;
            int startY = 2;

            int topLeftY = startY;
            // Approximate characters per line for regular text. The _Bbsb and _Musteri variants
            // are the same estimate for larger fonts. They only drive the Offset line-count
            // arithmetic, not the actual wrapping done by DrawString.
            int FontSatirKarakterSayisi = 42;
            int FontSatirKarakterSayisi_Bbsb = 30; // Ürün adı ve telefon
            int FontSatirKarakterSayisi_Musteri = 26; //Müşteri
            #region Font Ayarları 80mm
            // Default font set, used when KAGIT_TIPI is neither 1 nor 2. Type 2 reassigns the same
            // sizes.
            Font _drawFont = new System.Drawing.Font("Arial", 10);
            Font _drawFont_Bold = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            Font _drawFont_Strikeout = new System.Drawing.Font("Arial", 10, FontStyle.Strikeout);

            Font _drawFont_NORMAL = new System.Drawing.Font("Arial", 12);
            Font _drawFont_Bold_NORMAL = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            Font _drawFont_Strikeout_NORMAL = new System.Drawing.Font("Arial", 12, FontStyle.Strikeout);

            Font _drawFont_BIG = new System.Drawing.Font("Arial", 14);
            Font _drawFont_Bold_BIG = new System.Drawing.Font("Arial", 14, FontStyle.Bold);
            Font _drawFont_Strikeout_BIG = new System.Drawing.Font("Arial", 14, FontStyle.Strikeout);

            Font _drawFont_HUGE = new System.Drawing.Font("Arial", 45);
            Font _drawFont_Bold_HUGE = new System.Drawing.Font("Arial", 45, FontStyle.Bold);

            Font _drawFont_GiantHeader = new System.Drawing.Font("Arial", 55);
            Font _drawFont_GiantHeader_Bold = new System.Drawing.Font("Arial", 55, FontStyle.Bold);

            Font _drawFont_GiantHeader_Masa = new System.Drawing.Font("Arial", 65);
            Font _drawFont_GiantHeader_Masa_Bold = new System.Drawing.Font("Arial", 65, FontStyle.Bold);

            // Width and height, in page units, of the QR code drawn at the end of delivery slips.
            int yQrCode = 75;
            int xQrCode = 75;
            // Horizontal shift of the QR code from startX.
            int xConst = 100;
            int xConstMasa = 170;
            int xConstGidip = 230;
            int xConstGeri = 10;
            int xEzmeOffset = 20;
            int EllipsisOffset = 25;
            // Used as the logo's drawn width.
            int masaAdiFontY = 290;
            // Used as the logo's drawn height and as the amount Offset skips past it.
            int bascanFontY = 220;


            // Separator line drawn between sections. The narrow layout uses a shorter one.
            string bosluk = "-------------------------------------------------------------";
            float _drawFont_Height, _drawFontBold_Height, _drawFontBigBold_Height;

            SizeF layoutSize_DrawFont;
            RectangleF layout_DrawFont;
            StringFormat stringFormat_Center;
            StringFormat stringFormat_Left;
            StringFormat stringFormat_Right;
            Brush brush_color;
            #endregion

            #region Font Ayarları 56mm
            // Paper type 1 switches to the narrow layout: page width 200 instead of 300, smaller
            // fonts, fewer characters per line, and smaller logo and QR offsets.
            if (odList[0].KAGIT_TIPI == 1)
            {
                sayfaMaxLength = 200;
                graphics = e.Graphics;

                startX = 0;
                startY = 1;

                topLeftY = startY;
                FontSatirKarakterSayisi = 28;
                FontSatirKarakterSayisi_Bbsb = 20;
                FontSatirKarakterSayisi_Musteri = 17;
                #region Font Ayarları
                _drawFont = new System.Drawing.Font("Arial", 7);
                _drawFont_Bold = new System.Drawing.Font("Arial", 7, FontStyle.Bold);
                _drawFont_Strikeout = new System.Drawing.Font("Arial", 7, FontStyle.Strikeout);

                _drawFont_NORMAL = new System.Drawing.Font("Arial", 8);
                _drawFont_Bold_NORMAL = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
                _drawFont_Strikeout_NORMAL = new System.Drawing.Font("Arial", 8, FontStyle.Strikeout);

                _drawFont_BIG = new System.Drawing.Font("Arial", 11);
                _drawFont_Bold_BIG = new System.Drawing.Font("Arial", 11, FontStyle.Bold);
                _drawFont_Strikeout_BIG = new System.Drawing.Font("Arial", 11, FontStyle.Strikeout);

                _drawFont_HUGE = new System.Drawing.Font("Arial", 18);
                _drawFont_Bold_HUGE = new System.Drawing.Font("Arial", 18, FontStyle.Bold);

                _drawFont_GiantHeader = new System.Drawing.Font("Arial", 23);
                _drawFont_GiantHeader_Bold = new System.Drawing.Font("Arial", 23, FontStyle.Bold);

                _drawFont_GiantHeader_Masa = new System.Drawing.Font("Arial", 36);
                _drawFont_GiantHeader_Masa_Bold = new System.Drawing.Font("Arial", 36, FontStyle.Bold);

                bosluk = "-----------------------------------------------------------";

                xConst = 50;
                xConstMasa = 112;
                xConstGidip = 155;
                xConstGeri = 7;
                xEzmeOffset = 15;
                EllipsisOffset = 18;
                masaAdiFontY = 190;
                bascanFontY = 130;
                #endregion
            }
            #endregion

            #region Font Ayarları 76mm
            // Paper type 2 reapplies the default wide values, except for bascanFontY, which
            // becomes 200 instead of 220. This makes the logo shorter than on an unspecified paper
            // type.
            if (odList[0].KAGIT_TIPI == 2)
            {
                sayfaMaxLength = 300;
                graphics = e.Graphics;

                startX = 4;
                startY = 2;

                topLeftY = startY;
                FontSatirKarakterSayisi = 42;
                FontSatirKarakterSayisi_Bbsb = 30;
                FontSatirKarakterSayisi_Musteri = 26;
                #region Font Ayarları
                _drawFont = new System.Drawing.Font("Arial", 10);
                _drawFont_Bold = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
                _drawFont_Strikeout = new System.Drawing.Font("Arial", 10, FontStyle.Strikeout);

                _drawFont_NORMAL = new System.Drawing.Font("Arial", 12);
                _drawFont_Bold_NORMAL = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                _drawFont_Strikeout_NORMAL = new System.Drawing.Font("Arial", 12, FontStyle.Strikeout);

                _drawFont_BIG = new System.Drawing.Font("Arial", 14);
                _drawFont_Bold_BIG = new System.Drawing.Font("Arial", 14, FontStyle.Bold);
                _drawFont_Strikeout_BIG = new System.Drawing.Font("Arial", 14, FontStyle.Strikeout);

                _drawFont_HUGE = new System.Drawing.Font("Arial", 45);
                _drawFont_Bold_HUGE = new System.Drawing.Font("Arial", 45, FontStyle.Bold);

                _drawFont_GiantHeader = new System.Drawing.Font("Arial", 55);
                _drawFont_GiantHeader_Bold = new System.Drawing.Font("Arial", 55, FontStyle.Bold);

                _drawFont_GiantHeader_Masa = new System.Drawing.Font("Arial", 65);
                _drawFont_GiantHeader_Masa_Bold = new System.Drawing.Font("Arial", 65, FontStyle.Bold);

                bosluk = "-------------------------------------------------------------";
                #region QR Code
                xConst = 100;
                xConstMasa = 170;
                xConstGidip = 230;
                xConstGeri = 10;
                xEzmeOffset = 20;
                EllipsisOffset = 25;
                masaAdiFontY = 290;
                bascanFontY = 200;
                #endregion
                #endregion
            }
            #endregion

            // Each line height is the font height plus startY, so consecutive lines keep a small
            // gap of startY units.
            _drawFont_Height = _drawFont.GetHeight() + startY;
            _drawFontBold_Height = _drawFont_NORMAL.GetHeight() + startY; // Eklenen Urunler
            _drawFontBigBold_Height = _drawFont_BIG.GetHeight() + startY;

            // One shared size for single-line rows: full page width and the height of the big
            // font.
            layoutSize_DrawFont = new SizeF(sayfaMaxLength, _drawFontBigBold_Height);
            // RectangleF is a value type holding a fixed top. This is why the code rebuilds the
            // rectangle after every Offset change. Reusing a stale one would overprint earlier
            // lines.
            layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);


            // All three formats share NoClip, so text is not clipped to its box. Alignment is then
            // set per instance.
            stringFormat_Center = new StringFormat(StringFormatFlags.NoClip);
            stringFormat_Left = new StringFormat(stringFormat_Center);
            stringFormat_Right = new StringFormat(stringFormat_Center);

            // The format named stringFormat_Left centres text horizontally, stringFormat_Right
            // aligns it to the far edge, and stringFormat_Center aligns it to the near edge. Calls
            // below choose by these effects.
            stringFormat_Left.Alignment = StringAlignment.Center;
            stringFormat_Right.Alignment = StringAlignment.Far;
            stringFormat_Center.Alignment = StringAlignment.Near;

            brush_color = Brushes.Black;
            string newLine = Environment.NewLine;

            // The order id is captured now for the QR code at the end. .Value throws if the first
            // row has no order id.
            int sipId = odList[0].SIPARIS_ID.Value;
            decimal toplamFiyat = 0;
            // Settings come from the first system row's JSON. If no row exists, sbt_sistem is null
            // and reading AYAR_JSON throws, so nothing is printed.
            SBT_SISTEM sbt_sistem = ((new BLL_SISTEM()).GetAll()).FirstOrDefault();
            string json = sbt_sistem.AYAR_JSON;
            // ayar supplies every feature switch used below, such as daily number, detailed
            // delivery slip, prices, guest count and owner name.
            DRANOREL.Entity.Ayarlar ayar = JsonConvert.DeserializeObject<DRANOREL.Entity.Ayarlar>(json);

            // 60mm ve 80mm şablonları için logo
            Image logo = null;
            // A missing or unreadable logo file is ignored. logo stays null and the slip starts
            // without an image.
            try
            {
                logo = Image.FromFile(@"C:\siparisfisi.jpg");
            }
            catch (Exception)
            {
            }
            if (logo != null)
            {
                Bitmap bmp = new Bitmap(logo);
                // The logo is drawn at the page origin, not at Offset, and is stretched to
                // masaAdiFontY × bascanFontY. With the default layout this is 290 × 220.
                e.Graphics.DrawImage(bmp, 0, 0, masaAdiFontY, bascanFontY);
                // Moves the cursor below the logo plus a 5-unit gap. With the defaults and Offset
                // 10 from print, text then starts at 10 + 220 + 5 = 235.
                Offset = Offset + bascanFontY + 5f; // 5px offset
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
            }



            // 60mm ve 80mm şablonları görünüm
            if (odList[0].SIPARIS_TIP != 2)
            {
                #region QR Option
                // Non-delivery layout with the daily order number shown large at the left and the
                // other header lines to its right.
                if (ayar.GUNLUK_SIPARIS_NO_GOSTER)
                {
                    string gunlukSiparisNo = odList[0].GUNLUK_SIPARIS_NO.ToString();
                    int sayı = gunlukSiparisNo.Length;
                    // Drawn at startX − 10 so the giant digits sit slightly left of the normal
                    // margin.
                    graphics.DrawString(gunlukSiparisNo, _drawFont_GiantHeader, new SolidBrush(System.Drawing.Color.Black), startX - 10, topLeftY + Offset);
                    // Only 15 units are added, so the table name starts beside the large number
                    // rather than below it.
                    Offset += 15;
                    // Side text moves further right when the daily number has more than two
                    // characters. For example, "7" or "42" put it at startX + 100, while "125"
                    // puts it at startX + 137 to clear the wider digits.
                    graphics.DrawString(odList[0].MASA_ADI, _drawFont_Bold_BIG, new SolidBrush(System.Drawing.Color.Black), startX + (sayı > 2 ? 137 : 100), topLeftY + Offset);
                    Offset += _drawFontBigBold_Height;
                    graphics.DrawString(odList[0].ISLEM_TARIHI.ToString(), _drawFont, new SolidBrush(System.Drawing.Color.Black), startX + (sayı > 2 ? 137 : 100), topLeftY + Offset);
                    Offset += _drawFontBold_Height;
                    graphics.DrawString("# " + odList[0].SIPARIS_ID.ToString() + " - " + odList[0].ISLEMI_YAPAN_KULLANICI, _drawFont, new SolidBrush(System.Drawing.Color.Black), startX + (sayı > 2 ? 137 : 100), topLeftY + Offset);
                    Offset += _drawFontBigBold_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }
                else
                {
                    // Non-delivery layout without the daily number: table name, order line, date
                    // and separator stacked on the centred format.
                    graphics.DrawString(odList[0].MASA_ADI, _drawFont_Bold_BIG, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFontBigBold_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    graphics.DrawString("#" + odList[0].GUNLUK_SIPARIS_NO.ToString() + " - " + odList[0].SIPARIS_ID.ToString() + " - " + odList[0].ISLEMI_YAPAN_KULLANICI, _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    graphics.DrawString(odList[0].ISLEM_TARIHI.ToString(), _drawFont, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }
                #endregion

            }
            // Delivery orders (SIPARIS_TIP 2) get a header with customer, phone, address and
            // directions blocks. Most of these blocks depend on DETAYLI_PAKET_SERVIS_FISI.
            if (odList[0].SIPARIS_TIP == 2)
            {
                string telSipAcik = "";
                // Rows with a YS_ORDER_ID show the fixed service label instead of the table name.
                if (odList[0].YS_ORDER_ID == null)
                {
                    graphics.DrawString(odList[0].MASA_ADI, _drawFont_Bold_BIG, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFontBigBold_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }
                else
                {
                    graphics.DrawString("Yemeksepeti", _drawFont_Bold_BIG, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFontBigBold_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                graphics.DrawString("#" + odList[0].GUNLUK_SIPARIS_NO.ToString() + " - " + odList[0].SIPARIS_ID.ToString() + " - " + odList[0].ISLEMI_YAPAN_KULLANICI, _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Left);
                Offset += _drawFont_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                graphics.DrawString(odList[0].ISLEM_TARIHI.ToString(), _drawFont, brush_color, layout_DrawFont, stringFormat_Left);
                Offset += _drawFont_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                Offset += _drawFont_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                // The customer name is always shown when present. Only phone, address and
                // directions depend on the detailed-slip flag.
                if (odList[0].CARI_UNVAN != null && odList[0].CARI_UNVAN != "")
                {
                    telSipAcik = odList[0].CARI_UNVAN;
                    graphics.DrawString("Müşteri", _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    SizeF layoutSizeTel = graphics.MeasureString(telSipAcik, _drawFont_Bold_BIG, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                    graphics.DrawString(telSipAcik, _drawFont_Bold_BIG, Brushes.Black, layout_DrawFont,
                                StringFormat.GenericTypographic);
                    // Same line estimate as parcala, with 26 characters per line. For example, a
                    // 60-character name gives 60 / 26 = 2 lines plus 1 for the remainder of 8, so
                    // 3 big-bold lines.
                    Offset += _drawFontBigBold_Height * (telSipAcik.Length / FontSatirKarakterSayisi_Musteri == 0 ? 1 : telSipAcik.Length / FontSatirKarakterSayisi_Musteri);
                    if (telSipAcik.Length > FontSatirKarakterSayisi_Musteri)
                    {
                        int modlu = 0;
                        modlu = telSipAcik.Length % FontSatirKarakterSayisi_Musteri == 0 ? 1 : telSipAcik.Length % FontSatirKarakterSayisi_Musteri;
                        if (modlu > 1)
                            Offset += _drawFontBigBold_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // The phone block is drawn in normal bold, using the 30-character-per-line
                // estimate for its height.
                if (odList[0].CARI_TELEFON != null && odList[0].CARI_TELEFON != "" && ayar.DETAYLI_PAKET_SERVIS_FISI)
                {
                    telSipAcik = odList[0].CARI_TELEFON;
                    graphics.DrawString("Telefon", _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    SizeF layoutSizeTel = graphics.MeasureString(telSipAcik, _drawFont_Bold_NORMAL, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                    graphics.DrawString(telSipAcik, _drawFont_Bold_NORMAL, Brushes.Black, layout_DrawFont,
                                StringFormat.GenericTypographic);
                    Offset += _drawFontBold_Height * (telSipAcik.Length / FontSatirKarakterSayisi_Bbsb == 0 ? 1 : telSipAcik.Length / FontSatirKarakterSayisi_Bbsb);
                    if (telSipAcik.Length > FontSatirKarakterSayisi_Bbsb)
                    {
                        int modlu = 0;
                        modlu = telSipAcik.Length % FontSatirKarakterSayisi_Bbsb == 0 ? 1 : telSipAcik.Length % FontSatirKarakterSayisi_Bbsb;
                        if (modlu > 1)
                            Offset += _drawFontBold_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // The second phone is drawn directly under the first, with no label of its own.
                if (odList[0].CARI_TELEFON2 != null && odList[0].CARI_TELEFON2 != "" && ayar.DETAYLI_PAKET_SERVIS_FISI)
                {
                    telSipAcik = odList[0].CARI_TELEFON2;
                    SizeF layoutSizeTel = graphics.MeasureString(telSipAcik, _drawFont_Bold_NORMAL, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                    graphics.DrawString(telSipAcik, _drawFont_Bold_NORMAL, Brushes.Black, layout_DrawFont,
                                StringFormat.GenericTypographic);
                    Offset += _drawFontBold_Height * (telSipAcik.Length / FontSatirKarakterSayisi_Bbsb == 0 ? 1 : telSipAcik.Length / FontSatirKarakterSayisi_Bbsb);
                    if (telSipAcik.Length > FontSatirKarakterSayisi_Bbsb)
                    {
                        int modlu = 0;
                        modlu = telSipAcik.Length % FontSatirKarakterSayisi_Bbsb == 0 ? 1 : telSipAcik.Length % FontSatirKarakterSayisi_Bbsb;
                        if (modlu > 1)
                            Offset += _drawFontBold_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // The address uses the small bold font, and its height estimate is based on
                // FontSatirKarakterSayisi, which defaults to 42.
                if (odList[0].CARI_ADRES != null && odList[0].CARI_ADRES != "" && ayar.DETAYLI_PAKET_SERVIS_FISI)
                {
                    telSipAcik = odList[0].CARI_ADRES;
                    graphics.DrawString("Adres", _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    SizeF layoutSizeTel = graphics.MeasureString(telSipAcik, _drawFont_Bold, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                    graphics.DrawString(telSipAcik, _drawFont_Bold, Brushes.Black, layout_DrawFont,
                                StringFormat.GenericTypographic);

                    // For example, with 42 characters per line, a 90-character address adds 2
                    // lines of _drawFont_Height.
                    Offset += _drawFont_Height * (telSipAcik.Length / FontSatirKarakterSayisi == 0 ? 1 : telSipAcik.Length / FontSatirKarakterSayisi);
                    if (telSipAcik.Length > FontSatirKarakterSayisi_Bbsb)
                    {
                        int modlu = 0;
                        modlu = telSipAcik.Length % FontSatirKarakterSayisi == 0 ? 1 : telSipAcik.Length % FontSatirKarakterSayisi;
                        if (modlu > 1)
                            Offset += _drawFont_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // Directions text is drawn in the same style as the address. Any extra wrapped
                // line is counted at the larger _drawFontBold_Height.
                if (odList[0].CARI_ADRES_TARIF != null && odList[0].CARI_ADRES_TARIF != "" && ayar.DETAYLI_PAKET_SERVIS_FISI)
                {
                    telSipAcik = odList[0].CARI_ADRES_TARIF;
                    graphics.DrawString("Tarif", _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    SizeF layoutSizeTel = graphics.MeasureString(telSipAcik, _drawFont_Bold, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                    graphics.DrawString(telSipAcik, _drawFont_Bold, Brushes.Black, layout_DrawFont,
                                StringFormat.GenericTypographic);

                    Offset += _drawFont_Height * (telSipAcik.Length / FontSatirKarakterSayisi == 0 ? 1 : telSipAcik.Length / FontSatirKarakterSayisi);
                    if (telSipAcik.Length > FontSatirKarakterSayisi)
                    {
                        int modlu = 0;
                        modlu = telSipAcik.Length % FontSatirKarakterSayisi == 0 ? 1 : telSipAcik.Length % FontSatirKarakterSayisi;
                        if (modlu > 1)
                            Offset += _drawFontBold_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }


                // Closes the delivery header with a separator before any order-owner or
                // guest-count block.
                graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                Offset += _drawFont_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
            }

            // Settings value 1 prints the order-level owner name once in the header. Value 2
            // instead prints each item's owner inside the item loop.
            if (ayar.SELF_MUSTERI_BILGISI_YAZDIR && ayar.SELF_MUSTERI_BILGISI_ISTE_DEGERI == 1 && odList[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != "" && odList[0].SIPARIS_BASLIK_SIPARIS_SAHIBI != null)
            {
                //Title
                graphics.DrawString(odList[0].SIPARIS_BASLIK_SIPARIS_SAHIBI, _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Center);
                Offset += _drawFontBigBold_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                Offset += _drawFont_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
            }
            // Guest count is printed when enabled. A null or non-positive count shows the
            // placeholder text instead of a number.
            if (ayar.KISI_SAYISI_YAZDIR)
            {
                string KisiSayisi = "";
                if (odList[0].KISI_SAYISI != null && odList[0].KISI_SAYISI > 0)
                {
                    KisiSayisi = odList[0].KISI_SAYISI.ToString();
                }
                else
                {
                    KisiSayisi = "Belirtilmemiş";
                }

                //Title
                graphics.DrawString("Kişi Sayısı = " + KisiSayisi, _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Center);
                Offset += _drawFontBigBold_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                Offset += _drawFont_Height;
                layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
            }

            // Each row is drawn according to DURUM_ID. Status 1, 2 and 4 rows get a status banner,
            // and status 0 rows get the full item detail. Whatever the status, every row is then
            // marked as printed and adds its unpaid amount to the total.
            foreach (VW_SIPARIS_DETAY_BOLUM_YAZICI item in odList)
            {
                // The quantity is converted to float through its string form, for display and for
                // the miktar == 1 price check.
                float miktar = float.Parse(item.MIKTAR.ToString());
                var odID = item.ID;

                string productName = string.Empty;
                string sifirMiktar = "";

                string urunBasligi = "";


                // Status rows (1, 2, 4) print the quantity with the unit name, then the product
                // name, then a status word and a separator. They print no options, notes or price.
                if (item.DURUM_ID == 1 || item.DURUM_ID == 2 || item.DURUM_ID == 4)
                {
                    graphics.DrawString(miktar.ToString() + " " + item.BIRIM_ADI, _drawFont_Bold_NORMAL, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFontBold_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    string urunAdi = item.URUN_ADI;
                    // A product name that fits the 30-character estimate is drawn in the standard
                    // row box. Longer names are measured so DrawString can wrap them.
                    if (urunAdi.Length <= FontSatirKarakterSayisi_Bbsb)
                    {
                        graphics.DrawString(urunAdi, _drawFont_Bold_NORMAL, brush_color, layout_DrawFont, stringFormat_Left);
                        Offset += _drawFontBold_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }
                    else
                    {
                        SizeF layoutSizeTel = graphics.MeasureString(urunAdi, _drawFont_Bold_NORMAL, sayfaMaxLength);
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                        graphics.DrawString(urunAdi, _drawFont_Bold_NORMAL, Brushes.Black, layout_DrawFont,
                                    stringFormat_Left);
                        // Wrapped-name height uses the 30-character estimate. The extra partial
                        // line is counted at _drawFontBigBold_Height, which is slightly taller
                        // than the other lines.
                        Offset += _drawFontBold_Height * (urunAdi.Length / FontSatirKarakterSayisi_Bbsb == 0 ? 1 : urunAdi.Length / FontSatirKarakterSayisi_Bbsb);
                        if (urunAdi.Length > FontSatirKarakterSayisi_Bbsb)
                        {
                            int modlu = 0;
                            modlu = urunAdi.Length % FontSatirKarakterSayisi_Bbsb == 0 ? 1 : urunAdi.Length % FontSatirKarakterSayisi_Bbsb;
                            if (modlu > 1)
                                Offset += _drawFontBigBold_Height;
                        }
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }

                    // One of the three status words is chosen by DURUM_ID. Only one can match, so
                    // exactly one banner line is added.
                    if (item.DURUM_ID == 1)
                    {
                        graphics.DrawString("İKRAM EDİLDİ", _drawFont_Bold_NORMAL, brush_color, layout_DrawFont, stringFormat_Left);
                        Offset += _drawFontBold_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }
                    if (item.DURUM_ID == 2)
                    {
                        graphics.DrawString("İADE EDİLDİ", _drawFont_Bold_NORMAL, brush_color, layout_DrawFont, stringFormat_Left);
                        Offset += _drawFontBold_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                    }
                    if (item.DURUM_ID == 4)
                    {
                        graphics.DrawString("SİLİNDİ", _drawFont_Bold_NORMAL, brush_color, layout_DrawFont, stringFormat_Left);
                        Offset += _drawFontBold_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }
                    graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }
                // Status 0 rows get the full detail: optional special-note banner, owner, name
                // line, options, notes, special notes, optional price and separator.
                if (item.DURUM_ID == 0)
                {
                    // The warning banner depends only on a non-null value. An empty string still
                    // shows the banner, although the notes section below then prints no lines.
                    if (item.SATIR_OZEL_ACIKLAMA != null)
                    {
                        graphics.DrawString("Özel Açıklama Bildirimi", _drawFont_Bold_NORMAL, brush_color, layout_DrawFont, stringFormat_Left);
                        Offset += _drawFontBold_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                        graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                        Offset += _drawFont_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                        graphics.DrawString("Bu sipariş için özel açıklama tanımlandı.", _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                        Offset += _drawFont_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                        graphics.DrawString("Ürün seçenek ve açıklamaları kontrol ediniz.", _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                        Offset += _drawFont_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                        graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                        Offset += _drawFont_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }


                    // Per-item owner name, used when the settings value is 2. It is the
                    // counterpart of the header block used for value 1.
                    if (ayar.SELF_MUSTERI_BILGISI_YAZDIR && ayar.SELF_MUSTERI_BILGISI_ISTE_DEGERI == 2 && item.SIPARIS_DETAY_SIPARIS_SAHIBI != "" && item.SIPARIS_DETAY_SIPARIS_SAHIBI != null)
                    {
                        graphics.DrawString(item.SIPARIS_DETAY_SIPARIS_SAHIBI, _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Center);
                        Offset += _drawFontBigBold_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }

                    // Quantity, unit code and product name are joined into one line. For example,
                    // quantity 2 with unit code AD gives "2 AD " followed by the product name.
                    productName = "" + miktar.ToString() + " " + item.BIRIM_KODU + " " + item.URUN_ADI;
                    SizeF layoutSizeTelLogo = graphics.MeasureString(productName, _drawFont_Bold_NORMAL, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTelLogo);
                    graphics.DrawString(productName, _drawFont_Bold_NORMAL, Brushes.Black, layout_DrawFont,
                    StringFormat.GenericTypographic);
                    // The height estimate for the combined line uses 30 characters per line, so a
                    // 70-character line takes 2 lines plus 1 for the remainder of 10.
                    Offset += _drawFontBold_Height * (productName.Length / FontSatirKarakterSayisi_Bbsb == 0 ? 1 : productName.Length / FontSatirKarakterSayisi_Bbsb);
                    if (productName.Length > FontSatirKarakterSayisi_Bbsb)
                    {
                        int modlu = 0;
                        modlu = productName.Length % FontSatirKarakterSayisi_Bbsb == 0 ? 1 : productName.Length % FontSatirKarakterSayisi_Bbsb;
                        if (modlu > 1)
                            Offset += _drawFontBold_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);


                    #region Urun Secenekleri Yazdir
                    if (item.URUN_SECENEGI != "" && item.URUN_SECENEGI != null)
                    {
                        // Options are comma-separated, and each non-empty piece becomes its own "*
                        // " line. For example, "Acılı,,Soğansız" gives two lines, because the
                        // empty middle piece is skipped.
                        string[] seceneklerListesi = item.URUN_SECENEGI.Split(',');
                        foreach (string seceneklerElement in seceneklerListesi)
                        {
                            if (seceneklerElement != null && seceneklerElement != "")
                            {
                                // Short options go in the fixed-height row box. Options of 42
                                // characters or more are measured and drawn with wrapping.
                                if (seceneklerElement.Length < FontSatirKarakterSayisi)
                                {
                                    graphics.DrawString("* " + seceneklerElement, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                                    Offset += _drawFont_Height;
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                                }
                                else
                                {
                                    SizeF layoutSizeLogo = graphics.MeasureString(seceneklerElement, _drawFont, sayfaMaxLength);
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeLogo);
                                    graphics.DrawString("* " + seceneklerElement, _drawFont, Brushes.Black, layout_DrawFont,
                                                StringFormat.GenericTypographic);
                                    Offset += _drawFont_Height * (seceneklerElement.Length / FontSatirKarakterSayisi == 0 ? 1 : seceneklerElement.Length / FontSatirKarakterSayisi);
                                    if (seceneklerElement.Length > FontSatirKarakterSayisi)
                                    {
                                        int modlu = 0;
                                        modlu = seceneklerElement.Length % FontSatirKarakterSayisi == 0 ? 1 : seceneklerElement.Length % FontSatirKarakterSayisi;
                                        if (modlu > 1)
                                            Offset += _drawFontBold_Height;
                                    }
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                                }
                            }

                        }
                    }

                    #endregion

                    #region Urun Açıklamaları
                    // Notes are split on '|' and prefixed "** ". Unlike options, a piece of
                    // exactly FontSatirKarakterSayisi characters still counts as short.
                    if (item.ACIKLAMA != null && item.ACIKLAMA != "")
                    {
                        string[] seceneklerListesi = item.ACIKLAMA.Split('|');
                        foreach (string seceneklerElement in seceneklerListesi)
                        {
                            if (seceneklerElement != null && seceneklerElement != "")
                            {
                                if (seceneklerElement.Length <= FontSatirKarakterSayisi)
                                {
                                    graphics.DrawString("** " + seceneklerElement, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                                    Offset += _drawFont_Height;
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                                }
                                else
                                {
                                    SizeF layoutSizeLogo = graphics.MeasureString(seceneklerElement, _drawFont, sayfaMaxLength);
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeLogo);
                                    graphics.DrawString("** " + seceneklerElement, _drawFont, Brushes.Black, layout_DrawFont,
                                            StringFormat.GenericTypographic);
                                    Offset += _drawFont_Height * (seceneklerElement.Length / FontSatirKarakterSayisi == 0 ? 1 : seceneklerElement.Length / FontSatirKarakterSayisi);
                                    if (seceneklerElement.Length > FontSatirKarakterSayisi)
                                    {
                                        int modlu = 0;
                                        modlu = seceneklerElement.Length % FontSatirKarakterSayisi == 0 ? 1 : seceneklerElement.Length % FontSatirKarakterSayisi;
                                        if (modlu > 1)
                                            Offset += _drawFontBold_Height;
                                    }
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                                }
                            }
                        }
                    }
                    #endregion

                    #region Siparis Bilgisi Aciklamalari
                    // Row-specific special notes are split on '|' and prefixed "*** ", using the
                    // same short/wrapped rule as options.
                    if (item.SATIR_OZEL_ACIKLAMA != null && item.SATIR_OZEL_ACIKLAMA != "")
                    {
                        string[] seceneklerListesi = item.SATIR_OZEL_ACIKLAMA.Split('|');
                        foreach (string seceneklerElement in seceneklerListesi)
                        {
                            if (seceneklerElement != null && seceneklerElement != "")
                            {
                                if (seceneklerElement.Length < FontSatirKarakterSayisi)
                                {
                                    graphics.DrawString("*** " + seceneklerElement, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                                    Offset += _drawFont_Height;
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                                }
                                else
                                {
                                    SizeF layoutSizeLogo = graphics.MeasureString(seceneklerElement, _drawFont, sayfaMaxLength);
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeLogo);
                                    graphics.DrawString("*** " + seceneklerElement, _drawFont, Brushes.Black, layout_DrawFont,
                                                StringFormat.GenericTypographic);
                                    Offset += _drawFont_Height * (seceneklerElement.Length / FontSatirKarakterSayisi == 0 ? 1 : seceneklerElement.Length / FontSatirKarakterSayisi);
                                    if (seceneklerElement.Length > FontSatirKarakterSayisi)
                                    {
                                        int modlu = 0;
                                        modlu = seceneklerElement.Length % FontSatirKarakterSayisi == 0 ? 1 : seceneklerElement.Length % FontSatirKarakterSayisi;
                                        if (modlu > 1)
                                            Offset += _drawFontBold_Height;
                                    }
                                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                                }
                            }
                        }
                    }
                    #endregion
                    // Prices appear for order type 1 when SIPARIS_FISI_FIYAT_YAZDIR is on, and for
                    // type 2 when the delivery price flag is on. Other order types never show a
                    // price.
                    if ((item.SIPARIS_TIP == 1 && ayar.SIPARIS_FISI_FIYAT_YAZDIR) || (item.SIPARIS_TIP == 2 && ayar.SIPARIS_FISI_FIYAT_YAZDIR_PAKET_SERVIS && item.DURUM_ID != 4))
                    {
                        // A quantity of 1 shows only the total. Otherwise the line shows quantity
                        // × unit price = total, both rounded to 2 decimals. For example, 3 at 4.25
                        // gives a total of 12.75.
                        if (miktar == 1)
                            productName = "Fiyat: ₺" + Math.Round(decimal.Parse(item.MIKTAR.ToString()) * item.BIRIM_FIYAT.Value, 2).ToString();
                        else
                            productName = "Fiyat: " + item.MIKTAR + " x ₺" + Math.Round(item.BIRIM_FIYAT.Value, 2).ToString() + " = ₺" + Math.Round(decimal.Parse(item.MIKTAR.ToString()) * item.BIRIM_FIYAT.Value, 2).ToString();

                        graphics.DrawString(productName, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                        Offset += _drawFont_Height;
                        layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    }

                    graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                }

                // Flags the underlying detail row as printed. This runs for every row, whatever
                // its status, and runs again when a copy goes to the second printer. Indexing [0]
                // throws if the row no longer exists.
                TBL_SIPARIS_DETAY soy = (new BLL_SIPARIS_DETAY()).GetAll(a => a.ID == odID)[0];
                soy.YAZDIRMA_BILGISI = 1;
                (new BLL_SIPARIS_DETAY()).Update(soy);



                #region Siparis Detay Odeme Tiplerine göre fiyat Algoritması
                // Unpaid amount for this row: line value minus the sum of paid quantity × payment
                // unit price from the payment view. For example, 2 × 10 with 1 × 10 already paid
                // adds 10 to toplamFiyat.
                decimal miktar_ = 0;
                decimal miktar__Odenen = 0;
                miktar_ = decimal.Parse(item.MIKTAR.ToString()) * item.BIRIM_FIYAT.Value;
                // Every payment record tied to this detail row reduces the amount. With no
                // records, the full line value is added.
                List<VW_RPR_ODEME_DETAY_GUNSONU> odenenList = (new BLL_VIEW_RPR_ODEME_DETAY_GUNSONU()).GetAll(a => a.SIPARISDETAY_ID == item.ID).ToList();
                foreach (VW_RPR_ODEME_DETAY_GUNSONU gunSonu in odenenList)
                {
                    miktar__Odenen = miktar__Odenen + (decimal.Parse(gunSonu.ODENEN_MIKTAR.ToString()) * gunSonu.ODEME_DETAY_BIRIM_FIYAT.Value);
                }
                // Rows of every status add to the total, including status rows that show no price.
                toplamFiyat += (miktar_ - miktar__Odenen);
                #endregion

            }
            // Delivery-only footer, drawn after all items: order note, payment type, grand total
            // and QR code.
            if (odList[0].SIPARIS_TIP == 2)
            {
                // The order note and the later blocks check DURUM_ID on the first row only. The
                // check skips them when that row has status 4.
                if (odList[0].SIPARIS_ACIKLAMASI != null && odList[0].SIPARIS_ACIKLAMASI != string.Empty && ayar.DETAYLI_PAKET_SERVIS_FISI && odList[0].DURUM_ID != 4)
                {
                    string sipAciklamasi = odList[0].SIPARIS_ACIKLAMASI;
                    graphics.DrawString("Sipariş Açıklaması", _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    SizeF layoutSizeTel = graphics.MeasureString(sipAciklamasi, _drawFont_Bold, sayfaMaxLength);
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSizeTel);
                    graphics.DrawString(sipAciklamasi, _drawFont, Brushes.Black, layout_DrawFont,
                                StringFormat.GenericTypographic);
                    Offset += _drawFont_Height * (sipAciklamasi.Length / FontSatirKarakterSayisi == 0 ? 1 : sipAciklamasi.Length / FontSatirKarakterSayisi);
                    if (sipAciklamasi.Length > FontSatirKarakterSayisi)
                    {
                        int modlu = 0;
                        modlu = sipAciklamasi.Length % FontSatirKarakterSayisi == 0 ? 1 : sipAciklamasi.Length % FontSatirKarakterSayisi;
                        if (modlu > 1)
                            Offset += _drawFontBold_Height;
                    }
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);



                    graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // Siparis Odeme Tipi
                if (odList[0].PAKET_ODEME_TIPI != null && ayar.DETAYLI_PAKET_SERVIS_FISI && odList[0].DURUM_ID != 4)
                {
                    int odemeTipi = -1;
                    string result = "Belirtilmemiş";
                    // The stored payment type is converted to int through its string form. Only a
                    // stored value of -1 keeps the placeholder name. Any other value is looked up
                    // by ID, and the lookup throws if no matching row exists.
                    odemeTipi = int.Parse(odList[0].PAKET_ODEME_TIPI.ToString());
                    SBT_KASA_TIP sbt_kasa_tip = new SBT_KASA_TIP();
                    if (odemeTipi != -1)
                    {
                        sbt_kasa_tip = ((new BLL_SBT_KASA_TIP()).GetAll(a => a.ID == odemeTipi)).FirstOrDefault();
                        result = sbt_kasa_tip.ADI;
                    }


                    graphics.DrawString("Ödeme Tipi", _drawFont_Bold, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    graphics.DrawString(result, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);

                    graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // The grand total is the toplamFiyat sum of unpaid amounts built in the item loop,
                // rounded to 2 decimals.
                if (ayar.DETAYLI_PAKET_SERVIS_FISI && odList[0].DURUM_ID != 4)
                {
                    graphics.DrawString("Genel Toplam", _drawFont, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    // The total is drawn in a larger font, but the cursor advances by only the
                    // small-font height.
                    graphics.DrawString("₺ " + Math.Round(toplamFiyat, 2).ToString(), _drawFont_Bold_BIG, brush_color, layout_DrawFont, stringFormat_Left);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                    graphics.DrawString(bosluk, _drawFont, brush_color, layout_DrawFont, stringFormat_Center);
                    Offset += _drawFont_Height;
                    layout_DrawFont = new RectangleF(new PointF(startX, topLeftY + Offset), layoutSize_DrawFont);
                }

                // QR Code Siparis Id
                try
                {
                    // Encodes the order id as text at error-correction level Q, so the code stays
                    // readable even if part of the printed image is damaged.
                    QRCodeGenerator qrGenerator = new QRCodeGenerator();
                    QRCodeData qrCodeData = qrGenerator.CreateQrCode(sipId.ToString(), QRCodeGenerator.ECCLevel.Q);
                    QRCode qrCode = new QRCode(qrCodeData);
                    // The bitmap uses 10 pixels per QR module. DrawImage below scales it down to
                    // xQrCode × yQrCode.
                    Bitmap qrCodeImage = qrCode.GetGraphic(10);
                    Image img = qrCodeImage;
                    // Placed 10 units below the current cursor. Offset is not advanced, because
                    // nothing else is drawn after the QR code.
                    e.Graphics.DrawImage(img, startX + xConst, topLeftY + Offset + 10, xQrCode, yQrCode);
                }
                catch (Exception er)
                {
                    // A failure while building or drawing the QR code is written to the console,
                    // and the rest of the slip still prints.
                    System.Console.Write(er);
                }
            }

        }
    }
}
