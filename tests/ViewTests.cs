/*
 * Each test saves its rows through one MELRAVEXEntities, disposes it, then queries a view or
 * stored procedure through a new one, so the results come from the database rather than from
 * entities the first context still tracks. Names get a random suffix from Run, and reads filter by
 * the saved IDs, so rows from earlier runs in the same database do not change what a test sees.
 */
using System;
using System.Linq;
using DRANOREL;
using Xunit;

namespace BackEnd.Tests
{
    // The shop database's views and stored procedures (006_DRANOREL/sql/MELRAVEX.views.sql), read
    // through MELRAVEXEntities as the business layer reads them, on rows each test makes itself.
    public class ViewTests
    {
        /// <summary>
        /// A new context on BaseRepository.conStr for each call; callers dispose it with using.
        /// </summary>
        static MELRAVEXEntities Shop() => new MELRAVEXEntities(BaseRepository.conStr);

        /// <summary>
        /// The first 8 of the 32 hex digits of a new GUID, which keeps names unique per test run.
        /// </summary>
        static string Run() => Guid.NewGuid().ToString("N").Substring(0, 8);

        // A product with one unit (and a unit name), saved; returns the product unit.
        static TBL_URUN_BIRIM UrunBirimi(MELRAVEXEntities db, string adi, decimal fiyat)
        {
            var birim = new TBL_BIRIM { ADI = "Porsiyon " + adi, KOD = "PRS" };
            var urun = new TBL_URUN { ADI = adi, KODU = adi, AKTIF = true };
            db.TBL_BIRIM.Add(birim);
            db.TBL_URUN.Add(urun);
            // Saved before the link row is built, so urun.ID and birim.ID are filled from the
            // database before URUN_ID and BIRIM_ID copy them.
            db.SaveChanges();
            // The product's main, active unit, priced at fiyat; the tests' orders and options
            // refer to this row's ID.
            var urunBirim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_ID = birim.ID, BIRIM_KOD = "PRS", FIYAT = fiyat, ANA_BIRIM = true, AKTIF = true };
            db.TBL_URUN_BIRIM.Add(urunBirim);
            db.SaveChanges();
            return urunBirim;
        }

