/*
 * Integration tests that drive the shop back end end to end: each test seeds its own rows straight
 * into the database through MELRAVEXEntities, then calls Web API controller actions (through Api
 * or Kampanya) or service-page methods (through Mrc or Melravex) and checks the results. The
 * results come back as IslemSonucu objects or as parsed JSON. Every name, code and phone carries
 * the 8-character run suffix from Yeni, so lookups with Single find only this run's rows in a
 * database shared with other tests. Printed slips are read back as text from the PDF folder: the
 * file list is taken before printing and only files added after it are compared. GunuAc and
 * AyarlarKayitli set up the open business day and the saved settings that some actions need, so
 * they run before those actions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TELVILIN.Controllers.Eglence;
using TELVILIN.Controllers.Giris;
using TELVILIN.Controllers.GunSonu;
using TELVILIN.Controllers.Kampanya;
using TELVILIN.Controllers.Ortak;
using TELVILIN.Controllers.Raporlar;
using TELVILIN.Controllers.Yonetim;
using VELRILOR.Business;
using Xunit;

namespace BackEnd.Tests
{
    // Server-printed slips and printer set-up, customer accounts, campaigns and points,
    // reports, timed play, notifications; each through the Web API action or the
    // service page's method (called past its licence gate) as the host calls it, and the rules they rest on.
    public class FisCariKampanyaRaporTests
    {
        /// <summary>
        /// The first 8 hex digits of a GUID in "N" format (32 digits, no hyphens), used as a run
        /// suffix so rows and names made by this run don't match rows left by earlier runs.
        /// </summary>
        static string Yeni() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// One shared generator for values that must differ between runs: the closed day's date
        /// offset and the notification test's authority group number.
        /// </summary>
        static readonly Random rastgele = new Random();

        /// <summary>
        /// The form fields are set before the action is invoked, so the action, which takes no
        /// arguments, finds this path and these name/value pairs on the request. A Sonuc of 99
        /// fails the test and shows the path and the returned exception text. Any other code, such
        /// as 0, -99 or 2, is handed back so the test can assert on it.
        /// </summary>
        static IslemSonucu Api(Func<System.Web.Http.IHttpActionResult> aksiyon, string yol, params string[] alanlar)
        {
            TestIstegi.Form(yol, "", alanlar);
            IslemSonucu sonuc = TestIstegi.Icerik<IslemSonucu>(aksiyon());
            Assert.True(sonuc.Sonuc != 99, yol + ": " + sonuc.Exception);
            return sonuc;
        }

        /// <summary>
        /// Works like Api for the campaign controller, but its result type lives in the MELVEREX
        /// entities and has no check for 99; callers read its SonucJSON. A new controller is built
        /// for each call.
        /// </summary>
        static MELVEREX.Entities.IslemSonucu Kampanya(Func<KampanyaController, System.Web.Http.IHttpActionResult> aksiyon, string yol, params string[] alanlar)
        {
            TestIstegi.Form(yol, "", alanlar);
            return TestIstegi.Icerik<MELVEREX.Entities.IslemSonucu>(aksiyon(new KampanyaController()));
        }

        /// <summary>
        /// Runs the named method of the MRC service page with the alternating name/value fields and
        /// parses the returned string as a JSON object. Tests then read its "Sonuc" and
        /// "SonucObject" tokens.
        /// </summary>
        static JObject Mrc(string t, params string[] alanlar) => JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>(t, alanlar));

        /// <summary>
        /// Same as Mrc, for the MELRAVEX service page.
        /// </summary>
        static JObject Melravex(string t, params string[] alanlar) => JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>(t, alanlar));

        /// <summary>
        /// Serializes the anonymous objects and entities that the actions expect as JSON text in a
        /// form field.
        /// </summary>
        static string Json(object o) => JsonConvert.SerializeObject(o);

        // The shop's business day (its single TBL_GUN_ISLEMLERI row), opened as the day-start screen does.
        static void GunuAc()
        {
            // If no day row exists yet, one is seeded with GUN_SONU set (the day already ended),
            // so the day-start call that follows has a row to open. With an existing row, only the
            // day-start call runs.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                if (!db.TBL_GUN_ISLEMLERI.Any())
                {
                    db.TBL_GUN_ISLEMLERI.Add(new TBL_GUN_ISLEMLERI { GUN_SONU = true, AKTIF = true });
                    db.SaveChanges();
                }
            // The day-start action must report 1; otherwise the test stops here, before any action
            // that depends on an open day.
            Assert.Equal(1, Api(() => new GunSonuController().GunBasiYap(), "/api/GunSonu/GunBasiYap").Sonuc);
        }

        // The shop's settings row with its settings (the slips read them), as the settings screens save them.
        static void AyarlarKayitli()
        {
            // Only a null AYAR_JSON triggers a save. The save posts "{}" as the settings and
            // passes the current link and social JSON back (or "{}" when they are null), so those
            // two columns are rewritten with their own values.
            var sistem = (SBT_SISTEM)Api(() => new OrtakController().SistemAyariGetir(), "/api/Ortak/SistemAyariGetir").SonucObject;
            if (sistem.AYAR_JSON == null)
                Assert.Equal(1, Api(() => new TELVILIN.Controllers.AyarlarController().AyarlarJSONGuncelle(), "/api/Ayarlar/AyarlarJSONGuncelle",
                    "ayar_json", "{}", "link_json", sistem.LINK_JSON ?? "{}", "sosyal_json", sistem.SOSYAL_JSON ?? "{}").Sonuc);
        }

        // A product with one unit at the given price (and a category when named).
        static int UrunBirimi(MELRAVEXEntities db, string ad, decimal fiyat, int? kategoriID = null)
        {
            // Each call adds a new product and its own "Adet" unit. They are saved first because
            // the product-unit row needs both generated IDs. The return value is the product-unit
            // ID, not the product ID; callers that need the product read URUN_ID back from
            // TBL_URUN_BIRIM.
            var urun = new TBL_URUN { ADI = ad, KATEGORI_ID = kategoriID, AKTIF = true };
            var birim = new TBL_BIRIM { ADI = "Adet", AKTIF = true };
            db.TBL_URUN.Add(urun);
            db.TBL_BIRIM.Add(birim);
            db.SaveChanges();
            var ub = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_ID = birim.ID, BIRIM_KOD = "AD", FIYAT = fiyat, AKTIF = true };
            db.TBL_URUN_BIRIM.Add(ub);
            db.SaveChanges();
            return ub.ID;
        }

        /// <summary>
        /// Builds an unsaved order line whose TUTAR is quantity times unit price, for example 2 ×
        /// 90 = 180. The state defaults to 0 and ISLEM_TARIHI to now; KapaliGunOlustur and Gecir
        /// later overwrite that date.
        /// </summary>
        static TBL_SIPARIS_DETAY Satir(int siparisID, int urunBirimID, double miktar, decimal fiyat, byte durum = 0) =>
            new TBL_SIPARIS_DETAY
            {
                SIPARIS_ID = siparisID, URUN_BIRIM_ID = urunBirimID, MIKTAR = miktar, BIRIM_FIYAT = fiyat, TUTAR = (decimal)miktar * fiyat,
                DURUM_ID = durum, YAZDIRMA_BILGISI = 1, ISLEM_TARIHI = DateTime.Now, AKTIF = true
            };

        // ---- printers (CUPS-PDF queues of scripts/start-printer.sh) ----

        static string PdfKlasoru => Path.Combine(TestOrtami.Kok(), ".run", "printer", "pdf");

        // A CUPS-PDF queue for every printer of TBL_YAZICI, and the X display the printing code's dialogs need.
        static string[] YazicilariKur()
        {
            // The paths returned here serve as the "onceki" list, the files already present before
            // this test prints, so Fisler reports only slips printed afterwards.
            return Directory.GetFiles(TestOrtami.Yazicilar());
        }

        // The text of the slips the queue wrote since 'onceki' that contain 'aranan', each run of spaces and
        // line breaks made one space.
        static string[] Fisler(string[] onceki, string kuyruk, string aranan)
        {
            // Polls lpstat every 500 ms, up to 120 times (about a minute), until the queue lists
            // no pending jobs. After the last try it reads the folder anyway.
            for (int i = 0; i < 120 && TestOrtami.Calistir("lpstat", "-o " + kuyruk).Trim() != ""; i++)
                Thread.Sleep(500);
            // Keeps only files not in "onceki", extracts their text and collapses whitespace runs
            // to single spaces so multi-word asserts match across line breaks. It then keeps only
            // slips containing "aranan", such as this test's table name, so slips printed by other
            // tests in the same folder drop out.
            return Directory.GetFiles(PdfKlasoru).Except(onceki)
                .Select(f => Regex.Replace(TestOrtami.PdfMetni(f), @"\s+", " "))
                .Where(metin => metin.Contains(aranan)).ToArray();
        }

        // The printer is set up through the Web API, and the bill of a table, a split bill and the
        // reprint of the paid bill come out of it on the server.
        [Fact]
        public void HesapParcaliVeTekrarFisiSunucununYazicisindanCikar()
        {
            // The printer and table names carry the run suffix; the printer name is also its queue
            // name, and the table name identifies this test's slips.
            string run = Yeni(), yaziciAdi = "Hesap-" + run, masaAdi = "Masa-" + run;
            AyarlarKayitli();
            // ID -1 asks the save action to create a new printer; the same convention is used for
            // every "EkleGuncelle" call in this class.
            Assert.Equal(1, Api(() => new YonetimController().YaziciEkleGuncelle(), "/api/Yonetim/YaziciEkleGuncelle",
                "yazici_json", Json(new { ID = -1, ADI = yaziciAdi, TIPI = 2, KAGIT_TIPI = 2, AKTIF = true })).Sonuc);
            // The save result is only checked for 1, so the new printer's ID is found by its
            // unique name in the full list.
            var yaziciListesi = (List<TBL_YAZICI>)Api(() => new YonetimController().YaziciListesi(), "/api/Yonetim/YaziciListesi").SonucObject;
            int yaziciID = yaziciListesi.Single(a => a.ADI == yaziciAdi).ID;
            // The test expects a printer saved with these fields to appear among the printers
            // offered for bills.
            var secilebilir = Api(() => new OrtakController().HesapFisiYazicilariGetir(), "/api/Ortak/HesapFisiYazicilariGetir");
            Assert.Contains(((List<TBL_YAZICI>)secilebilir.SonucObject), a => a.ID == yaziciID);

            int kullaniciID, siparisID, masaID, kofteSatirID, ayranSatirID;
            // Seeds a cashier, an occupied table (DURUM_ID 3) and an open order (state 1) with 2
            // köfte at 90 and 1 ayran at 40. The bill total is 2 × 90 + 40 = 220.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var kullanici = new TBL_KULLANICI { ADI_SOYADI = "Kasiyer " + run, AKTIF = true };
                var masa = new TBL_MASA { ADI = masaAdi, DURUM_ID = 3, AKTIF = true };
                db.TBL_KULLANICI.Add(kullanici);
                db.TBL_MASA.Add(masa);
                db.SaveChanges();
                int kofte = UrunBirimi(db, "Kofte " + run, 90m), ayran = UrunBirimi(db, "Ayran " + run, 40m);
                var siparis = new TBL_SIPARIS_BASLIK { KAYNAK_REF = masa.ID, SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 1, GUNLUK_SIPARIS_NO = 3, ACILIS_SAATI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                var s1 = Satir(siparis.ID, kofte, 2, 90m);
                var s2 = Satir(siparis.ID, ayran, 1, 40m);
                db.TBL_SIPARIS_DETAY.Add(s1);
                db.TBL_SIPARIS_DETAY.Add(s2);
                db.SaveChanges();
                // The generated IDs are copied out before the context is disposed; the line IDs
                // are long and are cast to int for the calls below.
                kullaniciID = kullanici.ID; siparisID = siparis.ID; masaID = masa.ID; kofteSatirID = (int)s1.ID; ayranSatirID = (int)s2.ID;
            }

            // The cashier's bill printer.
            Assert.Equal(1, Api(() => new YonetimController().KullaniciYaziciEkleGuncelle(), "/api/Yonetim/KullaniciYaziciEkleGuncelle",
                "kullanici_id", kullaniciID.ToString(), "yazici_id_listesi", yaziciID + ",").Sonuc);
            // The printer list was posted as "id," with a trailing comma, and is read back as
            // exactly one printer for this cashier.
            Assert.Equal(new List<int> { yaziciID }, (List<int>)Api(() => new YonetimController().KullaniciYaziciGetir(), "/api/Yonetim/KullaniciYaziciGetir",
                "kullanici_ID", kullaniciID.ToString()).SonucObject);

            // The existing-file list is taken before anything is printed, so the bill below counts
            // as new.
            string[] onceki = YazicilariKur();
            // The system printer list must include the queue named after the printer saved above.
            Assert.Contains(yaziciAdi, (List<string>)Api(() => new YonetimController().SistemYazicilari(), "/api/Yonetim/SistemYazicilari").SonucObject);

            // The bill of the open order (service page, past its gate).
            Assert.Equal(1, (int)Mrc("HesapFisiYazdirma", "siparis_id", siparisID.ToString(), "masa_id", masaID.ToString(), "siparis_durum_id", "1",
                "indirim_degeri", "0", "indirim_orani", "0", "yazici_id", yaziciID.ToString())["Sonuc"]);
            // Exactly one new slip may mention this table; it must list both products and the 220
            // total.
            string hesap = Assert.Single(Fisler(onceki, yaziciAdi, masaAdi));
            Assert.Contains("Kofte " + run, hesap);
            Assert.Contains("Ayran " + run, hesap);
            Assert.Contains("Hesap: ₺220", hesap);

            // One köfte of it paid apart.
            onceki = Directory.GetFiles(PdfKlasoru);
            // Prints a partial bill for one of the two köfte (dID is the köfte line, oM 1). The
            // slip must show 1 × 90 = 90 and no ayran line.
            new BLL_YAZICI().ParcaliHesapFisiYazdir(siparisID, yaziciID, new List<parcaliHesapFisiDetayList> { new parcaliHesapFisiDetayList { dID = kofteSatirID, oM = 1 } });
            string parcali = Assert.Single(Fisler(onceki, yaziciAdi, masaAdi));
            Assert.DoesNotContain("Ayran", parcali);
            Assert.Contains("Hesap: ₺90", parcali);

            // Paid in cash and closed: reprinted, and reprinted with what was taken.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // Pays both lines in full with payment type 1, 180 + 40 = 220, and moves the order
                // to state 3, which the reprints below read as a closed order.
                db.TBL_ODEME_DETAY.Add(new TBL_ODEME_DETAY { SIPARISDETAY_ID = kofteSatirID, ODENEN_MIKTAR = 2, ODEME_TIP_ID = 1, BIRIM_FIYAT = 90m, TUTAR = 180m, NET_TUTAR = 180m, INDIRIM_TUTARI = 0, AKTIF = true });
                db.TBL_ODEME_DETAY.Add(new TBL_ODEME_DETAY { SIPARISDETAY_ID = ayranSatirID, ODENEN_MIKTAR = 1, ODEME_TIP_ID = 1, BIRIM_FIYAT = 40m, TUTAR = 40m, NET_TUTAR = 40m, INDIRIM_TUTARI = 0, AKTIF = true });
                db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID).SIPARIS_DURUM_ID = 3;
                db.SaveChanges();
            }
            onceki = Directory.GetFiles(PdfKlasoru);
            // The reprint of the closed bill shows the köfte line as quantity, unit code and
            // amount: "2 AD 180".
            new BLL_YAZICI().TekrarHesapFisiYazdir(siparisID, yaziciID);
            Assert.Contains("Kofte " + run + " 2 AD 180", Assert.Single(Fisler(onceki, yaziciAdi, masaAdi)));
            onceki = Directory.GetFiles(PdfKlasoru);
            // With the last argument true, the bill of the closed order must also list the
            // payments taken: "Nakit 220", the sum of both payments above.
            new BLL_YAZICI().HesapFisiYazdir(siparisID, yaziciID, masaID, true);
            string tekrar = Assert.Single(Fisler(onceki, yaziciAdi, masaAdi));
            Assert.Contains("Hesap: ₺220", tekrar);
            Assert.Contains("Alınan Ödemeler Nakit 220", tekrar);
        }

        // A closed order of its own business day (far from the days of other tests): lines sold (0 and 6,
        // a return awaiting approval), comp (1), void (4) and returned (2); the sold köfte paid to a cash desk of
        // its own, made as the management screen makes it (a payment holds the desk's ID; the slip prints its
        // name), the other sold line transferred to the customer's account (-99).
        sealed class KapaliGun
        {
            /// <summary>
            /// The business day of the closed order: a random day within 36,500 days of 1900-01-01,
            /// so other tests' orders are unlikely to share it.
            /// </summary>
            public DateTime Gun;
            /// <summary>
            /// UrunID feeds the sales report's product filter; OdemeTipID is the ID of the new cash
            /// desk, which the payments store as their payment type.
            /// </summary>
            public int UrunID, OdemeTipID;
            /// <summary>
            /// Unique names that the day-end slip and reports are searched by.
            /// </summary>
            public string Kategori, OdemeTipi;
        }

        /// <summary>
        /// Creates the desk, a category, a waiter and a table, then a closed order with five lines
        /// of one köfte unit at 90. The lines are 2 in state 0, 1 in state 6, 1 in state 1, 1 in
        /// state 4 and 1 in state 2. The expected totals are sold 3 × 90 = 270, comp 90, void 90
        /// and returned 90.
        /// </summary>
        static KapaliGun KapaliGunOlustur(string run)
        {
            var k = new KapaliGun { Gun = new DateTime(1900, 1, 1).AddDays(rastgele.Next(36500)), Kategori = "Izgara " + run, OdemeTipi = "Nakit " + run };
            // The desk save returns the created desk in SonucObject, and its ID is then used as
            // the payment type of the köfte payment.
            k.OdemeTipID = ((TBL_KASA)Api(() => new YonetimController().KasaEkleGuncelle(), "/api/Yonetim/KasaEkleGuncelle",
                "kasa_json", Json(new TBL_KASA { ID = -1, ADI = k.OdemeTipi })).SonucObject).ID;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var kategori = new TBL_URUN_KATEGORI { ADI = k.Kategori, AKTIF = true };
                var garson = new TBL_KULLANICI { ADI_SOYADI = "Garson " + run, AKTIF = true };
                var masa = new TBL_MASA { ADI = "Masa " + run, AKTIF = true };
                db.TBL_URUN_KATEGORI.Add(kategori);
                db.TBL_KULLANICI.Add(garson);
                db.TBL_MASA.Add(masa);
                db.SaveChanges();
                int ub = UrunBirimi(db, "Kofte " + run, 90m, kategori.ID);
                // The header is closed (state 3), dated on the chosen day, and opened at 12:00 and
                // closed at 13:00 of that day.
                var siparis = new TBL_SIPARIS_BASLIK
                {
                    KAYNAK_REF = masa.ID, SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 3, GUNLUK_SIPARIS_NO = 1, KISI_SAYISI = 2, GUN_TARIHI = k.Gun,
                    ACILIS_SAATI = k.Gun.AddHours(12), KAPANIS_SAATI = k.Gun.AddHours(13), SONLANDIRAN_PERSONEL_ID = garson.ID, AKTIF = true
                };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                var satirlar = new[] { Satir(siparis.ID, ub, 2, 90m, 0), Satir(siparis.ID, ub, 1, 90m, 6), Satir(siparis.ID, ub, 1, 90m, 1),
                    Satir(siparis.ID, ub, 1, 90m, 4), Satir(siparis.ID, ub, 1, 90m, 2) };
                foreach (var s in satirlar)
                {
                    // Lines are dated at noon of the chosen day instead of now, so date-filtered
                    // reports for that day include them.
                    s.ISLEM_TARIHI = k.Gun.AddHours(12);
                    s.ISLEMI_YAPAN_KULLANICI_ID = garson.ID;
                    db.TBL_SIPARIS_DETAY.Add(s);
                }
                db.SaveChanges();
                // The state-0 line (2 × 90 = 180) is paid to the new desk, which the day-end slip
                // prints as "<desk name> 180,00".
                db.TBL_ODEME_DETAY.Add(new TBL_ODEME_DETAY { SIPARISDETAY_ID = satirlar[0].ID, ODENEN_MIKTAR = 2, ODEME_TIP_ID = k.OdemeTipID, BIRIM_FIYAT = 90m, TUTAR = 180m, NET_TUTAR = 180m, INDIRIM_TUTARI = 0, AKTIF = true });
                // The state-6 line is paid with type -99, the customer-account transfer that the
                // slip shows as "Açık Hesap 90,00".
                db.TBL_ODEME_DETAY.Add(new TBL_ODEME_DETAY { SIPARISDETAY_ID = satirlar[1].ID, ODENEN_MIKTAR = 1, ODEME_TIP_ID = -99, BIRIM_FIYAT = 90m, TUTAR = 90m, NET_TUTAR = 90m, INDIRIM_TUTARI = 0, AKTIF = true });
                db.SaveChanges();
                // The product ID is read back from the unit row, since UrunBirimi returns only the
                // product-unit ID.
                k.UrunID = db.TBL_URUN_BIRIM.Single(a => a.ID == ub).URUN_ID.Value;
            }
            return k;
        }

        // The end-of-day slip of a day, printed on the server's day-end printer (service page).
        [Fact]
        public void GunSonuFisiSunucununYazicisindanCikar()
        {
            // This day-end printer is created by a direct insert, not through the printer-save
            // action.
            string run = Yeni(), yaziciAdi = "GunSonu-" + run;
            AyarlarKayitli();
            KapaliGun k = KapaliGunOlustur(run);
            int yaziciID;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // The test expects a printer with these fields in the list of day-end printers
                // asserted below.
                var yazici = new TBL_YAZICI { ADI = yaziciAdi, TIPI = 3, KAGIT_TIPI = 2, AKTIF = true };
                db.TBL_YAZICI.Add(yazici);
                db.SaveChanges();
                yaziciID = yazici.ID;
            }
            Assert.Contains(((List<TBL_YAZICI>)Api(() => new OrtakController().GunSonuYazicilariGetir(), "/api/Ortak/GunSonuYazicilariGetir").SonucObject), a => a.ID == yaziciID);

            string[] onceki = YazicilariKur();
            // The report covers this single day, with the same date at both ends.
            string gun = k.Gun.ToString("yyyy-MM-dd");
            Assert.Equal(1, (int)Mrc("GunSonuRaporuYazdir", "tarih1", gun, "tarih2", gun, "yazici_id", yaziciID.ToString(), "gercek_zaman_esas_al", "0")["Sonuc"]);
            // The closed day's slip is picked out by its unique category name.
            string fis = Assert.Single(Fisler(onceki, yaziciAdi, k.Kategori));
            Assert.Contains("GÜN SONU RAPORU", fis);
            Assert.Contains(k.OdemeTipi + " 180,00", fis);
            Assert.Contains("Açık Hesap 90,00", fis); // the transfer to the customer's account (-99)
            Assert.Contains("Silinen Sipariş 90,00 İkram Edilen Sipariş 90,00 İade Edilen Sipariş 90,00", fis);
            // The category total counts the state-0 and state-6 lines, (2 + 1) × 90 = 270, but not
            // the comp, void or returned lines.
            Assert.Contains(k.Kategori + " 270,00", fis); // sold: 2 + 1 (state 6) köfte
        }

        // The reports sum the sold lines (states 0, 3, 5, 6) apart from comp, void and return.
        [Fact]
        public void RaporlarSatilanSatirlariDurumlarindanAyriToplar()
        {
            string run = Yeni();
            KapaliGun k = KapaliGunOlustur(run);
            string gun = k.Gun.ToString("yyyy-MM-dd");

            // The API day-end report for the same day must give the same split: 270 for the
            // category, 90 each for comp, void and return, and 180 for the desk.
            var gunSonu = (GunSonuRaporu)Api(() => new RaporlarController().GunSonuRaporu(), "/api/Raporlar/GunSonuRaporu",
                "tarih1", gun, "tarih2", gun, "gercek_zaman_esas_al", "0").SonucObject;
            Assert.Equal(270m, gunSonu.KategoriRaporlari.Single(a => a.PARENT_KATEGORI_ADI == k.Kategori).SIPARIS_DETAY_TUTAR);
            Assert.Equal(90m, gunSonu.KapaliIkramToplam);
            Assert.Equal(90m, gunSonu.KapaliSilinenToplam);
            Assert.Equal(90m, gunSonu.KapaliIadeToplam);
            Assert.Equal(180m, gunSonu.OdemetipiRaporlari.Single(a => a.ODEME_TIP_ADI == k.OdemeTipi).ODEME_DETAY_NET_TUTAR);

            // The detailed sales report, filtered to this product, with "-1" for every other
            // filter and a range that runs to the next day. It must give a subtotal of 270 with
            // comp, void and return at 90 each.
            var satis = (GenelRapor)Api(() => new RaporlarController().DetayliSatisRaporu(), "/api/Raporlar/DetayliSatisRaporu",
                "aranan", "", "tarih1", gun, "tarih2", k.Gun.AddDays(1).ToString("yyyy-MM-dd"), "urun_id", k.UrunID.ToString(), "kategori_id", "-1", "masa_id", "-1",
                "islemi_yapan_kullanici_id", "-1", "durum_degistiren_kullanici_id", "-1", "indirimli_siparisleri_listele", "0",
                "siparis_baslik_durum_listesi", "", "siparis_detay_durum_listesi", "").SonucObject;
            Assert.Equal(270m, satis.AraToplam);
            Assert.Equal(90m, satis.IkramToplam);
            Assert.Equal(90m, satis.SilinenToplam);
            Assert.Equal(90m, satis.IadeToplam);

            // The same day through the service page's payment-type report.
            JObject odemeTipleri = Mrc("OdemeTipiRaporu", "aranan", "", "tarih1", gun, "tarih2", gun, "odeme_tip_id", k.OdemeTipID.ToString());
            // The service page's payment-type report must succeed.
            Assert.Equal(1, (int)odemeTipleri["Sonuc"]);
            // The desk's row holds only the 180 paid to it; the 90 transferred with type -99 is
            // not counted under the desk's name.
            Assert.Equal(180m, (decimal)odemeTipleri["SonucObject"]["RaporListe"].Single(a => (string)a["ODEME_TIP_ADI"] == k.OdemeTipi)["ODEME_DETAY_NET_TUTAR"]);

            // The cash-desk report of one desk type holds only the desks of that type.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // One desk of type 2 and one of type 4, each with a 10 entry dated now. Each desk
                // is saved before its movement so that kasa.ID is set.
                foreach (short tur in new short[] { 2, 4 })
                {
                    var kasa = new TBL_KASA { ADI = "Kasa " + tur + " " + run, TUR_ID = tur, AKTIF = true };
                    db.TBL_KASA.Add(kasa);
                    db.SaveChanges();
                    db.TBL_KASA_HAREKET.Add(new TBL_KASA_HAREKET { KASA_ID = kasa.ID, TUTAR = 10m, GIRIS_CIKIS_DURUMU = 0, TARIH = DateTime.Now });
                }
                db.SaveChanges();
            }
            // The desk report runs for today, because the movements above are dated now rather
            // than on the closed day.
            string bugun = DateTime.Today.ToString("yyyy-MM-dd");
            var kasaRaporu = (KasaGenelRapor)Api(() => new RaporlarController().KasaHareketRaporu(), "/api/Raporlar/KasaHareketRaporu",
                "aranan", run, "tarih1", bugun, "tarih2", bugun, "odeme_tip_id", "4").SonucObject;
            // Searching by the run suffix and type 4 must return only the type-4 desk, "Kasa 4
            // <run>".
            Assert.Equal(new[] { "Kasa 4 " + run }, kasaRaporu.OdemeTipleri.Select(a => a.ADI));

            // The live dashboard counts an occupied table of a region.
            var once = (AnlikBilgi)Api(() => new OrtakController().AnlikBilgiler(), "/api/Ortak/AnlikBilgiler").SonucObject;
            // Adds a region and one occupied table (DURUM_ID 3) in it between two dashboard reads.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var bolge = new TBL_BOLGE { ADI = "Bolge " + run, AKTIF = true };
                db.TBL_BOLGE.Add(bolge);
                db.SaveChanges();
                db.TBL_MASA.Add(new TBL_MASA { ADI = "Dolu " + run, BOLGE_ID = bolge.ID, DURUM_ID = 3, AKTIF = true });
                db.SaveChanges();
            }
            var sonra = (AnlikBilgi)Api(() => new OrtakController().AnlikBilgiler(), "/api/Ortak/AnlikBilgiler").SonucObject;
            // The occupied-table count must grow by exactly one, which holds only while no other
            // table changes state between the two reads.
            Assert.Equal(once.DoluMasaSayisi + 1, sonra.DoluMasaSayisi);
        }

        // The products' rating is the average of the approved comments' ratings.
        [Fact]
        public void UrunPuaniOnaylananYorumlarinOrtalamasidir()
        {
            // Adds two approved ratings (5 and 2) and one unapproved rating (1).
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                db.TBL_URUN_YORUM.Add(new TBL_URUN_YORUM { BEGENI_ORANI = 5, ONAYLANDI = true, AKTIF = true });
                db.TBL_URUN_YORUM.Add(new TBL_URUN_YORUM { BEGENI_ORANI = 2, ONAYLANDI = true, AKTIF = true });
                db.TBL_URUN_YORUM.Add(new TBL_URUN_YORUM { BEGENI_ORANI = 1, ONAYLANDI = false, AKTIF = true });
                db.SaveChanges();
                // The expected value is built from every approved comment in the table, not just
                // these two, because earlier rows may exist. With only these two rows it would be
                // (5 + 2) / 2 = 3.5, and the unapproved 1 is left out.
                List<byte> onaylanan = db.TBL_URUN_YORUM.Where(a => a.ONAYLANDI == true).Select(a => a.BEGENI_ORANI.Value).ToList();
                // Each byte rating is cast to int before summing, and the sum is made decimal
                // before dividing, so the average keeps its fraction.
                Assert.Equal((decimal)onaylanan.Sum(a => (int)a) / onaylanan.Count, new BLL_URUN_YORUM().UrunYorumRatingGetir());
            }
        }

        // A customer's account: sales on account and collections make its balance and statement.
        [Fact]
        public void CariHesabinHareketleriBakiyeVeEkstreyiVerir()
        {
            // The phone is "5" followed by the 8-character run suffix, so it is unique to this
            // run.
            string run = Yeni(), telefon = "5" + run;
            // Opens the business day before any account movements are posted.
            GunuAc();
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                if (!db.TBL_CARI_KART.Any()) // customer 1, the shop's own (the code never deletes or lists it)
                {
                    // Seeds customer 1 only when the table is empty.
                    db.TBL_CARI_KART.Add(new TBL_CARI_KART { UNVAN = "Perakende Musteri", AKTIF = true });
                    db.SaveChanges();
                }
            // The save action returns the created card, whose ID is used for the rest of the test.
            IslemSonucu eklendi = Api(() => new YonetimController().CariEkleGuncelle(), "/api/Yonetim/CariEkleGuncelle",
                "cari_json", Json(new { ID = -1, UNVAN = "Cari " + run, TELEFON = telefon }));
            Assert.Equal(1, eklendi.Sonuc);
            int cariID = ((TBL_CARI_KART)eklendi.SonucObject).ID;

            // A second customer with the same phone is refused.
            IslemSonucu ayniTelefon = Api(() => new YonetimController().CariEkleGuncelle(), "/api/Yonetim/CariEkleGuncelle",
                "cari_json", Json(new { ID = -1, UNVAN = "Baska " + run, TELEFON2 = telefon }));
            // The second customer puts the same number in TELEFON2, and the action still refuses
            // it with 0 and a message. The phone clash is therefore found across the two phone
            // fields.
            Assert.Equal(0, ayniTelefon.Sonuc);
            Assert.NotNull(ayniTelefon.SonucMesaji);

            // 120.50 sold on account (service page), 50 collected in cash (Web API).
            Assert.Equal(1, (int)Melravex("CariHareketIslemi", "cari_id", cariID.ToString(), "islem_turu", "3", "tutar", "120.50", "aciklama", "Veresiye " + run,
                "giris_cikis", "0", "islemi_yapan_kullanici_id", "1", "odeme_turu", "-99", "kaynak_ref", "-1", "kaynak_cari_ref", "-1")["Sonuc"]);
            // Collects 50 in cash (payment type 1) on desk 1 with entry/exit state 0.
            Assert.Equal(1, Api(() => new YonetimController().TahsilatOdemeKaydet(), "/api/Yonetim/TahsilatOdemeKaydet",
                "islemi_yapan_kullanici_id", "1", "kasa_id", "1", "tutar", "50", "cari_id", cariID.ToString(), "aciklama", "Tahsilat " + run,
                "giris_cikis_durum", "0", "odeme_turu", "1").Sonuc);

            // The account view shows debit 120.50 from the sale on account (posted as "120.50"
            // with a dot), credit 50 from the collection, and balance 120.5 − 50 = 70.5.
            var kart = (VW_CARIKART)Api(() => new YonetimController().CariViewGetirByID(), "/api/Yonetim/CariViewGetirByID", "cari_id", cariID.ToString()).SonucObject;
            Assert.Equal(120.5m, kart.BORC);
            Assert.Equal(50m, kart.ALACAK);
            Assert.Equal(70.5m, kart.BAKIYE);
            // The statement covers today to tomorrow and must hold exactly the two movements. They
            // are sorted by description because their order is not checked.
            var ekstre = (List<VW_CARIHAREKET>)Api(() => new YonetimController().CariEkstreOzeti(), "/api/Yonetim/CariEkstreOzeti", "cariID", cariID.ToString(),
                "tarih1", DateTime.Today.ToString("yyyy-MM-dd"), "tarih2", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")).SonucObject;
            Assert.Equal(new[] { "Tahsilat " + run, "Veresiye " + run }, ekstre.Select(a => a.ACIKLAMA).OrderBy(a => a));

            // A child under it, an address, then the customer is removed from the lists.
            Assert.Equal(1, Api(() => new YonetimController().CariCocukEkleGuncelle(), "/api/Yonetim/CariCocukEkleGuncelle",
                "cari_json", Json(new { ID = -1, UNVAN = "Cocuk " + run, PARENT_CARI_ID = cariID })).Sonuc);
            // The child added with PARENT_CARI_ID set must be the only child listed under the
            // parent.
            Assert.Equal("Cocuk " + run, ((List<TBL_CARI_KART>)Api(() => new OrtakController().VeliyeBagliCocukListesi(), "/api/Ortak/VeliyeBagliCocukListesi",
                "veliCariID", cariID.ToString()).SonucObject).Single().UNVAN);
            // ID -1 adds a new address to this customer; it must then be readable through the
            // shared address lookup.
            Assert.Equal(1, Api(() => new YonetimController().AdresEkleGuncelle(), "/api/Yonetim/AdresEkleGuncelle",
                "cari_id", cariID.ToString(), "adres_json", Json(new { ID = -1, ADRES = "Lale Sok. " + run, AKTIF = true })).Sonuc);
            Assert.Equal(1, Api(() => new OrtakController().CariAdresBilgisiGetir(), "/api/Ortak/CariAdresBilgisiGetir", "cari_id", cariID.ToString()).Sonuc);
            // After removal, a name search for the customer must return nothing.
            Assert.Equal(1, Api(() => new YonetimController().CariSil(), "/api/Yonetim/CariSil", "cari_id", cariID.ToString()).Sonuc);
            var liste = (IEnumerable<VW_CARIKART>)Api(() => new OrtakController().CariListesi(), "/api/Ortak/CariListesi", "aranan", "Cari " + run, "skip", "0", "take", "10").SonucObject;
            Assert.Empty(liste);
        }

        // A campaign whose line names a product unit applies to an order of that unit; the line it
        // added and its discount are cleared again.
        [Fact]
        public void KampanyaSatiriSipariseUygulanirVeTemizlenir()
        {
            string run = Yeni();
            int urunBirimID, hediyeID, siparisID;
            // Seeds an occupied table, a pizza unit at 200, a cola unit at 30 and an open order
            // with no lines.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var masa = new TBL_MASA { ADI = "Masa " + run, DURUM_ID = 3, AKTIF = true };
                db.TBL_MASA.Add(masa);
                db.SaveChanges();
                urunBirimID = UrunBirimi(db, "Pizza " + run, 200m);
                hediyeID = UrunBirimi(db, "Kola " + run, 30m);
                var siparis = new TBL_SIPARIS_BASLIK { KAYNAK_REF = masa.ID, SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 1, ACILIS_SAATI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                siparisID = siparis.ID;
            }

            // The campaign code carries the run suffix so the campaign can be found in the full
            // list.
            string kod = "K" + run;
            // LOGICALREF -1 creates the campaign. It is valid from yesterday to tomorrow, so today
            // falls inside, and every customer code and special code is "*".
            Assert.Equal(1, Kampanya(c => c.KampanyaEkleGuncelle(), "/api/Kampanya/KampanyaEkleGuncelle", "kampanya_json", Json(new
            {
                LOGICALREF = -1, CODE = kod, NAME = "Pizzaya kola " + run, ACTIVE = 0, CARDTYPE = 2, PRIORITY = 1,
                BEGDATE = DateTime.Today.AddDays(-1), ENDDATE = DateTime.Today.AddDays(1),
                CLIENTCODE = "*", CLSPECODE = "*", CLSPECODE2 = "*", CLSPECODE3 = "*", CLSPECODE4 = "*", CLSPECODE5 = "*"
            })).Sonuc);
            // The new campaign is found by its unique code, which gives its generated LOGICALREF.
            var kampanya = ((List<VW_001_KAMPANYA>)Kampanya(c => c.KampanyaListesi(), "/api/Kampanya/KampanyaListesi").SonucJSON).Single(a => a.CODE == kod);
            // One line for this unit, one for a unit whose number ends in this unit's number.
            foreach (string birimler in new[] { "[" + urunBirimID + "]", "[1" + urunBirimID + "]" })
                Assert.Equal(1, Kampanya(c => c.KampanyaDetayEkleGuncelle(), "/api/Kampanya/KampanyaDetayEkleGuncelle", "kampanya_detay_json",
                    Json(new { LOGICALREF = -1, CAMPCARDREF = kampanya.LOGICALREF, LINENR = 1, LINETYPE = 1, APPLYTYPE = 0, CONDITEMUNITIDARR = birimler })).Sonuc);

            // Asks for the lines that apply to an order holding only this unit. Two lines were
            // added, "[id]" and "[1id]" (for unit 42, "[42]" and "[142]"). Only the exact "[id]"
            // line may come back for this campaign.
            var uygulanacak = (List<VW_001_KAMPANYA_DETAY>)Kampanya(c => c.UygulanacakKampanyaDetaylari(), "/api/Kampanya/UygulanacakKampanyaDetaylari",
                "cari_kodu", "C" + run, "cari_specode", "", "malzeme_urun_birim_id_list", "[" + urunBirimID + "]").SonucJSON;
            VW_001_KAMPANYA_DETAY satir = Assert.Single(uygulanacak, a => a.CAMPCARDREF == kampanya.LOGICALREF);
            Assert.Equal("[" + urunBirimID + "]", satir.CONDITEMUNITIDARR);

            // The order gets the pizza with the campaign's discount and the free cola (KAMPANYA_TURU 1).
            Assert.Equal(1, Api(() => new OrtakController().OpSiparisiOnayla(), "/api/Ortak/OpSiparisiOnayla", "yazdirma_bilgisi", "1", "siparis_detaylari_json", Json(new[]
            {
                new { SIPARIS_ID = siparisID, URUN_BIRIM_ID = urunBirimID, MIKTAR = 1, BIRIM_FIYAT = 200m, TUTAR = 200m, KAMPANYA_TURU = 2, KAMPANYA_DETAY_ID = satir.LOGICALREF, UYGULANACAK_INDIRIM_TUTARI = 20m },
                new { SIPARIS_ID = siparisID, URUN_BIRIM_ID = hediyeID, MIKTAR = 1, BIRIM_FIYAT = 0m, TUTAR = 0m, KAMPANYA_TURU = 1, KAMPANYA_DETAY_ID = satir.LOGICALREF, UYGULANACAK_INDIRIM_TUTARI = 0m },
            })).Sonuc);
            // Both saved lines must reference the campaign line.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                Assert.Equal(2, db.TBL_SIPARIS_DETAY.Count(a => a.SIPARIS_ID == siparisID && a.KAMPANYA_DETAY_ID == satir.LOGICALREF));

            // Clears the campaigns applied to the order.
            Assert.Equal(1, Kampanya(c => c.SiparisBazliUygulananKampanyalariTemizle(), "/api/Kampanya/SiparisBazliUygulananKampanyalariTemizle", "siparisID", siparisID.ToString()).Sonuc);
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // Afterwards only the pizza line is left: the free cola line is gone and the
                // pizza's discount is back to 0.
                TBL_SIPARIS_DETAY kalan = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == siparisID);
                Assert.Equal(urunBirimID, kalan.URUN_BIRIM_ID);
                Assert.Equal(0m, kalan.UYGULANACAK_INDIRIM_TUTARI);
            }

            // After the campaign is deleted, its detail list must be empty.
            Assert.Equal(1, Kampanya(c => c.KampanyaSil(), "/api/Kampanya/KampanyaSil", "kampanya_id", kampanya.LOGICALREF.ToString()).Sonuc);
            Assert.Empty((List<LG_001_CMPGNLINE>)Kampanya(c => c.KampanyaDetaylari(), "/api/Kampanya/KampanyaDetaylari", "kampanya_id", kampanya.LOGICALREF.ToString()).SonucJSON);
        }

        // A discount on the whole order is shared over its unpaid lines by their amounts.
        [Fact]
        public void GenelIndirimSatirlaraTutarlarinaGorePaylasilir()
        {
            string run = Yeni();
            int siparisID;
            long pizza, kola;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // An order with no table, holding pizza 2 × 90 = 180 and cola 1 × 20 = 20, total
                // 200.
                var siparis = new TBL_SIPARIS_BASLIK { SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 1, ACILIS_SAATI = DateTime.Now, AKTIF = true };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                var s1 = Satir(siparis.ID, UrunBirimi(db, "Pizza " + run, 90m), 2, 90m);
                var s2 = Satir(siparis.ID, UrunBirimi(db, "Kola " + run, 20m), 1, 20m);
                db.TBL_SIPARIS_DETAY.Add(s1);
                db.TBL_SIPARIS_DETAY.Add(s2);
                db.SaveChanges();
                siparisID = siparis.ID; pizza = s1.ID; kola = s2.ID;
            }
            // Reads a line's discount through a new context on each call, so values written by the
            // business layer are seen rather than cached entities.
            Func<long, decimal?> indirim = id => { using (var db = new MELRAVEXEntities(BaseRepository.conStr)) return db.TBL_SIPARIS_DETAY.Single(a => a.ID == id).UYGULANACAK_INDIRIM_TUTARI; };

            // Type 2 takes a fixed 50 off the 200 total, shared by amount: pizza 180 / 200 × 50 =
            // 45, cola 20 / 200 × 50 = 5.
            new BLL_SIPARIS_DETAY().GenelIndirimUygula(2, 50m, siparisID, -1, new List<VW_SIPARIS_DETAY>()); // 50 off 200
            Assert.Equal(45m, indirim(pizza));
            Assert.Equal(5m, indirim(kola));
            // Type 1 takes 10 percent: pizza 18 and cola 2. These values replace the amounts from
            // the previous call instead of adding to them.
            new BLL_SIPARIS_DETAY().GenelIndirimUygula(1, 10m, siparisID, -1, new List<VW_SIPARIS_DETAY>()); // 10 %
            Assert.Equal(18m, indirim(pizza));
            Assert.Equal(2m, indirim(kola));
        }

        // Points are earned per customer and spent from the points that expire first.
        [Fact]
        public void PuanKazanilirVeIlkBitenPuandanHarcanir()
        {
            string run = Yeni(), puanAdi = "Sadakat " + run;
            // A points type with unit price 0.5, found by its unique name to get its ID.
            Assert.Equal(1, Api(() => new YonetimController().PuanEkleGuncelle(), "/api/Yonetim/PuanEkleGuncelle", "puan_json", Json(new { ID = -1, ADI = puanAdi, BIRIM_FIYAT = 0.5m })).Sonuc);
            int puanID = ((List<TBL_PUAN>)Api(() => new YonetimController().PuanListesi(), "/api/Yonetim/PuanListesi").SonucObject).Single(a => a.ADI == puanAdi).ID;
            int cariID;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var cari = new TBL_CARI_KART { UNVAN = "Cari " + run, AKTIF = true };
                db.TBL_CARI_KART.Add(cari);
                db.SaveChanges();
                cariID = cari.ID;
            }
            // Three grants to one customer, all starting 5 days ago: 100 expiring in 10 days, 50
            // expiring in 3 days, and 40 that expired yesterday.
            foreach (var (puan, gun) in new[] { (100, 10), (50, 3), (40, -1) }) // the last one has expired
                Assert.Equal(1, Kampanya(c => c.CariPuanEkle(), "/api/Kampanya/CariPuanEkle", "cariPuanJson", Json(new
                {
                    PUAN_ID = puanID, CARI_ID = cariID, PUAN = puan, BASLANGIC = DateTime.Today.AddDays(-5), BITIS = DateTime.Today.AddDays(gun), AKTIF = true
                })).Sonuc);

            // The list shows 50 then 100: ordered by earliest expiry, with the expired 40 left
            // out.
            var puanlar = (List<VW_CARI_PUAN>)Kampanya(c => c.CariPuanListesi(), "/api/Kampanya/CariPuanListesi", "cariID", cariID.ToString()).SonucJSON;
            Assert.Equal(new double?[] { 50, 100 }, puanlar.Select(a => a.KALAN_PUAN));

            // Spending 70 takes all 50 from the batch that expires first, then 20 from the 100
            // batch, leaving 80.
            var kalan = (List<VW_CARI_PUAN>)Kampanya(c => c.CariPuanHarca(), "/api/Kampanya/CariPuanHarca",
                "cariPuanListesiJson", Json(puanlar), "harcananPuan", "70", "cariID", cariID.ToString()).SonucJSON;
            Assert.Equal(new double?[] { 80 }, kalan.Select(a => a.KALAN_PUAN));

            // No more than is left can be spent.
            kalan = (List<VW_CARI_PUAN>)Kampanya(c => c.CariPuanHarca(), "/api/Kampanya/CariPuanHarca",
                "cariPuanListesiJson", Json(kalan), "harcananPuan", "500", "cariID", cariID.ToString()).SonucJSON;
            // Asking for 500 when 80 remain empties the list.
            Assert.Empty(kalan);
            // The total spent is 70 + 80 = 150, not 500, so spending stops at what remains.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                Assert.Equal(150, db.VW_CARI_PUAN.Where(a => a.CARI_ID == cariID).Sum(a => a.HARCANAN_PUAN));
        }

        // A product unit sold by the minute, with its price bands (0-30, 30-60, 60-120 minutes).
        static int SureliUrun(string ad, decimal[] fiyatlar, Func<string, string[], IslemSonucu> bantEkle)
        {
            // The unit's base price is the first band's price; the bands are then added through
            // whichever caller bantEkle wraps, the Web API or the service page.
            int urunBirimID;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                urunBirimID = UrunBirimi(db, ad, fiyatlar[0]);
            var bantlar = new[] { (0, 30), (30, 60), (60, 120) };
            for (int i = 0; i < bantlar.Length; i++)
                bantEkle("sureTanimiEkleGuncelle", new[] { "urunBirimID", urunBirimID.ToString(), "ilkDeger", bantlar[i].Item1.ToString(),
                    "sonDeger", bantlar[i].Item2.ToString(), "fiyat", fiyatlar[i].ToString(System.Globalization.CultureInfo.InvariantCulture) });
            return urunBirimID;
        }

        // Moves a game's start back, as if the minutes had gone by.
        static void Gecir(long satirID, int dakika)
        {
            // Elapsed and remaining minutes are derived from ISLEM_TARIHI. Moving it back by, for
            // example, 20 minutes on a 30-minute prepaid game leaves 10.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var satir = db.TBL_SIPARIS_DETAY.Single(a => a.ID == satirID);
                satir.ISLEM_TARIHI = satir.ISLEM_TARIHI.Value.AddMinutes(-dakika);
                db.SaveChanges();
            }
        }

        // A child's game of 30 prepaid minutes counts down; an open-ended game is priced by the band
        // of the minutes played when it ends (Web API).
        [Fact]
        public void SureliOyunKalanDakikayiSayarVeBitinceDakikasinaGoreUcretlenir()
        {
            string run = Yeni();
            GunuAc();
            // The bands are 0–30 at 100, 30–60 at 150 and 60–120 at 250, added through the Web
            // API.
            int oyun = SureliUrun("Oyun " + run, new[] { 100m, 150m, 250m }, (t, a) => Api(() => new YonetimController().sureTanimiEkleGuncelle(), "/api/Yonetim/" + t, a));
            Assert.Equal(3, ((List<TBL_SURELI_URUN_FIYAT>)Api(() => new YonetimController().SureTanimiListesi(), "/api/Yonetim/SureTanimiListesi", "urunBirimID", oyun.ToString()).SonucObject).Count);
            int urunID;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr)) urunID = db.TBL_URUN_BIRIM.Single(a => a.ID == oyun).URUN_ID.Value;
            // Listing the timed games of the product must show the same three bands.
            Assert.Equal(3, ((List<VW_URUN_BIRIM_SURELI>)Api(() => new EglenceController().SureliOyunlariListele(), "/api/Eglence/SureliOyunlariListele", "urunID", urunID.ToString()).SonucObject).Count);
            // A band's bounds are read with a dot, as its price is, also on the host's Turkish culture.
            var kultur = Thread.CurrentThread.CurrentCulture;
            // Under tr-TR the comma is the decimal separator, so "0.5" must still be stored as
            // 0.5, not 5. The previous culture is restored in finally so later code runs under its
            // usual culture.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                int yarim;
                using (var db = new MELRAVEXEntities(BaseRepository.conStr)) yarim = UrunBirimi(db, "Yarim " + run, 10m);
                Api(() => new YonetimController().sureTanimiEkleGuncelle(), "/api/Yonetim/sureTanimiEkleGuncelle",
                    "urunBirimID", yarim.ToString(), "ilkDeger", "0.5", "sonDeger", "1.5", "fiyat", "10");
                // The stored bounds of the new unit's single band must be exactly 0.5 and 1.5.
                using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                    Assert.Equal((0.5, 1.5), db.TBL_SURELI_URUN_FIYAT.Where(a => a.URUN_BIRIM_ID == yarim).Select(a => new { a.ILK_DEGER, a.SON_DEGER }).AsEnumerable().Select(a => (a.ILK_DEGER.Value, a.SON_DEGER.Value)).Single());
            }
            finally { Thread.CurrentThread.CurrentCulture = kultur; }

            // A parent is created through the API and a child linked to it, as the play screen
            // expects.
            int veli = ((TBL_CARI_KART)Api(() => new YonetimController().CariEkleGuncelle(), "/api/Yonetim/CariEkleGuncelle", "cari_json", Json(new { ID = -1, UNVAN = "Veli " + run })).SonucObject).ID;
            int cocuk = ((TBL_CARI_KART)Api(() => new YonetimController().CariCocukEkleGuncelle(), "/api/Yonetim/CariCocukEkleGuncelle", "cari_json", Json(new { ID = -1, UNVAN = "Cocuk " + run, PARENT_CARI_ID = veli })).SonucObject).ID;
            // Starts a game for the child with the given minutes; 0 starts an open-ended game. The
            // row carries price 100 and payment type 1.
            Func<int, TBL_SIPARIS_DETAY> baslat = sure => (TBL_SIPARIS_DETAY)Api(() => new EglenceController().yeniSureliUrunKaydiOlustur(), "/api/Eglence/yeniSureliUrunKaydiOlustur",
                "secilen_cocuk_json", Json(new { ID = cocuk }), "secilen_veli_json", Json(new { ID = veli }), "secilen_sureli_oyun_json", Json(new { ID = oyun, FIYAT = 100m }),
                "olusturan_personel_id", "1", "sure", sure.ToString(), "odemetipi", "1").SonucObject;
            // The prepaid 30-minute game starts in state 7 and the open-ended game in state 0.
            TBL_SIPARIS_DETAY onOdemeli = baslat(30), acik = baslat(0);
            Assert.Equal((byte)7, onOdemeli.DURUM_ID);
            Assert.Equal((byte)0, acik.DURUM_ID);
            // The second form finds the game by its place in the play area (region -130).
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // Places the product in region and section -130, where the second form of the
                // start action looks for it.
                db.TBL_URUN_BOLGE_BOLUM.Add(new TBL_URUN_BOLGE_BOLUM { URUN_ID = urunID, BOLGE_ID = -130, BOLUM_ID = -130 });
                db.SaveChanges();
            }
            // The second form must create its line for this game's unit.
            Assert.Equal(oyun, ((TBL_SIPARIS_DETAY)Api(() => new EglenceController().yeniSureliUrunKaydiOlusturV2(), "/api/Eglence/yeniSureliUrunKaydiOlusturV2",
                "secilen_cocuk_json", Json(new { ID = cocuk }), "secilen_veli_json", Json(new { ID = veli }), "secilen_sureli_oyun_json", Json(new { ID = oyun, FIYAT = 100m }),
                "olusturan_personel_id", "1", "sure", "30", "odemetipi", "1").SonucObject).URUN_BIRIM_ID);

            // Keeps only this test's two games, ordered by ID. The prepaid game was created first,
            // so it comes first.
            Func<VW_SIPARIS_DETAY_SURELI_URUN[]> oyunlar = () => ((IEnumerable<VW_SIPARIS_DETAY_SURELI_URUN>)Api(() => new EglenceController().SureliOyunKayitListele(), "/api/Eglence/SureliOyunKayitListele").SonucObject)
                .Where(a => a.ID == onOdemeli.ID || a.ID == acik.ID).OrderBy(a => a.ID).ToArray();
            // A prepaid game shows all 30 minutes left right after it starts.
            Assert.Equal(30, oyunlar()[0].KALAN_DAKIKA);
            Gecir(onOdemeli.ID, 20);
            Gecir(acik.ID, 45);
            // After moving the starts back, the prepaid game has 30 − 20 = 10 minutes left. The
            // open game shows 45 minutes played and no remaining minutes.
            VW_SIPARIS_DETAY_SURELI_URUN[] simdi = oyunlar();
            Assert.Equal(10, simdi[0].KALAN_DAKIKA);
            Assert.Equal(45, simdi[1].GECEN_DAKIKA);
            Assert.Null(simdi[1].KALAN_DAKIKA);

            // 45 minutes fall in the 30-60 band: 150, taken by card when the game ends.
            Assert.Equal(150m, (decimal)Api(() => new EglenceController().SuresizOyunFiyatHesapla(), "/api/Eglence/SuresizOyunFiyatHesapla", "detay_json", Json(simdi[1])).SonucObject);
            // Ends the open game (action 0) paid by type 2. It returns 2 and a line priced 150,
            // since 45 minutes fall in the 30–60 band.
            IslemSonucu bitti = Api(() => new EglenceController().SureliOyunDurumDegistir(), "/api/Eglence/SureliOyunDurumDegistir",
                "detay_json", Json(simdi[1]), "yapilacak_islem", "0", "personel_id", "1", "odeme_tipi", "2");
            Assert.Equal(2, bitti.Sonuc);
            Assert.Equal(150m, ((TBL_SIPARIS_DETAY)bitti.SonucObject).TUTAR);
            // Ending the prepaid game sends no payment type and returns 1.
            Assert.Equal(1, Api(() => new EglenceController().SureliOyunDurumDegistir(), "/api/Eglence/SureliOyunDurumDegistir",
                "detay_json", Json(simdi[0]), "yapilacak_islem", "0", "personel_id", "1").Sonuc);
            // Ended games are no longer listed.
            Assert.Empty(oyunlar());
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // The payments are 100 on type 1 for the prepaid game, its posted price, and 150
                // on type 2 for the open game.
                var odemeler = db.TBL_ODEME_DETAY.Where(a => a.SIPARISDETAY_ID == onOdemeli.ID || a.SIPARISDETAY_ID == acik.ID).OrderBy(a => a.SIPARISDETAY_ID).ToList();
                Assert.Equal(new[] { (1, 100m), (2, 150m) }, odemeler.Select(a => (a.ODEME_TIP_ID.Value, a.NET_TUTAR.Value)));
            }

            // Removing the first listed band leaves two bands for the unit.
            int bant = ((List<TBL_SURELI_URUN_FIYAT>)Api(() => new YonetimController().SureTanimiListesi(), "/api/Yonetim/SureTanimiListesi", "urunBirimID", oyun.ToString()).SonucObject).First().ID;
            Api(() => new YonetimController().sureTanimiSil(), "/api/Yonetim/sureTanimiSil", "tanimID", bant.ToString());
            Assert.Equal(2, ((List<TBL_SURELI_URUN_FIYAT>)Api(() => new YonetimController().SureTanimiListesi(), "/api/Yonetim/SureTanimiListesi", "urunBirimID", oyun.ToString()).SonucObject).Count);
        }

        // The same through the service pages: an open-ended game ends at the price of its own product's band.
        [Fact]
        public void SureliOyunServisSayfasindaKendiUrunununBandiylaUcretlenir()
        {
            string run = Yeni();
            GunuAc();
            // The service page's result is thrown away, because SureliUrun does not read what
            // bantEkle returns.
            Func<string, string[], IslemSonucu> bantEkle = (t, a) => { Melravex(t, a); return null; };
            // A second product with its own bands at 11, 12 and 13, so the price of this test's
            // game must come from its own bands and not from these.
            SureliUrun("Diger oyun " + run, new[] { 11m, 12m, 13m }, bantEkle);
            int oyun = SureliUrun("Oyun " + run, new[] { 100m, 150m, 250m }, bantEkle);
            Assert.Equal(3, Melravex("SureTanimiListesi", "urunBirimID", oyun.ToString())["SonucObject"].Count());
            int veli, cocuk;
            // Parent and child are inserted directly here, with the child's PARENT_CARI_ID set to
            // the parent.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                var v = new TBL_CARI_KART { UNVAN = "Veli " + run, AKTIF = true };
                db.TBL_CARI_KART.Add(v);
                db.SaveChanges();
                var c = new TBL_CARI_KART { UNVAN = "Cocuk " + run, PARENT_CARI_ID = v.ID, AKTIF = true };
                db.TBL_CARI_KART.Add(c);
                db.SaveChanges();
                veli = v.ID; cocuk = c.ID;
            }

            JObject yeni = Melravex("yeniSureliUrunKaydiOlustur", "secilen_cocuk_json", Json(new { ID = cocuk }), "secilen_veli_json", Json(new { ID = veli }),
                "secilen_sureli_oyun_json", Json(new { ID = oyun, FIYAT = 100m }), "olusturan_personel_id", "1", "sure", "0", "odemetipi", "1");
            Assert.Equal(1, (int)yeni["Sonuc"]);
            // The new line's ID is read from the JSON to move its start and to find it in the
            // list.
            long satirID = (long)yeni["SonucObject"]["ID"];
            // A prepaid game is priced by the stored band of its minutes, whatever price the posted row carries.
            Assert.Equal(150m, (decimal)Melravex("yeniSureliUrunKaydiOlustur", "secilen_cocuk_json", Json(new { ID = cocuk }), "secilen_veli_json", Json(new { ID = veli }),
                "secilen_sureli_oyun_json", Json(new { ID = oyun, FIYAT = 100m }), "olusturan_personel_id", "1", "sure", "45", "odemetipi", "1")["SonucObject"]["TUTAR"]);
            // 70 minutes played falls in the 60–120 band.
            Gecir(satirID, 70);
            JToken oyunSatiri = Melravex("SureliOyunKayitListele")["SonucObject"].Single(a => (long)a["ID"] == satirID);
            Assert.Equal(70, (int)oyunSatiri["GECEN_DAKIKA"]);

            // Ends the game (action 0) with payment type 1, posting the listed row as the detail.
            JObject bitti = Melravex("SureliOyunDurumDegistir", "detay_json", oyunSatiri.ToString(), "yapilacak_islem", "0", "personel_id", "1", "odeme_tipi", "1");
            Assert.Equal(2, (int)bitti["Sonuc"]);
            // The game is priced at 250 from the 60–120 band of its own product, not at the other
            // product's 13.
            Assert.Equal(250m, (decimal)bitti["SonucObject"]["TUTAR"]);
            // The second result object reports its order in state 3.
            Assert.Equal(3, (int)bitti["SonucObject_1"]["SIPARIS_DURUM_ID"]);
        }

        // A notification is defined for chosen users, listed with their names, changed and removed;
        // the receivers are picked by authority group.
        [Fact]
        public void BildirimSecilenKullanicilaraTanimlanirVeSilinir()
        {
            string run = Yeni(), baslik = "Duyuru " + run;
            // A random authority group from 5000 to 104,999, so that only this test's user is
            // likely to belong to it.
            int grup = 5000 + rastgele.Next(100000);
            int ayse, mehmet;
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // Only Ayse is in the group, with TRAFIK_IZLEME set; Mehmet has no group.
                var k1 = new TBL_KULLANICI { ADI_SOYADI = "Ayse " + run, YETKI_GRUP = grup, TRAFIK_IZLEME = true, AKTIF = true };
                var k2 = new TBL_KULLANICI { ADI_SOYADI = "Mehmet " + run, AKTIF = true };
                db.TBL_KULLANICI.Add(k1);
                db.TBL_KULLANICI.Add(k2);
                db.SaveChanges();
                ayse = k1.ID; mehmet = k2.ID;
            }
            // Asking by the group must return exactly Ayse's ID.
            Assert.Equal(new List<int> { ayse }, (List<int>)Api(() => new OrtakController().BildirimAlacakKullanicilariGetir(), "/api/Ortak/BildirimAlacakKullanicilariGetir",
                "kullanici_tip_id", grup.ToString()).SonucObject);
            IslemSonucu alabilecekler = Api(() => new OrtakController().BildirimAlabilecekKullanicilariListele(), "/api/Ortak/BildirimAlabilecekKullanicilariListele");
            Assert.Equal(1, alabilecekler.Sonuc);
            Assert.Contains(ayse, (List<int>)alabilecekler.SonucObject);
            Assert.Equal(1, Api(() => new BildirimController().BildirimTurListele(), "/api/Bildirim/BildirimTurListele").Sonuc);

            // ID -1 creates the notification for both users, listed in MMX_CLIENT_JSON_ARRAY.
            Assert.Equal(1, Api(() => new BildirimController().BildirimEkleGuncelle(), "/api/Bildirim/BildirimEkleGuncelle", "bildirimJson",
                Json(new { ID = -1, TUR = 1, BASLIK = baslik, ICERIK = "Yarin kapaliyiz", MMX_CLIENT_JSON_ARRAY = "[" + ayse + "," + mehmet + "]", AKTIF = true })).Sonuc);
            VW_BILDIRIM bildirim = ((List<VW_BILDIRIM>)Api(() => new BildirimController().BildirimGetir(), "/api/Bildirim/BildirimGetir").SonucObject).Single(a => a.BASLIK == baslik);
            // The view joins the users' names with ", " in the posted order.
            Assert.Equal("Ayse " + run + ", Mehmet " + run, bildirim.KULLANICILAR);

            // Saving again with the notification's ID changes its text and narrows the receivers
            // to Ayse.
            Assert.Equal(1, Api(() => new BildirimController().BildirimEkleGuncelle(), "/api/Bildirim/BildirimEkleGuncelle", "bildirimJson",
                Json(new { bildirim.ID, TUR = 1, BASLIK = baslik, ICERIK = "Yarin acigiz", MMX_CLIENT_JSON_ARRAY = "[" + ayse + "]", AKTIF = true })).Sonuc);
            bildirim = ((List<VW_BILDIRIM>)Api(() => new BildirimController().BildirimGetir(), "/api/Bildirim/BildirimGetir", "bildirimID", bildirim.ID.ToString()).SonucObject).Single();
            Assert.Equal("Yarin acigiz", bildirim.ICERIK);
            Assert.Equal("Ayse " + run, bildirim.KULLANICILAR);

            // A notification that is not JSON is refused.
            Assert.Equal(-99, Api(() => new BildirimController().BildirimEkleGuncelle(), "/api/Bildirim/BildirimEkleGuncelle", "bildirimJson", "{").Sonuc);

            // After deletion, a lookup by the notification's ID must return an empty list.
            Assert.Equal(1, Api(() => new BildirimController().BildirimSil(), "/api/Bildirim/BildirimSil", "bildirimID", bildirim.ID.ToString()).Sonuc);
            Assert.Empty((List<VW_BILDIRIM>)Api(() => new BildirimController().BildirimGetir(), "/api/Bildirim/BildirimGetir", "bildirimID", bildirim.ID.ToString()).SonucObject);
        }
    }
}
