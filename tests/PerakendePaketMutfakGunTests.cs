/*
 * Integration tests that run retail sales, self-service, delivery, kitchen display, re-print and
 * business-day flows against one shared shop database, reading the rows back through the entity
 * context to check what each step wrote. Web API actions are driven by preparing a request with
 * TestIstegi.Form and then building and calling the controller inside a lambda. Service-page
 * methods are driven through TestIstegi.SayfaMetodu, and their JSON answer is parsed. Every test
 * that needs an open day calls GunuAc first and builds its own rows with the per-instance suffix
 * run, so names and barcodes differ between tests. Tests that close the day reopen it in finally
 * blocks so that later tests find it open. Several asserts accept two result codes because other
 * open orders on the shared fixed tables change the answer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web.Http;
using DRANOREL;
using DRANOREL.Entity;
using IXVERIO.Servis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TELVILIN.Controllers.AnaSayfa;
using TELVILIN.Controllers.GunSonu;
using TELVILIN.Controllers.Ortak;
using TELVILIN.Controllers.PaketServis;
using TELVILIN.Controllers.Perakende;
using TELVILIN.Controllers.SelfServis;
using TELVILIN.Controllers.Siparisler;
using VELRILOR.Business;
using Xunit;

namespace BackEnd.Tests
{
    // Retail and self-service, delivery, kitchen display and re-print, business day:
    // through the Web API actions and the service-page methods (called behind the licence gate), as
    // their users run them.
    public class PerakendePaketMutfakGunTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the thread's
        /// culture before it is switched to tr-TR, and Dispose can put it back.
        /// </summary>
        readonly CultureInfo oncekiKultur = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// The first 8 hex characters of a new Guid ("N" format has no dashes), taken once per test
        /// instance and appended to every name, barcode and phone number the test creates, so its
        /// rows can be found without clashing with rows left by other runs.
        /// </summary>
        readonly string run = Guid.NewGuid().ToString("N").Substring(0, 8);

        // Both hosts read form values in tr-TR (globalization of their Web.config).
        public PerakendePaketMutfakGunTests() => Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");

        /// <summary>
        /// Restores the culture captured at construction, so a later test on the same thread does
        /// not inherit tr-TR.
        /// </summary>
        public void Dispose() => Thread.CurrentThread.CurrentCulture = oncekiKultur;

        /// <summary>
        /// A new context on each call. Callers dispose it at once, so each check reads what the
        /// actions have committed so far rather than a cached entity.
        /// </summary>
        static MELRAVEXEntities Dukkan() => new MELRAVEXEntities(BaseRepository.conStr);

        // A Web API action called as the host calls it: a request with the form, then the action.
        static IslemSonucu Api(string yol, Func<IHttpActionResult> eylem, params string[] alanlar)
        {
            // The form (alternating name and value pairs) is set up before eylem runs. Each lambda
            // builds its controller inside itself, so the controller is created after the request
            // exists and reads these fields.
            TestIstegi.Form(yol, "", alanlar);
            // Unwraps the action result's content as the IslemSonucu that every action here
            // returns; callers then read Sonuc, SonucMesaji and SonucObject from it.
            return TestIstegi.Icerik<IslemSonucu>(eylem());
        }

        /// <summary>
        /// Calls the page method named t on a new TSayfa with the same name and value pairs, and
        /// parses its string answer. Callers then index ["Sonuc"], ["SonucMesaji"] and
        /// ["SonucObject"] by name, since the page answer is JSON rather than a typed object.
        /// </summary>
        static JToken Sayfa<TSayfa>(string t, params string[] alanlar) where TSayfa : System.Web.UI.Page, new()
            => JToken.Parse(TestIstegi.SayfaMetodu<TSayfa>(t, alanlar));

        // Sonuc 1, or the exception the action caught.
        static IslemSonucu Basarili(IslemSonucu s)
        {
            // The failure message carries the code and the serialized exception the action
            // reported, so a failing step shows its cause instead of only "expected 1".
            Assert.True(s.Sonuc == 1, s.Sonuc + " " + JsonConvert.SerializeObject(s.Exception));
            return s;
        }

        /// <summary>
        /// Turns a SonucObject whose runtime type the test does not cast into a JToken, so its
        /// fields can be read by name, for example ["URUN_ID"].
        /// </summary>
        static JToken J(object o) => JToken.FromObject(o);

        // The shop's single business-day row (TBL_GUN_ISLEMLERI), and its settings row (SistemAyariGetir
        // creates it); the day opened by GunBasiYap.
        static void GunuAc()
        {
            // The day row is inserted only when the table is empty, so every later call reuses the
            // one row. It must exist before GunBasiYap below opens the day.
            using (var db = Dukkan())
                if (!db.TBL_GUN_ISLEMLERI.Any())
                {
                    db.TBL_GUN_ISLEMLERI.Add(new TBL_GUN_ISLEMLERI { GUN_SONU = true, GUN_TARIHI = DateTime.Today, AKTIF = true });
                    db.SaveChanges();
                }
            // The settings row is fetched before the day is started. Basarili stops the test here
            // if either call does not answer 1.
            Basarili(Api("/api/Ortak/SistemAyariGetir", () => new OrtakController().SistemAyariGetir()));
            // This runs on every call, so a test starts with the day opened even if an earlier
            // test ended with it closed.
            Basarili(Api("/api/GunSonu/GunBasiYap", () => new GunSonuController().GunBasiYap()));
        }

        // The shop's fixed tables that the code names by id, each in the region of its id: -99 delivery
        // (found by MASA_TIP_ID 2), -100 self service (MASA_TIP_ID 3), -120 retail.
        static void SabitMasa(int id, int masaTip, string adi)
        {
            // The row is written only when its id is missing, so the first caller's masaTip and
            // name stay. The given id is used both as ID and as BOLGE_ID, with state 1, no detail
            // and active. For example, SabitMasa(-120, 1, "Perakende") gives table -120 in region
            // -120.
            using (var db = Dukkan())
                if (!db.TBL_MASA.Any(a => a.ID == id))
                    db.Database.ExecuteSqlCommand("INSERT INTO TBL_MASA (ID, ADI, BOLGE_ID, MASA_TIP_ID, DURUM_ID, DETAY_MEVCUT, AKTIF) VALUES (" +
                        id + ", '" + adi + "', " + id + ", " + masaTip + ", 1, 0, 1)");
        }

        /// <summary>
        /// Carries the generated ids and names of one UrunKur setup, so the tests can post lines
        /// with Satirlar and match tickets and screens by name.
        /// </summary>
        class Urun
        {
            public int UrunID, UrunBirimID, BolgeID, BolumID, YaziciID, KullaniciID, MasaID;
            public string Adi, Barkod, YaziciAdi, MasaAdi;
        }

        // A region with a table, a kitchen section with its printer, a product sold there (sale price
        // FIYAT_TIP 2) and a user who takes the orders.
        static Urun UrunKur(string run, decimal fiyat)
        {
            // The names take the run suffix. For example, with run "a1b2c3d4" the barcode is
            // "869a1b2c3d4" and the table is "Masa-a1b2c3d4", which is how tickets and screens are
            // matched later.
            var u = new Urun { Adi = "Lahmacun-" + run, Barkod = "869" + run, YaziciAdi = "Mutfak-" + run, MasaAdi = "Masa-" + run };
            using (var db = Dukkan())
            {
                var bolge = new TBL_BOLGE { ADI = "Salon " + run, AKTIF = true };
                var yazici = new TBL_YAZICI { ADI = u.YaziciAdi, AKTIF = true };
                var urun = new TBL_URUN { ADI = u.Adi, KODU = "L" + run, URUN_TIP = 1, AKTIF = true };
                var birim = new TBL_BIRIM { ADI = "Adet", KOD = "AD", AKTIF = true };
                var kullanici = new TBL_KULLANICI { ADI_SOYADI = "Kasiyer " + run, YETKI_GRUP = 1, AKTIF = true };
                db.TBL_BOLGE.Add(bolge);
                db.TBL_YAZICI.Add(yazici);
                db.TBL_URUN.Add(urun);
                db.TBL_BIRIM.Add(birim);
                db.TBL_KULLANICI.Add(kullanici);
                // The first save assigns the identity ids of the region, printer, product, unit
                // and user, which the section, table and product-unit rows below refer to.
                db.SaveChanges();
                // Tying the section to the new printer makes lines of this section wait for that
                // printer; the kitchen test checks this through YAZICI_ADI.
                var bolum = new TBL_BOLUM { ADI = "Mutfak " + run, YAZICI_ID = yazici.ID, AKTIF = true };
                // An ordinary table (MASA_TIP_ID 1) in the new region, free (DURUM_ID 1). The
                // kitchen and business-day tests open their orders on it.
                var masa = new TBL_MASA { ADI = u.MasaAdi, BOLGE_ID = bolge.ID, DURUM_ID = 1, DETAY_MEVCUT = 0, MASA_TIP_ID = 1, AKTIF = true };
                // The product-unit row carries the barcode that the retail search finds. Its unit
                // values are 1, so one posted quantity is one unit.
                var urunBirim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_ID = birim.ID, BIRIM_KOD = "AD", BIRIM_BARKOD = u.Barkod, FIYAT = fiyat,
                    ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true };
                db.TBL_BOLUM.Add(bolum);
                db.TBL_MASA.Add(masa);
                db.TBL_URUN_BIRIM.Add(urunBirim);
                // The second save is needed so that urunBirim.ID exists for the price row.
                db.SaveChanges();
                // The sale price row (FIYAT_TIP 2) for the unit, at the same price, with priority
                // 1 and the VAT-included flag 1.
                db.TBL_URUN_FIYAT.Add(new TBL_URUN_FIYAT { URUN_BIRIM_ID = urunBirim.ID, FIYAT = fiyat, FIYAT_TIP = 2, ONCELIK = 1, KDV_DAHIL = 1, AKTIF = true });
                // Links the product to the new region and section. The retail search by bolge_id
                // and the section's printer both go through this link.
                db.TBL_URUN_BOLGE_BOLUM.Add(new TBL_URUN_BOLGE_BOLUM { URUN_ID = urun.ID, BOLGE_ID = bolge.ID, BOLUM_ID = bolum.ID, AKTIF = true });
                db.SaveChanges();
                // Copies the generated ids out before the context is disposed, since the tests use
                // them after the using block ends.
                u.UrunID = urun.ID; u.UrunBirimID = urunBirim.ID; u.BolgeID = bolge.ID; u.BolumID = bolum.ID;
                u.YaziciID = yazici.ID; u.KullaniciID = kullanici.ID; u.MasaID = masa.ID;
            }
            return u;
        }

        // The lines as the clients post them (siparis_detaylari_json).
        static string Satirlar(Urun u, int siparisID, double miktar, decimal fiyat) => JsonConvert.SerializeObject(new[]
        {
            new SiparisDetayVeSecenekleri { SIPARIS_ID = siparisID, URUN_BIRIM_ID = u.UrunBirimID, MIKTAR = miktar, BIRIM_FIYAT = fiyat,
                TUTAR = fiyat * (decimal)miktar, KDV = 8, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, BOLGE_ID = u.BolgeID, BOLUM_ID = u.BolumID,
                ISLEMI_YAPAN_KULLANICI_ID = u.KullaniciID, SIPARIS_DETAY_SECENEKLERI_JSON = "" }
        });

        // ---- Retail quick sale -------------------------------------------------------------------

        [Fact]
        public void PerakendeSatisAcilirSatirlarEklenirVeHesapKapanir()
        {
            // The day must be open before any sale is started.
            GunuAc();
            // The retail table (-120) that PerakendeMasasiGetir is expected to return.
            SabitMasa(-120, 1, "Perakende");
            // The product is priced at 35 per unit, so two units make the 70 asserted below.
            var u = UrunKur(run, 35m);

            // PerakendeMasasiGetir reads no form fields; its SonucObject is the retail table as a
            // VW_TBL_MASA.
            IslemSonucu masa = Api("/api/Perakende/PerakendeMasasiGetir", () => new PerakendeController().PerakendeMasasiGetir());
            Assert.Equal(1, masa.Sonuc);
            int masaID = ((VW_TBL_MASA)masa.SonucObject).ID;
            Assert.Equal(-120, masaID);

            // The cashier scans the barcode.
            IslemSonucu menu = Api("/api/Perakende/UrunBolgeBolumSiparisListesiViewPerakende", () => new PerakendeController().UrunBolgeBolumSiparisListesiViewPerakende(),
                "kategori_id", "-1", "bolge_id", u.BolgeID.ToString(), "aranan", u.Barkod);
            // The search took kategori_id -1 and the barcode as aranan, within the new product's
            // region.
            Assert.Equal(1, menu.Sonuc);
            Assert.Equal((short)1, (short)menu.SonucObject_1);
            // Exactly one product matched the scanned barcode, and it is the one just created.
            Assert.Equal(u.UrunID, (int)J(menu.SonucObject).Single()["URUN_ID"]);

            // siparis_tip 3 with the retail table as kaynak_ref opens a sale for this cashier, or
            // returns the cashier's open one.
            IslemSonucu detay = Api("/api/Ortak/OpMasaDetayPerakende", () => new OrtakController().OpMasaDetayPerakende(),
                "kaynak_ref", masaID.ToString(), "siparis_tip", "3", "kisi_sayisi", "1", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
            // The cashier gets exactly one sale back here.
            VW_SIPARIS_BASLIK_AKTIF baslik = Assert.Single((List<SiparisVeDetaylariEnt>)detay.SonucObject).SIPARIS_BASLIK;
            Assert.Equal((byte)3, baslik.SIPARIS_TIP);
            // The new sale has received a positive number for the day.
            Assert.True(baslik.GUNLUK_SIPARIS_NO > 0);

            // Posts one line of 2 units at 35 on the sale just opened.
            IslemSonucu ekle = Api("/api/Perakende/OpPerakendeAraSatis", () => new PerakendeController().OpPerakendeAraSatis(),
                "siparis_detaylari_json", Satirlar(u, baslik.ID, 2, 35m));
            Assert.Equal(1, ekle.Sonuc);
            Assert.NotEqual(BaseRepository.conStr, ekle.SonucMesaji); // the connection string is not sent
            using (var db = Dukkan())
                Assert.Equal((byte)1, db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == baslik.ID).YAZDIRMA_BILGISI); // no kitchen ticket for a quick sale

            // The same cashier gets the same open sale back, with its line.
            detay = Api("/api/Ortak/OpMasaDetayPerakende", () => new OrtakController().OpMasaDetayPerakende(),
                "kaynak_ref", masaID.ToString(), "siparis_tip", "3", "kisi_sayisi", "1", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
            var acik = Assert.Single((List<SiparisVeDetaylariEnt>)detay.SonucObject);
            Assert.Equal(baslik.ID, acik.SIPARIS_BASLIK.ID);
            // The total is 70, that is 2 units × 35 from the line just added.
            Assert.Equal(70m, acik.SIPARIS_BASLIK.TOPLAM_TUTAR);
            VW_SIPARIS_DETAY satir = Assert.Single(acik.SIPARIS_DETAYLARI);
            Assert.Equal(2, satir.MIKTAR);

            // With no islem_tip given, SonucMesaji holds the quantity still to pay: "2", since
            // nothing has been paid yet.
            IslemSonucu kalan = Api("/api/Ortak/OpSiparisDetaySiparisBazliPerakende", () => new OrtakController().OpSiparisDetaySiparisBazliPerakende(),
                "siparis_id", baslik.ID.ToString(), "masa_id", masaID.ToString(), "siparis_baslik_durum_id", "1", "siparis_tip", "3");
            Assert.Equal(1, kalan.Sonuc);
            Assert.Equal("2", kalan.SonucMesaji);

            // Closes the whole sale as one payment of type 1 (cash) with no discount.
            IslemSonucu kapat = Api("/api/Ortak/OpHesabiKapatPerakende", () => new OrtakController().OpHesabiKapatPerakende(),
                "siparis_id", baslik.ID.ToString(), "masa_id", masaID.ToString(), "kullanici_id", u.KullaniciID.ToString(), "odeme_tipi", "1",
                "toplam_iskonto", "0", "siparis_baslik_durum_id", "1");
            Assert.Contains(kapat.Sonuc, new[] { 1, 2 }); // 2 while other cashiers' sales are open on the retail table
            using (var db = Dukkan())
            {
                TBL_SIPARIS_BASLIK kapali = db.TBL_SIPARIS_BASLIK.Single(a => a.ID == baslik.ID);
                // State 3 is the closed sale, with the full 70 as its grand total.
                Assert.Equal((byte)3, kapali.SIPARIS_DURUM_ID);
                Assert.Equal(70m, kapali.TOPLAM_GENEL);
                // The payment row is keyed by the line's id (satir.ID from the view), and its type
                // matches the odeme_tipi posted.
                TBL_ODEME_DETAY odeme = db.TBL_ODEME_DETAY.Single(a => a.SIPARISDETAY_ID == satir.ID);
                Assert.Equal(70m, odeme.NET_TUTAR);
                Assert.Equal(1, odeme.ODEME_TIP_ID);
                // The Logo sales slip of the sale (TRCODE 7), written after closing.
                string docode = baslik.ID + "-";
                var fis = db.LG_001_01_STFICHE.Single(a => a.DOCODE == docode && a.TRCODE == 7);
                Assert.Equal(2, db.LG_001_01_STLINE.Single(a => a.STFICHEREF == fis.LOGICALREF).AMOUNT);
            }

            // Nothing is left to pay: the sale has gone from the cashier's open sales.
            detay = Api("/api/Ortak/OpMasaDetayPerakende", () => new OrtakController().OpMasaDetayPerakende(),
                "kaynak_ref", masaID.ToString(), "siparis_tip", "3", "kisi_sayisi", "1", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
            // The same request now returns a different single sale: the closed one is no longer
            // the cashier's open sale, and a new one comes back in its place.
            Assert.NotEqual(baslik.ID, Assert.Single((List<SiparisVeDetaylariEnt>)detay.SonucObject).SIPARIS_BASLIK.ID);
        }

        [Fact]
        public void PerakendeParcaliOdenirKalanGorunurVeOdenenSatisKapanir()
        {
            // Same setup as the quick sale: open day, retail table -120, one product at 35.
            GunuAc();
            SabitMasa(-120, 1, "Perakende");
            var u = UrunKur(run, 35m);
            // Opens, or gets back, this cashier's open retail sale; the first entry's header gives
            // its id.
            IslemSonucu detay = Basarili(Api("/api/Ortak/OpMasaDetayPerakende", () => new OrtakController().OpMasaDetayPerakende(),
                "kaynak_ref", "-120", "siparis_tip", "3", "kisi_sayisi", "1", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1"));
            int siparisID = ((List<SiparisVeDetaylariEnt>)detay.SonucObject)[0].SIPARIS_BASLIK.ID;

            // A line of an unknown product unit is refused, and nothing is added.
            Assert.Equal(99, Api("/api/Perakende/OpPerakendeAraSatis", () => new PerakendeController().OpPerakendeAraSatis(),
                "siparis_detaylari_json", Satirlar(new Urun { UrunBirimID = -1, BolgeID = u.BolgeID, BolumID = u.BolumID, KullaniciID = u.KullaniciID }, siparisID, 1, 35m)).Sonuc);
            // Unit id -1 is refused with 99 both by the Web API action and by the page method, so
            // the only line on the sale is the one the next page call adds.
            Assert.Equal(99, (int)Sayfa<MELRAVEX_SERVIS>("OpPerakendeAraSatis",
                "siparis_detaylari_json", Satirlar(new Urun { UrunBirimID = -1, BolgeID = u.BolgeID, BolumID = u.BolumID, KullaniciID = u.KullaniciID }, siparisID, 1, 35m))["Sonuc"]);
            // The page adds the line.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("OpPerakendeAraSatis", "siparis_detaylari_json", Satirlar(u, siparisID, 2, 35m))["Sonuc"]);

            // The remaining-to-pay query. islem_tip "1" returns the unpaid lines with the count
            // left in SonucMesaji, and "2" asks for the sale to be closed.
            IslemSonucu Kalan(string islemTip) => Api("/api/Ortak/OpSiparisDetaySiparisBazliPerakende", () => new OrtakController().OpSiparisDetaySiparisBazliPerakende(),
                "siparis_id", siparisID.ToString(), "masa_id", "-120", "siparis_baslik_durum_id", "1", "siparis_tip", "3", "islem_tip", islemTip,
                "kullanici_id", u.KullaniciID.ToString());
            // Each payment posts the lines exactly as the remaining query returns them at that
            // moment, so the amount is applied against the current paid state. Basarili makes any
            // refused payment fail the test.
            IslemSonucu Ode(string tip, string tutar) => Basarili(Api("/api/Perakende/OpParcaliOdemeTutarBazli", () => new PerakendeController().OpParcaliOdemeTutarBazli(),
                "siparis_detaylari_json", JsonConvert.SerializeObject(Kalan("1").SonucObject), "odeme_tipi", tip, "odenecek_tutar", tutar));

            // 35 of the 70 by card: one of the two left to pay.
            Ode("2", "35");
            // At 35 per unit, a card payment of 35 covers one of the two units: one unit is left,
            // and the line shows 1 unit paid and 35 paid by card.
            IslemSonucu kalan = Kalan("1");
            Assert.Equal(1, kalan.Sonuc);
            Assert.Equal("1", kalan.SonucMesaji);
            VW_SIPARIS_DETAY satir = Assert.Single((List<VW_SIPARIS_DETAY>)kalan.SonucObject);
            Assert.Equal(1, satir.ODENEN_MIKTAR);
            Assert.Equal(35, satir.ODENEN_KREDI);

            // The rest in cash; nothing is left, and asking to close closes the sale (an "open ticket" order,
            // SIPARIS_TIP 3: state 5, and its lines go to the kitchen printer now that it is paid).
            Ode("1", "35");
            // After the further 35 in cash, nothing is left to pay.
            Assert.Equal("0", Kalan("1").SonucMesaji);
            Assert.Contains(Kalan("2").Sonuc, new[] { 2, 3 }); // 3 while other retail sales are open
            using (var db = Dukkan())
            {
                // The closed open-ticket sale is in state 5, not the state 3 of the quick sale.
                Assert.Equal((byte)5, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID).SIPARIS_DURUM_ID);
                long detayID = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == siparisID).ID;
                // The flag is 0 here, whereas the quick sale's line kept 1 after it was added.
                Assert.Equal((byte)0, db.TBL_SIPARIS_DETAY.Single(a => a.ID == detayID).YAZDIRMA_BILGISI);
                var odemeler = db.TBL_ODEME_DETAY.Where(a => a.SIPARISDETAY_ID == detayID).ToList();
                // Two payment rows on the same line, 35 + 35 = 70.
                Assert.Equal(70m, odemeler.Sum(a => a.NET_TUTAR));
                // One row per call: type 1 from the cash payment and type 2 from the card payment.
                Assert.Equal(new int?[] { 1, 2 }, odemeler.Select(a => a.ODEME_TIP_ID).OrderBy(a => a));
            }
        }

        [Fact]
        public void PerakendeSatisSayfadaTekSeferdeYapilir()
        {
            GunuAc();
            SabitMasa(-120, 1, "Perakende");
            var u = UrunKur(run, 12.5m);

            // The page version of the retail table lookup returns the table's fields as JSON.
            JToken masa = Sayfa<MRC_SERVIS>("PerakendeMasasiGetir");
            Assert.Equal(1, (int)masa["Sonuc"]);
            Assert.Equal(-120, (int)masa["SonucObject"]["ID"]);

            // One page call creates the sale, adds the lines and pays it. The lines carry order id
            // -1, since no order exists yet, and Satirlar makes their amount 4 × 12.5 = 50.
            JToken satis = Sayfa<MELRAVEX_SERVIS>("OpPerakendeSiparisOlustur", "cari_id", "1", "olusturan_personel", u.KullaniciID.ToString(),
                "odeme_tipi", "2", "toplam_iskonto", "0", "siparis_detaylari_json", Satirlar(u, -1, 4, 12.5m));
            Assert.Equal(1, (int)satis["Sonuc"]);
            // The new order's id comes back as text in SonucMesaji.
            int siparisID = int.Parse((string)satis["SonucMesaji"]);
            using (var db = Dukkan())
            {
                TBL_SIPARIS_BASLIK sb = db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID);
                // The sale is attached to the retail table and is already closed (state 3).
                Assert.Equal(-120, sb.KAYNAK_REF);
                Assert.Equal((byte)3, sb.SIPARIS_DURUM_ID);
                long detayID = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == siparisID).ID;
                TBL_ODEME_DETAY odeme = db.TBL_ODEME_DETAY.Single(a => a.SIPARISDETAY_ID == detayID);
                // One card payment (type 2, as posted) of the whole 50.
                Assert.Equal(50m, odeme.NET_TUTAR);
                Assert.Equal(2, odeme.ODEME_TIP_ID);
            }
        }

        // Sets one shop setting (SBT_SISTEM.AYAR_JSON) through the settings screen's action; returns the
        // settings as they were.
        static string AyarDegistir(string ad, object deger)
        {
            // Reads the current settings row through the same action the settings screen uses.
            SBT_SISTEM sistem = (SBT_SISTEM)Basarili(Api("/api/Ortak/SistemAyariGetir", () => new OrtakController().SistemAyariGetir())).SonucObject;
            // A null AYAR_JSON is treated as an empty object, so the key is simply added.
            JObject ayar = JObject.Parse(sistem.AYAR_JSON ?? "{}");
            // Adds the key, or overwrites it if present, leaving the other settings as they were.
            ayar[ad] = JToken.FromObject(deger);
            AyarlariYaz(ayar.ToString(), sistem);
            // This is the text read before the write, which callers keep so they can restore it in
            // a finally block.
            return sistem.AYAR_JSON ?? "{}";
        }

        /// <summary>
        /// Writes all three settings blobs together; the link and social ones are passed unchanged,
        /// with null sent as "{}".
        /// </summary>
        static void AyarlariYaz(string ayarJson, SBT_SISTEM sistem) =>
            Basarili(Api("/api/Ayarlar/AyarlarJSONGuncelle", () => new TELVILIN.Controllers.AyarlarController().AyarlarJSONGuncelle(),
                "ayar_json", ayarJson, "link_json", sistem.LINK_JSON ?? "{}", "sosyal_json", sistem.SOSYAL_JSON ?? "{}"));

        // ---- Self-service kiosk and its pickup monitor ---------------------------------------------

        [Fact]
        public void SelfServisSiparisiMonitordeHazirOlanaKadarGorunur()
        {
            // Same setup, on the self-service table (-100, MASA_TIP_ID 3) with a product at 18.
            GunuAc();
            SabitMasa(-100, 3, "Self Servis");
            var u = UrunKur(run, 18m);
            // Turns on self-service order tracking for this test, keeping the previous settings so
            // the finally block can restore them.
            string oncekiAyar = AyarDegistir("SELF_SIPARIS_TAKIBI_YAP", true);
            try
            {
                // The self-service table lookup must return -100, the row created just above or
                // left by an earlier test.
                IslemSonucu masa = Basarili(Api("/api/SelfServis/SelfServisMasasiGetir", () => new SelfServisController().SelfServisMasasiGetir()));
                int masaID = ((VW_TBL_MASA)masa.SonucObject).ID;
                Assert.Equal(-100, masaID);

                // siparis_tip 4 on the self-service table opens a self-service order.
                IslemSonucu ac = Basarili(Api("/api/Ortak/OpMasaDetay", () => new OrtakController().OpMasaDetay(),
                    "kaynak_ref", masaID.ToString(), "siparis_tip", "4", "kisi_sayisi", "1", "olusturan_personel", u.KullaniciID.ToString(),
                    "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1"));
                VW_SIPARIS_BASLIK_AKTIF baslik = Assert.Single((List<SiparisVeDetaylariEnt>)ac.SonucObject).SIPARIS_BASLIK;
                Assert.Equal((byte)4, baslik.SIPARIS_TIP);

                // The line is posted with the owner's name, which the pickup monitor shows later.
                Basarili(Api("/api/SelfServis/OpSelfAraSatis", () => new SelfServisController().OpSelfAraSatis(),
                    "siparis_detaylari_json", Satirlar(u, baslik.ID, 1, 18m), "siparis_baslik_siparis_sahibi", "Ayşe " + run));
                // Closed by card (type 2); 1 or 2 is accepted, as with retail closing.
                Assert.Contains(Api("/api/Ortak/OpHesabiKapatPerakende", () => new OrtakController().OpHesabiKapatPerakende(),
                    "siparis_id", baslik.ID.ToString(), "masa_id", masaID.ToString(), "kullanici_id", u.KullaniciID.ToString(), "odeme_tipi", "2",
                    "toplam_iskonto", "0", "siparis_baslik_durum_id", "1").Sonuc, new[] { 1, 2 });

                // Paid: the pickup monitor shows the order under its owner's name until it is ready.
                HazirlanacakServiseSunuculacakSiparislerEntity Monitorde() =>
                    ((List<HazirlanacakServiseSunuculacakSiparislerEntity>)Basarili(Api("/api/SelfServis/SiparisMonutoruListele",
                        () => new SelfServisController().SiparisMonutoruListele())).SonucObject).SingleOrDefault(a => a.SIPARIS_ID == baslik.ID);
                // Found on the monitor once paid, with all its lines still not ready.
                var monitor = Monitorde();
                Assert.Equal("Ayşe " + run, monitor.SIPARIS_BASLIK_SIPARIS_SAHIBI);
                Assert.False(monitor.TUMU_HAZIR);
                // The monitor page of the Web API (MVC /Monitor) shows it too.
                using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                    Assert.Contains("Ayşe " + run, System.Net.WebUtility.HtmlDecode(web.DownloadString(WebApiTests.StartWebApi() + "Monitor")));
                // The order has exactly one line; its id drives the ready and served steps.
                long detayID = Assert.Single(monitor.Detaylar).ID;

                // hazir_servis_durum 1 marks the line ready; the list is comma separated, and a
                // trailing comma is accepted.
                Basarili(Api("/api/Siparisler/SiparisHazirServis", () => new SiparislerController().SiparisHazirServis(),
                    "siparis_detay_id_list", detayID + ",", "hazir_servis_durum", "1", "kullanici_id", u.KullaniciID.ToString()));
                // With its only line ready, the order shows TUMU_HAZIR.
                Assert.True(Monitorde().TUMU_HAZIR);
                // State 2, served, is given as a single id without a comma. After it the monitor
                // no longer lists the order, so SingleOrDefault gives null.
                Basarili(Api("/api/Siparisler/SiparisHazirServis", () => new SiparislerController().SiparisHazirServis(),
                    "siparis_detay_id_list", detayID.ToString(), "hazir_servis_durum", "2", "kullanici_id", u.KullaniciID.ToString()));
                Assert.Null(Monitorde());

                // The kiosk's page: a new self-service order on the self-service table (MASA_TIP_ID 3).
                JToken sayfa = Sayfa<MRC_SERVIS>("OpMasaDetaySelfServis", "cari_id", "1", "olusturan_personel", u.KullaniciID.ToString(), "siparis_id", "-1");
                // The kiosk page opened a new order (siparis_id -1), returned its id in
                // SonucMesaji, and the order list it returned includes it.
                Assert.Equal(1, (int)sayfa["Sonuc"]);
                int yeniID = int.Parse((string)sayfa["SonucMesaji"]);
                Assert.Contains(yeniID, sayfa["SonucObject"].Select(a => (int)a["SIPARIS_BASLIK"]["ID"]));
                // The kiosk's order is attached to the self-service table.
                using (var db = Dukkan())
                    Assert.Equal(-100, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == yeniID).KAYNAK_REF);
            }
            finally
            {
                // The settings row is read again, so the current link and social JSON are written
                // back together with the old AYAR_JSON.
                AyarlariYaz(oncekiAyar, new VELRILOR.Business.Sabit.BLL_SISTEM().GetAll().First());
            }
        }

        // ---- Delivery, couriers, customer address and location --------------------------------------

        class Paket
        {
            /// <summary>
            /// The ids that PaketKur creates: the customer with its address, and the courier
            /// account with its user.
            /// </summary>
            public int MusteriID, AdresID, KuryeCariID, KuryeKullaniciID;
        }

        // A customer with a delivery address, and a courier: a courier account (CARI_TIP 4) and the
        // courier's user on it.
        static Paket PaketKur(string run)
        {
            using (var db = Dukkan())
            {
                // The customer's phone is "555" followed by the first 7 characters of run; for run
                // "a1b2c3d4" that is "555a1b2c3d".
                var musteri = new TBL_CARI_KART { UNVAN = "Müşteri " + run, TELEFON = "555" + run.Substring(0, 7), CARI_TIP = 1, AKTIF = true };
                var kurye = new TBL_CARI_KART { UNVAN = "Kurye " + run, CARI_TIP = 4, AKTIF = true };
                db.TBL_CARI_KART.Add(musteri);
                db.TBL_CARI_KART.Add(kurye);
                // Saving gives the customer and courier ids that the address and the courier user
                // refer to.
                db.SaveChanges();
                // The only address of the customer, marked as the default.
                var adres = new TBL_ADRES { CARIKART_ID = musteri.ID, ADRES_TANIMI = "Ev", ADRES = "Çiçek Sok. " + run, ADRES_TARIFI = "Kapı 3", VARSAYILAN = true };
                // The courier user is linked to the courier account through KURYE_CARIKART_ID.
                var kullanici = new TBL_KULLANICI { ADI_SOYADI = "Kurye " + run, YETKI_GRUP = 10, KURYE_CARIKART_ID = kurye.ID, AKTIF = true };
                db.TBL_ADRES.Add(adres);
                db.TBL_KULLANICI.Add(kullanici);
                db.SaveChanges();
                return new Paket { MusteriID = musteri.ID, AdresID = adres.ID, KuryeCariID = kurye.ID, KuryeKullaniciID = kullanici.ID };
            }
        }

        [Fact]
        public void PaketSiparisiKuryeyeVerilirVeKapaninca()
        {
            // Same setup on the delivery table (-99, MASA_TIP_ID 2), plus a customer and a
            // courier.
            GunuAc();
            SabitMasa(-99, 2, "Paket Servis");
            var u = UrunKur(run, 45m);
            var p = PaketKur(run);

            // The customer's address list holds exactly the one address just created.
            IslemSonucu adresler = Basarili(Api("/api/PaketServis/CariAdresBilgisiGetir", () => new PaketServisController().CariAdresBilgisiGetir(),
                "cari_id", p.MusteriID.ToString()));
            Assert.Equal(p.AdresID, Assert.Single((List<TBL_ADRES>)adresler.SonucObject).ID);

            // siparis_id -1 opens a new delivery order for the customer; its id comes back in
            // SonucMesaji.
            IslemSonucu ac = Basarili(Api("/api/PaketServis/OpMasaDetayPaketServis", () => new PaketServisController().OpMasaDetayPaketServis(),
                "cari_id", p.MusteriID.ToString(), "olusturan_personel", u.KullaniciID.ToString(), "siparis_id", "-1"));
            int siparisID = int.Parse(ac.SonucMesaji);

            // The pre-order notes: the chosen address, payment type 1, a note and package type 0,
            // posted as JSON together with the lines.
            var aciklama = new PaketServisOnAciklama { adresSecimi = p.AdresID, odemeTipi = 1, aciklama = "Zil çalışmıyor", paketTuru = 0 };
            // Confirms 2 units at 45, so the order total becomes 90.
            Basarili(Api("/api/Ortak/OpSiparisiOnayla", () => new OrtakController().OpSiparisiOnayla(),
                "siparis_detaylari_json", Satirlar(u, siparisID, 2, 45m), "paket_aciklamalari_json", JsonConvert.SerializeObject(aciklama)));

            // The address is pinned on the map.
            Basarili(Api("/api/PaketServis/MusteriKonumKaydetGuncelle", () => new PaketServisController().MusteriKonumKaydetGuncelle(),
                "adres_id", p.AdresID.ToString(), "lat", "41.0082", "lng", "28.9784"));

            // Finds this order among the active delivery orders, or gives null once it has left
            // them.
            VW_SIPARIS_BASLIK_AKTIF Aktif() => ((IEnumerable<VW_SIPARIS_BASLIK_AKTIF>)Basarili(Api("/api/Ortak/AktifSiparislerPaketServisView",
                () => new OrtakController().AktifSiparislerPaketServisView())).SonucObject).SingleOrDefault(a => a.ID == siparisID);
            VW_SIPARIS_BASLIK_AKTIF aktif = Aktif();
            // The active view joins in the customer's name and address and the pinned latitude.
            Assert.Equal("Müşteri " + run, aktif.CARI_UNVAN);
            Assert.Equal("Çiçek Sok. " + run, aktif.ADRES);
            Assert.Equal(41.0082, aktif.ADRES_LAT);
            // The note and the name of payment type 1 come back together with the order.
            Assert.Equal(("Zil çalışmıyor", "Cepten Ödeme"), (aktif.SIPARIS_ACIKLAMASI, aktif.ODEME_TIPI_ADI));
            Assert.Equal(90m, aktif.TOPLAM_TUTAR);
            // The page's active list shows the same total for the order.
            JToken sayfaAktif = Sayfa<MRC_SERVIS>("AktifSiparislerPaketServisView")["SonucObject"].Single(a => (int)a["ID"] == siparisID);
            Assert.Equal(90m, (decimal)sayfaAktif["TOPLAM_TUTAR"]);

            // The courier is picked from the couriers' list and takes the order; the courier's phone
            // sends its position.
            IslemSonucu kuryeler = Basarili(Api("/api/Ortak/KuryeCariListesi", () => new OrtakController().KuryeCariListesi()));
            // The new courier account is in the couriers' list of both the Web API and the page.
            Assert.Contains(p.KuryeCariID, ((List<VW_CARIKART>)kuryeler.SonucObject).Select(a => a.ID));
            Assert.Contains(p.KuryeCariID, Sayfa<MELRAVEX_SERVIS>("KuryeCariListesi")["SonucObject"].Select(a => (int)a["ID"]));
            // Hands the order to the courier account on behalf of the order taker; the order id
            // list ends with a comma.
            Basarili(Api("/api/PaketServis/OpCariKuryeyeSiparisListesiAktar", () => new PaketServisController().OpCariKuryeyeSiparisListesiAktar(),
                "siparis_id_liste", siparisID + ",", "kullanici_id", u.KullaniciID.ToString(), "cari_id", p.KuryeCariID.ToString()));
            // The courier's position is not checked through Sonuc; its effect is checked through
            // KURYE_LAT below.
            Api("/api/PaketServis/KuryeKonumBilgisiGonder", () => new PaketServisController().KuryeKonumBilgisiGonder(),
                "kullanici_id", p.KuryeKullaniciID.ToString(), "lat", "41.02", "lng", "28.97");
            aktif = Aktif();
            // After the hand-over, the active view shows the courier's name, the user who handed
            // the order over, the start time and the courier's latitude.
            Assert.Equal("Kurye " + run, aktif.TASIMAYI_ALAN_KURYE_ADI_SOYADI);
            Assert.Equal(u.KullaniciID, aktif.TASIMAYA_VEREN_KULLANICI_ID);
            Assert.NotNull(aktif.TASIMA_BASLAMA_SAATI);
            Assert.Equal(41.02, aktif.KURYE_LAT);

            // Back from the road: the bill is closed; the order moves to the closed delivery orders.
            // (Sonuc 2 while other delivery orders are still open on the delivery table.)
            IslemSonucu kapat = Api("/api/Ortak/OpHesabiKapat", () => new OrtakController().OpHesabiKapat(),
                "siparis_id", siparisID.ToString(), "masa_id", "-99", "kullanici_id", u.KullaniciID.ToString(), "odeme_tipi", "1",
                "toplam_iskonto", "0", "siparis_baslik_durum_id", "1", "cari_id", p.MusteriID.ToString());
            // Cash closing of the delivery order for the customer, with 1 or 2 accepted as the
            // existing note explains.
            Assert.Contains(kapat.Sonuc, new[] { 1, 2 });
            // Once closed, the order is no longer among the active ones.
            Assert.Null(Aktif());
            IslemSonucu kapali = Basarili(Api("/api/PaketServis/KapaliSiparislerPaketServisView", () => new PaketServisController().KapaliSiparislerPaketServisView()));
            VW_SIPARIS_BASLIK_KAPALI k = ((IEnumerable<VW_SIPARIS_BASLIK_KAPALI>)kapali.SonucObject).Single(a => a.ID == siparisID);
            // The closed view shows the 90 paid and the delivery address.
            Assert.Equal(90m, k.ODENEN_TUTAR);
            Assert.Equal("Çiçek Sok. " + run, k.ADRES);
            // The page's closed list includes the order too.
            Assert.Contains(siparisID, Sayfa<MRC_SERVIS>("KapaliSiparislerPaketServisView")["SonucObject"].Select(a => (int)a["ID"]));
            // Closing also stamps the end of the delivery.
            using (var db = Dukkan())
                Assert.NotNull(db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID).TASIMA_BITIS_SAATI);
        }

        [Fact]
        public void PaketSayfadaAcilirVeKuryeCarisineKapatilir()
        {
            // Same delivery setup, with a product at 30.
            GunuAc();
            SabitMasa(-99, 2, "Paket Servis");
            var u = UrunKur(run, 30m);
            var p = PaketKur(run);

            // The page opens a new delivery order (siparis_id -1) for the customer and returns its
            // id and the order list.
            JToken ac = Sayfa<MRC_SERVIS>("OpMasaDetayPaketServis", "cari_id", p.MusteriID.ToString(), "olusturan_personel", u.KullaniciID.ToString(), "siparis_id", "-1");
            Assert.Equal(1, (int)ac["Sonuc"]);
            int siparisID = int.Parse((string)ac["SonucMesaji"]);
            JToken baslik = ac["SonucObject"].Single(a => (int)a["SIPARIS_BASLIK"]["ID"] == siparisID)["SIPARIS_BASLIK"];
            // Type 2 is a delivery order, and the customer's only (default) address has been put
            // on the header.
            Assert.Equal(2, (int)baslik["SIPARIS_TIP"]);
            Assert.Equal(p.AdresID, (int)baslik["ADRES_ID"]);
            // Confirms one unit at 30.
            Basarili(Api("/api/Ortak/OpSiparisiOnayla", () => new OrtakController().OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(u, siparisID, 1, 30m)));

            // The page hands the orders to the courier by closing them onto the courier's account (-99).
            JToken aktar = Sayfa<MELRAVEX_SERVIS>("OpCariKuryeyeSiparisListesiAktar", "siparis_id_liste", siparisID.ToString(), "masa_id", "-99",
                "kullanici_id", u.KullaniciID.ToString(), "odeme_tipi", "-99", "siparis_baslik_durum_id", "1", "cari_id", p.KuryeCariID.ToString());
            // The page call closes the listed orders with payment type -99 onto the courier
            // account.
            Assert.Equal(1, (int)aktar["Sonuc"]);
            using (var db = Dukkan())
            {
                TBL_SIPARIS_BASLIK sb = db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID);
                // The order is closed (state 3) and now carries the courier's account instead of
                // the customer's.
                Assert.Equal((byte)3, sb.SIPARIS_DURUM_ID);
                Assert.Equal(p.KuryeCariID, sb.CARI_ID);
                // The courier account is new in this test, so exactly one movement exists on it:
                // the order's 30.
                TBL_CARI_HAREKET borc = db.TBL_CARI_HAREKET.Single(a => a.CARIKART_ID == p.KuryeCariID);
                Assert.Equal(30m, borc.TUTAR);
            }
        }

        [Fact]
        public void KuryeAlinmisPaketiAlamazBilinmeyenSiparisVeAdresReddedilir()
        {
            // Two couriers; the second is built with suffix run + "b" so its account and user are
            // separate rows.
            GunuAc();
            SabitMasa(-99, 2, "Paket Servis");
            var u = UrunKur(run, 10m);
            var p = PaketKur(run);
            var p2 = PaketKur(run + "b");
            // Opens the delivery order that the couriers compete for.
            int siparisID = int.Parse(Basarili(Api("/api/PaketServis/OpMasaDetayPaketServis", () => new PaketServisController().OpMasaDetayPaketServis(),
                "cari_id", p.MusteriID.ToString(), "olusturan_personel", u.KullaniciID.ToString(), "siparis_id", "-1")).SonucMesaji);

            // iptal_et 0 takes the order for the courier user, and 1 hands it back.
            IslemSonucu Transfer(int kullanici, int siparis, int iptal) => Api("/api/PaketServis/KuryePaketTransferEt",
                () => new PaketServisController().KuryePaketTransferEt(),
                "kullanici_id", kullanici.ToString(), "siparis_id", siparis.ToString(), "iptal_et", iptal.ToString());

            // The first courier takes the order.
            Assert.Equal(1, Transfer(p.KuryeKullaniciID, siparisID, 0).Sonuc);
            Assert.Equal(91, Transfer(p2.KuryeKullaniciID, siparisID, 0).Sonuc); // already on the road with the first courier
            Assert.Equal(1, Transfer(p.KuryeKullaniciID, siparisID, 1).Sonuc);   // handed back
            Assert.Equal(1, Transfer(p2.KuryeKullaniciID, siparisID, 0).Sonuc);
            // After the hand-back, the second courier's account is the one carrying the order.
            using (var db = Dukkan())
                Assert.Equal(p2.KuryeCariID, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID).TASIMAYI_ALAN_KURYE_CARI_ID);
            // An unknown order id (-1) answers 90.
            Assert.Equal(90, Transfer(p.KuryeKullaniciID, -1, 0).Sonuc);

            // An unknown address id answers 3, and no position is stored.
            Assert.Equal(3, Api("/api/PaketServis/MusteriKonumKaydetGuncelle", () => new PaketServisController().MusteriKonumKaydetGuncelle(),
                "adres_id", "-1", "lat", "41.0", "lng", "29.0").Sonuc);
            // The courier account has no address and answers 0; the customer, with one address,
            // answers 1.
            Assert.Equal(0, Api("/api/PaketServis/CariAdresKontrol", () => new PaketServisController().CariAdresKontrol(),
                "cari_id", p.KuryeCariID.ToString()).Sonuc);
            Assert.Equal(1, Api("/api/PaketServis/CariAdresKontrol", () => new PaketServisController().CariAdresKontrol(),
                "cari_id", p.MusteriID.ToString()).Sonuc);
        }

        // ---- Kitchen display, ready/served, re-print requests ------------------------------------------

        static string PdfKlasoru()
        {
            // The folder under the test root where the PDF copies of printed tickets are written.
            return System.IO.Path.Combine(TestOrtami.Kok(), ".run", "printer", "pdf");
        }

        // The printers' stand-in (a CUPS-PDF queue for every TBL_YAZICI, scripts/start-printer.sh) and the
        // tickets it has written so far.
        static string[] Fisler()
        {
            // A snapshot of the tickets already written; tests take it before a print so they can
            // tell the new tickets apart.
            return System.IO.Directory.GetFiles(TestOrtami.Yazicilar());
        }

        // The kitchen printer program prints what is waiting (as its timer does); returns the text of the
        // tickets written since 'onceki' that name the table.
        static string[] MutfakYazdirir(string[] onceki, string yaziciAdi, string masaAdi)
        {
            // Runs one print pass of the kitchen printer program, as its timer would.
            new MRC_SERVER_WINFORMS.YaziciMutfak().print(null);
            // Waits until lpstat shows nothing left in the printer's queue, for at most 120 × 500
            // ms = 60 s.
            for (int i = 0; i < 120 && TestOrtami.Calistir("lpstat", "-o " + yaziciAdi).Trim() != ""; i++)
                Thread.Sleep(500);
            // Only files not in the snapshot count, and of those only the ones whose text names
            // the table, so tickets of other tests' tables are ignored.
            return System.IO.Directory.GetFiles(PdfKlasoru()).Except(onceki)
                .Select(f => TestOrtami.PdfMetni(f))
                .Where(metin => metin.Contains(masaAdi)).ToArray();
        }

        /// <summary>
        /// The kitchen screen list for the given user, asked with kullaniciYetki 1.
        /// </summary>
        static List<HazirlanacakServiseSunuculacakSiparislerEntity> MutfakEkrani(int kullaniciID) =>
            (List<HazirlanacakServiseSunuculacakSiparislerEntity>)Basarili(Api("/api/Siparisler/HazirlanacakServiseSunuculacakSiparisler",
                () => new SiparislerController().HazirlanacakServiseSunuculacakSiparisler(),
                "kullanici_id", kullaniciID.ToString(), "kullaniciYetki", "1")).SonucObject;

        /// <summary>
        /// Reads the printed flag from a fresh context, so the value written by the last action is
        /// seen.
        /// </summary>
        static byte? Yazdirma(long detayID)
        {
            using (var db = Dukkan())
                return db.TBL_SIPARIS_DETAY.Single(a => a.ID == detayID).YAZDIRMA_BILGISI;
        }

        [Fact]
        public void MutfakSatiriYazdirirHazirlarServisEderVeTekrarYazdirir()
        {
            // An ordinary table order (siparis_tip 1, 2 guests) on the product's own table, with a
            // product at 60.
            GunuAc();
            var u = UrunKur(run, 60m);
            IslemSonucu ac = Basarili(Api("/api/Ortak/OpMasaDetay", () => new OrtakController().OpMasaDetay(),
                "kaynak_ref", u.MasaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1"));
            // The first entry's header is the order just opened.
            int siparisID = ((List<SiparisVeDetaylariEnt>)ac.SonucObject)[0].SIPARIS_BASLIK.ID;
            // The snapshot is taken before the line is confirmed, so its ticket counts as new.
            string[] onceki = Fisler();
            // Confirms 3 units, with no yazdirma_bilgisi field.
            Basarili(Api("/api/Ortak/OpSiparisiOnayla", () => new OrtakController().OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(u, siparisID, 3, 60m)));
            long detayID;
            using (var db = Dukkan())
                detayID = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == siparisID).ID;

            // The new line waits for the printer of its section, and the kitchen prints it once.
            VW_SIPARIS_DETAY_BOLUM_YAZICI bekleyen = new VELRILOR.View.BLL_VIEW_SIPARIS_DETAY_BOLUM_YAZICI().GetAll(a => a.ID == detayID).Single();
            // The waiting line is routed to the printer of its product's section.
            Assert.Equal(u.YaziciAdi, bekleyen.YAZICI_ADI);
            // Exactly one new ticket names the table; it shows quantity, unit code and product
            // name, for example "3 AD Lahmacun-a1b2c3d4".
            Assert.Contains("3 AD " + u.Adi, Assert.Single(MutfakYazdirir(onceki, u.YaziciAdi, u.MasaAdi)));
            // After printing, the line is flagged 1, so the next pass does not print it again.
            Assert.Equal((byte)1, Yazdirma(detayID));

            // The kitchen screen shows the order with one new line, not ready.
            var siparis = MutfakEkrani(u.KullaniciID).Single(a => a.SIPARIS_ID == siparisID);
            // The order appears under its table's name with one new line.
            Assert.Equal(u.MasaAdi, siparis.MASA_ADI);
            Assert.Equal(1, siparis.YENI_URUN_SAYISI);
            Assert.False(siparis.TUMU_HAZIR);
            // A waiter with no section sees none of it, whatever authority the request names.
            var garson = new TBL_KULLANICI { ADI_SOYADI = "Garson", YETKI_GRUP = 3, AKTIFLIK = true };
            // The waiter is saved through the business layer so that it gets an id, and it is
            // linked to no section.
            new BLL_KULLANICI().Add(garson);
            Assert.DoesNotContain(siparisID, MutfakEkrani(garson.ID).Select(a => a.SIPARIS_ID));
            // The page's product-grouped kitchen list puts the line under the product's name.
            JToken urunle = Sayfa<MELRAVEX_SERVIS>("HazirlanacakServiseSunuculacakSiparislerUruneGore", "kullanici_id", u.KullaniciID.ToString(), "kullaniciYetki", "1");
            Assert.Equal(1, (int)urunle["Sonuc"]);
            Assert.Equal(detayID, (long)urunle["SonucObject"].Single(a => (string)a["URUN_ADI"] == u.Adi)["Detaylar"].Single()["ID"]);

            // A re-print request: the line goes back to the printer and comes out again.
            onceki = Fisler();
            // Asks for the single line to be printed again.
            IslemSonucu tekrar = Api("/api/Ortak/SiparisiTekrarYazdir", () => new OrtakController().SiparisiTekrarYazdir(), "detay_id", detayID.ToString());
            Assert.Equal(1, tekrar.Sonuc);
            // The line prints again as one new ticket and is then flagged 1 once more.
            Assert.Contains("3 AD " + u.Adi, Assert.Single(MutfakYazdirir(onceki, u.YaziciAdi, u.MasaAdi)));
            Assert.Equal((byte)1, Yazdirma(detayID));

            // Ready (the Web API), then served (the page): it leaves the kitchen screen.
            Basarili(Api("/api/Siparisler/SiparisHazirServis", () => new SiparislerController().SiparisHazirServis(),
                "siparis_detay_id_list", detayID + ",", "hazir_servis_durum", "1", "kullanici_id", u.KullaniciID.ToString()));
            // Marked ready through the Web API, the order shows TUMU_HAZIR on the kitchen screen.
            Assert.True(MutfakEkrani(u.KullaniciID).Single(a => a.SIPARIS_ID == siparisID).TUMU_HAZIR);
            // Marked served through the page (state 2), and it leaves the kitchen screen.
            JToken servis = Sayfa<MELRAVEX_SERVIS>("SiparisHazirServis", "siparis_detay_id_list", detayID.ToString(), "hazir_servis_durum", "2", "kullanici_id", u.KullaniciID.ToString());
            Assert.Equal(1, (int)servis["Sonuc"]);
            Assert.DoesNotContain(siparisID, MutfakEkrani(u.KullaniciID).Select(a => a.SIPARIS_ID));
            using (var db = Dukkan())
            {
                TBL_SIPARIS_DETAY d = db.TBL_SIPARIS_DETAY.Single(a => a.ID == detayID);
                // The line keeps state 2 and records the user and the time of both steps.
                Assert.Equal((byte)2, d.HAZIR_SERVIS_DURUM);
                Assert.Equal(u.KullaniciID, d.HAZIRLAYAN_KULLANICI_ID);
                Assert.Equal(u.KullaniciID, d.SERVIS_EDEN_KULLANICI_ID);
                Assert.NotNull(d.HAZIRLANMA_TARIHI);
                Assert.NotNull(d.SERVIS_TARIHI);
            }
        }

        [Fact]
        public void SilinenSatirMutfakEkranindaYokSayfaNormalSatirlariTekrarYazdirirServisGeriAlinmaz()
        {
            // Table order on the product's own table, with a product at 15.
            GunuAc();
            var u = UrunKur(run, 15m);
            IslemSonucu ac = Basarili(Api("/api/Ortak/OpMasaDetay", () => new OrtakController().OpMasaDetay(),
                "kaynak_ref", u.MasaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1"));
            int siparisID = ((List<SiparisVeDetaylariEnt>)ac.SonucObject)[0].SIPARIS_BASLIK.ID;
            // Lines already printed (yazdirma_bilgisi 1): a normal one and a voided one.
            Basarili(Api("/api/Ortak/OpSiparisiOnayla", () => new OrtakController().OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(u, siparisID, 1, 15m), "yazdirma_bilgisi", "1"));
            Basarili(Api("/api/Ortak/OpSiparisiOnayla", () => new OrtakController().OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(u, siparisID, 2, 15m), "yazdirma_bilgisi", "1"));
            long normal, iptal;
            using (var db = Dukkan())
            {
                // Ordered by id, the first line is the 1-unit one and the second the 2-unit one.
                var satirlar = db.TBL_SIPARIS_DETAY.Where(a => a.SIPARIS_ID == siparisID).OrderBy(a => a.ID).ToList();
                normal = satirlar[0].ID;
                iptal = satirlar[1].ID;
                // The second line is set to DURUM_ID 4 directly in the database, as the voided
                // line.
                satirlar[1].DURUM_ID = 4;
                db.SaveChanges();
            }
            // The normal line is still flagged as printed before any re-print request.
            Assert.Equal((byte)1, Yazdirma(normal));

            // The kitchen screen has the normal line only: the deleted one is not to be made.
            var ekran = MutfakEkrani(u.KullaniciID).Single(a => a.SIPARIS_ID == siparisID);
            // Only the normal line is on the screen, and it counts as the one new line.
            Assert.Equal(normal, Assert.Single(ekran.Detaylar).ID);
            Assert.Equal(1, ekran.YENI_URUN_SAYISI);

            // The page re-prints the order's normal lines only, or the one line asked for.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("SiparisleriTekrarYazdir", "siparis_id", siparisID.ToString())["Sonuc"]);
            // The order-wide re-print sets the normal line's flag back to 0, so the printer picks
            // it up again.
            Assert.Equal((byte)0, Yazdirma(normal));
            // The voided line is left as printed by the order-wide request.
            Assert.Equal((byte)1, Yazdirma(iptal));
            // Asking for the voided line by id re-queues it too.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("SiparisiTekrarYazdir", "detay_id", iptal.ToString())["Sonuc"]);
            // The voided line's flag is now 0 as well.
            Assert.Equal((byte)0, Yazdirma(iptal));

            // Unknown line: an error answer.
            Assert.Equal(99, Api("/api/Ortak/SiparisiTekrarYazdir", () => new OrtakController().SiparisiTekrarYazdir(), "detay_id", "-1").Sonuc);
            // The page gives the same 99 for an unknown line id.
            Assert.Equal(99, (int)Sayfa<MELRAVEX_SERVIS>("SiparisiTekrarYazdir", "detay_id", "-1")["Sonuc"]);

            // A served line is not set back to ready.
            Basarili(Api("/api/Siparisler/SiparisHazirServis", () => new SiparislerController().SiparisHazirServis(),
                "siparis_detay_id_list", normal.ToString(), "hazir_servis_durum", "2", "kullanici_id", u.KullaniciID.ToString()));
            // The ready request after serving still answers 1.
            Basarili(Api("/api/Siparisler/SiparisHazirServis", () => new SiparislerController().SiparisHazirServis(),
                "siparis_detay_id_list", normal.ToString(), "hazir_servis_durum", "1", "kullanici_id", u.KullaniciID.ToString()));
            // The line stays served (2); the later ready request did not change it.
            using (var db = Dukkan())
                Assert.Equal((byte)2, db.TBL_SIPARIS_DETAY.Single(a => a.ID == normal).HAZIR_SERVIS_DURUM);
        }

        // ---- Business day ------------------------------------------------------------------------

        [Fact]
        public void GunSonuAcikSiparisleriKapatirVeKapaliGundeSiparisAcilmaz()
        {
            // Table order on the product's own table, with a product at 20.
            GunuAc();
            var u = UrunKur(run, 20m);

            // While the day is open, the check answers 1 with today's date.
            IslemSonucu kontrol = Api("/api/Ortak/GunSonuKontrol", () => new OrtakController().GunSonuKontrol());
            Assert.Equal(1, kontrol.Sonuc);
            Assert.Equal(DateTime.Today, (DateTime)kontrol.SonucObject);

            // Opens an order that is still open when the day ends.
            IslemSonucu ac = Api("/api/Ortak/OpMasaDetay", () => new OrtakController().OpMasaDetay(),
                "kaynak_ref", u.MasaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2", "olusturan_personel", u.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
            int siparisID = ((List<SiparisVeDetaylariEnt>)ac.SonucObject)[0].SIPARIS_BASLIK.ID;

            // The pre-day-end check of orders answers 1 with this order open.
            Assert.Equal(1, Api("/api/GunSonu/GunSonuIcinSiparisleriKontrolEt", () => new GunSonuController().GunSonuIcinSiparisleriKontrolEt()).Sonuc);

            // Plain day end. The try block that follows makes sure the day is reopened whatever
            // fails.
            Assert.Equal(1, Api("/api/GunSonu/GunSonuYap", () => new GunSonuController().GunSonuYap()).Sonuc);
            try
            {
                // The day end closed the open order (state 3).
                using (var db = Dukkan())
                    Assert.Equal((byte)3, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == siparisID).SIPARIS_DURUM_ID);
                // With the day closed, both routes of the check answer 0.
                Assert.Equal(0, Api("/api/Ortak/GunSonuKontrol", () => new OrtakController().GunSonuKontrol()).Sonuc);
                Assert.Equal(0, (int)Sayfa<MELRAVEX_SERVIS>("GunSonuKontrol")["Sonuc"]);

                // On a closed day no order is opened.
                var u2 = UrunKur(run + "b", 20m);
                // On the closed day no header comes back for a new table, and no order row is
                // written for it.
                ac = Api("/api/Ortak/OpMasaDetay", () => new OrtakController().OpMasaDetay(),
                    "kaynak_ref", u2.MasaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2", "olusturan_personel", u2.KullaniciID.ToString(),
                    "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
                Assert.Null(((List<SiparisVeDetaylariEnt>)ac.SonucObject)[0].SIPARIS_BASLIK);
                using (var db = Dukkan())
                    Assert.False(db.TBL_SIPARIS_BASLIK.Any(a => a.KAYNAK_REF == u2.MasaID));
                // The page's one-step retail sale is refused with 99 while the day is closed.
                Assert.Equal(99, (int)Sayfa<MELRAVEX_SERVIS>("OpPerakendeSiparisOlustur", "cari_id", "1", "olusturan_personel", u2.KullaniciID.ToString(),
                    "odeme_tipi", "1", "toplam_iskonto", "0", "siparis_detaylari_json", Satirlar(u2, -1, 1, 20m))["Sonuc"]);
            }
            finally
            {
                // Reopens the day; this also asserts that the page's day start answers 1.
                Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("GunBasiYap")["Sonuc"]);
            }
            // After the reopening, the page check answers 1 again.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("GunSonuKontrol")["Sonuc"]);
        }

        [Fact]
        public void GunSonuAcikSiparisleriYeniGuneTasirGunlukNumaraDevamEder()
        {
            // Three products, each with its own table, so each order opens on a fresh table.
            GunuAc();
            var u = UrunKur(run, 20m);
            var u2 = UrunKur(run + "b", 20m);
            var u3 = UrunKur(run + "c", 20m);
            // Opens an ordinary order on the product's table and returns its header id, failing
            // the test on any other code.
            int Ac(Urun x) => ((List<SiparisVeDetaylariEnt>)Basarili(Api("/api/Ortak/OpMasaDetay", () => new OrtakController().OpMasaDetay(),
                "kaynak_ref", x.MasaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2", "olusturan_personel", x.KullaniciID.ToString(),
                "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1")).SonucObject)[0].SIPARIS_BASLIK.ID;
            // Two orders opened one after the other.
            int birinci = Ac(u), ikinci = Ac(u2);
            using (var db = Dukkan())
            {
                var iki = db.TBL_SIPARIS_BASLIK.Where(a => a.ID == birinci || a.ID == ikinci).OrderBy(a => a.ID).ToList();
                // For example, if the first order got number 7, the second got 8.
                Assert.Equal(iki[0].GUNLUK_SIPARIS_NO + 1, iki[1].GUNLUK_SIPARIS_NO); // the day's next number
            }

            // Day end keeping the open orders: they stay open, carried to today and numbered 1..n.
            Basarili(Api("/api/Ortak/GunSonuYapMevcutSiparisleriGuncelle", () => new OrtakController().GunSonuYapMevcutSiparisleriGuncelle()));
            // The second order's new number is kept outside the try, for the check after the day
            // is reopened.
            int? ikinciNo;
            try
            {
                // This day end leaves the day closed too.
                Assert.Equal(0, Api("/api/Ortak/GunSonuKontrol", () => new OrtakController().GunSonuKontrol()).Sonuc);
                using (var db = Dukkan())
                {
                    // Every open order in the database (states 1 and 2) is checked, not just the
                    // two of this test.
                    var acik = db.TBL_SIPARIS_BASLIK.Where(a => a.SIPARIS_DURUM_ID == 1 || a.SIPARIS_DURUM_ID == 2).ToList();
                    // The numbers are 1..n without gaps; with 3 open orders they are 1, 2 and 3.
                    Assert.Equal(Enumerable.Range(1, acik.Count), acik.Select(a => a.GUNLUK_SIPARIS_NO.Value).OrderBy(a => a));
                    Assert.All(acik, a => Assert.Equal(DateTime.Today, a.GUN_TARIHI));
                    // The first order is still open in state 1.
                    Assert.Equal((byte)1, acik.Single(a => a.ID == birinci).SIPARIS_DURUM_ID);
                    ikinciNo = acik.Single(a => a.ID == ikinci).GUNLUK_SIPARIS_NO;
                }
            }
            finally
            {
                // Reopens the day before the next order is opened.
                Basarili(Api("/api/GunSonu/GunBasiYap", () => new GunSonuController().GunBasiYap()));
            }
            // The next order of the day follows the last one.
            int ucuncu = Ac(u3);
            // The new order continues after the second order's renumbered value; if that became 5,
            // this one is 6.
            using (var db = Dukkan())
                Assert.Equal(ikinciNo + 1, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == ucuncu).GUNLUK_SIPARIS_NO);

            // The pages' day end keeps them too; their day start opens the day again.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("GunSonuYapMevcutSiparisleriGuncelle")["Sonuc"]);
            // The page version of the day end leaves the third order open and the day closed.
            try
            {
                using (var db = Dukkan())
                    Assert.Equal((byte)1, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == ucuncu).SIPARIS_DURUM_ID);
                Assert.Equal(0, (int)Sayfa<MELRAVEX_SERVIS>("GunSonuKontrol")["Sonuc"]);
            }
            finally
            {
                // The page's day start reopens the day.
                Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("GunBasiYap")["Sonuc"]);
            }
            // A plain page day end followed by a page day start leaves the day open, as the final
            // check confirms.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("GunSonuYap")["Sonuc"]);
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("GunBasiYap")["Sonuc"]);
            Assert.Equal(1, Api("/api/Ortak/GunSonuKontrol", () => new OrtakController().GunSonuKontrol()).Sonuc);
        }

        [Fact]
        public void OtomatikGunSonuSaatiGelmedenBirGelinceIkiDoner()
        {
            // A time 30 minutes ahead as HH:mm. If that would fall past midnight, 23:59:59 is used
            // instead, so the time stays later today; at 14:10 it is "14:40", and at 23:45 it is
            // "23:59:59".
            string sonra = DateTime.Now.AddMinutes(30) > DateTime.Today.AddDays(1) ? "23:59:59" : DateTime.Now.AddMinutes(30).ToString("HH:mm");
            // Before the automatic day-end time, the answer is 1.
            Assert.Equal(1, Api("/api/AnaSayfa/OtomatikGunSonuKontrolu", () => new AnaSayfaController().OtomatikGunSonuKontrolu(), "zaman", sonra).Sonuc);
            // 00:00 has already passed today, so both the Web API and the page answer 2.
            Assert.Equal(2, Api("/api/AnaSayfa/OtomatikGunSonuKontrolu", () => new AnaSayfaController().OtomatikGunSonuKontrolu(), "zaman", "00:00").Sonuc);
            Assert.Equal(2, (int)Sayfa<MELRAVEX_SERVIS>("OtomatikGunSonuKontrolu", "zaman", "00:00")["Sonuc"]);
            // An empty time answers 99.
            Assert.Equal(99, Api("/api/AnaSayfa/OtomatikGunSonuKontrolu", () => new AnaSayfaController().OtomatikGunSonuKontrolu(), "zaman", "").Sonuc);
        }
    }
}