        [Fact]
        public void SiparisDetayGivesWhatIsPaidAndLeftToPayOfAPartlyPaidLine()
        {
            string run = Run();
            long kismenOdenen, odenmemis;
            int siparisID;
            using (var db = Shop())
            {
                var urunBirim = UrunBirimi(db, "Köfte " + run, 120m);
                var masa = new TBL_MASA { ADI = "Masa " + run, DURUM_ID = 3, AKTIF = true };
                db.TBL_MASA.Add(masa);
                // The table and then the order header are saved one at a time because each next
                // row takes the previous row's generated ID (KAYNAK_REF = masa.ID, SIPARIS_ID =
                // siparis.ID).
                db.SaveChanges();
                var siparis = new TBL_SIPARIS_BASLIK { KAYNAK_REF = masa.ID, SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 1, ACILIS_SAATI = DateTime.Now, GUN_TARIHI = DateTime.Today, AKTIF = true };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                // Two lines of the same order: three portions at 120 (360) that get partly paid,
                // and two portions (240) with no payment at all.
                var satir = new TBL_SIPARIS_DETAY { SIPARIS_ID = siparis.ID, URUN_BIRIM_ID = urunBirim.ID, MIKTAR = 3, BIRIM_FIYAT = 120m, TUTAR = 360m, DURUM_ID = 0, YAZDIRMA_BILGISI = 1, ISLEM_TARIHI = DateTime.Now, AKTIF = true };
                var digerSatir = new TBL_SIPARIS_DETAY { SIPARIS_ID = siparis.ID, URUN_BIRIM_ID = urunBirim.ID, MIKTAR = 2, BIRIM_FIYAT = 120m, TUTAR = 240m, DURUM_ID = 0, YAZDIRMA_BILGISI = 1, ISLEM_TARIHI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_DETAY.Add(satir);
                db.TBL_SIPARIS_DETAY.Add(digerSatir);
                db.SaveChanges();
                // One portion in cash, half a portion by card, as BLL_VIEW_SIPARIS_DETAY.ParcaliOdeme writes them.
                db.TBL_ODEME_DETAY.Add(new TBL_ODEME_DETAY { SIPARISDETAY_ID = satir.ID, ODENEN_MIKTAR = 1, ODEME_TIP_ID = 1, BIRIM_FIYAT = 120m, TUTAR = 120m, INDIRIM_ORANI = 0, INDIRIM_TUTARI = 0m, NET_TUTAR = 120m });
                db.TBL_ODEME_DETAY.Add(new TBL_ODEME_DETAY { SIPARISDETAY_ID = satir.ID, ODENEN_MIKTAR = 0.5, ODEME_TIP_ID = 2, BIRIM_FIYAT = 120m, TUTAR = 60m, INDIRIM_ORANI = 0, INDIRIM_TUTARI = 0m, NET_TUTAR = 60m });
                db.SaveChanges();
                // IDs are copied out before the context is disposed so the second context can look
                // the rows up.
                kismenOdenen = satir.ID;
                odenmemis = digerSatir.ID;
                siparisID = siparis.ID;
            }

            using (var db = Shop())
            {
                // Read through a new context and filtered to this order's ID; the view gives one
                // row per order line, two here.
                var satirlar = db.VW_SIPARIS_DETAY.Where(a => a.SIPARIS_ID == siparisID).ToList();
                Assert.Equal(2, satirlar.Count);

                var satir = satirlar.Single(a => a.ID == kismenOdenen);
                // Worked through the two payments: 1 + 0.5 = 1.5 of 3 paid, so 1.5 is left; the
                // type 1 payment shows as 120 cash, the type 2 one as 60 credit, and with no
                // ticket payment that sum is 0 rather than null, since .Value would throw on null.
                Assert.Equal(1.5, satir.ODENEN_MIKTAR, 6);
                Assert.Equal(1.5, satir.ODENECEK_MIKTAR.Value, 6);
                Assert.Equal(120.0, satir.ODENEN_NAKIT.Value, 6);
                Assert.Equal(60.0, satir.ODENEN_KREDI.Value, 6);
                Assert.Equal(0.0, satir.ODENEN_TICKET.Value, 6);
                // The view also joins in the product, unit and table names and the order's status
                // from the rows saved above.
                Assert.Equal("Köfte " + run, satir.URUN_ADI);
                Assert.Equal("Porsiyon Köfte " + run, satir.BIRIM_ADI);
                Assert.Equal("Masa " + run, satir.MASA_ADI);
                Assert.Equal((byte)1, satir.SIPARIS_DURUM_ID);

                var digerSatir = satirlar.Single(a => a.ID == odenmemis);
                // A line with no payment rows is paid 0 and has its whole quantity, 2, still to
                // pay.
                Assert.Equal(0.0, digerSatir.ODENEN_MIKTAR, 6);
                Assert.Equal(2.0, digerSatir.ODENECEK_MIKTAR.Value, 6);
            }
        }

        [Fact]
        public void BolumYaziciGivesAnUnprintedLineWithItsPrinterAndDropsItOncePrinted()
        {
            string run = Run();
            long satirID, basilmisID;
            using (var db = Shop())
            {
                var urunBirim = UrunBirimi(db, "Mercimek " + run, 45m);
                // OZEL_ALAN_1 and KAGIT_TIPI are set so the view's printer columns can be checked
                // below; the department points at this printer through YAZICI_ID.
                var yazici = new TBL_YAZICI { ADI = "Mutfak-" + run, KAGIT_TIPI = 1, OZEL_ALAN_1 = "Bar-" + run, AKTIF = true };
                db.TBL_YAZICI.Add(yazici);
                db.SaveChanges();
                var bolum = new TBL_BOLUM { ADI = "Mutfak " + run, YAZICI_ID = yazici.ID, AKTIF = true };
                var masa = new TBL_MASA { ADI = "Bahçe " + run, DURUM_ID = 3, AKTIF = true };
                db.TBL_BOLUM.Add(bolum);
                db.TBL_MASA.Add(masa);
                db.SaveChanges();
                // GUNLUK_SIPARIS_NO 7 is read back from the view below.
                var siparis = new TBL_SIPARIS_BASLIK { KAYNAK_REF = masa.ID, SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 1, GUNLUK_SIPARIS_NO = 7, KISI_SAYISI = 2, ACILIS_SAATI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                // The lines differ in YAZDIRMA_BILGISI: 0 here, 1 on the second, which the view
                // treats as already printed.
                var satir = new TBL_SIPARIS_DETAY { SIPARIS_ID = siparis.ID, URUN_BIRIM_ID = urunBirim.ID, BOLUM_ID = bolum.ID, MIKTAR = 2, BIRIM_FIYAT = 45m, DURUM_ID = 0, YAZDIRMA_BILGISI = 0, ACIKLAMA = "Acısız", ISLEM_TARIHI = DateTime.Now, AKTIF = true };
                var basilmis = new TBL_SIPARIS_DETAY { SIPARIS_ID = siparis.ID, URUN_BIRIM_ID = urunBirim.ID, BOLUM_ID = bolum.ID, MIKTAR = 1, BIRIM_FIYAT = 45m, DURUM_ID = 0, YAZDIRMA_BILGISI = 1, ISLEM_TARIHI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_DETAY.Add(satir);
                db.TBL_SIPARIS_DETAY.Add(basilmis);
                db.SaveChanges();
                satirID = satir.ID;
                basilmisID = basilmis.ID;
            }

            // What the kitchen printer program reads (YaziciMutfak.print).
            using (var db = Shop())
            {
                // Filtered to the test's two line IDs; only the line with YAZDIRMA_BILGISI 0
                // should come back, and Assert.Single both checks that and returns it.
                var fis = db.VW_SIPARIS_DETAY_BOLUM_YAZICI.Where(a => a.YAZICI_ADI != null && (a.ID == satirID || a.ID == basilmisID)).ToList();
                var satir = Assert.Single(fis);
                Assert.Equal(satirID, satir.ID);
                Assert.Equal("Mutfak-" + run, satir.YAZICI_ADI);
                Assert.Equal("Bar-" + run, satir.YAZICI_OZEL_ALAN_1);
                Assert.Equal((byte)1, satir.KAGIT_TIPI);
                Assert.Equal("Mercimek " + run, satir.URUN_ADI);
                Assert.Equal("Bahçe " + run, satir.MASA_ADI);
                Assert.Equal("Acısız", satir.ACIKLAMA);
                Assert.Equal(7, satir.GUNLUK_SIPARIS_NO);
                Assert.Equal(2.0, satir.MIKTAR.Value, 6);
            }

            // The printer program marks the line printed.
            using (var db = Shop())
            {
                var satir = db.TBL_SIPARIS_DETAY.Single(a => a.ID == satirID);
                // Setting the flag to 1 in its own context and saving moves the line out of the
                // view.
                satir.YAZDIRMA_BILGISI = 1;
                db.SaveChanges();
            }
            using (var db = Shop())
                Assert.False(db.VW_SIPARIS_DETAY_BOLUM_YAZICI.Any(a => a.ID == satirID || a.ID == basilmisID));
        }

        [Fact]
        public void UrunBirimOzellikGivesAUnitsOptionGroupsAndOptions()
        {
            string run = Run();
            int urunBirimID, ozellikID, grupID;
            using (var db = Shop())
            {
                var urunBirim = UrunBirimi(db, "Hamburger " + run, 200m);
                // One option set (SECENEK 1, up to 3 choices) with a child TBL_OZELLIK as a group:
                // two choices name the group through OZELLIK_PARENT_ID, the third has none.
                var ozellik = new TBL_OZELLIK { ADI = "Ekstralar " + run, SECENEK = 1, MIN_SECENEK = 0, MAX_SECENEK = 3, AKTIF = true };
                db.TBL_OZELLIK.Add(ozellik);
                db.SaveChanges();
                var grup = new TBL_OZELLIK { ADI = "Soslar " + run, PARENT_ID = ozellik.ID, AKTIF = true };
                db.TBL_OZELLIK.Add(grup);
                db.SaveChanges();
                db.TBL_OZELLIK_SECENEK.Add(new TBL_OZELLIK_SECENEK { OZELLIK_ID = ozellik.ID, OZELLIK_PARENT_ID = grup.ID, ADI = "Barbekü", FIYAT = 5m, SIRA = 2, CARPAN = 1, ARTIRILABILIR_MIKTAR = true, AKTIF = true });
                db.TBL_OZELLIK_SECENEK.Add(new TBL_OZELLIK_SECENEK { OZELLIK_ID = ozellik.ID, OZELLIK_PARENT_ID = grup.ID, ADI = "Ranch", FIYAT = 6m, SIRA = 1, CARPAN = 1, ARTIRILABILIR_MIKTAR = false, AKTIF = true });
                db.TBL_OZELLIK_SECENEK.Add(new TBL_OZELLIK_SECENEK { OZELLIK_ID = ozellik.ID, ADI = "Ekstra peynir", FIYAT = 15m, SIRA = 3, CARPAN = 2, AKTIF = true });
                // The link from the unit to the option set, by which SP_URUN_BIRIM_OZELLIK finds
                // it for urunBirimID.
                db.TBL_URUN_BIRIM_OZELLIK.Add(new TBL_URUN_BIRIM_OZELLIK { URUN_BIRIM_ID = urunBirim.ID, OZELLIK_ID = ozellik.ID, AKTIF = true });
                db.SaveChanges();
                urunBirimID = urunBirim.ID;
                ozellikID = ozellik.ID;
                grupID = grup.ID;
            }

            using (var db = Shop())
            {
                var secenekler = db.SP_URUN_BIRIM_OZELLIK(urunBirimID).ToList();
                // Assert.Equal on sequences checks order, so the procedure must sort by SIRA
                // (Ranch 1, Barbekü 2, Ekstra peynir 3), which differs from the order the choices
                // were added in.
                Assert.Equal(new[] { "Ranch", "Barbekü", "Ekstra peynir" }, secenekler.Select(a => a.OZELLIK_SECENEK_ADI));
                Assert.All(secenekler, a =>
                {
                    Assert.Equal(urunBirimID, a.URUN_BIRIM_ID);
                    Assert.Equal(ozellikID, a.OZELLIK_ID);
                    Assert.Equal("Ekstralar " + run, a.OZELLIK_ADI);
                });

                // The two sauces carry the group's ID and name; OZELLIK_GRUP_ID is null for a
                // choice saved without OZELLIK_PARENT_ID.
                var grupta = secenekler.Where(a => a.OZELLIK_GRUP_ID.HasValue).ToList();
                Assert.Equal(2, grupta.Count);
                Assert.All(grupta, a => { Assert.Equal(grupID, a.OZELLIK_GRUP_ID); Assert.Equal("Soslar " + run, a.OZELLIK_GRUP_ADI); });

                var peynir = secenekler.Single(a => !a.OZELLIK_GRUP_ID.HasValue);
                Assert.Equal(15m, peynir.OZELLIK_SECENEK_FIYAT);
                Assert.Equal(2.0, peynir.CARPAN);
                Assert.True(secenekler.Single(a => a.OZELLIK_SECENEK_ADI == "Barbekü").ARTIRILABILIR_MIKTAR);

                // A unit ID that no row has gives an empty result, not an error.
                Assert.Empty(db.SP_URUN_BIRIM_OZELLIK(-1).ToList());
            }
        }
    }
}
