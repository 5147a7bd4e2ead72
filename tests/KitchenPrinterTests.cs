using System;
using System.IO;
using System.Linq;
using System.Threading;
using DRANOREL;
using MRC_SERVER_WINFORMS;
using VELRILOR.Business.Sabit;
using Xunit;

namespace BackEnd.Tests
{
    // The kitchen printer program (MRC_SERVER_WINFORMS): YaziciMutfak.print, as its timer calls it, prints
    // a new order line on the printer of the line's section (a CUPS-PDF queue, scripts/start-printer.sh)
    // and marks the line printed.
    public class KitchenPrinterTests
    {
        // Waits until CUPS has handed every job of the queue to CUPS-PDF, then gives the text of the
        // tickets written since 'onceki' that name the table.
        static string[] YeniFisler(string klasor, string[] onceki, string kuyruk, string masaAdi)
        {
            // Polls lpstat every 500 ms, at most 120 times (about 60 s), until the queue has no
            // pending jobs. Empty output means CUPS has handed every job on to CUPS-PDF, so its
            // file should now exist.
            for (int i = 0; i < 120 && TestOrtami.Calistir("lpstat", "-o " + kuyruk).Trim() != ""; i++)
                Thread.Sleep(500);
            // Only files that were not in the snapshot count. The table-name filter drops tickets
            // for any other table.
            return Directory.GetFiles(klasor).Except(onceki)
                .Select(f => TestOrtami.PdfMetni(f))
                .Where(metin => metin.Contains(masaAdi)).ToArray();
        }

        [Fact]
        public void PrintWritesANewLineOnceToThePrinterOfItsSection()
        {
            // An 8-character suffix keeps the printer, table and product names apart from rows
            // left by earlier runs. The printer name is also the queue name passed to lpstat.
            string run = Guid.NewGuid().ToString("N").Substring(0, 8);
            string yaziciAdi = "Mutfak-" + run, masaAdi = "Masa-" + run, urunAdi = "Köfte-" + run;
            long satirID;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // The program reads the shop settings for every ticket; a new shop gets the defaults.
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem == null)
                    db.SBT_SISTEM.Add(new SBT_SISTEM { FIRMAADI = "Demo Firma Ltd.", AYAR_JSON = "{}", AKTIF = true });
                else if (sistem.AYAR_JSON == null)
                    db.SBT_SISTEM.Single(a => a.ID == sistem.ID).AYAR_JSON = "{}";

                var yazici = new TBL_YAZICI { ADI = yaziciAdi, AKTIF = true };
                var masa = new TBL_MASA { ADI = masaAdi, DURUM_ID = 3, AKTIF = true };
                var urun = new TBL_URUN { ADI = urunAdi, AKTIF = true };
                var birim = new TBL_BIRIM { ADI = "Adet", AKTIF = true };
                db.TBL_YAZICI.Add(yazici);
                db.TBL_MASA.Add(masa);
                db.TBL_URUN.Add(urun);
                db.TBL_BIRIM.Add(birim);
                // Saved first so the printer, product and unit have IDs for the section and
                // product-unit rows.
                db.SaveChanges();
                var bolum = new TBL_BOLUM { ADI = "Mutfak " + run, YAZICI_ID = yazici.ID, AKTIF = true };
                var urunBirim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_ID = birim.ID, BIRIM_KOD = "AD", FIYAT = 90m, AKTIF = true };
                var siparis = new TBL_SIPARIS_BASLIK { KAYNAK_REF = masa.ID, SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 1, GUNLUK_SIPARIS_NO = 12, ACILIS_SAATI = DateTime.Now, AKTIF = true };
                db.TBL_BOLUM.Add(bolum);
                db.TBL_URUN_BIRIM.Add(urunBirim);
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                // YAZDIRMA_BILGISI = 0 marks the line as not yet printed. The line is 2 × 90 =
                // 180.
                var satir = new TBL_SIPARIS_DETAY { SIPARIS_ID = siparis.ID, URUN_BIRIM_ID = urunBirim.ID, BOLUM_ID = bolum.ID, MIKTAR = 2, BIRIM_FIYAT = 90m, TUTAR = 180m, DURUM_ID = 0, YAZDIRMA_BILGISI = 0, ISLEM_TARIHI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_DETAY.Add(satir);
                db.SaveChanges();
                satirID = satir.ID;
            }

            // CUPS with a CUPS-PDF queue for every printer of TBL_YAZICI, and the X display WinForms needs.
            string klasor = TestOrtami.Yazicilar();

            string[] onceki = Directory.GetFiles(klasor);
            // Called directly with a null state, as a timer callback would be.
            new YaziciMutfak().print(null);
            string fis = Assert.Single(YeniFisler(klasor, onceki, yaziciAdi, masaAdi));
            // The ticket line reads quantity, unit code and product, for example "2 AD
            // Köfte-1a2b3c4d".
            Assert.Contains("2 AD " + urunAdi, fis);
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                Assert.Equal((byte)1, db.TBL_SIPARIS_DETAY.Single(a => a.ID == satirID).YAZDIRMA_BILGISI);

            // A second pass must print nothing, because the line is now marked 1.
            onceki = Directory.GetFiles(klasor);
            new YaziciMutfak().print(null);
            Assert.Empty(YeniFisler(klasor, onceki, yaziciAdi, masaAdi));
        }
    }
}
