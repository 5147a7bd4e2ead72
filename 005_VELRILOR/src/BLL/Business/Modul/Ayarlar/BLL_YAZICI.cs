/*
 * Draws a one-page end-of-day cash report onto a print page using GDI+, and is meant to run as a
 * PrintDocument PrintPage handler. It reads its inputs from fields of the class: the active
 * printer's paper type, the two report dates, the payment, category and staff row lists, and the
 * deleted, complimentary and returned totals. These need to hold the intended values before
 * printing starts. It also loads cash movements for the date range itself. Every line is placed at
 * line + Offset, and the shared Offset field is pushed down after each row, so the report forms
 * one vertical column of text.
 */
using VELRILOR.Araclar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data;
using System.Drawing.Printing;
using VELRILOR.Business.Sabit;
using System.Drawing;
using DRANOREL.Entity;
using VELRILOR.View;
using QRCoder;
using DRANOREL;
using ZEN_DAL;
using System.IO.Ports;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {
        /// <summary>
        /// Gün Sonu
        /// </summary>

        private void pdoc_PrintPage_GunSonu(object sender, PrintPageEventArgs e)
        {
            // These defaults give the wide layout, and KAGIT_TIPI 2 sets exactly the same values.
            // Any paper type other than 1 therefore prints in this layout.
            int W = 300;
            Graphics g = e.Graphics;
            int colspace = 2;
            int leftcol = 4;
            int line = colspace;
            int line1 = 42;
            int line2 = 30;
            int line3 = 26;
            Font fnt = new Font("Arial", 10);
            Font fnt_bold = new Font("Arial", 10, FontStyle.Bold);
            Font fnt_strike = new Font("Arial", 10, FontStyle.Strikeout);
            Font font_name13 = new Font("Arial", 12);
            Font font_name13_bold = new Font("Arial", 12, FontStyle.Bold);
            Font font_name13_strike = new Font("Arial", 12, FontStyle.Strikeout);
            Font font_name15 = new Font("Arial", 14);
            Font font_name15_bold = new Font("Arial", 14, FontStyle.Bold);
            Font font_name15_strike = new Font("Arial", 14, FontStyle.Strikeout);
            int aracenter = 75;
            int aracenter2 = 75;
            int qrcenter = 100;
            int qrcenter2 = 230;
            int offSet2 = 10;
            int offSet1 = 20;
            int offSet3 = 25;
            int plogoHeight = 290;
            int plogoWidth = 220;
            // Separator line drawn between sections. Its length is matched to the paper width, so
            // the type 1 layout uses a slightly shorter one.
            string ayirac = "-------------------------------------------------------------";

            // kağıt boyutu
            if (aktifYazici.KAGIT_TIPI == 1)
            {
                W = 200;
                g = e.Graphics;
                colspace = 1;
                leftcol = 0;
                line = colspace;
                line1 = 28;
                line2 = 20;
                line3 = 17;
                fnt = new Font("Arial", 7);
                fnt_bold = new Font("Arial", 7, FontStyle.Bold);
                fnt_strike = new Font("Arial", 7, FontStyle.Strikeout);
                font_name13 = new Font("Arial", 8);
                font_name13_bold = new Font("Arial", 8, FontStyle.Bold);
                font_name13_strike = new Font("Arial", 8, FontStyle.Strikeout);
                font_name15 = new Font("Arial", 11);
                font_name15_bold = new Font("Arial", 11, FontStyle.Bold);
                font_name15_strike = new Font("Arial", 11, FontStyle.Strikeout);
                ayirac = "-----------------------------------------------------------";


                qrcenter = 50;
                qrcenter2 = 145;
                offSet2 = 7;
                offSet1 = 15;
                offSet3 = 18;
                plogoHeight = 190;
                plogoWidth = 140;
            }
            if (aktifYazici.KAGIT_TIPI == 2)
            {
                W = 300;
                g = e.Graphics;
                colspace = 2;
                leftcol = 4;
                line = colspace;
                line1 = 42;
                line2 = 30;
                line3 = 26;
                fnt = new Font("Arial", 10);
                fnt_bold = new Font("Arial", 10, FontStyle.Bold);
                fnt_strike = new Font("Arial", 10, FontStyle.Strikeout);
                font_name13 = new Font("Arial", 12);
                font_name13_bold = new Font("Arial", 12, FontStyle.Bold);
                font_name13_strike = new Font("Arial", 12, FontStyle.Strikeout);
                font_name15 = new Font("Arial", 14);
                font_name15_bold = new Font("Arial", 14, FontStyle.Bold);
                font_name15_strike = new Font("Arial", 14, FontStyle.Strikeout);
                ayirac = "-------------------------------------------------------------";

                qrcenter = 100;
                qrcenter2 = 230;
                offSet2 = 10;
                offSet1 = 20;
                offSet3 = 25;
                plogoHeight = 290;
                plogoWidth = 220;
            }

            float height = fnt.GetHeight() + colspace;
            float height13 = font_name13.GetHeight() + colspace;
            float height15 = font_name15.GetHeight() + colspace;
            SizeF stringSize = new SizeF(W, height15);
            RectangleF rectF = new RectangleF(new PointF(leftcol, line + Offset), stringSize);
            StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
            StringFormat strForamtCenter = new StringFormat(strFormat);
            StringFormat strForamtRight = new StringFormat(strFormat);
            strForamtCenter.Alignment = StringAlignment.Center;
            strForamtRight.Alignment = StringAlignment.Far;
            strFormat.Alignment = StringAlignment.Near;
            Brush myBrush = Brushes.Black;
            string veriAlmaKodu = Environment.NewLine;

            // The first system row's settings JSON is deserialized here, before any drawing takes
            // place.
            SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
            string ayarDetay = sistem.AYAR_JSON;
            Ayarlar mAyarlar = Newtonsoft.Json.JsonConvert.DeserializeObject<Ayarlar>(ayarDetay);
            DateTime t1 = paramTarih1;
            DateTime t2 = paramTarih2;
            // Both ends of the range are inclusive, so when both dates are equal the query covers
            // that single day.
            List<VW_RPR_KASA_HAREKET> KasaHareketleri = new BLL_VIEW_RPR_KASA_HAREKET().GetAll(a => a.GUN_TARIHI >= t1 && a.GUN_TARIHI <= t2).ToList();

            Image LogoPdf = null;
            // If the logo file is missing or can't be loaded, the exception is swallowed and the
            // report prints without a logo.
            try
            {
                LogoPdf = Image.FromFile("C:\\gunsonu.jpg");
            }
            catch (Exception)
            {
            }

            if (LogoPdf != null)
            {
                Bitmap bitmapv = new Bitmap(LogoPdf);
                // With the default sizes the image is drawn 290 wide and 220 tall at the page
                // origin. Offset then advances by that same 220, so the text starts below the
                // image.
                e.Graphics.DrawImage(bitmapv, 0, 0, plogoHeight, plogoWidth);
                Offset += plogoWidth;
                rectF = new RectangleF(new PointF(leftcol, line + Offset), stringSize);
            }
            Offset += offSet3;
            string tarih = paramTarih1.ToShortDateString();
            // One date prints when both are equal. Otherwise the range prints as "start - end".
            if (paramTarih1 != paramTarih2)
                tarih += " - " + paramTarih2.ToShortDateString();
            g.DrawString("GÜN SONU RAPORU", font_name15_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet3;
            g.DrawString("Tarih: " + tarih, font_name13, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet3;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;

            // Each table row draws its label at leftcol and its amount at leftcol + qrcenter2, so
            // all amounts share a single right-hand column.
            g.DrawString("Ödeme Tipi", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString("Tutar", fnt_bold, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

            // After a header the cursor moves only offSet2, so the separator sits close under the
            // header. Data rows then step by offSet1.
            Offset += offSet2;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;
            foreach (VW_RPR_ODEME_DETAY_GUNSONU rpr in yazdirRapor)
            {
                // Names longer than 23 characters are cut to their first 20 plus "...". A 30
                // character name prints as 23 characters, while names of 21 to 23 characters print
                // whole.
                g.DrawString((rpr.ODEME_TIP_ADI.Length > 23 ? rpr.ODEME_TIP_ADI.Substring(0, 20) + "..." : rpr.ODEME_TIP_ADI), fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
                g.DrawString((new ParaFormati().formatMoney((decimal)rpr.ODEME_DETAY_NET_TUTAR)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

                Offset += offSet1;
            }
            g.DrawString("Silinen Sipariş", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString((new ParaFormati().formatMoney(SilinenToplamTutar)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);
            Offset += offSet1;

            g.DrawString("İkram Edilen Sipariş", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString((new ParaFormati().formatMoney(IkramToplamTutar)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);
            Offset += offSet1;
            g.DrawString("İade Edilen Sipariş", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString((new ParaFormati().formatMoney(IadeToplamTutar)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);
            Offset += offSet1;
            g.DrawString("İndirim Tutarı", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            // The non-zero filter does not change the sum. This line simply adds up the discount
            // of every payment row and rounds it to 2 decimals, for example 12.345 + 3 gives
            // 15.35.
            string indirimTutari = (new ParaFormati().formatMoney(Math.Round((decimal)yazdirRapor.Where(a => a.INDIRIM_TUTARI != 0).Sum(a => a.INDIRIM_TUTARI), 2)));
            g.DrawString((indirimTutari), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

            Offset += offSet1;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;
            g.DrawString("Kasa Hareketleri", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString("Tutar", fnt_bold, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

            Offset += offSet2;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;

            // Only active cash movements count. Status 1 is summed here as outflow, and status 0
            // is summed as inflow just below. Each amount goes through its string form before
            // being parsed back to decimal.
            decimal cikisTutar = Math.Round(KasaHareketleri.Where(a => a.AKTIF == true && (int?)a.GIRIS_CIKIS_DURUMU == 1).Sum(a => decimal.Parse(a.TUTAR.ToString())), 2);
            g.DrawString("Çıkış", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString((new ParaFormati().formatMoney(cikisTutar)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);
            Offset += offSet1;

            decimal girisTutar = Math.Round(KasaHareketleri.Where(a => a.AKTIF == true && (int?)a.GIRIS_CIKIS_DURUMU == 0).Sum(a => decimal.Parse(a.TUTAR.ToString())), 2);
            g.DrawString("Giriş", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString((new ParaFormati().formatMoney(girisTutar)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);
            // The inflow row steps by offSet3 instead of offSet1, which leaves a wider gap before
            // the separator that precedes the total.
            Offset += offSet3;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;

            // The grand total is the net amount of every payment row whose ODEME_TIP_ID is not
            // -99, plus inflow minus outflow. For example, rows of 500 and 300 plus one -99 row of
            // 50, with 100 in and 40 out, give 800 + 60 = 860.
            string tahsilat = (new ParaFormati().formatMoney(Math.Round((decimal)yazdirRapor.Where(a => a.ODEME_TIP_ID != -99).Sum(a => a.ODEME_DETAY_NET_TUTAR) + (girisTutar - cikisTutar), 2)));
            // The total is drawn in the largest bold font at the left edge, not in the amount
            // column.
            g.DrawString("Toplam : " + tahsilat, font_name15_bold, new SolidBrush(Color.Black), leftcol, line + Offset);

            Offset += offSet3;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;

            g.DrawString("Kategori Rapor", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString("Tutar", fnt_bold, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);
            Offset += offSet2;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;

            // Category rows use the same 23/20 character truncation as the payment rows, but the
            // label is drawn in bold.
            foreach (VW_RPR_SIPARIS_DETAY_GUN_SONU rpr in yazdirkategoriRapor)
            {
                g.DrawString((rpr.KATEGORI_ADI.Length > 23 ? rpr.KATEGORI_ADI.Substring(0, 20) + "..." : rpr.KATEGORI_ADI), fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
                g.DrawString((new ParaFormati().formatMoney((decimal)rpr.SIPARIS_DETAY_TUTAR)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

                Offset += offSet1;
            }

            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;

            g.DrawString("Personel Rapor", fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
            g.DrawString("Tutar", fnt_bold, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

            Offset += offSet2;
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            Offset += offSet1;
            // Staff rows are laid out like the category rows, with the user's full name as the
            // label.
            foreach (VW_RPR_SIPARIS_DETAY_GUN_SONU rpr in yazdirPesonelRapor)
            {
                g.DrawString((rpr.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD.Length > 23 ? rpr.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD.Substring(0, 20) + "..." : rpr.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD), fnt_bold, new SolidBrush(Color.Black), leftcol, line + Offset);
                g.DrawString((new ParaFormati().formatMoney((decimal)rpr.SIPARIS_DETAY_TUTAR)), fnt, new SolidBrush(Color.Black), leftcol + qrcenter2, line + Offset);

                Offset += offSet1;
            }
            g.DrawString(ayirac, fnt, new SolidBrush(Color.Black), leftcol, line + Offset);
            // Only offSet2 is added before the footer, so the small footer text sits right under
            // the last separator.
            Offset += offSet2;


            //İmza Yazisi
            string url = "Vendor -- https://www.vendor.example";
            // A 5 point font keeps the footer line short enough to fit both paper widths.
            g.DrawString(url, new Font("Verdana", 5), new SolidBrush(Color.Black), leftcol, line + Offset);
            #region QRCode
            // The QR code is placed at x = qrcenter + leftcol and 10 units below the footer line.
            // It is scaled to 75 by 75 no matter how large the generated bitmap is.
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // Low error correction keeps the code at the fewest modules, and each module is
                // then rendered 10 pixels wide by GetGraphic.
                QRCodeData qrCodeData = qrGenerator.CreateQrCode("https://www.vendor.example", QRCodeGenerator.ECCLevel.L, forceUtf8: false);
                QRCode qrCode = new QRCode(qrCodeData);
                Bitmap qrCodeImage = qrCode.GetGraphic(10);
                Image qrurl = qrCodeImage;
                // Offset is not advanced after the QR code, so the cursor is left at the footer
                // line.
                e.Graphics.DrawImage(qrurl, qrcenter + leftcol, line + Offset + 10, aracenter, aracenter2);
            }
            catch (Exception ex)
            {
                // Any failure while building or drawing the QR code is only written to the
                // console. The page still prints with everything drawn before it.
                Console.Write(ex);
            }

            #endregion
        }
    }
}
