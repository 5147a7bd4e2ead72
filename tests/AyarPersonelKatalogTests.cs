/*
 * Exercises settings, users and rights, the floor plan, the catalogue, recipes and cash desks by
 * calling controller actions in process and service-page methods, then reading the stored rows
 * back through the BLL classes. AyarPersonelKatalogTemeli gives every test class its helpers:
 * Api<T> sets up the form request and invokes an action by name through reflection, Sayfa<T> does
 * the same for a page method, and Sonuc and Idler pull fields out of the JSON answers. Each test
 * builds rows under names made unique by Yeni, so name searches see only its own data, and tests
 * that change the settings row restore it in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Web.Http;
using System.Web.UI;
using DRANOREL;
using DRANOREL.Entity;
using IXVERIO.Servis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TELVILIN.Controllers;
using TELVILIN.Controllers.Giris;
using TELVILIN.Controllers.Ortak;
using TELVILIN.Controllers.Yonetim;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using Xunit;

namespace BackEnd.Tests
{
    // Settings, staff and rights, floor plan, catalogue, recipes and
    // cash desks with exchange rates, through the Web API actions and the service-page methods.
    public abstract class AyarPersonelKatalogTemeli : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the thread's
        /// culture before it is switched to tr-TR, and Dispose puts it back.
        /// </summary>
        readonly CultureInfo oncekiKultur = Thread.CurrentThread.CurrentCulture;

        // Both hosts read form values in tr-TR (globalization of their Web.config).
        protected AyarPersonelKatalogTemeli() => Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");

        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so every test
        /// starts in tr-TR and leaves the thread's culture as it found it.
        /// </summary>
        public void Dispose() => Thread.CurrentThread.CurrentCulture = oncekiKultur;

        /// <summary>
        /// The first 8 of the 32 hex digits a GUID prints in "N" format. This is short enough for
        /// names, and random enough that rows from earlier runs or other tests are not expected to
        /// match a search by it.
        /// </summary>
        protected static string Yeni() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Uses Newtonsoft's default settings, so properties are sent under their declared names,
        /// such as ID and ADI, which the actions read back.
        /// </summary>
        protected static string Json(object o) => JsonConvert.SerializeObject(o);

        // A Web API action called as the host calls it (api/{controller}/{action}), its IslemSonucu as JSON.
        protected static JObject Api<TController>(string eylem, params string[] alanlar) where TController : ApiController, new()
        {
            // The route is built from the controller's type name minus its "Controller" suffix:
            // OrtakController with action MasaListesi gives "/api/Ortak/MasaListesi". alanlar
            // alternates field names and their values.
            string ad = typeof(TController).Name;
            TestIstegi.Form("/api/" + ad.Substring(0, ad.Length - "Controller".Length) + "/" + eylem, "", alanlar);
            // GetMethod finds the public action by name and Invoke passes no arguments, so only
            // parameterless actions can be called. A new controller is made for each call, so no
            // islemSonucu state carries over between calls.
            var cevap = (IHttpActionResult)typeof(TController).GetMethod(eylem).Invoke(new TController(), null);
            // The action's content is read back as IslemSonucu and turned into a JObject. Tests
            // then address its fields by name: Sonuc, SonucMesaji, SonucObject, and the numbered
            // SonucObject_1 and SonucObject_2.
            return JObject.FromObject(TestIstegi.Icerik<IslemSonucu>(cevap));
        }

        // A service-page method behind the licence gate, as the page's dispatch calls it.
        protected static JObject Sayfa<TSayfa>(string t, params string[] alanlar) where TSayfa : Page, new() =>
            JObject.Parse(TestIstegi.SayfaMetodu<TSayfa>(t, alanlar));

        /// <summary>
        /// Reads Sonuc as an int; every status check in these tests goes through this cast.
        /// </summary>
        protected static int Sonuc(JObject cevap) => (int)cevap["Sonuc"];

        /// <summary>
        /// Projects one integer field from each element of a JSON array, ID unless another name is
        /// given, as in Idler(haklar, "SAYFA_ID").
        /// </summary>
        protected static IEnumerable<int> Idler(JToken liste, string alan = "ID") => liste.Select(a => (int)a[alan]);
    }

    /// <summary>
    /// Both tests write to the one shared settings row read through SistemAyariGetir.
    /// </summary>
    public class AyarlarTests : AyarPersonelKatalogTemeli
    {
        [Fact]
        public void SettingsAndThePingAnswerThroughTheApiAndThePages()
        {
            // The ping actions answer in different fields: two through SonucMesaji, and
            // AkilliMasaController through the string "1" in SonucObject.
            Assert.Equal("ServisKontrolu Basarılı", (string)Api<GirisController>("ServisBaglantiDenemesi")["SonucMesaji"]);
            Assert.Equal("ServisKontrolu Basarılı", (string)Api<BildirimController>("ServisBaglantiDenemesi")["SonucMesaji"]);
            Assert.Equal("1", (string)Api<AkilliMasaController>("ServisKontrol")["SonucObject"]);

            // The settings row (created when there is none).
            JObject sistem = Api<OrtakController>("SistemAyariGetir");
            Assert.Equal(1, Sonuc(sistem));
            // The row's ID is taken from the answer, so the test reads and restores that same row
            // through BLL_SISTEM.
            int id = (int)sistem["SonucObject"]["ID"];
            // once is the row as it stood before the test. The finally block writes it back, even
            // when an assertion fails.
            SBT_SISTEM once = new BLL_SISTEM().GetAll(a => a.ID == id).Single();
            try
            {
                // AYAR_JSON may be null on a fresh row; "{}" then gives an Ayarlar with default
                // values.
                Ayarlar ayar = JsonConvert.DeserializeObject<Ayarlar>(once.AYAR_JSON ?? "{}");
                // Random.Next(1000) returns 0 to 999, so SYNC_TIMER lands between 4000 and 4999,
                // for example 4372. This makes it unlikely that a value read back is one left by
                // an earlier run.
                ayar.SYNC_TIMER = 4000 + new Random().Next(1000);
                string site = "https://" + Yeni() + ".example";
                // The API action takes the three JSON texts at once. AyarJSONGetir hands them back
                // as SonucObject, SonucObject_1 and SonucObject_2, which the next asserts check
                // one by one.
                Assert.Equal(1, Sonuc(Api<AyarlarController>("AyarlarJSONGuncelle", "ayar_json", Json(ayar),
                    "link_json", Json(new Link { WEB_SITESI = site }), "sosyal_json", Json(new Sosyal { INSTAGRAM = "@a12" }))));

                JObject okunan = Api<OrtakController>("AyarJSONGetir");
                Assert.Equal(ayar.SYNC_TIMER, (int)okunan["SonucObject"]["SYNC_TIMER"]);
                Assert.Equal(site, (string)okunan["SonucObject_1"]["WEB_SITESI"]);
                Assert.Equal("@a12", (string)okunan["SonucObject_2"]["INSTAGRAM"]);
                // The page reads the same row the API just wrote.
                Assert.Equal(ayar.SYNC_TIMER, (int)Sayfa<MRC_SERVIS>("AyarJSONGetir")["SonucObject"]["SYNC_TIMER"]);

                // The settings page writes the settings JSON alone.
                ayar.SYNC_TIMER++;
                Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("AyarlarJSONGuncelle", "ayar_json", Json(ayar))));
                // The incremented value, written by the page, is read through a third controller,
                // which shows that every path shares the one row.
                Assert.Equal(ayar.SYNC_TIMER, (int)Api<AkilliMasaController>("AyarJSONGetir")["SonucObject"]["SYNC_TIMER"]);

                // The row itself: through the API, then the page.
                SBT_SISTEM satir = new BLL_SISTEM().GetAll(a => a.ID == id).Single();
                // Each write gets a fresh suffix, so each read proves the write just before it and
                // not an earlier one.
                satir.CALISMA_SAATLERI = "09:00 " + Yeni();
                // The whole row is posted as sistem_json: first the API writes and the page reads,
                // then the roles swap.
                Assert.Equal(1, Sonuc(Api<AyarlarController>("SistemAyariDuzenle", "sistem_json", Json(satir))));
                Assert.Equal(satir.CALISMA_SAATLERI, (string)Sayfa<MRC_SERVIS>("SistemAyariGetir")["SonucObject"]["CALISMA_SAATLERI"]);
                satir.CALISMA_SAATLERI = "10:00 " + Yeni();
                Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("SistemAyariDuzenle", "sistem_json", Json(satir))));
                Assert.Equal(satir.CALISMA_SAATLERI, (string)Api<AkilliMasaController>("SistemAyariGetir")["SonucObject"]["CALISMA_SAATLERI"]);
            }
            finally
            {
                // Undoes the SYNC_TIMER and CALISMA_SAATLERI changes made above by writing back
                // the row loaded before them.
                new BLL_SISTEM().Update(once);
            }
        }

        [Fact]
        public void AnIdOfMinusOneAddsASettingsRowAndAWrongJsonAnswers99()
        {
            // Makes sure the shop's row exists first, so the row added next cannot be the first
            // one.
            Api<OrtakController>("SistemAyariGetir"); // the first row is there

            string ad = "A12 " + Yeni();
            // ID -1 makes SistemAyariDuzenle add a row. The unique FIRMAADI lets Single find
            // exactly that row.
            Assert.Equal(1, Sonuc(Api<AyarlarController>("SistemAyariDuzenle", "sistem_json", Json(new SBT_SISTEM { ID = -1, FIRMAADI = ad }))));
            SBT_SISTEM eklenen = new BLL_SISTEM().GetAll(a => a.FIRMAADI == ad).Single();
            Assert.NotEqual(eklenen.ID, new BLL_SISTEM().GetAll().First().ID); // the first row stays the shop's
            // Removed at once, so later tests that take GetAll().First() still get the shop's row.
            new BLL_SISTEM().Delete(eklenen);

            // "{bozuk" is not valid JSON, so deserializing it throws and both paths answer 99.
            Assert.Equal(99, Sonuc(Api<AyarlarController>("AyarlarJSONGuncelle", "ayar_json", "{bozuk", "link_json", "{}", "sosyal_json", "{}")));
            Assert.Equal(99, Sonuc(Sayfa<MELRAVEX_SERVIS>("AyarlarJSONGuncelle", "ayar_json", "{bozuk")));
            // With no sistem_json field at all, both paths fail the same way and answer 99.
            Assert.Equal(99, Sonuc(Api<AyarlarController>("SistemAyariDuzenle")));
            Assert.Equal(99, Sonuc(Sayfa<MELRAVEX_SERVIS>("SistemAyariDuzenle")));
            // The failed writes left AYAR_JSON as it was.
            Assert.NotEqual("{bozuk", new BLL_SISTEM().GetAll().First().AYAR_JSON);
        }
    }

    /// <summary>
    /// Users, roles and page rights, through the API actions, the pages and, in one test, the
    /// running host.
    /// </summary>
    public class PersonelYetkiTests : AyarPersonelKatalogTemeli
    {
        /// <summary>
        /// Builds the field list KullaniciEkleGuncelle reads: the user as JSON, the group, and
        /// rights as ID lists with each ID followed by a comma, such as "15," for the region with
        /// ID 15. The other lists are empty, and secilenTerminal and secilenCari are -1.
        /// </summary>
        static string[] KullaniciAlanlari(TBL_KULLANICI kullanici, string yetkiGrupID, string bolgeler = "", string masalar = "") => new[]
        {
            "kullanici_json", Json(kullanici), "yetkiGrupID", yetkiGrupID, "bolgeyetkiListesi", bolgeler, "masaYetkiListesi", masalar,
            "bolumyetkiListesi", "", "secilenYazicilar", "", "secilenTerminal", "-1", "secilenCari", "-1"
        };

        [Fact]
        public void UsersAreSavedListedAndLogInThroughTheApiAndThePages()
        {
            // The password is unique as well, so the user can be found by SIFRE alone.
            string ad = Yeni(), sifre = "s" + Yeni();
            // A region and a table, made directly through BLL, for the rights given below.
            var bolge = new TBL_BOLGE { ADI = "Salon " + ad, AKTIF = true };
            new BLL_BOLGE().Add(bolge);
            var masa = new TBL_MASA { ADI = "Masa " + ad, BOLGE_ID = bolge.ID, AKTIF = true };
            new BLL_MASA().Add(masa);

            // A waiter (group 3) with the right to one region: saved with its rights (3).
            Assert.Equal(3, Sonuc(Api<YonetimController>("KullaniciEkleGuncelle", KullaniciAlanlari(new TBL_KULLANICI
            { ID = -1, ADI_SOYADI = "Garson " + ad, KULLANICI_ADI = ad, SIFRE = sifre, YETKI_GRUP = 3, REFERANS_TIP = 1 }, "3", bolge.ID + ","))));
            // Single also shows that the save made exactly one user with that password.
            TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.SIFRE == sifre).Single();
            string id = kullanici.ID.ToString();
            // AKTIFLIK was not set in the posted JSON, so the save itself turned it on.
            Assert.True(kullanici.AKTIFLIK);
            // With only ID, YETKI_GRUP and REFERANS_TIP posted, KullaniciYetkiGetir returns the
            // region IDs of the user's rights.
            string yetkiJson = Json(new TBL_KULLANICI { ID = kullanici.ID, YETKI_GRUP = 3, REFERANS_TIP = 1 });
            Assert.Equal(new[] { bolge.ID }, Api<YonetimController>("KullaniciYetkiGetir", "kullanici_json", yetkiJson)["SonucObject"].Select(a => (int)a));
            Assert.Equal("Garson " + ad, (string)Api<YonetimController>("KullaniciGetirByID", "kullanici_id", id)["SonucObject"]["ADI_SOYADI"]);
            // With the unique name as aranan, skip 0 and take 10, both controllers' lists hold
            // exactly this user.
            Assert.Equal(new[] { kullanici.ID }, Idler(Api<YonetimController>("KullaniciListesi", "aranan", ad, "skip", "0", "take", "10")["SonucObject"]));
            Assert.Equal(new[] { kullanici.ID }, Idler(Api<OrtakController>("KullaniciListesi", "aranan", ad, "skip", "0", "take", "10")["SonucObject"]));

            // The handheld's login (GirisYapMsmart) hands out the user, without the password, encrypted as its token.
            JObject msmart = Api<GirisController>("GirisYapMsmart", "kullaniciID", id);
            // The token comes back in SonucMesaji. Decrypted with ZENLIB.Crypto and read as
            // VW_KULLANICI, it carries the user's ID.
            Assert.Equal(kullanici.ID, JsonConvert.DeserializeObject<VW_KULLANICI>(new ZENLIB.Crypto().DecryptString((string)msmart["SonucMesaji"])).ID);
            Assert.Equal(98, Sonuc(Api<GirisController>("TerminalBilgisiGetirByKullaniciSifre", "txtsifre", sifre))); // no terminal

            // The pages: login, password check, lists, rights.
            Assert.Equal(kullanici.ID, (int)Sayfa<MELRAVEX_SERVIS>("GirisYap", "txtsifre", sifre)["SonucObject"]["ID"]);
            // SifreKontrolu answers 1 for the right password and 2 for a wrong one.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("SifreKontrolu", "kullanici_id", id, "sifre", sifre)));
            Assert.Equal(2, Sonuc(Sayfa<MELRAVEX_SERVIS>("SifreKontrolu", "kullanici_id", id, "sifre", sifre + "x")));
            Assert.Equal(new[] { kullanici.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("KullaniciListesi", "aranan", ad, "skip", "0", "take", "10")["SonucObject"]));
            // The page hands the password back in SIFRE, unlike the host's GirisYap, which sends
            // an empty one.
            Assert.Equal(sifre, (string)Sayfa<MELRAVEX_SERVIS>("KullaniciGetirByID", "kullanici_id", id)["SonucObject"]["SIFRE"]);
            Assert.Equal(new[] { bolge.ID }, Sayfa<MELRAVEX_SERVIS>("KullaniciYetkiGetir", "kullanici_json", yetkiJson)["SonucObject"].Select(a => (int)a));
            // YetkiliBolgeListesi lists the region named by the user's right.
            Assert.Equal(new[] { bolge.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("YetkiliBolgeListesi", "kullaniciID", id, "kullaniciYetkiID", "3")["SonucObject"]));
            // The role is the stored user's, not the one the request names.
            Assert.Equal(new[] { bolge.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("YetkiliBolgeListesi", "kullaniciID", id, "kullaniciYetkiID", "1")["SonucObject"]));
            // SiparisMobilBolgeListesi, also given group 1, still lists just this region.
            Assert.Equal(new[] { bolge.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("SiparisMobilBolgeListesi", "kullaniciID", id, "kullaniciYetkiID", "1")["SonucObject"]));

            // The page saves the user again with the right to one table instead.
            kullanici.ADI_SOYADI = "Garson 2 " + ad;
            // REFERANS_TIP 2 is posted with a table list in place of the region list.
            kullanici.REFERANS_TIP = 2;
            Assert.Equal(3, Sonuc(Sayfa<MELRAVEX_SERVIS>("KullaniciEkleGuncelle", KullaniciAlanlari(kullanici, "3", "", masa.ID + ","))));
            // Single shows that the earlier region right was replaced, not kept beside the new
            // one.
            TBL_KULLANICI_YETKI yetki = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullanici.ID).Single();
            // The right now names the table, with REFERANS_TIP 2.
            Assert.Equal((masa.ID, (byte?)2), (yetki.REFERANS_ID.Value, yetki.REFERANS_TIP));
            // The region still comes back: it is the one that holds the table the right now names.
            Assert.Equal(new[] { bolge.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("YetkiliBolgeListesi", "kullaniciID", id, "kullaniciYetkiID", "3")["SonucObject"]));
            // OS_USER_ID is written as posted.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("KullaniciOSUserIDGuncelle", "kullanici_id", id, "os_user_id", "os-" + ad)));
            Assert.Equal("os-" + ad, new BLL_KULLANICI().GetAll(a => a.ID == kullanici.ID).Single().OS_USER_ID);

            // Deleted on the page: passive, with a new password; the login no longer finds it.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("KullaniciSil", "kullanici_id", id)));
            // Deletion keeps the row but turns AKTIFLIK off.
            Assert.False(new BLL_KULLANICI().GetAll(a => a.ID == kullanici.ID).Single().AKTIFLIK);
            // With the user passive, the page login answers 2 for its old password.
            Assert.Equal(2, Sonuc(Sayfa<MELRAVEX_SERVIS>("GirisYap", "txtsifre", sifre)));
        }

        [Fact]
        public void APasswordInUseOrAMissingGroupSavesNoUser()
        {
            // Added straight through BLL, so the password is already taken before either action
            // runs.
            string sifre = "s" + Yeni();
            new BLL_KULLANICI().Add(new TBL_KULLANICI { ADI_SOYADI = "Var", SIFRE = sifre, YETKI_GRUP = 2, AKTIFLIK = true });
            var ikinci = new TBL_KULLANICI { ID = -1, ADI_SOYADI = "Ikinci", SIFRE = sifre, YETKI_GRUP = 2 };
            // A password already in use answers 2 on both paths.
            Assert.Equal(2, Sonuc(Api<YonetimController>("KullaniciEkleGuncelle", KullaniciAlanlari(ikinci, "2"))));
            Assert.Equal(2, Sonuc(Sayfa<MELRAVEX_SERVIS>("KullaniciEkleGuncelle", KullaniciAlanlari(ikinci, "2"))));

            ikinci.SIFRE = "s" + Yeni();
            // A fresh password with group -1 answers 0 on both paths.
            Assert.Equal(0, Sonuc(Api<YonetimController>("KullaniciEkleGuncelle", KullaniciAlanlari(ikinci, "-1"))));
            Assert.Equal(0, Sonuc(Sayfa<MELRAVEX_SERVIS>("KullaniciEkleGuncelle", KullaniciAlanlari(ikinci, "-1"))));
            // Neither call saved a user under the new password.
            Assert.Empty(new BLL_KULLANICI().GetAll(a => a.SIFRE == ikinci.SIFRE));

            // The demo login hands out a user of the group asked for, the same one each time.
            JObject demo = Api<GirisController>("DemoGirisYap", "yetkiGrup", "5");
            // The user handed out belongs to the group asked for.
            Assert.Equal(5, (int)demo["SonucObject"]["YETKI_GRUP"]);
            // A second call returns the same ID.
            Assert.Equal((int)demo["SonucObject"]["ID"], (int)Api<GirisController>("DemoGirisYap", "yetkiGrup", "5")["SonucObject"]["ID"]);
        }

        [Fact]
        public void RolesAndPageRightsAreKeptThroughTheApiAndThePages()
        {
            // A new shop holds the role groups the code names (MELRAVEX.veri.sql).
            Assert.Equal(new[] { (1, "Sistem Yöneticisi"), (8, "Kafe Müşterisi") }, Api<YonetimController>("YetkiGrupListesi")["SonucObject"]
                .Select(g => ((int)g["ID"], (string)g["ADI"])).Where(g => g.Item1 == 1 || g.Item1 == 8));
            // Group 8 must exist; Single fails otherwise.
            SBT_YETKI_GRUP grup = new BLL_YETKI_GRUP().GetAll(a => a.ID == 8).Single();
            // A fresh right type, so the fill below has something new to create for every group.
            var tip = new SBT_YETKI_TIP { YETKI_ADI = "Tip " + Yeni(), SIRA = 1 };
            new BLL_SBT_YETKI_TIP().Add(tip);
            string grupID = grup.ID.ToString();

            // Every group gets a right of every type, off but for the system manager (group 1).
            Assert.Equal(1, Sonuc(Api<YonetimController>("YetkiKayitListesiDoldur")));
            // Single shows the fill made exactly one right for group 8 and the new type, and it is
            // switched off.
            TBL_YETKI yetki = new BLL_YETKI().GetAll(a => a.YETKI_GRUP_ID == grup.ID && a.YETKI_TIP_ID == tip.ID).Single();
            Assert.Equal((short)0, yetki.YETKI_DURUM);
            // Group 1 gets the same right switched on.
            Assert.Equal((short)1, new BLL_YETKI().GetAll(a => a.YETKI_GRUP_ID == 1 && a.YETKI_TIP_ID == tip.ID).Single().YETKI_DURUM);
            Assert.Contains(grup.ID, Idler(Api<YonetimController>("YetkiListesi")["SonucObject"]));
            // The right is switched on by its ID and read back through OrtakController.
            Assert.Equal(1, Sonuc(Api<YonetimController>("YetkiDegistir", "yetki_id", yetki.ID.ToString(), "yetki_durumu", "1")));
            JToken durum = Api<OrtakController>("YetkiDurumuGetir", "yetki_grup_id", grupID)["SonucObject"].Single(d => (int)d["YETKI_TIP_ID"] == tip.ID);
            Assert.Equal((tip.YETKI_ADI, 1), ((string)durum["YETKI_ADI"], (int)durum["YETKI_DURUM"]));

            // A second fill, this time through the page, must not add another row for the same
            // pair, which Single checks.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("YetkiKayitListesiDoldur")));
            Assert.Single(new BLL_YETKI().GetAll(a => a.YETKI_GRUP_ID == grup.ID && a.YETKI_TIP_ID == tip.ID));
            // The page switches the right off again, and its own YetkiDurumuGetir shows 0.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("YetkiDegistir", "yetki_id", yetki.ID.ToString(), "yetki_durumu", "0")));
            Assert.Equal(0, (int)Sayfa<MRC_SERVIS>("YetkiDurumuGetir", "yetki_grup_id", grupID)["SonucObject"].Single(d => (int)d["YETKI_TIP_ID"] == tip.ID)["YETKI_DURUM"]);
            Assert.Contains(grup.ID, Idler(Sayfa<MRC_SERVIS>("YetkiGrupListesi")["SonucObject"]));
            Assert.Contains(grup.ID, Idler(Sayfa<MELRAVEX_SERVIS>("YetkiListesi")["SonucObject"]));

            // Page rights of the group: saved through the API, replaced through the page.
            var sayfalar = new List<SayfaTree> { new SayfaTree
            {
                // One parent page with one child. The child's EKLE is the only flag set on it.
                PARENT_SAYFA = new TBL_KULLANICI_SAYFA_YETKI { SAYFA_ID = 10, AKTIF = 1, LISTELE = true, GORUNTULE = true },
                ALT_SAYFALAR = new List<TBL_KULLANICI_SAYFA_YETKI> { new TBL_KULLANICI_SAYFA_YETKI { SAYFA_ID = 11, AKTIF = 1, EKLE = true } }
            } };
            // The tree is saved for the group whose ID is passed as kullanici_yetki_id.
            Assert.Equal(1, Sonuc(Api<YonetimController>("SayfaYetkiKaydet", "kullanici_yetki_id", grupID, "sayfalar_json", Json(sayfalar))));
            JToken haklar = Api<OrtakController>("Sayfalar", "kullanici_yetki_id", grupID)["SonucObject"];
            // Stored flat, as one row per SAYFA_ID, parent and child alike.
            Assert.Equal(new[] { 10, 11 }, Idler(haklar, "SAYFA_ID").OrderBy(a => a));
            Assert.True((bool)haklar.Single(a => (int)a["SAYFA_ID"] == 11)["EKLE"]);

            // The tree is cut down to a single page 12 without children.
            sayfalar[0].PARENT_SAYFA.SAYFA_ID = 12;
            sayfalar[0].ALT_SAYFALAR.Clear();
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("SayfaYetkiKaydet", "kullanici_yetki_id", grupID, "sayfalar_json", Json(sayfalar))));
            // Saving it replaced the rows: 10 and 11 are gone and 12 alone remains.
            Assert.Equal(new[] { 12 }, Idler(Sayfa<MRC_SERVIS>("Sayfalar", "kullanici_yetki_id", grupID)["SonucObject"], "SAYFA_ID"));

            // A page's own data comes from the pages of the shop's licence: there is none here.
            JObject sayfa = Api<OrtakController>("SayfaGetirID", "sayfaID", "12");
            // Sonuc 1 with a null SonucObject.
            Assert.Equal(1, Sonuc(sayfa));
            Assert.Equal(JTokenType.Null, sayfa["SonucObject"].Type);
        }

        [Fact]
        public void WithoutALicenceTerminalsAndUserDeletionAnswerAsTheCodeDoes()
        {
            // A unique terminal name and password for this run.
            string ad = "Terminal " + Yeni(), sifre = "s" + Yeni();

            // A new terminal is counted against the licence row (VW_LISANS), which does not exist: 99, nothing added.
            Assert.Equal(99, Sonuc(Api<YonetimController>("TerminalEkleGuncelle", "terminal_json", Json(new TBL_TERMINAL { ID = -1, ADI = ad }))));
            // The failed add left no terminal with that name.
            Assert.Empty(new BLL_TERMINAL().GetAll(a => a.ADI == ad));

            // A terminal that is there is listed and found through its user's password.
            var terminal = new TBL_TERMINAL { ADI = ad, AKTIF = true };
            // Added directly, since the action refuses to add it.
            new BLL_TERMINAL().Add(terminal);
            // Linked to the terminal through TERMINAL_ID, so the password lookup reaches the
            // terminal.
            var kullanici = new TBL_KULLANICI { ADI_SOYADI = "Kasiyer", SIFRE = sifre, YETKI_GRUP = 2, AKTIFLIK = true, TERMINAL_ID = terminal.ID };
            new BLL_KULLANICI().Add(kullanici);
            // Listed by both controllers.
            Assert.Contains(terminal.ID, Idler(Api<OrtakController>("TerminalListesi")["SonucObject"]));
            Assert.Contains(terminal.ID, Idler(Api<YonetimController>("TerminalListesi")["SonucObject"]));
            JObject bulunan = Api<GirisController>("TerminalBilgisiGetirByKullaniciSifre", "txtsifre", sifre);
            // Here SonucObject is the terminal's bare ID, not a row.
            Assert.Equal((1, terminal.ID), (Sonuc(bulunan), (int)bulunan["SonucObject"]));

            // Deleting it removes it and its users' link, then the count meets the missing licence row: 99.
            Assert.Equal(99, Sonuc(Api<YonetimController>("TerminalSil", "terminal_id", terminal.ID.ToString())));
            // Even though the answer is 99, the terminal is gone and the user no longer points at
            // it.
            Assert.Empty(new BLL_TERMINAL().GetAll(a => a.ID == terminal.ID));
            Assert.Null(new BLL_KULLANICI().GetAll(a => a.ID == kullanici.ID).Single().TERMINAL_ID);

            // Deleting a user counts the users against VW_LISANS too: made passive, then 99.
            Assert.Equal(99, Sonuc(Api<YonetimController>("KullaniciSil", "kullanici_id", kullanici.ID.ToString())));
            // The user row stays: passive and with its password replaced, even though the call
            // answered 99.
            TBL_KULLANICI silinen = new BLL_KULLANICI().GetAll(a => a.ID == kullanici.ID).Single();
            Assert.False(silinen.AKTIFLIK);
            Assert.NotEqual(sifre, silinen.SIFRE);
        }

        // GirisYap counts the terminals connected to the application's WebSocket server (/giris, port 9000)
        // against the licence's user count, 0 without a licence, and hands out the kb cookie: through the host.
        [Fact]
        public void LoginCountsTheConnectedTerminalsAgainstTheLicenceThroughTheHost()
        {
            // url is the host's base address; the calls below append api/ paths to it.
            string url = WebApiTests.StartWebApi(), sifre = "s" + Yeni();
            // A group 4 user, active, with a unique password.
            var kullanici = new TBL_KULLANICI { ADI_SOYADI = "Sef", SIFRE = sifre, YETKI_GRUP = 4, AKTIFLIK = true };
            new BLL_KULLANICI().Add(kullanici);
            using (var client = new HttpClient())
            {
                // Posts the password as a form field and blocks on Result, so each call finishes
                // before the next one starts.
                HttpResponseMessage GirisYap(string txtsifre) => client.PostAsync(url + "api/Giris/GirisYap",
                    new FormUrlEncodedContent(new[] { new KeyValuePair<string, string>("txtsifre", txtsifre) })).Result;
                JObject Cevap(HttpResponseMessage m) => JObject.Parse(m.Content.ReadAsStringAsync().Result);

                HttpResponseMessage giris = GirisYap(sifre);
                JObject cevap = Cevap(giris);
                // The first login, with no terminal connected, answers 1 with the user, SIFRE sent
                // empty and LisansSonucu false.
                Assert.Equal((1, kullanici.ID, "", false), (Sonuc(cevap), (int)cevap["SonucObject"]["ID"], (string)cevap["SonucObject"]["SIFRE"], (bool)cevap["LisansSonucu"]));
                // The Set-Cookie header of that response carries a kb cookie.
                Assert.Contains(giris.Headers.GetValues("Set-Cookie"), c => c.StartsWith("kb="));
                // A wrong password answers with this message.
                Assert.Equal("Girilen şifreye ait bir kullanıcı bulunamdı.", (string)Cevap(GirisYap(sifre + "x"))["SonucMesaji"]);

                // The kb query value is the Base64 of the UTF-8 JSON of a WSKullanici holding the
                // password and BAGLI_TERMINAL_ID -1.
                string kb = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Json(new WSKullanici { SIFRE = sifre, BAGLI_TERMINAL_ID = -1 })));
                using (var terminal = new WebSocketSharp.WebSocket("ws://127.0.0.1:9000/giris?kb=" + kb))
                {
                    // Connect returns once the handshake is done.
                    terminal.Connect();
                    // The server counts the terminal's session just after the handshake.
                    JObject dolu = null;
                    // Retries up to 50 times, 100 ms apart (about 5 s), until the login answers
                    // 98. dolu keeps the last answer, so a failing assert shows what came back
                    // instead.
                    for (int i = 0; i < 50 && Sonuc(dolu = Cevap(GirisYap(sifre))) != 98; i++) Thread.Sleep(100);
                    // One connected session is enough to turn the same login into 98 with the
                    // limit message.
                    Assert.Equal((98, "Kullanıcı sınırı aşılmıştır."), (Sonuc(dolu), (string)dolu["SonucMesaji"]));
                }
                // Once the terminal is gone its seat is free again.
                for (int i = 0; i < 50 && Sonuc(Cevap(GirisYap(sifre))) != 1; i++) Thread.Sleep(100);
                // After the terminal's socket has closed, the login must answer 1 again.
                Assert.Equal(1, Sonuc(Cevap(GirisYap(sifre))));
            }
        }
    }

    /// <summary>
    /// Regions, section types, sections and tables, set up and removed through both paths.
    /// </summary>
    public class SalonPlaniTests : AyarPersonelKatalogTemeli
    {
        [Fact]
        public void RegionsSectionsAndTablesAreSetUpThroughTheApiAndThePages()
        {
            string ad = Yeni();

            // ID -1 adds the region; its KODU also carries the unique name.
            Assert.Equal(1, Sonuc(Api<YonetimController>("BolgeEkleGuncelle", "bolge_json", Json(new TBL_BOLGE { ID = -1, ADI = "Bahce " + ad, KODU = "B" + ad, AKTIF = true }))));
            // Found by the unique name and turned back into a TBL_BOLGE so it can be edited and
            // posted again.
            TBL_BOLGE bolge = Api<YonetimController>("BolgeListesi", "aranan", ad, "skip", "0", "take", "10")["SonucObject"].Single().ToObject<TBL_BOLGE>();
            bolge.ADI = "Teras " + ad;
            // Posted back with its ID, so the page updates the existing row.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("BolgeEkleGuncelle", "bolge_json", Json(bolge))));
            // The lower-case search finds "Teras", so the list ignores case.
            Assert.Equal("Teras " + ad, (string)Sayfa<MELRAVEX_SERVIS>("BolgeListesi", "aranan", "teras " + ad, "skip", "0", "take", "10")["SonucObject"].Single()["ADI"]);

            // Section types: a new one is posted with ID 0 and the store numbers it.
            Assert.Equal(1, Sonuc(Api<YonetimController>("BolumTipiEkleGuncelle", "bolumtipi_json", Json(new TBL_BOLUM_TIP { ADI = "Mutfak " + ad }))));
            // The page adds a second type the same way.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("BolumTipiEkleGuncelle", "bolumtipi_json", Json(new TBL_BOLUM_TIP { ADI = "Bar " + ad }))));
            JToken tipler = Api<YonetimController>("BolumTipListesi")["SonucObject"];
            // Section type IDs are bytes, and the two new types got different ones.
            byte mutfak = (byte)tipler.Single(t => (string)t["ADI"] == "Mutfak " + ad)["ID"], bar = (byte)tipler.Single(t => (string)t["ADI"] == "Bar " + ad)["ID"];
            Assert.NotEqual(mutfak, bar);
            Assert.Contains(bar, Sayfa<MELRAVEX_SERVIS>("BolumTipListesi")["SonucObject"].Select(t => (byte)t["ID"]));

            // Sections.
            Assert.Equal(1, Sonuc(Api<YonetimController>("BolumEkleGuncelle", "bolum_json", Json(new TBL_BOLUM { ID = -1, ADI = "Izgara " + ad, TIP_ID = mutfak, AKTIF = true }))));
            // Read back from OrtakController's list by the unique name.
            TBL_BOLUM bolum = Api<OrtakController>("BolumListesi")["SonucObject"].Single(b => (string)b["ADI"] == "Izgara " + ad).ToObject<TBL_BOLUM>();
            // The page adds a second section, this one without AKTIF.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("BolumEkleGuncelle", "bolum_json", Json(new TBL_BOLUM { ID = -1, ADI = "Icki " + ad, TIP_ID = bar }))));
            // Its ID is kept for deletion at the end.
            int icki = (int)Sayfa<MRC_SERVIS>("BolumListesi")["SonucObject"].Single(b => (string)b["ADI"] == "Icki " + ad)["ID"];

            // Tables, one and two at once; a table's NFC id (the smart table's tag) is its own id.
            Assert.Equal(1, Sonuc(Api<YonetimController>("MasaEkleGuncelle", "masa_json", Json(new TBL_MASA { ID = -1, ADI = "M1 " + ad, BOLGE_ID = bolge.ID }))));
            // The bulk action takes an array of MODEL_TOPLU_MASA in the masa field, adding two
            // tables in one call.
            Assert.Equal(1, Sonuc(Api<YonetimController>("TopluMasaEkleGuncelle", "masa", Json(new[] {
                new BLL_MASA.MODEL_TOPLU_MASA { MASA_ADI = "M2 " + ad, BOLGE_ID = bolge.ID }, new BLL_MASA.MODEL_TOPLU_MASA { MASA_ADI = "M3 " + ad, BOLGE_ID = bolge.ID } }))));
            // A fourth table, added through the page.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("MasaEkleGuncelle", "masa_json", Json(new TBL_MASA { ID = -1, ADI = "M4 " + ad, BOLGE_ID = bolge.ID }))));
            // OrtakController.MasaListesi with the unique name matches on ADI or KODU, so all four
            // tables come back.
            JToken masalar = Api<OrtakController>("MasaListesi", "aranan", ad, "skip", "0", "take", "10")["SonucObject"];
            // The action orders by region, then ID; the names are sorted here so the assert does
            // not depend on that order.
            Assert.Equal(new[] { "M1 ", "M2 ", "M3 ", "M4 " }.Select(m => m + ad), masalar.Select(m => (string)m["ADI"]).OrderBy(m => m));
            // M4 was made by the page, so only the three API tables are checked for an NFC_ID
            // equal to their ID.
            Assert.All(masalar.Where(m => (string)m["ADI"] != "M4 " + ad), m => Assert.Equal((string)m["ID"], (string)m["NFC_ID"]));
            // The page's list finds the same four.
            Assert.Equal(4, Sayfa<MELRAVEX_SERVIS>("MasaListesi", "aranan", ad, "skip", "0", "take", "10")["SonucObject"].Count());
            // All four share one region, so MasaListesi's order by region, then ID, makes these
            // IDs ascending and masaIDleri[0] the lowest.
            int[] masaIDleri = Idler(masalar).ToArray();
            // MasaBolgeGetir answers with the bare region ID.
            Assert.Equal(bolge.ID, (int)Sayfa<MRC_SERVIS>("MasaBolgeGetir", "masa_id", masaIDleri[0].ToString())["SonucObject"]);
            // A group 1 user, used for the mobile region list.
            var yonetici = new TBL_KULLANICI { ADI_SOYADI = "Yonetici " + ad, YETKI_GRUP = 1, AKTIFLIK = true };
            new BLL_KULLANICI().Add(yonetici);
            // The region's MASA_SAYISI counts the four tables and is read as a string.
            Assert.Equal("4", (string)Sayfa<MELRAVEX_SERVIS>("SiparisMobilBolgeListesi", "kullaniciID", yonetici.ID.ToString(), "kullaniciYetkiID", "1")["SonucObject"]
                .Single(b => (int)b["ID"] == bolge.ID)["MASA_SAYISI"]);

            // A region with tables is not deleted; once its tables are gone it is.
            Assert.Equal(0, Sonuc(Api<YonetimController>("BolgeSil", "bolge_id", bolge.ID.ToString())));
            // Both paths refuse with 0 while tables remain, and the region is still there.
            Assert.Equal(0, Sonuc(Sayfa<MELRAVEX_SERVIS>("BolgeSil", "bolge_id", bolge.ID.ToString())));
            Assert.Single(new BLL_BOLGE().GetAll(a => a.ID == bolge.ID));
            // The first table is deleted through the API and the rest through the page.
            Assert.Equal(1, Sonuc(Api<YonetimController>("MasaSil", "masa_id", masaIDleri[0].ToString())));
            foreach (int masa in masaIDleri.Skip(1))
                Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("MasaSil", "masa_id", masa.ToString())));
            // With no tables left, the region is deleted.
            Assert.Equal(1, Sonuc(Api<YonetimController>("BolgeSil", "bolge_id", bolge.ID.ToString())));
            Assert.Empty(new BLL_BOLGE().GetAll(a => a.ID == bolge.ID));

            // The sections are removed, one through each path.
            Assert.Equal(1, Sonuc(Api<YonetimController>("BolumSil", "bolum_id", bolum.ID.ToString())));
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("BolumSil", "bolum_id", icki.ToString())));
            // The types are removed directly through BLL, with only their ID set.
            foreach (byte tip in new[] { mutfak, bar })
                new BLL_BOLUM_TIP().Delete(new TBL_BOLUM_TIP { ID = tip });
        }

        [Fact]
        public void UnknownRecordsAndWrongFieldsAnswer99()
        {
            // IDs with no row answer 99 on both paths.
            Assert.Equal(99, Sonuc(Api<YonetimController>("MasaSil", "masa_id", "-7")));
            Assert.Equal(99, Sonuc(Sayfa<MELRAVEX_SERVIS>("MasaSil", "masa_id", "-7")));
            Assert.Equal(99, Sonuc(Api<YonetimController>("BolumSil", "bolum_id", "-7")));
            Assert.Equal(99, Sonuc(Sayfa<MRC_SERVIS>("BolumSil", "bolum_id", "-7")));
            // No bolge_json at all gives 99.
            Assert.Equal(99, Sonuc(Api<YonetimController>("BolgeEkleGuncelle")));
            // A section type's id is a byte: -1 is no id.
            Assert.Equal(99, Sonuc(Api<YonetimController>("BolumTipiEkleGuncelle", "bolumtipi_json", "{\"ID\":-1,\"ADI\":\"x\"}")));
            // Only aranan is sent, so int.Parse gets no skip and MasaListesi answers 99.
            Assert.Equal(99, Sonuc(Api<OrtakController>("MasaListesi", "aranan", "")));
        }
    }

    /// <summary>
    /// Products, units, prices, options, discounts, routes and images.
    /// </summary>
    public class UrunKatalogTests : AyarPersonelKatalogTemeli
    {
        /// <summary>
        /// Makes a priced product straight through BLL: the product, a measure unit, a main product
        /// unit with BIRIM_DEGER and ANA_BIRIM_DEGER both 1, and a sale price (FIYAT_TIP 2) of 10.
        /// </summary>
        static (TBL_URUN urun, TBL_URUN_BIRIM birim) Urun(string ad, int? kategori = null)
        {
            var urun = new TBL_URUN { ADI = ad, KATEGORI_ID = kategori, AKTIF = true };
            new BLL_URUN().Add(urun);
            var birim = new TBL_BIRIM { ADI = "Porsiyon " + ad };
            new BLL_BIRIM().Add(birim);
            var urunBirim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_ID = birim.ID, ANA_BIRIM = true, BIRIM_DEGER = 1, ANA_BIRIM_DEGER = 1, AKTIF = true };
            new BLL_URUN_BIRIM().Add(urunBirim);
            new BLL_URUN_FIYAT().Add(new TBL_URUN_FIYAT { URUN_BIRIM_ID = urunBirim.ID, FIYAT_TIP = 2, FIYAT = 10, AKTIF = true });
            return (urun, urunBirim);
        }

        /// <summary>
        /// Returns the single price of one unit and type. Single throws for none or for two, so
        /// each use also checks there is exactly one.
        /// </summary>
        static decimal Fiyat(int urunBirim, short tip) => new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunBirim && a.FIYAT_TIP == tip).Single().FIYAT.Value;

        [Fact]
        public void ProductsUnitsAndPricesAreKeptThroughTheApi()
        {
            string ad = Yeni();
            // ID -1 adds the unit; KOD carries the unique name.
            Assert.Equal(1, Sonuc(Api<YonetimController>("BirimEkleGuncelle", "birim_json", Json(new TBL_BIRIM { ID = -1, ADI = "Koli " + ad, KOD = ad }))));
            // Searched in lower case with take 5.
            int birim = (int)Api<YonetimController>("BirimListesi", "aranan", "koli " + ad, "skip", "0", "take", "5")["SonucObject"].Single()["ID"];
            // Posted with PARENT_ID -1.
            Assert.Equal(1, Sonuc(Api<YonetimController>("KategoriEkleGuncelle", "kategori_json", Json(new TBL_URUN_KATEGORI { ID = -1, ADI = "Icecek " + ad, PARENT_ID = -1 }))));
            string kategoriAdi = "Icecek " + ad;
            TBL_URUN_KATEGORI kategori = new BLL_KATEGORI().GetAll(a => a.ADI == kategoriAdi).Single();
            Assert.Null(kategori.PARENT_ID); // -1: a top category
            // KategorilerYonetim lists entries by their PARENT_KATEGORI, and the new top category
            // is among them.
            Assert.Contains(kategori.ID, Api<YonetimController>("KategorilerYonetim")["SonucObject"].Select(k => (int)k["PARENT_KATEGORI"]["ID"]));

            // A new product gets its first unit with a zero purchase (1) and sale (2) price.
            JObject kayit = Api<YonetimController>("UrunEkleGuncelle", "urun_json", Json(new TBL_URUN { ID = -1, ADI = "Işıklı Ayran " + ad, KATEGORI_ID = kategori.ID, URUN_TIP = 1 }),
                "yeni_urun_urun_birimi_ekle", "1");
            // SonucObject is the saved product with its new ID.
            Assert.Equal(1, Sonuc(kayit));
            TBL_URUN urun = kayit["SonucObject"].ToObject<TBL_URUN>();
            string urunID = urun.ID.ToString();
            // yeni_urun_urun_birimi_ekle 1 made exactly one unit, and it is the main one.
            TBL_URUN_BIRIM ilkBirim = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urun.ID).Single();
            Assert.True(ilkBirim.ANA_BIRIM);
            string ilk = ilkBirim.ID.ToString();
            // That unit has two prices, one of type 1 and one of type 2.
            Assert.Equal(new short?[] { 1, 2 }, new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == ilkBirim.ID).Select(f => f.FIYAT_TIP).OrderBy(t => t));

            // Prices posted with a decimal point are stored as 3.5 and 7.25, even with the thread
            // in tr-TR.
            Assert.Equal(1, Sonuc(Api<YonetimController>("HizliFiyatGuncelle", "urunbirim_id", ilk, "alis_fiyati", "3.5", "satis_fiyati", "7.25")));
            Assert.Equal((3.5m, 7.25m), (Fiyat(ilkBirim.ID, 1), Fiyat(ilkBirim.ID, 2)));
            // The unit's two price rows.
            Assert.Equal(2, Api<YonetimController>("urunFiyatGetirByUrunBirim", "urun_birim_id", ilk)["SonucObject"].Count());
            // The quick price list for the product (kayit_tipi 1) holds the unit, with two prices
            // under URUN_BIRIM.
            Assert.Equal(2, Api<YonetimController>("UrunBirimHizliFiyatListesi", "arama_id", urunID, "kayit_tipi", "1")["SonucObject"].Single()["URUN_BIRIM"].Count());
            // The product has just this one unit.
            Assert.Equal(ilkBirim.ID, (int)Api<YonetimController>("UrunBirimListesi", "parenturunID", urunID)["SonucObject"].Single()["ID"]);
            // Searched in Turkish case: "IŞIKLI" finds "Işıklı" (I/ı), as the shop's SQL Server collation does.
            Assert.Equal(urun.ID, (int)Api<OrtakController>("UrunYonetimListesi", "kategori_id", kategori.ID.ToString(), "aranan", "IŞIKLI AYRAN " + ad.ToUpperInvariant())["SonucObject"].Single()["URUN_ID"]);
            // ADI comes back as it was saved.
            Assert.Equal("Işıklı Ayran " + ad, (string)Api<YonetimController>("UrunGetirByUrunID", "urun_id", urunID)["SonucObject"]["ADI"]);

            // A second unit that is the main one now; a price of one day lasts to the end of that day.
            JObject ikinciKayit = Api<YonetimController>("UrunBirimEkleGuncelle", "urunbirim_json", Json(new TBL_URUN_BIRIM
            { ID = -1, URUN_ID = urun.ID, BIRIM_ID = birim, ANA_BIRIM = true, BIRIM_DEGER = 6, ANA_BIRIM_DEGER = 1 }));
            // The new unit's ID, taken from the answer.
            int ikinci = (int)ikinciKayit["SonucObject"]["ID"];
            // Posting a second main unit cleared ANA_BIRIM on the first.
            Assert.False(new BLL_URUN_BIRIM().GetAll(a => a.ID == ilkBirim.ID).Single().ANA_BIRIM);
            // The first unit's name comes with its product's name.
            Assert.Equal("Işıklı Ayran " + ad, (string)Api<YonetimController>("UrunBirimAdiGetir", "urun_birim_id", ilk)["SonucObject"]["URUN_ADI"]);
            // The second unit points at the measure unit made above.
            Assert.Equal(birim, (int)Api<YonetimController>("UrunBirimGetirByIUrunBirimID", "urun_birim_id", ikinci.ToString())["SonucObject"]["BIRIM_ID"]);
            // A midnight value, used as both the start and the end of the price below.
            var gun = new DateTime(2026, 3, 1);
            JObject fiyat = Api<YonetimController>("UrunFiyatEkleGuncelle", "fiyat_json", Json(new TBL_URUN_FIYAT
            { ID = -1, FIYAT_TIP = 2, FIYAT = 40, FIYAT_BASLANGIC = gun, FIYAT_BITIS = gun, AKTIF = true }), "birim_id", birim.ToString(), "urun_birim_id", ikinci.ToString());
            // Single shows the new unit has only this price.
            TBL_URUN_FIYAT gunluk = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == ikinci).Single();
            // The end was stored as the start plus one day, less one second: 23:59:59 of the same
            // day. KDV_DAHIL was stored as 0 although it was not posted.
            Assert.Equal((1, gun.AddDays(1).AddSeconds(-1), (short?)0), (Sonuc(fiyat), gunluk.FIYAT_BITIS.Value, gunluk.KDV_DAHIL));
            // Deleted through a JSON that holds only the ID.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunFiyatSil", "fiyat_json", Json(new TBL_URUN_FIYAT { ID = gunluk.ID }))));

            // Units without a purchase price get one of 0.
            Assert.Equal(1, Sonuc(Api<YonetimController>("AlisFiyatiTanimla")));
            // The second unit had no purchase price and now has one of 0.
            Assert.Equal(0m, Fiyat(ikinci, 1));

            // The unit is deleted with its price and the first one is the main unit again; the last unit stays.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunBirimSil", "urunbirim_id", ikinci.ToString())));
            // Its prices went with it.
            Assert.Empty(new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == ikinci));
            // The first unit is the main one again.
            Assert.True(new BLL_URUN_BIRIM().GetAll(a => a.ID == ilkBirim.ID).Single().ANA_BIRIM);
            JObject son = Api<YonetimController>("UrunBirimSil", "urunbirim_id", ilk);
            // Deleting the last unit is refused with 0 and this message.
            Assert.Equal((0, "Bir ürünün en az 1 tane ürün birimi olmalıdır. Silme işlemi gerçekleştirilemez."), (Sonuc(son), (string)son["SonucMesaji"]));

            // Passive and active again; moved to another category; the emptied category is deleted.
            urun = new BLL_URUN().GetAll(a => a.ID == urun.ID).Single();
            // Made passive, then active again, by posting the product.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunPasif", "urun_json", Json(urun))));
            Assert.False(new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().AKTIF);
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunAktif", "urun_json", Json(urun))));
            Assert.True(new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().AKTIF);
            var ikinciKategori = new TBL_URUN_KATEGORI { ADI = "Soguk " + ad };
            new BLL_KATEGORI().Add(ikinciKategori);
            // urunIDListesi lists product IDs, each followed by a comma.
            Assert.Equal(1, Sonuc(Api<YonetimController>("KategoriHizliUrunGuncelle", "alt_kategori_json", Json(ikinciKategori), "urunIDListesi", urunID + ",")));
            // The product now sits in the second category.
            Assert.Equal(ikinciKategori.ID, new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().KATEGORI_ID);
            // The first category has no products left, so it is deleted.
            Assert.Equal(1, Sonuc(Api<YonetimController>("KategoriSil", "kategori_id", kategori.ID.ToString())));
            Assert.Empty(new BLL_KATEGORI().GetAll(a => a.ID == kategori.ID));
        }

        [Fact]
        public void CategoriesUnitsPricesAndTypesAreKeptThroughThePages()
        {
            string ad = Yeni();
            // ID -1 adds the measure unit.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("BirimEkleGuncelle", "birim_json", Json(new TBL_BIRIM { ID = -1, ADI = "Kasa " + ad }))));
            // Searched in lower case.
            int birim = (int)Sayfa<MELRAVEX_SERVIS>("BirimListesi", "aranan", "kasa " + ad, "skip", "0", "take", "5")["SonucObject"].Single()["ID"];

            // A top category (PARENT_ID 0) and one under it; a category with one under it is not deleted.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("KategoriEkleGuncelle", "kategori_json", Json(new TBL_URUN_KATEGORI { ID = -1, ADI = "Tatli " + ad, PARENT_ID = 0 }))));
            string ustAdi = "Tatli " + ad, altAdi = "Sutlu " + ad;
            TBL_URUN_KATEGORI ust = new BLL_KATEGORI().GetAll(a => a.ADI == ustAdi).Single();
            // A posted PARENT_ID of 0 is stored as null, as -1 is through the API.
            Assert.Null(ust.PARENT_ID);
            // A child category under the top one.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("KategoriEkleGuncelle", "kategori_json", Json(new TBL_URUN_KATEGORI { ID = -1, ADI = "Sutlu " + ad, PARENT_ID = ust.ID }))));
            int alt = new BLL_KATEGORI().GetAll(a => a.ADI == altAdi).Single().ID;
            // Read back by ID.
            Assert.Equal("Sutlu " + ad, (string)Sayfa<MELRAVEX_SERVIS>("KategoriGetirByID", "kategori_id", alt.ToString())["SonucObject"]["ADI"]);
            // KategorilerYonetim lists the child under its parent in ALT_KATEGORILER.
            Assert.Equal(new[] { alt }, Idler(Sayfa<MRC_SERVIS>("KategorilerYonetim")["SonucObject"].Single(k => (int)k["PARENT_KATEGORI"]["ID"] == ust.ID)["ALT_KATEGORILER"]));
            // A category that has a child is refused with 0.
            Assert.Equal(0, Sonuc(Sayfa<MELRAVEX_SERVIS>("KategoriSil", "kategori_id", ust.ID.ToString())));

            // A unit of a product: the page adds it with the prices posted (none: zero), then writes the prices.
            var urun = new TBL_URUN { ADI = "Kazandibi " + ad, AKTIF = true };
            // Added straight through BLL, with no unit.
            new BLL_URUN().Add(urun);
            var yeniBirim = new TBL_URUN_BIRIM { ID = -1, URUN_ID = urun.ID, BIRIM_ID = birim, ANA_BIRIM = true, BIRIM_DEGER = 1, ANA_BIRIM_DEGER = 1 };
            // An empty alis_fiyati and a satis_fiyati of "0" both give prices of 0.
            JObject kayit = Sayfa<MELRAVEX_SERVIS>("UrunBirimEkleGuncelle", "urunbirim_json", Json(yeniBirim), "alis_fiyati", "", "satis_fiyati", "0");
            // The new ID is copied back so the next post updates this unit instead of adding one.
            yeniBirim.ID = (int)kayit["SonucObject"]["ID"];
            string ub = yeniBirim.ID.ToString();
            Assert.Equal((0m, 0m), (Fiyat(yeniBirim.ID, 1), Fiyat(yeniBirim.ID, 2)));
            // Posted again with prices, which are then written.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunBirimEkleGuncelle", "urunbirim_json", Json(yeniBirim), "alis_fiyati", "4.5", "satis_fiyati", "12.75")));
            Assert.Equal((4.5m, 12.75m), (Fiyat(yeniBirim.ID, 1), Fiyat(yeniBirim.ID, 2)));
            var ikinciUrun = new TBL_URUN { ADI = "Keskul " + ad, AKTIF = true };
            new BLL_URUN().Add(ikinciUrun);
            // A new unit posted with prices gets them in the same call.
            int fiyatli = (int)Sayfa<MELRAVEX_SERVIS>("UrunBirimEkleGuncelle", "urunbirim_json", Json(new TBL_URUN_BIRIM { ID = -1, URUN_ID = ikinciUrun.ID, BIRIM_ID = birim,
                ANA_BIRIM = true, BIRIM_DEGER = 1, ANA_BIRIM_DEGER = 1 }), "alis_fiyati", "4.5", "satis_fiyati", "12.75")["SonucObject"]["ID"];
            Assert.Equal((4.5m, 12.75m), (Fiyat(fiyatli, 1), Fiyat(fiyatli, 2)));
            // An empty purchase price leaves it as it is.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("HizliFiyatGuncelle", "urunbirim_id", ub, "alis_fiyati", "", "satis_fiyati", "13.5")));
            // The purchase price stays 4.5 and the sale price becomes 13.5.
            Assert.Equal((4.5m, 13.5m), (Fiyat(yeniBirim.ID, 1), Fiyat(yeniBirim.ID, 2)));
            // The unit's two prices, its measure unit, the product's one unit, and the quick price
            // list with two entries under ITEMS.
            Assert.Equal(2, Sayfa<MELRAVEX_SERVIS>("urunFiyatGetirByUrunBirim", "urun_birim_id", ub)["SonucObject"].Count());
            Assert.Equal(birim, (int)Sayfa<MELRAVEX_SERVIS>("UrunBirimGetirByIUrunBirimID", "urun_birim_id", ub)["SonucObject"]["BIRIM_ID"]);
            Assert.Equal(new[] { yeniBirim.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("UrunBirimListesi", "parenturunID", urun.ID.ToString())["SonucObject"]));
            Assert.Equal(2, Sayfa<MELRAVEX_SERVIS>("UrunBirimHizliFiyatListesi", "arama_id", urun.ID.ToString(), "kayit_tipi", "1")["SonucObject"].Single()["ITEMS"].Count());

            // Prices sent by the ERP are matched by their ERP id; the sale price of priority 99 is the unit's price.
            TBL_URUN_FIYAT satis = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == yeniBirim.ID && a.FIYAT_TIP == 2).Single();
            // The ERP id is set directly on the sale price row.
            satis.ERP_ID = "ERP-" + ad;
            new BLL_URUN_FIYAT().Update(satis);
            // The posted price names no unit, so it is matched by ERP_ID alone.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("TopluUrunFiyatGuncelle", "guncellenecek_urun_fiyat_json",
                Json(new[] { new TBL_URUN_FIYAT { ERP_ID = satis.ERP_ID, FIYAT = 55, FIYAT_TIP = 2, ONCELIK = 99 } }))));
            // Both the price row and the unit's own FIYAT become 55.
            Assert.Equal((55m, 55m), (Fiyat(yeniBirim.ID, 2), new BLL_URUN_BIRIM().GetAll(a => a.ID == yeniBirim.ID).Single().FIYAT.Value));

            // The category's products without a type get the type given; 0 clears it.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("KategoriHizliUrunGuncelle", "alt_kategori_json", Json(new TBL_URUN_KATEGORI { ID = alt }), "urunIDListesi", urun.ID + ",")));
            // Gives type 2 to the category's products; this product is among them because it was
            // moved into the category just above.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("KategriUrunTipiEkleGuncelle", "kategori_id", alt.ToString(), "tip_id", "2")));
            Assert.Equal((byte?)2, new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().URUN_TIP);
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("KategriUrunTipiEkleGuncelle", "kategori_id", alt.ToString(), "tip_id", "0")));
            // Sending 0 stored the type as null.
            Assert.Null(new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().URUN_TIP);

            // Reloaded so that the posted JSON matches the current row.
            urun = new BLL_URUN().GetAll(a => a.ID == urun.ID).Single();
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunPasif", "urun_json", Json(urun))));
            Assert.False(new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().AKTIF);
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunAktif", "urun_json", Json(urun))));

            // A unit in use is not deleted; an unused measure unit is.
            Assert.Equal(0, Sonuc(Sayfa<MELRAVEX_SERVIS>("BirimSil", "birim_id", birim.ToString())));
            // An order line that names the unit.
            var satir = new TBL_SIPARIS_DETAY { URUN_BIRIM_ID = yeniBirim.ID, MIKTAR = 1 };
            new BLL_SIPARIS_DETAY().Add(satir);
            // A unit named by an order line is refused with 0 and stays.
            Assert.Equal(0, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunBirimSil", "urunbirim_id", ub)));
            Assert.Single(new BLL_URUN_BIRIM().GetAll(a => a.ID == yeniBirim.ID));
            // The order line is removed again.
            new BLL_SIPARIS_DETAY().Delete(satir);
            var bosBirim = new TBL_BIRIM { ADI = "Bos " + ad };
            new BLL_BIRIM().Add(bosBirim);
            // (BirimSenkronizasyon empties TBL_BIRIM and numbers anew: product units another job left may name this id.)
            bool kullanilan = new BLL_URUN_BIRIM().GetAll(a => a.BIRIM_ID == bosBirim.ID).Any();
            Assert.Equal(kullanilan ? 0 : 1, Sonuc(Sayfa<MELRAVEX_SERVIS>("BirimSil", "birim_id", bosBirim.ID.ToString())));
        }

        [Fact]
        public void OptionsAndDiscountsAreKeptThroughTheApiAndThePages()
        {
            string ad = Yeni();
            // A priced product and its unit.
            var (urun, urunBirim) = Urun("Tost " + ad);

            // An option with a group and a choice in the group, given to the product's unit.
            JObject ozellik = Api<YonetimController>("OzellikEkleGuncelle", "ozellik_json", Json(new TBL_OZELLIK { ID = -1, ADI = "Sos " + ad }));
            int ozellikID = (int)ozellik["SonucObject"]["ID"];
            // A new option comes back with SECENEK 1 and Sonuc 1.
            Assert.Equal((1, 1), ((int)ozellik["SonucObject"]["SECENEK"], Sonuc(ozellik)));
            // Found by its lower-case name.
            Assert.Equal(new[] { ozellikID }, Idler(Api<YonetimController>("OzellikListesi", "aranan", "sos " + ad, "skip", "0", "take", "5")["SonucObject"]));
            // OzellikGrupID -1 adds a group named Acili under the option, and its ID is read back.
            int grup = (int)Api<YonetimController>("OzellikParentEkleGuncelle", "OzellikID", ozellikID.ToString(), "OzellikGrupID", "-1", "OzellikGrupAdi", "Acili")["SonucObject"]["ID"];
            Assert.Equal(new[] { grup }, Idler(Api<YonetimController>("OzellikParentListesi", "ozellikID", ozellikID.ToString())["SonucObject"]));
            // A choice inside the group, priced at 2.5.
            Assert.Equal(1, Sonuc(Api<YonetimController>("OzellikSecenekEkleGuncelle", "ozelliksecenek_json",
                Json(new TBL_OZELLIK_SECENEK { ID = -1, OZELLIK_ID = ozellikID, OZELLIK_PARENT_ID = grup, ADI = "Harissa", FIYAT = 2.5m, SIRA = 1 }))));
            JObject secenekler = Api<YonetimController>("OzellikSecenekListesi", "parentozellikID", ozellikID.ToString());
            // The choices come in SonucObject and the option itself in SonucObject_1.
            Assert.Equal(("Harissa", ozellikID), ((string)secenekler["SonucObject"].Single()["ADI"], (int)secenekler["SonucObject_1"]["ID"]));
            // The option is given to the product's unit.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunBirimOzellikEkleGuncelle", "secilen_ozellik_id", ozellikID.ToString(), "urun_birimID", urunBirim.ID.ToString())));
            Assert.Equal(ozellikID, (int)Api<YonetimController>("OzellikGetirByUrunBirimID", "urunBirimID", urunBirim.ID.ToString())["SonucObject"].Single()["OZELLIK_ID"]);

            // The pages: the product's options, the unit's option with its choices, a second option in its place.
            JObject urunOzellikleri = Sayfa<MELRAVEX_SERVIS>("UrunOzellikListesi", "urun_id", urun.ID.ToString());
            // The product's options: just this one.
            Assert.Equal((1, ozellikID), (Sonuc(urunOzellikleri), (int)urunOzellikleri["SonucObject"].Single()["OZELLIK_ID"]));
            // The unit's option list names the choice.
            Assert.Equal("Harissa", (string)Sayfa<MELRAVEX_SERVIS>("UrunBirimBazliOzellikListesi", "urun_birim_id", urunBirim.ID.ToString())["SonucObject"].Single()["OZELLIK_SECENEK_ADI"]);
            // A second option, with one choice that has no group.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("OzellikEkleGuncelle", "ozellik_json", Json(new TBL_OZELLIK { ID = -1, ADI = "Ekmek " + ad }))));
            int ekmek = (int)Sayfa<MELRAVEX_SERVIS>("OzellikListesi", "aranan", "ekmek " + ad, "skip", "0", "take", "5")["SonucObject"].Single()["ID"];
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("OzellikSecenekEkleGuncelle", "ozelliksecenek_json", Json(new TBL_OZELLIK_SECENEK { ID = -1, OZELLIK_ID = ekmek, ADI = "Kepekli" }))));
            int kepekli = (int)Sayfa<MELRAVEX_SERVIS>("OzellikSecenekListesi", "parentozellikID", ekmek.ToString())["SonucObject"].Single()["ID"];
            // Given to the same unit.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunBirimOzellikEkleGuncelle", "secilen_ozellik_id", ekmek.ToString(), "urun_birimID", urunBirim.ID.ToString())));
            // Single shows the unit now holds only the second option.
            Assert.Equal(ekmek, (int)Sayfa<MELRAVEX_SERVIS>("OzellikGetirByUrunBirimID", "urunBirimID", urunBirim.ID.ToString())["SonucObject"].Single()["OZELLIK_ID"]);

            // Deleting a group leaves its choices without a group.
            Assert.Equal(1, Sonuc(Api<YonetimController>("OzellikSil", "ozellik_id", grup.ToString())));
            // The first option's choice now has no group.
            Assert.Null(new BLL_OZELLIK_SECENEK().GetAll(a => a.OZELLIK_ID == ozellikID).Single().OZELLIK_PARENT_ID);
            // The second option's choice is deleted, then the option itself.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("OzellikSecenekSil", "ozelliksecenek_id", kepekli.ToString())));
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("OzellikSil", "ozellik_id", ekmek.ToString())));

            // Discounts.
            Assert.Equal(1, Sonuc(Api<YonetimController>("IndirimEkleGuncelle", "indirim_json", Json(new TBL_INDIRIM { ID = -1, ADI = "Ogrenci " + ad, ORAN = 10 }))));
            // Found by its lower-case name and read into a TBL_INDIRIM so it can be edited.
            TBL_INDIRIM indirim = Api<YonetimController>("IndirimListesi", "aranan", "ogrenci " + ad, "skip", "0", "take", "5")["SonucObject"].Single().ToObject<TBL_INDIRIM>();
            indirim.ORAN = 15;
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("IndirimEkleGuncelle", "indirim_json", Json(indirim))));
            // ORAN comes back as 15.
            Assert.Equal(15, (double)Sayfa<MELRAVEX_SERVIS>("IndirimListesi", "aranan", "ogrenci " + ad, "skip", "0", "take", "5")["SonucObject"].Single()["ORAN"]);
            // Deleted through the page.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("IndirimSil", "indirim_id", indirim.ID.ToString())));
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("IndirimEkleGuncelle", "indirim_json", Json(new TBL_INDIRIM { ID = -1, ADI = "Personel " + ad, ORAN = 20 }))));
            string personelAdi = "Personel " + ad;
            // Found by name, since the save's answer is only checked for its status.
            int personel = new BLL_INDIRIM().GetAll(a => a.ADI == personelAdi).Single().ID;
            Assert.Equal(1, Sonuc(Api<YonetimController>("IndirimSil", "indirim_id", personel.ToString())));
            // Both discounts are gone.
            Assert.Empty(new BLL_INDIRIM().GetAll(a => a.ID == personel || a.ID == indirim.ID));
        }

        [Fact]
        public void ProductsAreRoutedToRegionsAndSectionsThroughTheApiAndThePages()
        {
            string ad = Yeni();
            var kategori = new TBL_URUN_KATEGORI { ADI = "Izgara " + ad };
            new BLL_KATEGORI().Add(kategori);
            // A priced product in the new category.
            var (urun, _) = Urun("Kofte " + ad, kategori.ID);
            // Two regions and a section, all made through BLL.
            var bolgeler = new[] { new TBL_BOLGE { ADI = "Salon " + ad }, new TBL_BOLGE { ADI = "Bahce " + ad } };
            foreach (var b in bolgeler) new BLL_BOLGE().Add(b);
            var bolum = new TBL_BOLUM { ADI = "Izgara " + ad };
            new BLL_BOLUM().Add(bolum);
            // The IDs as text, the way the form fields carry them.
            string u = urun.ID.ToString(), s = bolum.ID.ToString(), b1 = bolgeler[0].ID.ToString(), b2 = bolgeler[1].ID.ToString();

            // The product to the first region, its category to the second; a region has one route of a product.
            Assert.Contains(urun.ID, Api<YonetimController>("UrunBolgeBolumRotasizUrunleriGetir")["SonucObject"].Select(a => (int)a["URUN_ID"]));
            // kayit_tipi 1 routes the product to the first region's section.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunBolgeBolumEkleGuncelle", "kayit_id", u, "kayit_tipi", "1", "bolge_id", b1, "bolum_id", s)));
            JObject ikinci = Api<YonetimController>("UrunBolgeBolumEkleGuncelle", "kayit_id", u, "kayit_tipi", "1", "bolge_id", b1, "bolum_id", s);
            // The same route again is refused with 0 and this message.
            Assert.Equal((0, "Belirtilen bölge için mevcut bir rota belirtilmiş. Bölgenin birden fazla rotası olamaz."), (Sonuc(ikinci), (string)ikinci["SonucMesaji"]));
            // kayit_tipi 2 routes the category to the second region.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunBolgeBolumEkleGuncelle", "kayit_id", kategori.ID.ToString(), "kayit_tipi", "2", "bolge_id", b2, "bolum_id", s)));
            // The product's routes hold both its own and its category's.
            JToken rotalar = Api<YonetimController>("UrunBolgeBolumListesiView", "arama_id", u, "kayit_tipi", "1")["SonucObject"].Single()["KAYITLAR"];
            // Listed in this order: Bahce, then Salon.
            Assert.Equal(new[] { "Bahce " + ad, "Salon " + ad }, rotalar.Select(r => (string)r["BOLGE_ADI"]));
            // The category view lists two regions under BolgeleriVar.
            Assert.Equal(2, Sayfa<MRC_SERVIS>("UrunBolgeBolumListesiView", "arama_id", kategori.ID.ToString(), "kayit_tipi", "2")["SonucObject"].Single()["BolgeleriVar"].Count());
            // Now that it has routes, the product is no longer listed as routeless.
            Assert.DoesNotContain(urun.ID, Api<YonetimController>("UrunBolgeBolumRotasizUrunleriGetir")["SonucObject"].Select(a => (int)a["URUN_ID"]));

            // One route deleted by its id, the rest of the product's routes to that section in every region (-1).
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunBolgeBolumSil", "urunbolgebolum_id", rotalar.First()["ID"].ToString())));
            // bolge_id -1 covers every region. Its answer is not checked; only the absence of any
            // remaining route for the product is.
            Api<YonetimController>("UrunBolgeBolumHedefRotaSil", "kayit_id", u, "kayit_tipi", "1", "bolge_id", "-1", "bolum_id", s);
            Assert.Empty(new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID));

            // The pages: by product, then by category; cleared by product and by category.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunBolgeBolumEkleGuncelle", "kayit_id", u, "kayit_tipi", "1", "bolge_id", b1, "bolum_id", s)));
            // The page clears the product's routes.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("UrunBolgeBolumTemizle", "urun_id", u)));
            // The page method asdasd, given the category, the second region and the section,
            // leaves the product with one route in that region.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("asdasd", "kategori_id", kategori.ID.ToString(), "bolge_id", b2, "bolum_id", s)));
            int bahce = bolgeler[1].ID;
            Assert.Single(new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bahce));
            // That route is removed by category, region and section.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("KategoriBolgeBolumSil", "kategori_id", kategori.ID.ToString(), "bolge_id", b2, "bolum_id", s)));
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("UrunBolgeBolumEkleGuncelle", "kayit_id", u, "kayit_tipi", "1", "bolge_id", b1, "bolum_id", s)));
            // The page clears every route of the category.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("KategoriBolgeBolumTemizle", "kategori_id", kategori.ID.ToString())));
            Assert.Empty(new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID));

            // A passive product loses its routes and gets none.
            Api<YonetimController>("UrunBolgeBolumEkleGuncelle", "kayit_id", u, "kayit_tipi", "1", "bolge_id", b1, "bolum_id", s);
            // Making the product passive removed its routes.
            Assert.Equal(1, Sonuc(Api<YonetimController>("UrunPasif", "urun_json", Json(urun))));
            Assert.Empty(new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID));
            JObject pasif = Api<YonetimController>("UrunBolgeBolumEkleGuncelle", "kayit_id", u, "kayit_tipi", "1", "bolge_id", b1, "bolum_id", s);
            // A passive product gets no route: 0 with this message.
            Assert.Equal((0, "Bu ürün şuanda deaktif durumda. Aktif olmayan ürün için rota tanımlanamaz."), (Sonuc(pasif), (string)pasif["SonucMesaji"]));
        }

        // The images of categories and products are written under the web application's resimler folder,
        // which only the running host has: through the Web API.
        [Fact]
        public void CategoryAndProductImagesAreWrittenUnderTheApplicationsFolder()
        {
            // The running host writes the image files, and the test reads them back from disk.
            string url = WebApiTests.StartWebApi(), ad = Yeni();
            string resim;
            // A 92 by 46 PNG in one colour, sent as Base64.
            using (var bitmap = new Bitmap(92, 46))
            using (var akis = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.OrangeRed);
                bitmap.Save(akis, ImageFormat.Png);
                resim = Convert.ToBase64String(akis.ToArray());
            }
            var (urun, _) = Urun("Resimli " + ad);
            // Climbs three levels from the test's base directory and adds 007_TELVILIN, the
            // application folder the image paths are relative to. TrimEnd drops a trailing '/' so
            // it does not count as a level.
            string uygulama = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')))), "007_TELVILIN");
            using (var client = new HttpClient())
            {
                // Pairs alanlar into form fields: the item at index 2i is a name and the item at
                // 2i+1 is its value.
                JObject Gonder(string eylem, params string[] alanlar) => JObject.Parse(client.PostAsync(url + "api/Yonetim/" + eylem,
                    new FormUrlEncodedContent(Enumerable.Range(0, alanlar.Length / 2).Select(i => new KeyValuePair<string, string>(alanlar[2 * i], alanlar[2 * i + 1]))))
                    .Result.Content.ReadAsStringAsync().Result);

                // The category is posted with ID -1 and the image in base64.
                Assert.Equal(1, Sonuc(Gonder("KategoriEkleGuncelle", "kategori_json", Json(new TBL_URUN_KATEGORI { ID = -1, ADI = "Resimli " + ad, PARENT_ID = -1 }), "base64", resim)));
                urun.ADI = "Resimli " + ad;
                // The product is posted with its ID and the same image.
                JObject urunKaydi = Gonder("UrunEkleGuncelle", "urun_json", Json(urun), "base64", resim);
                Assert.Equal(1, Sonuc(urunKaydi));

                string kategoriAdi = "Resimli " + ad;
                string kategoriResmi = new BLL_KATEGORI().GetAll(a => a.ADI == kategoriAdi).Single().RESIM;
                string urunResmi = new BLL_URUN().GetAll(a => a.ID == urun.ID).Single().RESIM;
                // The category's image sits under kategoriler/-1/, using the ID that was posted,
                // while the product's sits under its own ID.
                Assert.StartsWith("/resimler/kategoriler/-1/", kategoriResmi);
                Assert.StartsWith("/resimler/urunler/" + urun.ID + "/", urunResmi);
                foreach (string yol in new[] { kategoriResmi, urunResmi })
                {
                    string dosya = uygulama + yol;
                    // Each saved file is a JPEG five times the sent size in each direction: 92×46
                    // becomes 460×230.
                    using (var kaydedilen = Image.FromFile(dosya))
                        Assert.Equal((460, 230, ImageFormat.Jpeg.Guid), (kaydedilen.Width, kaydedilen.Height, kaydedilen.RawFormat.Guid));
                    // The file is removed once checked.
                    File.Delete(dosya);
                }
            }
        }
    }

    public class ReceteTests : AyarPersonelKatalogTemeli
    {
        /// <summary>
        /// A product with only a name, used for recipe lines.
        /// </summary>
        static int Urun(string ad)
        {
            var urun = new TBL_URUN { ADI = ad, AKTIF = true };
            new BLL_URUN().Add(urun);
            return urun.ID;
        }

        /// <summary>
        /// The form of one recipe line. A recipe of -1 opens a new recipe, satirTuru is the line
        /// type, and miktar goes as text so both a decimal comma and a decimal point can be tried.
        /// </summary>
        static string[] SatirAlanlari(int recete, string receteAdi, int urun, short satirTuru, string miktar) => new[]
        {
            "recete_id", recete.ToString(), "recete_adi", receteAdi, "recete_detay_urun_id", urun.ToString(), "recete_detay_fire_faktoru", "0",
            "recete_detay_uinfo1", "1", "recete_detay_uinfo2", "1", "recete_detay_line_type", satirTuru.ToString(), "recete_detay_birim", "1",
            "recete_detay_miktar", miktar
        };

        [Fact]
        public void RecipesAreBuiltAndChangedThroughTheApi()
        {
            string ad = Yeni(), adi = "Lahmacun " + ad;
            int ana = Urun(adi), kiyma = Urun("Kiyma " + ad);
            // Before any recipe exists, the product check answers 2.
            Assert.Equal(2, Sonuc(Api<YonetimController>("ReceteAnaUrunKontrol", "urun_id", ana.ToString()))); // may be a main product

            // The main product's line (type 4) opens the recipe; an ingredient line (0) is added to it.
            JObject acilan = Api<YonetimController>("ReceteDetayEkleGuncelle", SatirAlanlari(-1, adi + " Reçetesi", ana, 4, "1"));
            Assert.Equal(1, Sonuc(acilan));
            // The new recipe's LOGICALREF; the recipe has the product as MAINPRODREF.
            int recete = (int)acilan["SonucObject"]["LOGICALREF"];
            Assert.Equal(ana, (int)acilan["SonucObject"]["MAINPRODREF"]);
            // An ingredient line added to an open recipe answers 2, and "0,25" with a comma is
            // read as 0.25.
            JObject eklenen = Api<YonetimController>("ReceteDetayEkleGuncelle", SatirAlanlari(recete, adi + " Reçetesi", kiyma, 0, "0,25"));
            Assert.Equal((2, 0.25), (Sonuc(eklenen), (double)eklenen["SonucObject"]["AMOUNT"]));
            string satir = eklenen["SonucObject"]["LOGICALREF"].ToString(), r = recete.ToString();
            // Now that the product is a recipe's main one, the check answers 1.
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteAnaUrunKontrol", "urun_id", ana.ToString())));

            // The recipe is found by its product name.
            Assert.Equal(new[] { recete }, Idler(Api<YonetimController>("ReceteListesi", "aranan", adi)["SonucObject"], "LOGICALREF"));
            // The line list names both products.
            Assert.Equal(new[] { "Kiyma " + ad, adi }, Api<YonetimController>("ReceteDetayListesi", "recete_id", r)["SonucObject"].Select(a => (string)a["GIREN_URUN_ADI"]).OrderBy(a => a));
            Assert.Equal(new[] { kiyma }, Api<YonetimController>("UrunBazliReceteDetaylari", "anaUrunID", ana.ToString())["SonucObject"].Select(a => (int)a["ITEMREF"])); // the ingredients
            // The recipe is found by its main product.
            Assert.Equal(recete, (int)Api<YonetimController>("ReceteGetirByUrunID", "urun_id", ana.ToString())["SonucObject"]["LOGICALREF"]);
            // The recipe comes with its two lines.
            Assert.Equal(2, Api<YonetimController>("ReceteVeDetaylari", "aranan", adi)["SonucObject"].Single()["ReceteDetaylari"].Count());

            // "0.3", written with a point, is accepted here.
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteDetayMiktarGuncelle", "recete__detay_id", satir, "recete__detay_miktar", "0.3")));
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteDetayFireGuncelle", "recete__detay_id", satir, "recete__fire_faktoru", "5")));
            // Sets line type 2 on the ingredient line.
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteDetayTipGuncelle", "recete_detay_json", Json(new LG_001_BOMLINE { LOGICALREF = int.Parse(satir), ITEMREF = kiyma }),
                "recete_id", r, "recete__detay_tipi", "2")));
            // Sets SECILEBILIR to 1 and GORULEBILIR to 0.
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteDetayDurumGuncelle", "recete_detay_json", Json(new LG_001_BOMLINE { LOGICALREF = int.Parse(satir) }),
                "recete__detay_secilebilir", "1", "recete__detay_gorulebilir", "0")));
            int kiymaRef = int.Parse(satir);
            LG_001_BOMLINE kiymaSatiri = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == kiymaRef).Single();
            // All five changes are on the stored line.
            Assert.Equal((0.3, 5.0, (short?)2, (short?)1, (short?)0), (kiymaSatiri.AMOUNT.Value, kiymaSatiri.SCRAPFACT.Value, kiymaSatiri.LINETYPE, kiymaSatiri.SECILEBILIR, kiymaSatiri.GORULEBILIR));
            // The recipe is renamed by its LOGICALREF.
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteEkleGuncelle", "recete_json", Json(new LG_001_BOMASTER { LOGICALREF = recete, NAME = adi + " (tek kişilik)" }))));

            // Deleting the main product's line frees the recipe's main product; deleting the recipe takes its lines.
            int anaSatir = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == recete && a.LINETYPE == 4).Single().LOGICALREF;
            // Deleting the type 4 line empties MAINPRODREF.
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteDetaySil", "recete__detay_id", anaSatir.ToString())));
            Assert.Null(new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == recete).Single().MAINPRODREF);
            Assert.Equal(1, Sonuc(Api<YonetimController>("ReceteSil", "recete_id", r)));
            // Deleting the recipe removed its remaining lines.
            Assert.Empty(new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == recete));
        }

        [Fact]
        public void RecipesAreBuiltAndChangedThroughThePages()
        {
            string ad = Yeni(), adi = "Pide " + ad;
            int ana = Urun(adi), peynir = Urun("Peynir " + ad);

            // A product without a recipe gets an empty one named after it.
            JObject yeni = Sayfa<MELRAVEX_SERVIS>("ReceteGetirByUrunID", "urun_id", ana.ToString());
            // The new recipe is named after the product plus " Reçetesi" and has the product as
            // MAINPRODREF.
            Assert.Equal((adi + " Reçetesi", ana), ((string)yeni["SonucObject"]["NAME"], (int)yeni["SonucObject"]["MAINPRODREF"]));
            int recete = (int)yeni["SonucObject"]["LOGICALREF"];
            string r = recete.ToString();

            // Through the page both lines answer 2, the main line too, since the recipe already
            // exists.
            Assert.Equal(2, Sonuc(Sayfa<MRC_SERVIS>("ReceteDetayEkleGuncelle", SatirAlanlari(recete, adi + " Reçetesi", ana, 4, "1"))));
            Assert.Equal(2, Sonuc(Sayfa<MRC_SERVIS>("ReceteDetayEkleGuncelle", SatirAlanlari(recete, adi + " Reçetesi", peynir, 0, "0,15"))));
            // The product is now a recipe's main one.
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("ReceteAnaUrunKontrol", "urun_id", ana.ToString())));
            Assert.Equal(new[] { recete }, Idler(Sayfa<MELRAVEX_SERVIS>("ReceteListesi", "aranan", adi)["SonucObject"], "LOGICALREF"));
            JToken satirlar = Sayfa<MELRAVEX_SERVIS>("ReceteDetayListesi", "recete_id", r)["SonucObject"];
            // The lines come in LINETYPE order, 0 then 4, so satirlar[0] is the ingredient.
            Assert.Equal(new short[] { 0, 4 }, satirlar.Select(a => (short)a["LINETYPE"]));
            string satir = satirlar[0]["LOGICALREF"].ToString();
            // "0,15" was stored as 0.15.
            Assert.Equal(0.15, (double)satirlar[0]["AMOUNT"]);

            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("ReceteDetayMiktarGuncelle", "recete__detay_id", satir, "recete__detay_miktar", "0.2")));
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("ReceteDetayFireGuncelle", "recete__detay_id", satir, "recete__fire_faktoru", "3")));
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("ReceteDetayTipGuncelle", "recete_detay_json", Json(new LG_001_BOMLINE { LOGICALREF = int.Parse(satir), ITEMREF = peynir }),
                "recete_id", r, "recete__detay_tipi", "2")));
            int peynirRef = int.Parse(satir);
            LG_001_BOMLINE peynirSatiri = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == peynirRef).Single();
            // Amount, scrap factor and type have changed on the stored line.
            Assert.Equal((0.2, 3.0, (short?)2), (peynirSatiri.AMOUNT.Value, peynirSatiri.SCRAPFACT.Value, peynirSatiri.LINETYPE));

            // LOGICALREF -1 adds an empty recipe.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("ReceteEkleGuncelle", "recete_json", Json(new LG_001_BOMASTER { LOGICALREF = -1, NAME = "Bos " + ad }))));
            string bosAdi = "Bos " + ad;
            int bos = new BLL_LG_001_BOMASTER().GetAll(a => a.NAME == bosAdi).Single().LOGICALREF;
            // Posting its LOGICALREF renames it.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("ReceteEkleGuncelle", "recete_json", Json(new LG_001_BOMASTER { LOGICALREF = bos, NAME = "Dolu " + ad }))));
            Assert.Equal("Dolu " + ad, new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == bos).Single().NAME);

            // satirlar[1] is the main line.
            int anaSatir = (int)satirlar[1]["LOGICALREF"];
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("ReceteDetaySil", "recete__detay_id", anaSatir.ToString())));
            // Deleting it emptied MAINPRODREF.
            Assert.Null(new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == recete).Single().MAINPRODREF);
            Assert.Equal(1, Sonuc(Sayfa<MELRAVEX_SERVIS>("ReceteSil", "recete_id", r)));
            // Both the recipe and its lines are gone.
            Assert.Empty(new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == recete));
            Assert.Empty(new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == recete));
        }

        [Fact]
        public void TheMainLineKeepsItsTypeAndAProductIsTheMainOneOfOneRecipe()
        {
            string ad = Yeni();
            int ana = Urun("Borek " + ad), diger = Urun("Su Boregi " + ad);
            // Two recipes, each opened by its own product's main line.
            int recete = (int)Api<YonetimController>("ReceteDetayEkleGuncelle", SatirAlanlari(-1, "Borek", ana, 4, "1"))["SonucObject"]["LOGICALREF"];
            int ikinci = (int)Api<YonetimController>("ReceteDetayEkleGuncelle", SatirAlanlari(-1, "Su Boregi", diger, 4, "1"))["SonucObject"]["LOGICALREF"];
            // The first recipe's main line.
            int anaSatir = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == recete && a.LINETYPE == 4).Single().LOGICALREF;
            // ana is added to the second recipe as an ingredient.
            int ikinciSatir = (int)Api<YonetimController>("ReceteDetayEkleGuncelle", SatirAlanlari(ikinci, "Su Boregi", ana, 0, "1"))["SonucObject"]["LOGICALREF"];

            JObject tur = Api<YonetimController>("ReceteDetayTipGuncelle", "recete_detay_json", Json(new LG_001_BOMLINE { LOGICALREF = anaSatir, ITEMREF = ana }),
                "recete_id", recete.ToString(), "recete__detay_tipi", "0");
            // The main line's type cannot be changed: 2 with this message.
            Assert.Equal((2, "Ana ürünün türü değiştirilemez"), (Sonuc(tur), (string)tur["SonucMesaji"]));
            // ana is the main product of the first recipe already: it is not made the second one's.
            Assert.Equal(0, Sonuc(Api<YonetimController>("ReceteDetayTipGuncelle", "recete_detay_json", Json(new LG_001_BOMLINE { LOGICALREF = ikinciSatir, ITEMREF = ana }),
                "recete_id", ikinci.ToString(), "recete__detay_tipi", "4")));
            // The line stayed an ingredient, type 0.
            Assert.Equal((short?)0, new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == ikinciSatir).Single().LINETYPE);
        }

        [Fact]
        public void TheIntegrationListsRecipesForItsOneTimeCodeOnly()
        {
            // Makes sure the settings row exists.
            Api<OrtakController>("SistemAyariGetir");
            // once is restored in finally.
            SBT_SISTEM once = new BLL_SISTEM().GetAll().First();
            try
            {
                Ayarlar ayar = JsonConvert.DeserializeObject<Ayarlar>(once.AYAR_JSON ?? "{}");
                ayar.ENT_AKTIF = false;
                // The API writes the link and social JSON together with the settings, so the
                // current ones are sent back unchanged.
                string link = once.LINK_JSON ?? "{}", sosyal = once.SOSYAL_JSON ?? "{}";
                Assert.Equal(1, Sonuc(Api<AyarlarController>("AyarlarJSONGuncelle", "ayar_json", Json(ayar), "link_json", link, "sosyal_json", sosyal)));
                // With integration off, the answer is this message whatever code is given.
                Assert.Equal("Firmanın entegrasyon modülü aktif değil.", (string)Api<EntegrasyonController>("ReceteListesi", "tekKullanimlikSifre", "123456")["SonucMesaji"]);

                // A six-digit code.
                string kod = new Random().Next(100000, 999999).ToString();
                ayar.ENT_AKTIF = true;
                ayar.ENT_TEK_KULLANIMLIK_SIFRE = kod;
                Assert.Equal(1, Sonuc(Api<AyarlarController>("AyarlarJSONGuncelle", "ayar_json", Json(ayar), "link_json", link, "sosyal_json", sosyal)));
                // With integration on, an empty code gives this message.
                Assert.Equal("Kod bilgisi girilmemiş", (string)Api<EntegrasyonController>("ReceteListesi", "tekKullanimlikSifre", "")["SonucMesaji"]);

                // A product with a recipe, made after the code was stored.
                int ana = Urun("Manti " + Yeni());
                int recete = (int)Api<YonetimController>("ReceteDetayEkleGuncelle", SatirAlanlari(-1, "Manti", ana, 4, "1"))["SonucObject"]["LOGICALREF"];
                JObject liste = Api<EntegrasyonController>("ReceteListesi", "tekKullanimlikSifre", kod);
                Assert.Equal(1, Sonuc(liste));
                // The recipe is among those listed for the code.
                Assert.Contains(recete, liste["SonucObject"].Select(a => (int)a["Recete"]["BOMMASTERREF"]));

                // The code is used up: a new one is made.
                Assert.NotEqual(kod, JsonConvert.DeserializeObject<Ayarlar>(new BLL_SISTEM().GetAll().First().AYAR_JSON).ENT_TEK_KULLANIMLIK_SIFRE);
                // The used code no longer matches: 2 with this message.
                JObject tekrar = Api<EntegrasyonController>("ReceteListesi", "tekKullanimlikSifre", kod);
                Assert.Equal((2, "Girilen kod yanlış"), (Sonuc(tekrar), (string)tekrar["SonucMesaji"]));
            }
            finally
            {
                // Restores the settings row as it was before the test.
                new BLL_SISTEM().Update(once);
            }
        }
    }

    public class KasaDovizTests : AyarPersonelKatalogTemeli
    {
        [Fact]
        public void CashDesksAndFiscalRegistersAreKeptThroughTheApiAndThePages()
        {
            // A unique name for this run's desks and registers.
            string ad = Yeni();
            // A new shop holds the cash-desk types the code names (MELRAVEX.veri.sql).
            Assert.Equal(new[] { (1, "Cepten Ödeme"), (2, "Nakit"), (3, "Veresiye"), (4, "Kredi Kartı") },
                Api<YonetimController>("KasaTuruListele")["SonucObject"].Select(t => ((int)t["ID"], (string)t["ADI"])));
            // Type 2, which the list above shows as Nakit.
            SBT_KASA_TIP tip = new BLL_SBT_KASA_TIP().GetAll(a => a.ID == 2).Single();

            // ID -1 adds the desk and answers with this message.
            JObject eklenen = Api<YonetimController>("KasaEkleGuncelle", "kasa_json", Json(new TBL_KASA { ID = -1, ADI = "Kasa " + ad, TUR_ID = (short)tip.ID }));
            Assert.Equal((1, "Yeni Kasa Eklendi."), (Sonuc(eklenen), (string)eklenen["SonucMesaji"]));
            TBL_KASA kasa = eklenen["SonucObject"].ToObject<TBL_KASA>();
            // AKTIF was set by the save.
            Assert.True(kasa.AKTIF);
            Assert.Equal("Kasa " + ad, (string)Api<YonetimController>("KasaGetirByID", "kasa_id", kasa.ID.ToString())["SonucObject"]["ADI"]);
            // OrtakController's list shows the type's name and a balance of 0.
            JToken gorunum = Api<OrtakController>("KasaListesi")["SonucObject"].Single(k => (int)k["ID"] == kasa.ID);
            Assert.Equal(("Nakit", 0m), ((string)gorunum["TUR_ADI"], (decimal)gorunum["BAKIYE"]));
            kasa.ADI = "Ana Kasa " + ad;
            // Posted with its ID, the desk is updated and answers with this message.
            Assert.Equal("Kasa bilgileri güncellendi.", (string)Api<YonetimController>("KasaEkleGuncelle", "kasa_json", Json(kasa))["SonucMesaji"]);
            Assert.Equal(1, Sonuc(Api<YonetimController>("KasaSil", "kasa_id", kasa.ID.ToString())));
            Assert.False(new BLL_KASA().GetAll(a => a.ID == kasa.ID).Single().AKTIF); // passive, kept

            // The page adds a second desk.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("KasaEkleGuncelle", "kasa_json", Json(new TBL_KASA { ID = -1, ADI = "Kredi " + ad, TUR_ID = (short)tip.ID }))));
            int kredi = (int)Sayfa<MELRAVEX_SERVIS>("KasaListesi")["SonucObject"].Single(k => (string)k["ADI"] == "Kredi " + ad)["ID"];
            Assert.Equal("Kredi " + ad, (string)Sayfa<MELRAVEX_SERVIS>("KasaGetirByID", "kasa_id", kredi.ToString())["SonucObject"]["ADI"]);
            Assert.Contains(tip.ID, Idler(Sayfa<MELRAVEX_SERVIS>("KasaTuruListele")["SonucObject"]));
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("KasaSil", "kasa_id", kredi.ToString())));
            Assert.Empty(new BLL_KASA().GetAll(a => a.ID == kredi)); // the page deletes it

            // Fiscal registers of a brand and model.
            var marka = new TBL_YAZARKASA_MARKA { ADI = "Marka " + ad };
            // The brand and model are made directly through BLL.
            new BLL_YAZARKASA_MARKA().Add(marka);
            var model = new TBL_YAZARKASA_MODEL { MARKA_ID = marka.ID, ADI = "Model " + ad };
            new BLL_YAZARKASA_MODEL().Add(model);
            Assert.Contains(marka.ID, Idler(Api<YonetimController>("YazarkasaMarkaListesi")["SonucObject"]));
            // The model list for the brand holds just this model.
            Assert.Equal(new[] { model.ID }, Idler(Api<YonetimController>("YazarkasaModelListesi", "marka_id", marka.ID.ToString())["SonucObject"]));
            JObject yazarKasa = Api<YonetimController>("YazarKasaEkleGuncelle", "kasa_json", Json(new TBL_YAZARKASA { ID = -1, ADI = "YK " + ad, MARKA_ID = marka.ID, MODEL_ID = model.ID }));
            // The new register comes back active.
            Assert.Equal((1, true), (Sonuc(yazarKasa), (bool)yazarKasa["SonucObject"]["AKTIFLIK"]));
            int yk = (int)yazarKasa["SonucObject"]["ID"];
            Assert.Contains(yk, Idler(Api<YonetimController>("YazarKasaListele")["SonucObject"]));

            Assert.Equal(new[] { model.ID }, Idler(Sayfa<MELRAVEX_SERVIS>("YazarkasaModelListesi", "marka_id", marka.ID.ToString())["SonucObject"]));
            Assert.Contains(marka.ID, Idler(Sayfa<MELRAVEX_SERVIS>("YazarkasaMarkaListesi")["SonucObject"]));
            // Posted with its ID through the page, the register is renamed.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("YazarKasaEkleGuncelle", "kasa_json", Json(new TBL_YAZARKASA { ID = yk, ADI = "YK 2 " + ad, MARKA_ID = marka.ID, MODEL_ID = model.ID }))));
            Assert.Equal("YK 2 " + ad, (string)Sayfa<MELRAVEX_SERVIS>("YazarKasaListele")["SonucObject"].Single(k => (int)k["ID"] == yk)["ADI"]);
            // The register, the model and the brand are deleted, in that order.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("YazarKasaSil", "yazarkasa_id", yk.ToString())));
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("YazarKasaModelSil", "model_id", model.ID.ToString())));
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("YazarKasaMarkaSil", "marka_id", marka.ID.ToString())));
            // The brand is gone.
            Assert.Empty(new BLL_YAZARKASA_MARKA().GetAll(a => a.ID == marka.ID));
        }

        /// <summary>
        /// Eighteen currency codes. A code's position in this array is the DOVIZ_ROW the tests
        /// expect it in, so Kodlar[3], EUR, belongs to row 3.
        /// </summary>
        static readonly string[] Kodlar = { "USD", "AUD", "DKK", "EUR", "GBP", "CHF", "SEK", "CAD", "KWD", "NOK", "SAR", "JPY", "BGN", "RON", "RUB", "IRR", "CNY", "PKR" };

        // The stand-in of the feed: started as the README says when it is not up; rates given, or taken away.
        static HttpResponseMessage Besleme(string yol, object govde = null)
        {
            using (var client = new HttpClient())
            {
                // Probes the local rate server. If the request does not complete, because nothing
                // is listening, it runs the start script with bash and waits for it to exit.
                if (client.GetAsync("http://127.0.0.1:8086/_stub/").ContinueWith(t => t.Status != System.Threading.Tasks.TaskStatus.RanToCompletion).Result)
                    using (var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../scripts/start-stubs.sh")) { UseShellExecute = false }))
                        p.WaitForExit();
                // Then posts the body as JSON to the given path; with no body it sends an empty
                // object.
                return client.PostAsync("http://127.0.0.1:8086/_stub/" + yol, new StringContent(Json(govde ?? new { }))).Result;
            }
        }

        /// <summary>
        /// Posts a bulletin in which the code at position i buys at taban + i and sells at taban +
        /// i + 0.5: with taban 40, EUR at i = 3 gives 43 and 43.5.
        /// </summary>
        static void Kurlar(decimal taban) => Assert.True(Besleme("rates", new
        {
            Currencies = Kodlar.Select((k, i) => new { Kod = k, Isim = k, CurrencyName = k, Unit = 1, ForexBuying = taban + i, ForexSelling = taban + i + 0.5m })
        }).IsSuccessStatusCode);

        // The exchange rates of the feed (its stand-in), as the page reads rows 0, 3, 4, 5, 6, 10, 11, 14 and 16.
        [Fact]
        public void ExchangeRatesAreReadFromTheFeedAndKept()
        {
            // A random base from 10 to 89, making it unlikely that rates stored by an earlier run
            // match.
            decimal taban = new Random().Next(10, 90);
            Kurlar(taban);
            // The page reads the bulletin and stores the rates.
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("DovizKuruGuncelle")));
            // Rows keyed by DOVIZ_ROW.
            Dictionary<int, JToken> kurlar = Sayfa<MRC_SERVIS>("DovizKuruCek")["SonucObject"].ToDictionary(d => (int)d["DOVIZ_ROW"]);
            foreach (int satir in new[] { 0, 3, 4, 5, 6, 10, 11, 14, 16 })
            {
                Assert.Equal(Kodlar[satir], (string)kurlar[satir]["DOVIZ_KISA_ADI"]);
                // DOVIZ_KUR holds the selling rate, compared to 6 decimal places: with taban 40,
                // row 4 expects 44.5.
                Assert.Equal((double)(taban + satir + 0.5m), (double)kurlar[satir]["DOVIZ_KUR"], 6);
            }

            // A new bulletin updates the same rows.
            Kurlar(taban + 1);
            Assert.Equal(1, Sonuc(Sayfa<MRC_SERVIS>("DovizKuruGuncelle")));
            // Row 0 now holds taban + 1 + 0.5.
            Assert.Equal((double)(taban + 1.5m), new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 0).Single().DOVIZ_KUR.Value, 6);

            // No feed: 99, and the rates stay.
            Besleme("reset");
            // After the reset, the update answers 99.
            Assert.Equal(99, Sonuc(Sayfa<MRC_SERVIS>("DovizKuruGuncelle")));
            // Row 0 keeps the last rate stored.
            Assert.Equal((double)(taban + 1.5m), new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 0).Single().DOVIZ_KUR.Value, 6);
        }
    }
}
