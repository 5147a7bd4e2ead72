/*
 * Runs the shop's outside integrations end to end: two food-ordering services, an ERP middleware,
 * bulk ERP imports, accounting slips and user-defined query pages. Each test calls Web API actions
 * the way the web stack would. `TestIstegi.Form` sets up a form request, a new controller runs the
 * action, and `TestIstegi.Icerik` reads back the `IslemSonucu`. The outside HTTP services are
 * local stub programs on fixed ports, seeded and inspected through their `/_stub/` endpoints,
 * while shop rows are written and checked directly through the entity context. Every test draws an
 * eight-character run token that tags its names, codes and stub accounts, so tests sharing one
 * database and one set of stubs do not see each other's rows. Shop settings are changed only
 * through `Ayarla`, which must run before any action that reads them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELRILOR.Business.Getir;
using TELVILIN.Controllers.GetirYemek;
using TELVILIN.Controllers.PaketServis;
using TELVILIN.Controllers.Yonetim;
using Xunit;

namespace BackEnd.Tests
{
    // Yemeksepeti, Getir, Logo/M320 ERP, dynamic pages: through the Web API actions (and the
    // service-page methods behind the gate), with the outside services played by their stand-ins (scripts/start-stubs.sh).
    public class EntegrasyonTests : IDisposable
    {
        /// <summary>
        /// Base addresses of the three stub services. Their ports must stay the same as the three
        /// ports the constructor's shell command probes. Otherwise the probe would start or skip
        /// the wrong programs.
        /// </summary>
        const string Yemeksepeti = "http://127.0.0.1:8085", Getir = "http://127.0.0.1:8087", M320 = "http://127.0.0.1:8088";

        /// <summary>
        /// Opens a new context on the repository's connection string for each use, and callers
        /// dispose it at once. Each check therefore reads what the actions wrote in between from
        /// the database, not entities tracked by an earlier context.
        /// </summary>
        static MELRAVEXEntities Shop() => new MELRAVEXEntities(BaseRepository.conStr);

        /// <summary>
        /// The first eight hex digits of a new GUID, for example "3f9a0c12". It is appended to
        /// names, codes and stub user names so that `Single` lookups on them find only this run's
        /// rows.
        /// </summary>
        static string Run() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// One generator shared by the class for numeric ids that the shop or the ERP keeps as
        /// numbers. Each use picks its own range so the ids still parse as `int` where they are
        /// read back.
        /// </summary>
        static readonly Random Rastgele = new Random();

        /// <summary>
        /// xUnit builds a new instance for each test, so this check runs before every test.
        /// Construction blocks until the shell command ends and fails the test if its exit code is
        /// not 0.
        /// </summary>
        public EntegrasyonTests()
        {
            // The stand-ins, started when they do not answer (other tests may be using them).
            string root = TestOrtami.Kok();
            // Under the lock, which the started program does not keep (9>&-).
            var psi = new ProcessStartInfo("bash", "-c 'exec 9>/tmp/stubs.lock; flock 9; for p in 8085 8087 8088; do curl -s -o /dev/null -m 5 " +
                "http://127.0.0.1:$p/_stub/ || { bash scripts/start-stubs.sh 9>&-; exit; }; done'") { WorkingDirectory = root, UseShellExecute = false };
            // The shell takes an exclusive `flock` on file descriptor 9, so concurrent test
            // processes check the ports one at a time. It then tries each port's `/_stub/` with a
            // five-second limit. At the first port that does not answer, it runs the start script
            // and exits with that script's status. If every port answers, the loop ends with the
            // last curl's status of 0. The script runs with descriptor 9 closed, so the programs
            // it leaves running do not hold the lock after the shell exits.
            using (var p = Process.Start(psi)) { p.WaitForExit(); Assert.Equal(0, p.ExitCode); }
        }

        // What the tests seeded goes; these stand-ins serve only these jobs.
        public void Dispose()
        {
            // Posts an empty JSON object to each service's `/_stub/reset`. Because every test has
            // its own instance, the accounts, restaurants and orders seeded by one test are gone
            // before the next test seeds its own.
            foreach (string adres in new[] { Yemeksepeti, Getir, M320 }) Stub(adres + "/_stub/reset", "{}");
        }

        /// <summary>
        /// Sends a GET when no body is given, and a POST with the body otherwise, since
        /// `UploadString` posts by default. It parses the reply as a `JToken`, and callers cast it
        /// to `JObject` or `JArray` depending on the endpoint. A non-success HTTP status surfaces
        /// as the `WebException` that `WebClient` throws.
        /// </summary>
        static JToken Stub(string url, string json = null)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The JSON content type and UTF-8 encoding apply to both paths. Turkish characters
                // in names, such as "Kadıköy", then reach the stub and come back unchanged.
                return JToken.Parse(json == null ? web.DownloadString(url) : web.UploadString(url, json));
            }
        }

        // Sets shop settings (SBT_SISTEM.AYAR_JSON) through the settings action, the others kept.
        static void Ayarla(object degerler)
        {
            // The settings-read action runs under its own request before the settings row is read
            // directly. Each action call needs its own `TestIstegi.Form` first, so the controller
            // sees a request for its own path.
            TestIstegi.Form("/api/Ortak/SistemAyariGetir", "");
            new TELVILIN.Controllers.Ortak.OrtakController().SistemAyariGetir();
            // Takes the first `SBT_SISTEM` row, so a settings table without rows throws here.
            SBT_SISTEM sistem = new VELRILOR.Business.Sabit.BLL_SISTEM().GetAll().First();
            // Null or empty stored settings count as an empty object, so `Merge` always has a
            // target.
            JObject ayar = JObject.Parse(string.IsNullOrEmpty(sistem.AYAR_JSON) ? "{}" : sistem.AYAR_JSON);
            // `Merge` overlays only the properties passed in. For example, `Ayarla(new { YS_SIFRE
            // = "yanlis" })` changes the password and keeps `YS_AKTIF` and `YS_KULLANICI_ADI` as
            // the account setup left them. `ERP_PERSONEL` is passed as a serialized string, so it
            // is replaced whole rather than merged.
            ayar.Merge(JObject.FromObject(degerler));
            // The update action takes all three JSON blobs. The link and social blobs are
            // therefore sent back as they were, with null turned into an empty string, so that
            // only the settings change.
            TestIstegi.Form("/api/Ayarlar/AyarlarJSONGuncelle", "", "ayar_json", ayar.ToString(Formatting.None),
                "link_json", sistem.LINK_JSON ?? "", "sosyal_json", sistem.SOSYAL_JSON ?? "");
            // A settings update that does not return 1 fails the calling test at once, before any
            // integration call runs on stale settings.
            Assert.Equal(1, TestIstegi.Icerik<IslemSonucu>(new TELVILIN.Controllers.AyarlarController().AyarlarJSONGuncelle()).Sonuc);
        }

        /// <summary>
        /// Fills in the form request for path `yol` from alternating name/value strings, for
        /// example `"order_id", id, "durum", "1"`. It then builds a fresh controller through the
        /// `new()` constraint and unwraps the action's `IslemSonucu`. The form is set before the
        /// controller exists, so the action reads this request and not the previous one.
        /// </summary>
        static IslemSonucu Cagir<TController>(string yol, Func<TController, System.Web.Http.IHttpActionResult> eylem, params string[] alanlar)
            where TController : new()
        {
            TestIstegi.Form(yol, "", alanlar);
            return TestIstegi.Icerik<IslemSonucu>(eylem(new TController()));
        }

        // The business day is open (the shop's single TBL_GUN_ISLEMLERI row, opened by GunBasiYap).
        static void GunuAc()
        {
            // If the day-operations table is empty, it seeds one row with `GUN_SONU` and `AKTIF`
            // set, so `GunBasiYap` has a row to act on. When a row already exists, for example
            // left by another test, it is reused as it stands.
            using (var db = Shop())
                if (!db.TBL_GUN_ISLEMLERI.Any())
                {
                    db.TBL_GUN_ISLEMLERI.Add(new TBL_GUN_ISLEMLERI { GUN_SONU = true, AKTIF = true });
                    db.SaveChanges();
                }
            // `GunBasiYap` must return 1 in both cases, so an order-taking test can rely on an
            // open business day whatever earlier tests did.
            Assert.Equal(1, Cagir<TELVILIN.Controllers.GunSonu.GunSonuController>("/api/GunSonu/GunBasiYap", c => c.GunBasiYap()).Sonuc);
        }

        // A product with one unit sold for delivery (price type 2) in the Yemeksepeti region (-99).
        static int PaketUrunu(string run, string ad, decimal fiyat)
        {
            // Each insert is saved before the next one is built, because the product needs the
            // category's generated ID, the unit needs the product's, and the price needs the
            // unit's.
            using (var db = Shop())
            {
                var kategori = new TBL_URUN_KATEGORI { ADI = "Paket " + run, AKTIF = true };
                db.TBL_URUN_KATEGORI.Add(kategori);
                db.SaveChanges();
                var urun = new TBL_URUN { ADI = ad, KODU = "P" + run, KATEGORI_ID = kategori.ID, AKTIF = true, URUN_TIP = 1 };
                db.TBL_URUN.Add(urun);
                db.SaveChanges();
                // The unit's base values are 1 and it is the main unit, so a quantity on this unit
                // counts directly as a quantity of the product.
                var birim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_KOD = "ADET", FIYAT = fiyat, ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true };
                db.TBL_URUN_BIRIM.Add(birim);
                db.SaveChanges();
                // The price row repeats the unit price with `FIYAT_TIP` 2 and priority 1.
                db.TBL_URUN_FIYAT.Add(new TBL_URUN_FIYAT { URUN_BIRIM_ID = birim.ID, FIYAT = fiyat, FIYAT_TIP = 2, ONCELIK = 1, AKTIF = true });
                // The region link uses -99 for both region and section, the values the delivery
                // order flow looks up.
                db.TBL_URUN_BOLGE_BOLUM.Add(new TBL_URUN_BOLGE_BOLUM { URUN_ID = urun.ID, BOLGE_ID = -99, BOLUM_ID = -99, AKTIF = true });
                db.SaveChanges();
                // Returns the unit's ID, not the product's. Matching (`M724_URUN_ID`) and order
                // lines (`URUN_BIRIM_ID`) both refer to the unit.
                return birim.ID;
            }
        }

        // A Yemeksepeti account of the stand-in with one restaurant, its menu, promotions and delivery areas; the shop's
        // settings name it.
        static JObject YemeksepetiHesabi(string run)
        {
            // The stub account holds one restaurant with one open delivery area, a one-product
            // menu priced 45.5 and one promotion. Its product id, "ys-urun-" plus the run, is the
            // id later tests match to a shop unit.
            var hesap = JObject.FromObject(new
            {
                UserName = "ys-" + run, Password = "sifre-" + run,
                Restaurants = new[] { new { CatalogName = "TR_IST", CategoryName = "kat-" + run, Name = "Lokanta " + run,
                    DeliveryAreas = new[] { new { AreaId = "A1", AreaName = "Kadıköy", IsOpen = true } } } },
                Menu = new { Products = new[] { new { Id = "ys-urun-" + run, Name = "Lahmacun", Title = "Lahmacun", Description = "", Price = 45.5m } } },
                Promotions = new[] { new { Id = "pr-" + run, Name = "İkinci yarı fiyatına" } }
            });
            // Seeds the account on the stub before the shop is told about it, so the first
            // authenticated call finds it.
            Stub(Yemeksepeti + "/_stub/restaurants", hesap.ToString());
            // The shop's user name and password must equal the stub account's. A mismatch makes
            // the service answer with an authentication fault, which a later test checks.
            Ayarla(new { YS_AKTIF = true, YS_KULLANICI_ADI = "ys-" + run, YS_SIFRE = "sifre-" + run });
            return hesap;
        }

        /// <summary>
        /// Pushes one pending order for the account onto the stub and returns it as the stub stored
        /// it. Callers choose the product id, either matched or unmatched, and the quantity.
        /// </summary>
        static JObject YemeksepetiSiparisi(string run, string urunID, int adet)
        {
            // The random order id lies between 100000000 and `int.MaxValue`, so it has nine or ten
            // digits. It parses as `int` for the restaurant-for-order call and as `decimal` for
            // `YS_ORDER_ID`.
            var cevap = Stub(Yemeksepeti + "/_stub/orders", JObject.FromObject(new
            {
                UserName = "ys-" + run,
                Order = new
                {
                    Id = Rastgele.Next(100000000, int.MaxValue).ToString(), // the shop keeps Yemeksepeti's order ids
                    CustomerName = "Ayşe " + run, CustomerId = "m-" + run, CustomerPhone = "(532) 111 22 33", CustomerPhone2 = "",
                    Address = "Moda Cd. 5", Region = "Kadıköy", City = "İstanbul", AddressId = "ad-" + run, AddressDescription = "Zil 3",
                    PaymentMethodId = "6", OrderNote = "Acısız", Currency = "TL",
                    product = new[] { new { Id = urunID, Name = "Lahmacun", Price = 45.5m, ListPrice = 45.5m, Quantity = adet,
                        option = new[] { new { Id = "o1", Name = "Bol limon" } } } }
                }
            }).ToString());
            // The stub answers with an array, and its first element is the order just created.
            return (JObject)cevap[0];
        }

        /// <summary>
        /// Stub state for one account. Tests read its `Orders` (state, acknowledgement, reason,
        /// taken) and `Restaurants` (state, delivery areas, service time).
        /// </summary>
        static JObject YemeksepetiDurumu(string run) => (JObject)Stub(Yemeksepeti + "/_stub/state?UserName=ys-" + run);

        /// <summary>
        /// Full order path: the business day is opened, the account and a product are seeded and
        /// matched, and an order arrives. The order is read as a message, accepted into the shop's
        /// tables, and then moved through two delivery states on the service.
        /// </summary>
        [Fact]
        public void YemeksepetiSiparisiAlinirKabulEdilirDurumuGuncellenir()
        {
            string run = Run();
            GunuAc();
            YemeksepetiHesabi(run);
            int urunBirimID = PaketUrunu(run, "Lahmacun " + run, 45.5m);
            // The product is matched with the Yemeksepeti product (ENTEGRASYON_TURU 0).
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/OrtakUrunEsitle", c => c.OrtakUrunEsitle(),
                "M724_URUN_ID", urunBirimID.ToString(), "ENTEGRASYON_TURU", "0", "ESITLENECEK_URUN_ID", "ys-urun-" + run).Sonuc);
            // The order is created only after matching, so acceptance can find the shop unit for
            // the Yemeksepeti product id.
            JObject gelen = YemeksepetiSiparisi(run, "ys-urun-" + run, 2);

            // Reads the account's waiting messages through the service. Sonuc 1 with a `Messages`
            // object means at least one order is waiting.
            IslemSonucu mesajlar = Cagir<PaketServisController>("/api/PaketServis/YS_SiparisBilgisiGetir", c => c.YS_SiparisBilgisiGetir());
            Assert.Equal(1, mesajlar.Sonuc);
            // `Single` relies on the run-specific account holding exactly this one order.
            var siparis = ((DRANOREL.Entity.Xml2Objects.Messages)mesajlar.SonucObject).Order.Single();
            Assert.Equal((string)gelen["Id"], siparis.Id);

            // The accept action receives the order exactly as the message read returned it,
            // serialized back to JSON, together with the acting user's ID.
            IslemSonucu kabul = Cagir<PaketServisController>("/api/PaketServis/ys_siparisOnayla", c => c.ys_siparisOnayla(),
                "order_json", JsonConvert.SerializeObject(siparis), "kullanici_id", "1");
            Assert.Equal(1, kabul.Sonuc);
            // `YS_ORDER_ID` is compared as a decimal, so the service's string id is parsed the
            // same way before the query.
            decimal ysID = decimal.Parse(siparis.Id);
            using (var db = Shop())
            {
                TBL_SIPARIS_BASLIK baslik = db.TBL_SIPARIS_BASLIK.Single(a => a.YS_ORDER_ID == ysID);
                // The accepted order becomes a header with `SIPARIS_TIP` 2 and `SIPARIS_DURUM_ID`
                // 1.
                Assert.Equal(2, (int)baslik.SIPARIS_TIP);
                Assert.Equal(1, (int)baslik.SIPARIS_DURUM_ID);
                // The customer card keeps the service's formatted phone as digits only, with a
                // leading zero added before the ten digits.
                Assert.Equal("05321112233", db.TBL_CARI_KART.Single(a => a.ID == baslik.CARI_ID).TELEFON);
                TBL_SIPARIS_DETAY satir = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == baslik.ID);
                Assert.Equal(urunBirimID, satir.URUN_BIRIM_ID);
                // Quantity 2 on the service becomes `MIKTAR` 2.0 on a single line for the matched
                // unit.
                Assert.Equal(2.0, satir.MIKTAR);
                // The stored message row points back to the new header, which links the service's
                // order to the shop's.
                Assert.Equal(baslik.ID, db.TBL_YS_MESSAGES_ORDER.Single(a => a.Id == siparis.Id).SIPARIS_BASLIK_ID);
            }
            // Acceptance is also reported to the service: the stub marks the order acknowledged
            // and in state "Accepted".
            JObject ysSiparis = (JObject)YemeksepetiDurumu(run)["Orders"].Single();
            Assert.True((bool)ysSiparis["Acknowledged"]);
            Assert.Equal("Accepted", (string)ysSiparis["State"]);

            // Ready (1), then on the way (4).
            Assert.Equal(1, ((IslemSonucu)Cagir<PaketServisController>("/api/PaketServis/YS_SiparisDurumDegistir", c => c.YS_SiparisDurumDegistir(),
                "order_id", siparis.Id, "durum", "1").SonucObject).Sonuc);
            // The state-change action nests the service's own `IslemSonucu` inside `SonucObject`,
            // so the inner Sonuc is the one checked. `durum` 1 leaves the order "ReadyByMerchant".
            Assert.Equal("ReadyByMerchant", (string)YemeksepetiDurumu(run)["Orders"][0]["State"]);
            // Only the stub state is checked for `durum` 4, not the action's result.
            Cagir<PaketServisController>("/api/PaketServis/YS_SiparisDurumDegistir", c => c.YS_SiparisDurumDegistir(), "order_id", siparis.Id, "durum", "4");
            Assert.Equal("CourierPickedUp", (string)YemeksepetiDurumu(run)["Orders"][0]["State"]);
        }

        /// <summary>
        /// Restaurant management against the stub account, with no business day or product needed:
        /// menu and promotion reads, closing and reopening, the delivery area switch and the
        /// service time.
        /// </summary>
        [Fact]
        public void YemeksepetiRestoranDurumuMenusuVeTeslimatBolgeleri()
        {
            string run = Run();
            YemeksepetiHesabi(run);
            // Catalog and category form pairs that identify the restaurant. Each call concatenates
            // its own extra pairs onto them.
            string[] restoran = { "catalogName", "TR_IST", "categoryName", "kat-" + run };
            // A local function rather than a stored value, so each assertion reads the stub state
            // current at that point.
            JObject Restoran() => (JObject)YemeksepetiDurumu(run)["Restaurants"][0];
            // These management actions wrap the service's result in another `IslemSonucu`, and
            // `Ic` unwraps one level.
            IslemSonucu Ic(IslemSonucu s) => (IslemSonucu)s.SonucObject;

            var menu = Ic(Cagir<YonetimController>("/api/Yonetim/YS_MenuGetir", c => c.YS_MenuGetir()));
            Assert.Equal(1, menu.Sonuc);
            // The menu price arrives as the decimal 45.5 seeded on the stub, found by the run's
            // product id.
            Assert.Equal(45.5m, ((DRANOREL.Entity.Xml2Objects.Menu)menu.SonucObject).Products.Single(a => a.Id == "ys-urun-" + run).Price);
            var promosyon = Ic(Cagir<YonetimController>("/api/Yonetim/YS_PromosyonGetir", c => c.YS_PromosyonGetir()));
            Assert.Equal("İkinci yarı fiyatına", ((DRANOREL.Entity.Xml2Objects.PromotionList)promosyon.SonucObject).Promotions.Single().Name);

            // Closed (3), then opened again through YS_RestoranAc.
            Assert.Equal(1, Ic(Cagir<YonetimController>("/api/Yonetim/YS_RestoranDurumuDegistir", c => c.YS_RestoranDurumuDegistir(),
                restoran.Concat(new[] { "restaurantState", "3" }).ToArray())).Sonuc);
            // `restaurantState` 3 leaves the stub restaurant "Closed".
            Assert.Equal("Closed", (string)Restoran()["State"]);
            // The status read returns its text in `SonucObject_1`, and for a closed restaurant
            // that text is "Kapalı".
            Assert.Equal("Kapalı", Ic(Cagir<YonetimController>("/api/Yonetim/YS_RestoranDurumuGetir", c => c.YS_RestoranDurumuGetir(), restoran)).SonucObject_1);
            // The reopen action is called with no form fields, and the stub restaurant is "Open"
            // afterwards.
            Assert.Equal(1, Ic(Cagir<YonetimController>("/api/Yonetim/YS_RestoranAc", c => c.YS_RestoranAc())).Sonuc);
            Assert.Equal("Open", (string)Restoran()["State"]);

            var bolgeler = Ic(Cagir<YonetimController>("/api/Yonetim/YS_RestoranTeslimatBolgesiGetir", c => c.YS_RestoranTeslimatBolgesiGetir(), restoran));
            // The delivery areas come back as a `DeliveryNewDataSet`, and area A1 keeps its name.
            Assert.Equal("Kadıköy", ((DRANOREL.Entity.Xml2Objects.DeliveryNewDataSet)bolgeler.SonucObject).Areas.Single(a => a.AreaId == "A1").AreaName);
            // `isOpen` "0" closes area A1 on the stub. The action's result is not checked, only
            // the stub state.
            Cagir<YonetimController>("/api/Yonetim/YS_RestoranTeslimatBolgesiDurumDegistir", c => c.YS_RestoranTeslimatBolgesiDurumDegistir(),
                restoran.Concat(new[] { "areaId", "A1", "isOpen", "0" }).ToArray());
            Assert.False((bool)Restoran()["DeliveryAreas"][0]["IsOpen"]);
            // The service time of 40 reaches the stub as the integer `ServiceTime`.
            Cagir<YonetimController>("/api/Yonetim/YS_RestoranServisSuresiTanimla", c => c.YS_RestoranServisSuresiTanimla(),
                restoran.Concat(new[] { "serviceTime", "40" }).ToArray());
            Assert.Equal(40, (int)Restoran()["ServiceTime"]);
        }

        /// <summary>
        /// Matching a shop unit to a Yemeksepeti product id and unmatching it, with no stub call. A
        /// Yemeksepeti id can sit on one unit only, and moving it clears the unit that held it.
        /// </summary>
        [Fact]
        public void YemeksepetiUrunEsitlemesi()
        {
            string run = Run();
            int urunBirimID = PaketUrunu(run, "Pide " + run, 60m);
            // Form pairs for the match action. Index 1 holds the unit ID and is replaced later to
            // move the match. `ENTEGRASYON_TURU` 0 selects Yemeksepeti.
            string[] esitle = { "M724_URUN_ID", urunBirimID.ToString(), "ENTEGRASYON_TURU", "0", "ESITLENECEK_URUN_ID", "ys-pide-" + run };
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/OrtakUrunEsitle", c => c.OrtakUrunEsitle(), esitle).Sonuc);

            // The match view with category -1 and the run's product name returns one row, and that
            // row shows the matched id in `YS_URUN_ID`.
            var ekran = Cagir<YonetimController>("/api/Yonetim/UrunBirimYSEsitlemeView", c => c.UrunBirimYSEsitlemeView(), "kategori_id", "-1", "aranan", "Pide " + run);
            Assert.Equal("ys-pide-" + run, (string)JArray.FromObject(ekran.SonucObject).Single()["YS_URUN_ID"]);
            var liste = Cagir<YonetimController>("/api/Yonetim/YS_UrunEsitlemeUrunBirimIDListele", c => c.YS_UrunEsitlemeUrunBirimIDListele());
            // The flat list of matches holds the pair of unit ID and Yemeksepeti id.
            Assert.Contains(JArray.FromObject(liste.SonucObject), a => (int)a["UrunBirimID"] == urunBirimID && (string)a["YS_URUN_ID"] == "ys-pide-" + run);

            // The Yemeksepeti product moves to another unit: the first loses it.
            int ikinciBirimID = PaketUrunu(run + "b", "Pide " + run + "b", 65m);
            // The same Yemeksepeti id is now sent for the second unit, built with the run token
            // plus "b" so its names and codes stay unique.
            esitle[1] = ikinciBirimID.ToString();
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/OrtakUrunEsitle", c => c.OrtakUrunEsitle(), esitle).Sonuc);
            using (var db = Shop())
            {
                // After the move, the first unit's `YS_URUN_ID` is null and the second unit holds
                // the id.
                Assert.Null(db.TBL_URUN_BIRIM.Single(a => a.ID == urunBirimID).YS_URUN_ID);
                Assert.Equal("ys-pide-" + run, db.TBL_URUN_BIRIM.Single(a => a.ID == ikinciBirimID).YS_URUN_ID);
            }
            // Unmatching takes only the unit and the integration type, and it clears that unit's
            // `YS_URUN_ID`.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/OrtakUrunEsitlemeKaldir", c => c.OrtakUrunEsitlemeKaldir(),
                "M724_URUN_ID", ikinciBirimID.ToString(), "ENTEGRASYON_TURU", "0").Sonuc);
            using (var db = Shop()) Assert.Null(db.TBL_URUN_BIRIM.Single(a => a.ID == ikinciBirimID).YS_URUN_ID);
        }

        /// <summary>
        /// Acceptance of an order whose product is matched to no shop unit. It fails with Sonuc 4,
        /// leaves no shop order and leaves the service order unacknowledged. Refusing the order
        /// then acknowledges it as "Rejected" with the reason's text, after which no message waits.
        /// </summary>
        [Fact]
        public void YemeksepetiSiparisiReddedilirEsitlenmemisUrunleKabulEdilmez()
        {
            string run = Run();
            GunuAc();
            YemeksepetiHesabi(run);
            // The order names a Yemeksepeti product id that no unit carries.
            YemeksepetiSiparisi(run, "esitlenmemis-" + run, 1);
            var siparis = ((DRANOREL.Entity.Xml2Objects.Messages)Cagir<PaketServisController>("/api/PaketServis/YS_SiparisBilgisiGetir",
                c => c.YS_SiparisBilgisiGetir()).SonucObject).Order.Single();
            string json = JsonConvert.SerializeObject(siparis);

            // A product with no shop product matched: not taken, the message stays unread.
            IslemSonucu kabul = Cagir<PaketServisController>("/api/PaketServis/ys_siparisOnayla", c => c.ys_siparisOnayla(), "order_json", json, "kullanici_id", "1");
            // Sonuc 4 marks the failed acceptance. No header with this order id exists, and the
            // stub order stays unacknowledged, so the order can still be refused.
            Assert.Equal(4, kabul.Sonuc);
            decimal ysID = decimal.Parse(siparis.Id);
            using (var db = Shop()) Assert.False(db.TBL_SIPARIS_BASLIK.Any(a => a.YS_ORDER_ID == ysID));
            Assert.False((bool)YemeksepetiDurumu(run)["Orders"][0]["Acknowledged"]);

            // Refused with a reason (3: product not available).
            IslemSonucu iptal = Cagir<PaketServisController>("/api/PaketServis/ys_siparisIptalEt", c => c.ys_siparisIptalEt(),
                "order_json", json, "kullanici_id", "1", "iptal_sebebi", "3");
            // Refusal returns 1 and marks the stub order "Rejected", with reason 3 sent as its
            // text, and acknowledged. The message read that follows then returns Sonuc 0, meaning
            // no message is waiting.
            Assert.Equal(1, iptal.Sonuc);
            JObject ysSiparis = (JObject)YemeksepetiDurumu(run)["Orders"][0];
            Assert.Equal("Rejected", (string)ysSiparis["State"]);
            Assert.Equal("Ürün Temin Edilemiyor", (string)ysSiparis["Reason"]);
            Assert.True((bool)ysSiparis["Acknowledged"]);
            // No message waits any more.
            Assert.Equal(0, Cagir<PaketServisController>("/api/PaketServis/YS_SiparisBilgisiGetir", c => c.YS_SiparisBilgisiGetir()).Sonuc);
        }

        /// <summary>
        /// Three cases around the account. A closed restaurant still lists its messages, with Sonuc
        /// -1. The push-mode "take" call succeeds for an order the stub holds and returns 0 for one
        /// it does not. A wrong password comes back as Sonuc 99 carrying the service's fault.
        /// </summary>
        [Fact]
        public void YemeksepetiKapaliRestoranVeYanlisHesap()
        {
            string run = Run();
            YemeksepetiHesabi(run);
            YemeksepetiSiparisi(run, "ys-urun-" + run, 1);
            // A closed restaurant still lists its messages, with Sonuc -1.
            Cagir<YonetimController>("/api/Yonetim/YS_RestoranDurumuDegistir", c => c.YS_RestoranDurumuDegistir(),
                "catalogName", "TR_IST", "categoryName", "kat-" + run, "restaurantState", "3");
            // The close request above is sent with its fields inline and its result unchecked.
            // Reading messages then returns Sonuc -1 together with the waiting message.
            IslemSonucu kapali = Cagir<PaketServisController>("/api/PaketServis/YS_SiparisBilgisiGetir", c => c.YS_SiparisBilgisiGetir());
            Assert.Equal(-1, kapali.Sonuc);
            Assert.Single(((DRANOREL.Entity.Xml2Objects.Messages)kapali.SonucObject).Order);

            // Push mode: the restaurant takes the order (the service is called; an order it does not hold is refused).
            string id = (string)YemeksepetiDurumu(run)["Orders"][0]["Id"];
            // `_SetRestaurantForOrder` is called on the integration class itself, with the order
            // id parsed as `int`, which the nine- or ten-digit id always allows. Success sets
            // `Taken` on the stub order.
            var ys = new VELRILOR.Business.YemekSepeti.YemekSepetiEntegrasyon();
            Assert.Equal(1, ys._SetRestaurantForOrder(int.Parse(id), "kat-" + run).Sonuc);
            Assert.True((bool)YemeksepetiDurumu(run)["Orders"][0]["Taken"]);
            // Order id 1 is never produced by the random range, so the stub does not hold it and
            // the call returns 0.
            Assert.Equal(0, new VELRILOR.Business.YemekSepeti.YemekSepetiEntegrasyon()._SetRestaurantForOrder(1, "kat-" + run).Sonuc);

            // Wrong password: the service's fault comes back as an error.
            Ayarla(new { YS_SIFRE = "yanlis" });
            // Only the password setting is changed, and the same read now fails with 99. The
            // exception's message carries the service's "AuthHeader" fault text.
            IslemSonucu hata = Cagir<PaketServisController>("/api/PaketServis/YS_SiparisBilgisiGetir", c => c.YS_SiparisBilgisiGetir());
            Assert.Equal(99, hata.Sonuc);
            Assert.Contains("AuthHeader", ((Exception)hata.Exception).Message);
        }

        // A Getir restaurant of the stand-in with its menu and cancel reasons, and two unapproved orders; the shop's settings
        // hold its keys. GetirServiceUrl is read from the configuration as Global.asax reads it.
        static JArray GetirRestorani(string run)
        {
            // `GetirServiceUrl` is a static field shared by every caller. It is set from the
            // configuration before any Getir call, since nothing else in the test host assigns it.
            GetirEntegrasyon.GetirServiceUrl = System.Configuration.ConfigurationManager.AppSettings["GetirServiceUrl"];
            // Seeds the restaurant with its two secret keys, a one-product menu and two cancel
            // options. The stub's reply carries the restaurant's generated `id`.
            var restoran = Stub(Getir + "/_stub/restaurants", JObject.FromObject(new
            {
                appSecretKey = "app-" + run, restaurantSecretKey = "rest-" + run, name = "Getir " + run,
                menu = new { productCategories = new[] { new { name = new { tr = "Pideler" }, products = new[] { new { id = "gp-" + run, name = new { tr = "Kıymalı pide" }, price = 90 } } } } },
                cancelOptions = new[] { new { id = "c1", message = "Ürün kalmadı" }, new { id = "c2", message = "Yoğunluk" } }
            }).ToString());
            // The shop's app and restaurant keys must equal the seeded ones, or the login fails.
            Ayarla(new { GY_AKTIF = true, GY_APP_KEY = "app-" + run, GY_RESTAURANT_KEY = "rest-" + run });
            // Seeds two orders for the restaurant with counts 1 and 2 and returns them as stored.
            // Each order carries its own `id` and a `restaurant.id`.
            return (JArray)Stub(Getir + "/_stub/orders", JObject.FromObject(new
            {
                restaurantId = (string)restoran["id"],
                orders = new[] { 1, 2 }.Select(i => new
                {
                    client = new { name = "Müşteri " + i, clientPhoneNumber = "0555" + i },
                    products = new[] { new { id = "gp-" + run, name = new { tr = "Kıymalı pide" }, count = i, price = 90 } },
                    paymentMethod = 1
                })
            }).ToString());
        }

        /// <summary>
        /// Reads stub state for the restaurant of the given orders, taking the id from the first
        /// order. The list therefore must not be empty.
        /// </summary>
        static JObject GetirDurumu(JArray siparisler) =>
            (JObject)Stub(Getir + "/_stub/state?restaurantId=" + (string)siparisler[0]["restaurant"]["id"]);

        /// <summary>
        /// Getir path through its controller: restaurant list, menu, pending orders, handing over
        /// one order, cancelling the other with a chosen reason, and closing and reopening the
        /// restaurant.
        /// </summary>
        [Fact]
        public void GetirMenusuSiparisleriVeRestoranDurumu()
        {
            string run = Run();
            JArray siparisler = GetirRestorani(run);
            // The ids of the two seeded orders, in the order the stub created them.
            string birinci = (string)siparisler[0]["id"], ikinci = (string)siparisler[1]["id"];
            // Builds a new controller for each call, for the actions called with their own form or
            // with an argument.
            GetirYemekController Getir() => new GetirYemekController();

            TestIstegi.Form("/api/GetirYemek/RestoranListesi", "");
            // The restaurant list's `SonucObject` is a single object whose `name` is the seeded
            // restaurant name.
            Assert.Equal("Getir " + run, (string)JToken.FromObject(TestIstegi.Icerik<IslemSonucu>(Getir().RestoranListesi()).SonucObject)["name"]);
            IslemSonucu menu = Cagir<GetirYemekController>("/api/GetirYemek/MenuGetir", c => c.MenuGetir());
            Assert.Equal(1, menu.Sonuc);
            // The menu's first category's first product has the seeded product id.
            Assert.Equal("gp-" + run, (string)JToken.FromObject(((DRANOREL.Entity.Getir.RestaurantsMenu)menu.SonucObject).productCategories[0])["products"][0]["id"]);

            IslemSonucu bekleyen = Cagir<GetirYemekController>("/api/GetirYemek/SiparisleriGetir", c => c.SiparisleriGetir());
            // Both pending orders come back in creation order, first then second.
            Assert.Equal(new[] { birinci, ikinci }, JArray.FromObject(bekleyen.SonucObject).Select(a => (string)a["id"]));

            // The first is handed over (SiparisGuncelle takes the Getir path), the second cancelled with one of its reasons.
            TestIstegi.Form("/api/GetirYemek/SiparisGuncelle", "url=/food-orders/" + birinci + "/prepare");
            // The request path is set in the form and also passed as the argument. After
            // "prepare", the first order's reported `status` is 2.
            Assert.Equal(2, (int)JToken.FromObject(TestIstegi.Icerik<IslemSonucu>(Getir().SiparisGuncelle("/food-orders/" + birinci + "/prepare")).SonucObject)["status"]);
            // Cancel options are fetched for the second order, and the first option's message is
            // the first one seeded.
            var secenekler = Cagir<GetirYemekController>("/api/GetirYemek/SiparisIptalSecenekleriGetir", c => c.SiparisIptalSecenekleriGetir(), "siparisID", ikinci);
            Assert.Equal("Ürün kalmadı", (string)JArray.FromObject(secenekler.SonucObject)[0]["message"]);
            // Cancelling sends the option id with a custom message. The stub keeps the custom
            // message, not the option's own message.
            Cagir<GetirYemekController>("/api/GetirYemek/SiparisIptal", c => c.SiparisIptal(), "siparisID", ikinci, "opsiyonID", "c1", "opsiyonMesaj", "Pide kalmadı");
            JObject durum = GetirDurumu(siparisler);
            // After both steps, the stub holds statuses 2 and 4 in order, and the second order's
            // cancel reason is the custom message.
            Assert.Equal(new[] { 2, 4 }, durum["orders"].Select(a => (int)a["status"]));
            Assert.Equal("Pide kalmadı", (string)durum["orders"][1]["cancelReason"]["message"]);
            // The handed-over and cancelled orders are no longer pending, so the pending list is
            // empty.
            Assert.Empty(JArray.FromObject(Cagir<GetirYemekController>("/api/GetirYemek/SiparisleriGetir", c => c.SiparisleriGetir()).SonucObject));

            // "close" and "open" are sent as the `status` form field and reach the stub unchanged.
            Assert.Equal(1, Cagir<GetirYemekController>("/api/GetirYemek/RestoranAcKapa", c => c.RestoranAcKapa(), "status", "close").Sonuc);
            Assert.Equal("close", (string)GetirDurumu(siparisler)["status"]);
            Cagir<GetirYemekController>("/api/GetirYemek/RestoranAcKapa", c => c.RestoranAcKapa(), "status", "open");
            Assert.Equal("open", (string)GetirDurumu(siparisler)["status"]);
        }

        /// <summary>
        /// A wrong restaurant key makes every login fail. The menu and pending orders come back
        /// with a null `SonucObject`, and a close request leaves the stub restaurant "open". A
        /// separate check shows that an action failing with an exception reports 99 with the
        /// exception in `SonucObject`.
        /// </summary>
        [Fact]
        public void GetirYanlisAnahtarlaDonmezHatayiBildirir()
        {
            string run = Run();
            JArray siparisler = GetirRestorani(run);
            // Keys Getir does not know: each login fails; the calls come back empty instead of calling themselves without end.
            Ayarla(new { GY_RESTAURANT_KEY = "yanlis-" + run });
            // The static access token is cleared so the next call must log in again with the new,
            // unknown key. A token from an earlier test would otherwise let the calls through.
            GetirEntegrasyon.accessToken = "";
            Assert.Null(Cagir<GetirYemekController>("/api/GetirYemek/MenuGetir", c => c.MenuGetir()).SonucObject);
            Assert.Null(Cagir<GetirYemekController>("/api/GetirYemek/SiparisleriGetir", c => c.SiparisleriGetir()).SonucObject);
            Cagir<GetirYemekController>("/api/GetirYemek/RestoranAcKapa", c => c.RestoranAcKapa(), "status", "close");
            // The close request was sent but did not reach the restaurant, which stays "open".
            Assert.Equal("open", (string)GetirDurumu(siparisler)["status"]);

            // An exception in an action is reported as one (99), not as success.
            System.Web.HttpContext.Current = null;
            // With `HttpContext.Current` cleared and no form set, the cancel action fails while
            // reading its request. It returns Sonuc 99 with the `NullReferenceException` in
            // `SonucObject`.
            IslemSonucu hata = TestIstegi.Icerik<IslemSonucu>(new GetirYemekController().SiparisIptal());
            Assert.Equal(99, hata.Sonuc);
            Assert.IsType<NullReferenceException>(hata.SonucObject);
        }

        // The ERP middleware of the stand-in with the shop's ERP user (ERP_PERSONEL), its address and document settings;
        // the ERP user is loaded as the application's start loads it.
        static void ErpAyarla(string run, string sifre = null)
        {
            // The ERP stub knows one user. The shop's ERP user gets the same password unless
            // `sifre` overrides it, which is how the failing-login test is set up.
            Stub(M320 + "/_stub/users", JArray.FromObject(new[] { new { username = "erp-" + run, password = "p-" + run } }).ToString());
            // ERP settings: type 1, the stub's address, a large send batch
            // (`ERP_SIPARIS_GONDERIM_TAKE`), no grouping of production slips and "GP" as the
            // document-number prefix. `ERP_PERSONEL` is stored as a JSON string holding the user's
            // name, password and references.
            Ayarla(new
            {
                ERP_AKTIFLIK = true, ERP_TURU = 1, ERP_SERVIS_ADRESI = M320, ERP_SIPARIS_GONDERIM_TAKE = 100000,
                ERP_URETIM_FISI_GONDERIMI_GRUPLAMA = false, ERP_FIS_BELGE_NO_ON_EK = "GP", ERP_ONTANIMLI_PESIN_SATIS_CARI_ERP_ID = 5,
                ERP_PERSONEL = JsonConvert.SerializeObject(new { ID = 7, SLSMAN_REF = 3, SLSMAN_USERNAME = "erp-" + run,
                    SLSMAN_PASSWORD = sifre ?? "p-" + run, WAREHOUSE_REF = 1, BRANCH_ID = 2 })
            });
            // Reloads the ERP user after the settings are written, so that later actions use this
            // run's user name and password.
            TELVILIN.WebApiApplication.ErpKullanicisiniYukle();
        }

        /// <summary>
        /// Stub state of the ERP, with the lists `cariler`, `siparisler` and `stokFisleri` that the
        /// tests search by code or `callerId`.
        /// </summary>
        static JObject ErpDurumu() => (JObject)Stub(M320 + "/_stub/state");

        // A product of the ERP with its unit, a customer with an address, and a closed order of theirs on a day of its own.
        class ErpVerisi { public int UrunID, UrunBirimID, CariID, SiparisID; public DateTime Gun; }

        /// <summary>
        /// Seeds one ERP-linked product and unit with random numeric `ERP_ID`s, a customer with an
        /// address, and one order with a single line for that customer, all on one random day.
        /// </summary>
        static ErpVerisi ErpVerisiKur(string run)
        {
            // The day is the fixed start plus 0 to 8999 days. A sync limited to that single day
            // therefore picks up this order and seldom any other.
            var v = new ErpVerisi { Gun = new DateTime(2001, 1, 1).AddDays(Rastgele.Next(0, 9000)) };
            using (var db = Shop())
            {
                // `ERP_ID` values are numeric strings in 1000..999998, so later code can
                // `int.Parse` them when comparing stock references or seeding material prices.
                var urun = new TBL_URUN { ADI = "Ayran " + run, KODU = "A" + run, ERP_ID = Rastgele.Next(1000, 999999).ToString(), AKTIF = true, URUN_TIP = 1 };
                var cari = new TBL_CARI_KART { UNVAN = "Cari " + run, CARI_KOD = "C" + run, TELEFON = "0212", AKTIF = true, CARI_TIP = 1 };
                db.TBL_URUN.Add(urun);
                db.TBL_CARI_KART.Add(cari);
                db.SaveChanges();
                // The unit has price 25 and base values 1, matching the order line seeded below.
                var birim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_KOD = "ADET", ERP_ID = Rastgele.Next(1000, 999999).ToString(), FIYAT = 25, ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true };
                db.TBL_URUN_BIRIM.Add(birim);
                db.TBL_ADRES.Add(new TBL_ADRES { CARIKART_ID = cari.ID, ADRES = "Bağdat Cd. " + run, ADRES_TIPI = 1, AKTIF = true });
                // The header's `GUN_TARIHI` is the chosen day and its times fall on that day. Its
                // `TOTAL` of 50 equals the line's 2 × 25. `SIPARIS_DURUM_ID` 3 is the state the
                // sync and slip actions select.
                var siparis = new TBL_SIPARIS_BASLIK { SIPARIS_TIP = 1, SIPARIS_DURUM_ID = 3, TOPLAM = 50, GUN_TARIHI = v.Gun, T_ISLEM_TARIHI = v.Gun.AddHours(12),
                    ACILIS_SAATI = v.Gun.AddHours(11), CARI_ID = cari.ID, SIPARIS_SAHIBI_CARI_ID = cari.ID, SIPARIS_ACIKLAMASI = "ERP " + run, AKTIF = true };
                db.TBL_SIPARIS_BASLIK.Add(siparis);
                db.SaveChanges();
                // One line of 2 units at 25 with `DURUM_ID` 0.
                db.TBL_SIPARIS_DETAY.Add(new TBL_SIPARIS_DETAY { SIPARIS_ID = siparis.ID, URUN_BIRIM_ID = birim.ID, MIKTAR = 2, BIRIM_FIYAT = 25, TUTAR = 50, KDV = 8,
                    DURUM_ID = 0, ISLEM_TARIHI = v.Gun.AddHours(11), AKTIF = true });
                db.SaveChanges();
                // The generated IDs are copied out after `SaveChanges` has filled them, and before
                // the context is disposed.
                v.UrunID = urun.ID; v.UrunBirimID = birim.ID; v.CariID = cari.ID; v.SiparisID = siparis.ID;
            }
            return v;
        }

        /// <summary>
        /// Sends to the ERP a customer card, a day's closed order and two unsent stock slips: one
        /// through the Web API action and one through the older service page. Each is then marked
        /// as sent in the shop.
        /// </summary>
        [Fact]
        public void ErpyeMusteriSiparisVeStokFisiGonderilir()
        {
            string run = Run();
            ErpAyarla(run);
            ErpVerisi v = ErpVerisiKur(run);

            // Customers without an ERP card get one.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/MusterileriLogoyaGonder", c => c.MusterileriLogoyaGonder(), "parametre", "1").Sonuc);
            // The card is found on the stub by `CODE`, which equals the shop's `CARI_KOD`. Its
            // `ADDR1` comes from the customer's `TBL_ADRES` row.
            JObject kart = (JObject)ErpDurumu()["cariler"].Single(a => (string)a["CODE"] == "C" + run);
            Assert.Equal("Bağdat Cd. " + run, (string)kart["ADDR1"]);
            // The ERP's `LOGICALREF` for the new card is written back as the customer's `ERP_ID`.
            using (var db = Shop()) Assert.Equal((string)kart["LOGICALREF"], db.TBL_CARI_KART.Single(a => a.ID == v.CariID).ERP_ID);

            // The closed order of that day goes as an order slip for the customer's card, and is marked sent.
            string gun = v.Gun.ToString("yyyy-MM-dd");
            // `m_type` 1 with `t1` and `t2` both set to the seeded day sends only that day's
            // orders.
            IslemSonucu siparisler = Cagir<YonetimController>("/api/Yonetim/SiparisSenkronizasyon", c => c.SiparisSenkronizasyon(),
                "m_type", "1", "t1", gun, "t2", gun);
            Assert.Equal(1, siparisler.Sonuc);
            // Each stub order document is keyed by `callerId`, which equals the shop order ID.
            JObject belge = (JObject)ErpDurumu()["siparisler"].Single(a => (int)a["callerId"] == v.SiparisID)["document"];
            // The order slip's client reference is the card created in the step above, so the
            // customer must be sent before its orders.
            Assert.Equal((int)kart["LOGICALREF"], (int)belge["ORDER_FICHE"]["CLIENTREF"]);
            Assert.Equal(2.0, (double)belge["ORDER_DETAILS"][0]["AMOUNT"]);
            // `SENK_DURUMU` 1 marks the order as sent.
            using (var db = Shop()) Assert.Equal((short)1, db.TBL_SIPARIS_BASLIK.Single(a => a.ID == v.SiparisID).SENK_DURUMU);

            // An unsent production slip (TRCODE 13) goes with the ERP's stock reference, and is marked sent (SPECODE 1).
            int fisID;
            // A `TRCODE` 13 slip with `SPECODE` "0" and one line for the product. The line's
            // `STOCKREF` is the shop's product ID, not the ERP's.
            using (var db = Shop())
            {
                var fis = new LG_001_01_STFICHE { TRCODE = 13, SPECODE = "0", DOCODE = run, DATE_ = DateTime.Today, FICHENO = "F" + run };
                db.LG_001_01_STFICHE.Add(fis);
                db.SaveChanges();
                db.LG_001_01_STLINE.Add(new LG_001_01_STLINE { STFICHEREF = fis.LOGICALREF, STOCKREF = v.UrunID, AMOUNT = 3, TRCODE = 13, IOCODE = 1, SOURCEINDEX = 0 });
                db.SaveChanges();
                fisID = fis.LOGICALREF;
            }
            // The stock-slip sync takes no form fields and picks up every unsent slip.
            TestIstegi.Form("/api/Yonetim/StokFisSenkronizasyon", "");
            Assert.Equal(1, TestIstegi.Icerik<IslemSonucu>(new YonetimController().StokFisSenkronizasyon()).Sonuc);
            JObject stokFisi = (JObject)ErpDurumu()["stokFisleri"].Single(a => (int)a["callerId"] == fisID)["document"];
            // The document number is the prefix setting plus a dash plus the slip's own `DOCODE`,
            // which gives "GP-" and the run token.
            Assert.Equal("GP-" + run, (string)stokFisi["STFICHE"]["DOCODE"]);
            using (var db = Shop())
            {
                // On the way out, the line's `STOCKREF` is translated from the shop product ID
                // into the product's numeric `ERP_ID`.
                Assert.Equal(int.Parse(db.TBL_URUN.Single(a => a.ID == v.UrunID).ERP_ID), (int)stokFisi["STLINE"][0]["STOCKREF"]);
                // `SPECODE` "1" marks the slip as sent.
                Assert.Equal("1", db.LG_001_01_STFICHE.Single(a => a.LOGICALREF == fisID).SPECODE);
            }

            // The service page sends them through the ERP's older binding (W_SERVIS.aspx).
            using (var db = Shop())
            {
                // A second slip with `TRCODE` 12 and an empty `SPECODE`, sent through the service
                // page this time.
                var fis = new LG_001_01_STFICHE { TRCODE = 12, SPECODE = "", DOCODE = run + "b", DATE_ = DateTime.Today, FICHENO = "G" + run };
                db.LG_001_01_STFICHE.Add(fis);
                db.SaveChanges();
                db.LG_001_01_STLINE.Add(new LG_001_01_STLINE { STFICHEREF = fis.LOGICALREF, STOCKREF = v.UrunID, AMOUNT = 1, TRCODE = 12, IOCODE = 4, SOURCEINDEX = 0 });
                db.SaveChanges();
                fisID = fis.LOGICALREF;
            }
            // The page method returns JSON text, whose `Sonuc` must be 1. The stub then holds the
            // slip under its `LOGICALREF`, and the shop has marked it "1".
            Assert.Equal(1, (int)JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("StokFisSenkronizasyon"))["Sonuc"]);
            Assert.Contains(ErpDurumu()["stokFisleri"], a => (int)a["callerId"] == fisID);
            using (var db = Shop()) Assert.Equal("1", db.LG_001_01_STFICHE.Single(a => a.LOGICALREF == fisID).SPECODE);
        }

        /// <summary>
        /// Bulk imports from the ERP: units, stock cards, their units and prices, and customers
        /// with addresses, first added and then updated. A recipe is added after them, and one more
        /// stock card goes through the service page. Records are matched on the ERP's ids
        /// throughout.
        /// </summary>
        [Fact]
        public void ErpdenTopluAktarimDukkanVeritabaninaYazar()
        {
            string run = Run();
            // One six-digit suffix shared by every ERP id in this test.
            int erp = Rastgele.Next(100000, 999999);
            // Builds this test's ERP ids, for example `Erp("s")` gives "s-123456". The same id
            // links a stock card, its unit and its price.
            string Erp(string ad) => ad + "-" + erp;
            // A form pair of a field name and its JSON-serialized list.
            string[] Form(string alan, object liste) => new[] { alan, JsonConvert.SerializeObject(liste) };

            // The ERP's units replace the shop's (the shop's own are sent back with them, and their other columns restored).
            List<TBL_BIRIM> birimler;
            // Snapshot of the shop's current units, untracked, so they can be reattached and
            // written back in the `finally` block.
            using (var db = Shop()) birimler = db.TBL_BIRIM.AsNoTracking().ToList();
            // The new unit's ID is one above the current maximum, or 1 on an empty table through
            // `DefaultIfEmpty(0)`. For example, IDs 1 to 7 give 8.
            int koliID = birimler.Select(a => a.ID).DefaultIfEmpty(0).Max() + 1;
            // The unit sync replaces the whole unit table with what it is sent. The list therefore
            // carries every existing unit, with a null `BIRIM_SET_ID` sent as 0, plus the new
            // "Koli" unit.
            var gonderilen = birimler.Select(a => new { a.ID, a.ADI, a.KOD, BIRIM_SET_ID = a.BIRIM_SET_ID ?? 0 })
                .Concat(new[] { new { ID = koliID, ADI = "Koli " + run, KOD = "KL", BIRIM_SET_ID = 4 } }).ToList();
            // Without the list nothing is replaced.
            Assert.Equal(99, Cagir<YonetimController>("/api/Yonetim/BirimSenkronizasyon", c => c.BirimSenkronizasyon()).Sonuc);
            // With the list missing the action returns 99, and the unit count is unchanged.
            using (var db = Shop()) Assert.Equal(birimler.Count, db.TBL_BIRIM.Count());
            // The replacement rewrites the shop's units. The `finally` block restores the columns
            // of the original units even if an assertion here fails.
            try
            {
                Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/BirimSenkronizasyon", c => c.BirimSenkronizasyon(), Form("birimler_json", gonderilen)).Sonuc);
                // The service page does the same with its statement's parameters.
                gonderilen.Add(new { ID = koliID + 1, ADI = "Paket " + run, KOD = "PK", BIRIM_SET_ID = 4 });
                // The service page receives the same list plus a second new unit at the next ID,
                // and returns 1 in its JSON.
                Assert.Equal(1, (int)JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>("BirimSenkronizasyon", Form("birimler_json", gonderilen)))["Sonuc"]);
            }
            finally
            {
                using (var db = Shop())
                {
                    // Each original unit that still exists is reattached from the snapshot as
                    // modified, so saving writes all of its columns back as they were.
                    foreach (var b in birimler.Where(b => db.TBL_BIRIM.Any(a => a.ID == b.ID))) db.Entry(b).State = System.Data.Entity.EntityState.Modified;
                    db.SaveChanges();
                }
            }
            // Both new units survive the restore, in ID order.
            using (var db = Shop()) Assert.Equal(new[] { "Koli " + run, "Paket " + run }, db.TBL_BIRIM.Where(a => a.ID == koliID || a.ID == koliID + 1).OrderBy(a => a.ID).Select(a => a.ADI));

            // Stock cards, their units and prices (matched on the ERP's ids), customers with their address.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/TopluStokEkle", c => c.TopluStokEkle(), Form("eklenecek_stok_json", new[] {
                new TBL_URUN { ERP_ID = Erp("s"), ADI = "Ayran " + run, KODU = "AY" + run, KDV__SATIS = 8, AKTIF = true, URUN_TIP = 1 },
                new TBL_URUN { ERP_ID = Erp("h"), ADI = "Süt " + run, KODU = "ST" + run, KDV__SATIS = 8, AKTIF = true, URUN_TIP = 2 } })).Sonuc);
            // The units link to their stock cards through `ERP_ID_STOK` and use the new "Koli"
            // unit's ID.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/TopluUrunBirimEkle", c => c.TopluUrunBirimEkle(), Form("eklenecek_urun_birim_json", new[] {
                new TBL_URUN_BIRIM { ERP_ID = Erp("sb"), ERP_ID_STOK = Erp("s"), BIRIM_ID = koliID, BIRIM_KOD = "KL", ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true },
                new TBL_URUN_BIRIM { ERP_ID = Erp("hb"), ERP_ID_STOK = Erp("h"), BIRIM_ID = koliID, BIRIM_KOD = "KL", ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true } })).Sonuc);
            // The price links to its stock card the same way and to the unit through `BIRIM_ID`.
            // It has priority 99.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/TopluUrunFiyatEkle", c => c.TopluUrunFiyatEkle(), Form("eklenecek_urun_fiyat_json", new[] {
                new TBL_URUN_FIYAT { ERP_ID = Erp("sf"), ERP_ID_STOK = Erp("s"), BIRIM_ID = koliID, FIYAT = 20, FIYAT_TIP = 2, ONCELIK = 99, AKTIF = true } })).Sonuc);
            // The customer's `ADRES` field is turned into an address row of its own.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/TopluCariEkle", c => c.TopluCariEkle(), Form("eklenecek_cari_json", new[] {
                new TBL_CARI_KART { ERP_ID = Erp("c"), UNVAN = "Toptancı " + run, CARI_KOD = "T" + run, ADRES = "Sanayi Sit. 1", CARI_TIP = 2, AKTIF = true } })).Sonuc);
            int urunID, birimID, cariID;
            using (var db = Shop())
            {
                // The ids are computed outside the queries, because a call to a local function
                // inside a LINQ-to-Entities expression cannot be translated to SQL.
                string s = Erp("s"), sb = Erp("sb"), sf = Erp("sf"), c = Erp("c");
                // Each imported row is found by its ERP id. The unit's `URUN_ID` and the price's
                // `URUN_BIRIM_ID` must point at the rows created from the ids they named.
                urunID = db.TBL_URUN.Single(a => a.ERP_ID == s).ID;
                TBL_URUN_BIRIM birim = db.TBL_URUN_BIRIM.Single(a => a.ERP_ID == sb);
                birimID = birim.ID;
                Assert.Equal(urunID, birim.URUN_ID);
                Assert.Equal(birimID, db.TBL_URUN_FIYAT.Single(a => a.ERP_ID == sf).URUN_BIRIM_ID);
                cariID = db.TBL_CARI_KART.Single(a => a.ERP_ID == c).ID;
                // The customer's address is stored with `ADRES_TIPI` 5.
                Assert.Equal("Sanayi Sit. 1", db.TBL_ADRES.Single(a => a.CARIKART_ID == cariID && a.ADRES_TIPI == 5).ADRES);
            }

            // The same records changed in the ERP.
            Cagir<YonetimController>("/api/Yonetim/TopluStokGuncelle", c => c.TopluStokGuncelle(), Form("guncellenecek_stok_json", new[] {
                new TBL_URUN { ERP_ID = Erp("s"), ADI = "Ayran büyük " + run, KODU = "AY" + run, KDV__SATIS = 1, STOK_MIKTAR = 40 } }));
            // The update results are not asserted. Every changed field is checked against the
            // database afterwards.
            Cagir<YonetimController>("/api/Yonetim/TopluUrunBirimGuncelle", c => c.TopluUrunBirimGuncelle(), Form("guncellenecek_urun_birim_json", new[] {
                new TBL_URUN_BIRIM { ERP_ID = Erp("sb"), ERP_ID_STOK = Erp("s"), BIRIM_BARKOD = "869" + erp, BIRIM_KOD = "KL", ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1 } }));
            Cagir<YonetimController>("/api/Yonetim/TopluUrunFiyatGuncelle", c => c.TopluUrunFiyatGuncelle(), Form("guncellenecek_urun_fiyat_json", new[] {
                new TBL_URUN_FIYAT { ERP_ID = Erp("sf"), ERP_ID_STOK = Erp("s"), BIRIM_ID = koliID, FIYAT = 22, FIYAT_TIP = 2, ONCELIK = 99 } }));
            Cagir<YonetimController>("/api/Yonetim/TopluCariGuncelle", c => c.TopluCariGuncelle(), Form("guncellenecek_cari_json", new[] {
                new TBL_CARI_KART { ERP_ID = Erp("c"), UNVAN = "Toptancı AŞ " + run, CARI_KOD = "T" + run, ADRES = "Sanayi Sit. 2", CARI_TIP = 2, AKTIF = true } }));
            // The updates find the same rows by ERP id. The name, `STOK_MIKTAR` 40, the barcode,
            // the title and the type-5 address all change in place.
            using (var db = Shop())
            {
                TBL_URUN urun = db.TBL_URUN.Single(a => a.ID == urunID);
                Assert.Equal("Ayran büyük " + run, urun.ADI);
                Assert.Equal(40.0, urun.STOK_MIKTAR);
                Assert.Equal("869" + erp, db.TBL_URUN_BIRIM.Single(a => a.ID == birimID).BIRIM_BARKOD);
                // A price of priority 99 becomes the unit's price.
                Assert.Equal(22m, db.TBL_URUN_BIRIM.Single(a => a.ID == birimID).FIYAT);
                // A changed title and address update the existing customer and its type-5 address
                // instead of adding new rows.
                Assert.Equal("Toptancı AŞ " + run, db.TBL_CARI_KART.Single(a => a.ID == cariID).UNVAN);
                Assert.Equal("Sanayi Sit. 2", db.TBL_ADRES.Single(a => a.CARIKART_ID == cariID && a.ADRES_TIPI == 5).ADRES);
            }

            // The ERP's recipe of the product: 0.3 of milk a unit.
            var recete = new { Recete = new { ANA_URUN_ERP_ID = Erp("s"), ANA_URUN_ADI = "Ayran", NAME = "Ayran" },
                ReceteDetaylari = new[] { new { URUN_BRIM_ERP_ID = Erp("hb"), AMOUNT = 0.3, LINETYPE = (short)0 } } };
            // The recipe names its main product and its material unit by ERP id. It is stored as a
            // bill-of-materials header for the product, with one line of 0.3 for the milk unit.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/EntegrasyonReceteKaydet", c => c.EntegrasyonReceteKaydet(),
                Form("secilenEntegrasyonReceteleri", new[] { recete })).Sonuc);
            using (var db = Shop())
            {
                // The header is found by `MAINPRODREF` equal to the shop product ID, which shows
                // the ERP id was translated.
                int receteRef = db.LG_001_BOMASTER.Single(a => a.MAINPRODREF == urunID).LOGICALREF;
                Assert.Equal(0.3, db.LG_001_BOMLINE.Single(a => a.BOMMASTERREF == receteRef).AMOUNT);
            }

            // The same through the service page (behind its gate): one more stock card.
            JObject sayfa = JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>("TopluStokEkle",
                Form("eklenecek_stok_json", new[] { new TBL_URUN { ERP_ID = Erp("p"), ADI = "Şalgam " + run, KODU = "SL" + run, AKTIF = true, URUN_TIP = 1 } })));
            // The service page adds one stock card and returns JSON whose `Sonuc` is 1. The card
            // is then findable by its ERP id.
            Assert.Equal(1, (int)sayfa["Sonuc"]);
            using (var db = Shop()) { string p = Erp("p"); Assert.Equal("Şalgam " + run, db.TBL_URUN.Single(a => a.ERP_ID == p).ADI); }
        }

        /// <summary>
        /// Accounting slips written to the ERP-style stock tables: a purchase slip with its line,
        /// its listing and its supplier movement, then its deletion. A request slip follows, and
        /// then the same purchase path through the service pages.
        /// </summary>
        [Fact]
        public void SatinAlmaVeStokFisleriLogoTablolarinaYazilir()
        {
            string run = Run();
            int urunID, birimID, cariID;
            // A purchase product with unit price 12 and a supplier, saved in two steps because the
            // unit needs the product's ID.
            using (var db = Shop())
            {
                var urun = new TBL_URUN { ADI = "Un " + run, KODU = "UN" + run, AKTIF = true, URUN_TIP = 2 };
                var cari = new TBL_CARI_KART { UNVAN = "Değirmen " + run, CARI_KOD = "D" + run, CARI_TIP = 2, AKTIF = true };
                db.TBL_URUN.Add(urun);
                db.TBL_CARI_KART.Add(cari);
                db.SaveChanges();
                var birim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_KOD = "KG", FIYAT = 12, ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true };
                db.TBL_URUN_BIRIM.Add(birim);
                db.SaveChanges();
                db.TBL_URUN_FIYAT.Add(new TBL_URUN_FIYAT { URUN_BIRIM_ID = birim.ID, FIYAT = 12, FIYAT_TIP = 2, ONCELIK = 1, AKTIF = true });
                db.SaveChanges();
                urunID = urun.ID; birimID = birim.ID; cariID = cari.ID;
            }
            // One line of 10 units at 5, with VAT 8 not included. Its net is 10 × 5 = 50, and with
            // VAT 50 × 1.08 = 54, the amount the supplier's account is debited.
            string satirlar = JsonConvert.SerializeObject(new[] { new VW_SIPARIS_DETAY { URUN_ID = urunID, URUN_BIRIM_ID = birimID, MIKTAR = 10, BIRIM_FIYAT = 5,
                KDV = 8, KDV_DAHIL_HARIC = false, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, ACIKLAMA = "Alış " + run } });
            // Today's date, since the slips are dated when they are written and the listings are
            // filtered on that day.
            string bugun = DateTime.Today.ToString("yyyy-MM-dd");
            // Calls an accounting action and fails with the action's name and serialized exception
            // unless Sonuc is 1.
            IslemSonucu Muhasebe(string eylem, Func<TELVILIN.Controllers.Muhasebe.MuhasebeController, System.Web.Http.IHttpActionResult> cagri, params string[] alanlar)
            {
                IslemSonucu s = Cagir("/api/Muhasebe/" + eylem, cagri, alanlar);
                Assert.True(s.Sonuc == 1, eylem + ": " + JsonConvert.SerializeObject(s.Exception));
                return s;
            }

            // A purchase slip: Logo slip (TRCODE 1) for the supplier, its line in stock, the supplier's account debited (VAT added).
            Muhasebe("SatinAlmaFisi", c => c.SatinAlmaFisi(), "siparis_detaylari_json", satirlar, "cari_id", cariID.ToString(), "islemi_yapan_kullanici_id", "1");
            // The slip is found by supplier and `TRCODE` 1. Its one line carries the shop product
            // ID and quantity 10.
            int fisID;
            using (var db = Shop())
            {
                LG_001_01_STFICHE fis = db.LG_001_01_STFICHE.Single(a => a.CLIENTREF == cariID && a.TRCODE == 1);
                fisID = fis.LOGICALREF;
                LG_001_01_STLINE satir = db.LG_001_01_STLINE.Single(a => a.STFICHEREF == fisID);
                Assert.Equal(urunID, satir.STOCKREF);
                Assert.Equal(10.0, satir.AMOUNT);
                // The account movement with `ISLEM_TURU_ID` 4 and the slip as its source holds 54.
                Assert.Equal(54m, db.TBL_CARI_HAREKET.Single(a => a.ISLEM_TURU_ID == 4 && a.KAYNAK_REF == fisID).TUTAR);
            }
            // Listing by today's date, this supplier and `trcode` 1 returns just this slip.
            var fisler = Muhasebe("StokSiparisFisleri", c => c.StokSiparisFisleri(), "tarih1", bugun, "tarih2", bugun, "secilen_cari", cariID.ToString(),
                "aranan", "", "trcode", "1", "stokFis", "1");
            Assert.Equal(fisID, JArray.FromObject(fisler.SonucObject).Single()["LOGICALREF"]);
            var hareketler = Muhasebe("StokSiparisHareketleri", c => c.StokSiparisHareketleri(), "stok_fis_siparis_id", fisID.ToString(), "stok_hareket", "1");
            // The slip's movements show the product as `STOK_ID`, and the stock status shows 10
            // received in `GIRIS`.
            Assert.Equal(urunID, (int)JArray.FromObject(hareketler.SonucObject).Single()["STOK_ID"]);
            var stok = Muhasebe("UrunStokDurumlistesi", c => c.UrunStokDurumlistesi(), "kategori_id", "-1", "aranan", "Un " + run);
            Assert.Equal(10.0, (double)JArray.FromObject(stok.SonucObject).Single()["GIRIS"]);

            // Deleting the slip removes the header, its lines and the supplier movement it
            // created.
            Muhasebe("StokFisSil", c => c.StokFisSil(), "stok_fis_id", fisID.ToString());
            using (var db = Shop())
            {
                Assert.False(db.LG_001_01_STFICHE.Any(a => a.LOGICALREF == fisID) || db.LG_001_01_STLINE.Any(a => a.STFICHEREF == fisID));
                Assert.False(db.TBL_CARI_HAREKET.Any(a => a.ISLEM_TURU_ID == 4 && a.KAYNAK_REF == fisID));
            }

            // A request slip (kind 2): an order header of type 12, state 9, with the line.
            Muhasebe("StokSiparisFisiKaydet", c => c.StokSiparisFisiKaydet(), "siparis_detaylari_json", satirlar, "stok_fis", "2", "cari_id", cariID.ToString(), "islemi_yapan_kullanici_id", "1");
            // Request slip kind 2 makes no stock slip. It writes an order header of type 12 in
            // state 9 for the supplier, with the unit on its line.
            using (var db = Shop())
            {
                TBL_SIPARIS_BASLIK talep = db.TBL_SIPARIS_BASLIK.Single(a => a.CARI_ID == cariID && a.SIPARIS_TIP == 12);
                Assert.Equal(9, (int)talep.SIPARIS_DURUM_ID);
                Assert.Equal(birimID, db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == talep.ID).URUN_BIRIM_ID);
            }

            // Through the service pages (behind their gate): a purchase slip, its list and lines, then deleted.
            JObject Sayfa(string metot, params string[] alanlar) => JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>(metot, alanlar));
            // The service page writes a second purchase slip with the same lines. It returns JSON,
            // and its listing carries the `LOGICALREF` used for the line and delete checks.
            Assert.Equal(1, (int)Sayfa("SatinAlmaFisi", "siparis_detaylari_json", satirlar, "cari_id", cariID.ToString(), "islemi_yapan_kullanici_id", "1")["Sonuc"]);
            JObject liste = Sayfa("SatinAlmaFisleri", "tarih1", bugun, "tarih2", bugun, "secilen_cari", cariID.ToString(), "aranan", "", "trcode", "1");
            int sayfaFisID = (int)liste["SonucObject"].Single()["LOGICALREF"];
            Assert.Equal(10.0, (double)Sayfa("StokHareketleri", "stok_fis_id", sayfaFisID.ToString())["SonucObject"].Single()["MIKTAR"]);
            Assert.Equal(1, (int)Sayfa("StokFisSil", "stok_fis_id", sayfaFisID.ToString())["Sonuc"]);
            // Deletion through the page removes the slip header too.
            using (var db = Shop()) Assert.False(db.LG_001_01_STFICHE.Any(a => a.LOGICALREF == sayfaFisID));
        }

        [Fact]
        public void KapananSiparislerPerakendeSatisFisineIslenir()
        {
            string run = Run();
            ErpVerisi v = ErpVerisiKur(run);
            // Works on closed order lines not yet on a retail sales slip, with no form fields. It
            // must return 1, and otherwise fails with the serialized exception.
            IslemSonucu fis = Cagir<TELVILIN.Controllers.Muhasebe.MuhasebeController>("/api/Muhasebe/OpPerakendeSatisFisiOlustur", c => c.OpPerakendeSatisFisiOlustur());
            Assert.True(fis.Sonuc == 1, JsonConvert.SerializeObject(fis.Exception));
            using (var db = Shop())
            {
                TBL_SIPARIS_DETAY satir = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == v.SiparisID);
                // The order line is marked with `SATIS_FISINE_ISLENDI` 1 once it is on a slip.
                Assert.Equal((byte)1, satir.SATIS_FISINE_ISLENDI);
                // On a retail sales slip (TRCODE 7), out of stock.
                Assert.Contains(db.LG_001_01_STLINE.Where(a => a.STOCKREF == v.UrunID).ToList(), a => a.TRCODE == 7 && a.AMOUNT == 2 && a.IOCODE == 4);
            }
        }

        [Fact]
        public void ErpTahsilatlariVeMalzemeMaliyeti()
        {
            string run = Run();
            ErpAyarla(run);
            ErpVerisi v = ErpVerisiKur(run);
            string gun = v.Gun.ToString("yyyy-MM-dd");
            int hareketID, odemeID;
            using (var db = Shop())
            {
                // A cash desk with `TUR_ID` 4, the type the V2 collection query asks for below.
                var kasa = new TBL_KASA { ADI = "Kredi " + run, KODU = "K" + run, TUR_ID = 4, AKTIF = true };
                db.TBL_KASA.Add(kasa);
                db.SaveChanges();
                // A movement of 50 on the order's day, sourced from the order, for the seeded
                // customer.
                var hareket = new TBL_KASA_HAREKET { KASA_ID = kasa.ID, CARI_ID = v.CariID, GIRIS_CIKIS_DURUMU = 0, KAYNAK_REF = v.SiparisID, TUTAR = 50,
                    TARIH = v.Gun.AddHours(12), GUN_TARIHI = v.Gun, ACIKLAMA = "Tahsilat " + run, AKTIF = true };
                db.TBL_KASA_HAREKET.Add(hareket);
                // A payment detail for the order's single line, paying 2 units at 25 through the
                // new desk.
                var odeme = new TBL_ODEME_DETAY { SIPARISDETAY_ID = db.TBL_SIPARIS_DETAY.Single(a => a.SIPARIS_ID == v.SiparisID).ID, ODENEN_MIKTAR = 2,
                    ODEME_TIP_ID = kasa.ID, BIRIM_FIYAT = 25, TUTAR = 50, NET_TUTAR = 50, AKTIF = true };
                db.TBL_ODEME_DETAY.Add(odeme);
                db.SaveChanges();
                hareketID = hareket.ID; odemeID = odeme.ID;
            }

            // Cash movements of the card desks on that day, to send; marked sent once sent.
            string[] donem = { "odemeTipi", "4", "t1", gun, "t2", gun };
            // The V2 query for `odemeTipi` 4 over that day returns `IDList` with the movement and
            // `tahsilatlar` rows with amount and desk name.
            var gonderilecek = Cagir<YonetimController>("/api/Yonetim/ERPGonderilecekTahsilatlarV2", c => c.ERPGonderilecekTahsilatlarV2(), donem);
            JObject tahsilat = JObject.FromObject(gonderilecek.SonucObject);
            Assert.Contains(hareketID, tahsilat["IDList"].Select(a => (int)a));
            Assert.Contains(tahsilat["tahsilatlar"], a => (decimal)a["TUTAR"] == 50m && (string)a["KASA_ADI"] == "Kredi " + run);
            // The ID list is sent comma-terminated, for example "42,". After marking, the same
            // query no longer lists the movement.
            Assert.Equal(1, Cagir<YonetimController>("/api/Yonetim/GonderilenTahsilatlarinSenkGuncelleV2", c => c.GonderilenTahsilatlarinSenkGuncelleV2(),
                "guncellenecek_hareket_id_list", hareketID + ",").Sonuc);
            Assert.DoesNotContain(hareketID, JObject.FromObject(Cagir<YonetimController>("/api/Yonetim/ERPGonderilecekTahsilatlarV2",
                c => c.ERPGonderilecekTahsilatlarV2(), donem).SonucObject)["IDList"].Select(a => (int)a));

            // Payments of the orders (all desks, -1), likewise.
            var odemeler = Cagir<YonetimController>("/api/Yonetim/ERPGonderilecekTahsilatlar", c => c.ERPGonderilecekTahsilatlar(), "odemeTipi", "-1");
            // The older query with `odemeTipi` -1 lists the payment detail among all desks.
            Assert.Contains(odemeID, JObject.FromObject(odemeler.SonucObject)["IDList"].Select(a => (int)a));
            // Here the list is a single ID with no trailing comma, and marking sets `SENK_DURUMU`
            // to 1.
            Cagir<YonetimController>("/api/Yonetim/GonderilenTahsilatlarinSenkGuncelle", c => c.GonderilenTahsilatlarinSenkGuncelle(), "guncellenecek_odeme_detay_id_list", odemeID.ToString());
            using (var db = Shop()) Assert.Equal((short)1, db.TBL_ODEME_DETAY.Single(a => a.ID == odemeID).SENK_DURUMU);

            // The cost of a recipe from the ERP's purchase prices of its materials: 0.5 x 10, 0.5 x 12.
            string erpBirim;
            // The unit's ERP id, seeded numeric, becomes the material's `LOGICALREF` on the stub.
            using (var db = Shop()) erpBirim = db.TBL_URUN_BIRIM.Single(a => a.ID == v.UrunBirimID).ERP_ID;
            // The stub material has a defined purchase price of 10 and a last purchase price of
            // 12.
            Stub(M320 + "/_stub/malzeme", JArray.FromObject(new[] { new { LOGICALREF = int.Parse(erpBirim), TANIMLI_SATIN_ALMA_FIYAT = 10, SON_SATIN_ALMA_FIYAT = 12 } }).ToString());
            // One recipe line of 0.5 of that unit. The cost comes from the defined price, 0.5 × 10
            // = 5, and `satisFiyati` from the last price, 0.5 × 12 = 6.
            var maliyet = Cagir<TELVILIN.Controllers.Ortak.OrtakController>("/api/Ortak/MalzemeUretimMaliyetHesapla", c => c.MalzemeUretimMaliyetHesapla(),
                "uretimDetayListesi", JsonConvert.SerializeObject(new[] { new { URUN_BIRIM_ID = v.UrunBirimID, LINETYPE = 0, AMOUNT = 0.5 } }));
            Assert.True(maliyet.Sonuc == 1, JsonConvert.SerializeObject(maliyet.Exception));
            JObject sonuc = JObject.FromObject(maliyet.SonucObject);
            Assert.Equal(5.0, (double)sonuc["maliyet"]);
            Assert.Equal(6.0, (double)sonuc["satisFiyati"]);
        }

        [Fact]
        public void ErpKullanicisiGirisYapamazsaSiparisGonderilmisSayilmaz()
        {
            string run = Run();
            // The ERP does not know the shop's ERP user's password: no token, the order stays unsent.
            ErpAyarla(run, "yanlis");
            // The shop's ERP user has a password the stub does not know, so every ERP login fails.
            ErpVerisi v = ErpVerisiKur(run);
            string gun = v.Gun.ToString("yyyy-MM-dd");
            // The order sync over the seeded day returns 98. Nothing reaches the stub, and the
            // order's `SENK_DURUMU` stays null, so a later sync would pick it up again.
            IslemSonucu sonuc = Cagir<YonetimController>("/api/Yonetim/SiparisSenkronizasyon", c => c.SiparisSenkronizasyon(), "m_type", "1", "t1", gun, "t2", gun);
            Assert.Equal(98, sonuc.Sonuc);
            Assert.Empty(ErpDurumu()["siparisler"]);
            using (var db = Shop()) Assert.Null(db.TBL_SIPARIS_BASLIK.Single(a => a.ID == v.SiparisID).SENK_DURUMU);

            // No ERP address: customers are not sent.
            Ayarla(new { ERP_SERVIS_ADRESI = "" });
            // With an empty ERP address, the customer send returns 2 and no card reaches the stub.
            IslemSonucu adressiz = Cagir<YonetimController>("/api/Yonetim/MusterileriLogoyaGonder", c => c.MusterileriLogoyaGonder(), "parametre", "1");
            Assert.Equal(2, adressiz.Sonuc);
            Assert.Empty(ErpDurumu()["cariler"]);
        }

        /// <summary>
        /// Calls a page-definition action and fails with the action's name and serialized
        /// `SonucObject` unless Sonuc is 1.
        /// </summary>
        static IslemSonucu Dinamik(string eylem, Func<TELVILIN.Controllers.DinamikSayfaController, System.Web.Http.IHttpActionResult> cagri, params string[] alanlar)
        {
            IslemSonucu s = Cagir("/api/DinamikSayfa/" + eylem, cagri, alanlar);
            Assert.True(s.Sonuc == 1, eylem + ": " + JsonConvert.SerializeObject(s.SonucObject));
            return s;
        }

        // Runs a page's query as the page does: its stored text, its type, the parameters with their values ("|||" between them).
        static System.Web.Http.IHttpActionResult Gonder(TBL_DINAMIK_SAYFA_SORGU sorgu, params object[] parametreler)
        {
            // Each parameter is serialized to JSON, and they are joined with "|||". Two parameters
            // give `{...}|||{...}`. The query text and type come from the stored query unchanged.
            TestIstegi.Form("/api/DinamikSonKullanici/DYN_SELECT", "", "query", sorgu.SORGU, "query_type", sorgu.SORGU_TIPI,
                "parameters", string.Join("|||", parametreler.Select(p => JsonConvert.SerializeObject(p))));
            // Returns the raw action result so tests can check for `BadRequestResult` as well as
            // data.
            return new TELVILIN.Controllers.DinamikSayfa.DinamikSonKullaniciController().DYN_SELECT();
        }

        /// <summary>
        /// Takes the first table of the returned `DataSet`. A refused query yields no
        /// `OkNegotiatedContentResult&lt;DataSet&gt;`, so the cast throws.
        /// </summary>
        static System.Data.DataTable Calistir(TBL_DINAMIK_SAYFA_SORGU sorgu, params object[] parametreler) =>
            ((System.Web.Http.Results.OkNegotiatedContentResult<System.Data.DataSet>)Gonder(sorgu, parametreler)).Content.Tables[0];

        // Stores a query with its parameters, as a page's query is stored.
        static TBL_DINAMIK_SAYFA_SORGU Kaydet(TBL_DINAMIK_SAYFA_SORGU sorgu, params TBL_DINAMIK_SAYFA_SORGU_PARAMETRE[] parametreler)
        {
            // The query is saved first so its generated ID can be set on each parameter before the
            // parameters are saved. This path writes the rows directly and bypasses the page
            // actions.
            using (var db = Shop())
            {
                db.TBL_DINAMIK_SAYFA_SORGU.Add(sorgu);
                db.SaveChanges();
                foreach (var parametre in parametreler)
                {
                    parametre.SORGU_ID = sorgu.ID;
                    db.TBL_DINAMIK_SAYFA_SORGU_PARAMETRE.Add(parametre);
                }
                db.SaveChanges();
            }
            return sorgu;
        }

        /// <summary>
        /// Defines a page for one user through the page actions, with a query and a "like"
        /// parameter on `ADI`. Opening the page by its code and running the query returns the run's
        /// product. A changed query text or an unnamed column is refused, and deleting the page
        /// removes its users, queries and parameters.
        /// </summary>
        [Fact]
        public void DinamikSayfaTanimlanirVeSorgusuCalisir()
        {
            string run = Run();
            int kullaniciID, urunID;
            using (var db = Shop())
            {
                // A user with `YETKI_GRUP` 3 who is given the page, and a product whose name
                // contains "ürün " and the run token.
                var kullanici = new TBL_KULLANICI { KULLANICI_ADI = "dyn" + run, ADI_SOYADI = "Dinamik " + run, SIFRE = run, YETKI_GRUP = 3, AKTIFLIK = true };
                var urun = new TBL_URUN { ADI = "Dyn ürün " + run, KODU = "DY" + run, AKTIF = true, URUN_TIP = 1 };
                db.TBL_KULLANICI.Add(kullanici);
                db.TBL_URUN.Add(urun);
                db.SaveChanges();
                kullaniciID = kullanici.ID; urunID = urun.ID;
            }

            // A page for one user, its query on the shop database and the query's parameter.
            Dinamik("DinamikSayfaEkleGuncelle", c => c.DinamikSayfaEkleGuncelle(),
                "dyn_page_json", JsonConvert.SerializeObject(new { ID = -1, CODE = "dyn-" + run, SAYFA_ADI = "Ürünler " + run, SAYFA_TIP = 1, AKTIF = true }),
                "dyn_page_clients_json", JsonConvert.SerializeObject(new[] { new { KULLANICI_ID = kullaniciID } }));
            // ID -1 in the page JSON makes a new page. It appears in the given user's page list,
            // found by its code.
            var sayfalar = JArray.FromObject(Dinamik("DinamikSayfalar", c => c.DinamikSayfalar(), "kullaniciID", kullaniciID.ToString()).SonucObject);
            int sayfaID = (int)sayfalar.Single(a => (string)a["CODE"] == "dyn-" + run)["ID"];
            // The query is stored with type "L" and a plain select, with no where clause of its
            // own.
            Dinamik("SayfaSorguEkleGuncelle", c => c.SayfaSorguEkleGuncelle(), "dyn_page_query_json", JsonConvert.SerializeObject(new
                { ID = -1, SAYFA_ID = sayfaID, SORGU_ADI = "Ürün listesi", SORGU = "select ID, ADI, KODU from TBL_URUN", SORGU_TIPI = "L", AKTIF = true }));
            // The page holds one query, and its parameter compares column `ADI` with "like".
            int sorguID = (int)JArray.FromObject(Dinamik("SayfaSorguListesi", c => c.SayfaSorguListesi(), "sayfa_id", sayfaID.ToString()).SonucObject).Single()["ID"];
            Dinamik("SayfaSorguParametreEkleGuncelle", c => c.SayfaSorguParametreEkleGuncelle(), "dyn_page_query_parametre_json", JsonConvert.SerializeObject(new
                { ID = -1, SORGU_ID = sorguID, PARAMETRE_ADI = "@ad", SUTUN_ADI = "ADI", TIP = "string", OPERATOR = "like", AKTIF = true }));

            // The user opens the page by its code and runs its query with a value for the parameter.
            TestIstegi.Form("/api/DinamikSonKullanici/DynSayfaGetirID", "", "sayfa_id", "0", "kod", "dyn-" + run);
            // Asking with `sayfa_id` 0 and the code loads the page by its code, with its queries
            // and their parameters.
            var model = (DinamikSayfaModel.DinamikSayfa)TestIstegi.Icerik<IslemSonucu>(new TELVILIN.Controllers.DinamikSayfa.DinamikSonKullaniciController().DynSayfaGetirID()).SonucObject;
            DinamikSayfaModel.DinamikSorgu sayfaSorgusu = model.SorguListesi.Single();
            TBL_DINAMIK_SAYFA_SORGU_PARAMETRE parametre = sayfaSorgusu.SorguParametreleri.Single();
            // The value "ürün " plus the run token matches the product named "Dyn ürün " plus the
            // run token through "like". The row returned is that product, with its `KODU`.
            System.Data.DataTable satirlar = Calistir(sayfaSorgusu.Sorgu, new { parametre.SUTUN_ADI, parametre.OPERATOR, parametre.TIP, Value = "ürün " + run });
            Assert.Equal(urunID, Convert.ToInt32(satirlar.Rows.Cast<System.Data.DataRow>().Single()["ID"]));
            Assert.Equal("DY" + run, satirlar.Rows[0]["KODU"]);
            // Only the page's stored query runs: a text the page does not hold, or a column its parameters do not name, is refused.
            Assert.IsType<System.Web.Http.Results.BadRequestResult>(Gonder(new TBL_DINAMIK_SAYFA_SORGU { SORGU = "select ID, ADI, KODU, AKTIF from TBL_URUN", SORGU_TIPI = "L" }));
            Assert.IsType<System.Web.Http.Results.BadRequestResult>(Gonder(sayfaSorgusu.Sorgu, new { SUTUN_ADI = "KODU", parametre.OPERATOR, parametre.TIP, Value = "DY" + run }));

            // Deleting the page takes its users, queries and their parameters with it.
            Dinamik("DinamikSayfaSil", c => c.DinamikSayfaSil(), "sayfa_id", sayfaID.ToString());
            using (var db = Shop())
            {
                // Deleting the page also removes its user links, its query and the query's
                // parameters.
                Assert.False(db.TBL_DINAMIK_SAYFA.Any(a => a.ID == sayfaID) || db.TBL_DINAMIK_SAYFA_KULLANICI.Any(a => a.SAYFA_ID == sayfaID));
                Assert.False(db.TBL_DINAMIK_SAYFA_SORGU.Any(a => a.ID == sorguID) || db.TBL_DINAMIK_SAYFA_SORGU_PARAMETRE.Any(a => a.SORGU_ID == sorguID));
            }
        }

        /// <summary>
        /// A page given to no user stays hidden from another user. A "GLW" query adds the
        /// conditions after its own where: an int value is written into the text and an empty
        /// string value is left out. A "GL" grouped query applies its condition after grouping.
        /// </summary>
        [Fact]
        public void DinamikSorguTurleriVeSayfaYetkisi()
        {
            string run = Run();
            int digerID, urunID;
            using (var db = Shop())
            {
                var diger = new TBL_KULLANICI { KULLANICI_ADI = "dyn2" + run, ADI_SOYADI = "Başka " + run, SIFRE = run + "x", YETKI_GRUP = 3, AKTIFLIK = true };
                var urun = new TBL_URUN { ADI = "Dyn2 " + run, KODU = "D2" + run, AKTIF = true, URUN_TIP = 1 };
                db.TBL_KULLANICI.Add(diger);
                db.TBL_URUN.Add(urun);
                db.SaveChanges();
                digerID = diger.ID; urunID = urun.ID;
            }
            // An empty clients list gives the page to no user.
            Dinamik("DinamikSayfaEkleGuncelle", c => c.DinamikSayfaEkleGuncelle(),
                "dyn_page_json", JsonConvert.SerializeObject(new { ID = -1, CODE = "dyn2-" + run, SAYFA_ADI = "Gizli " + run, AKTIF = true }),
                "dyn_page_clients_json", "[]");
            // A user the page is not given to does not see it.
            Assert.DoesNotContain(JArray.FromObject(Dinamik("DinamikSayfalar", c => c.DinamikSayfalar(), "kullaniciID", digerID.ToString()).SonucObject),
                a => (string)a["CODE"] == "dyn2-" + run);

            // GLW: the conditions go in after the query's own "where"; a number is written into the text, an empty value is left out.
            var sorgu = Kaydet(new TBL_DINAMIK_SAYFA_SORGU { SORGU = "select ID, ADI from TBL_URUN where AKTIF = 1 order by ID", SORGU_TIPI = "GLW" },
                new TBL_DINAMIK_SAYFA_SORGU_PARAMETRE { SUTUN_ADI = "ID", OPERATOR = "=", TIP = "int" }, new TBL_DINAMIK_SAYFA_SORGU_PARAMETRE { SUTUN_ADI = "KODU", OPERATOR = "=", TIP = "string" });
            // The ID condition keeps the run's product, and the empty `KODU` condition is dropped,
            // so one row remains.
            System.Data.DataTable satirlar = Calistir(sorgu, new { SUTUN_ADI = "ID", OPERATOR = "=", TIP = "int", Value = urunID.ToString() },
                new { SUTUN_ADI = "KODU", OPERATOR = "=", TIP = "string", Value = "" });
            Assert.Equal("Dyn2 " + run, satirlar.Rows.Cast<System.Data.DataRow>().Single()["ADI"]);
            // GL: a grouped query gets "having".
            var gruplu = Kaydet(new TBL_DINAMIK_SAYFA_SORGU { SORGU = "select KODU, count(*) as ADET from TBL_URUN group by KODU", SORGU_TIPI = "GL" },
                new TBL_DINAMIK_SAYFA_SORGU_PARAMETRE { SUTUN_ADI = "KODU", OPERATOR = "=", TIP = "string" });
            // Grouping by the run's unique code and filtering on it gives a count of exactly 1.
            Assert.Equal(1L, Convert.ToInt64(Calistir(gruplu, new { SUTUN_ADI = "KODU", OPERATOR = "=", TIP = "string", Value = "D2" + run }).Rows.Cast<System.Data.DataRow>().Single()["ADET"]));
        }
    }
}
