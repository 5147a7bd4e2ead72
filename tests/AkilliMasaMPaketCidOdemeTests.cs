/*
 * End-to-end tests for the smart table, the MPaket customer app, caller ID and card payment,
 * driven two ways. Most steps call a controller action in process after TestIstegi.Form has set up
 * the request it works on. The WebSocket and cookie flows go over HTTP to the Web API that
 * WebApiIle starts. Each test makes its rows with a fresh Yeni() suffix and finds them again by
 * that suffix or by their IDs, so leftovers of earlier runs do not disturb later asserts. Runs
 * that share the Web API or the caller-ID service take an exclusive file lock around them first,
 * through Kilit.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.Http;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TELVILIN.Controllers;
using TELVILIN.Controllers.GunSonu;
using TELVILIN.Controllers.Kullanici;
using TELVILIN.Controllers.PaketServis;
using TELVILIN.Controllers.Yonetim;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using Xunit;

namespace BackEnd.Tests
{
    // The smart table and its WebSocket server, the mPaket app, caller ID, card payment.
    // Every test makes its own rows with unique values.
    public class AkilliMasaMPaketCidOdemeTests
    {
        /// <summary>
        /// The first 10 of the 32 hex digits of a new GUID; every name, NFC id and login of a test
        /// carries it, so each run's rows are told apart from all others.
        /// </summary>
        static string Yeni() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Reads the IslemSonucu the action put in its result, whatever its Sonuc is; the negative
        /// cases assert on that code.
        /// </summary>
        static IslemSonucu Cevap(IHttpActionResult cevap) => TestIstegi.Icerik<IslemSonucu>(cevap);

        // Sonuc 1, or the exception the action caught.
        static IslemSonucu Basarili(IHttpActionResult cevap)
        {
            // The assert message joins the code, the caught exception and the message text, so a
            // failing step shows why the action failed.
            IslemSonucu sonuc = Cevap(cevap);
            Assert.True(sonuc.Sonuc == 1, sonuc.Sonuc + " " + sonuc.Exception + sonuc.SonucMesaji);
            return sonuc;
        }

        /// <summary>
        /// Turns an anonymous or typed SonucObject_1 into a JToken, so its fields can be read by
        /// name without knowing their CLR type.
        /// </summary>
        static JToken Json(object o) => JToken.FromObject(o);

        // ---- data ----

        // The business day is open (orders are written only then).
        static void GunAcik()
        {
            // A business-day row is added only when the table has none at all; an existing row is
            // left to GunBasiYap, which the next call runs for the day.
            if (!new BLL_GUN_ISLEMLERI().GetAll().Any())
                new BLL_GUN_ISLEMLERI().Add(new TBL_GUN_ISLEMLERI { GUN_TARIHI = DateTime.Today, GUN_SONU = false });
            TestIstegi.Form("/api/GunSonu/GunBasiYap", "");
            Basarili(new GunSonuController().GunBasiYap());
        }

        // The smart-table settings of the shop, through the settings screen's own call.
        static void AkilliMasaAyari(bool otomatikOnay, int oturumSiniri)
        {
            // The settings screen's read must succeed before the system row is taken; the first
            // SBT_SISTEM row is the one changed.
            TestIstegi.Form("/api/AkilliMasa/SistemAyariGetir", "");
            Basarili(new AkilliMasaController().SistemAyariGetir());
            SBT_SISTEM sistem = new BLL_SISTEM().GetAll().First();
            // An empty AYAR_JSON is read as an empty object, so the two keys are added without
            // losing any other settings it holds.
            JObject ayar = JObject.Parse(string.IsNullOrEmpty(sistem.AYAR_JSON) ? "{}" : sistem.AYAR_JSON);
            ayar["AKILLI_MASA_OTOMATIK_ONAY"] = otomatikOnay;
            ayar["AKILLI_MASA_OTURUM_SINIR"] = oturumSiniri;
            // The link and social JSON go back as they are, with null sent as "", so only the two
            // smart-table keys change through this call.
            TestIstegi.Form("/api/Ayarlar/AyarlarJSONGuncelle", "", "ayar_json", ayar.ToString(Formatting.None),
                "link_json", sistem.LINK_JSON ?? "", "sosyal_json", sistem.SOSYAL_JSON ?? "");
            Basarili(new AyarlarController().AyarlarJSONGuncelle());
        }

        // An empty table of a new region; its NFC/QR id is unique.
        static TBL_MASA Masa(string run)
        {
            // A new region per call keeps the table from sharing a region with tables of other
            // runs.
            var bolge = new TBL_BOLGE { ADI = "Bahçe " + run, AKTIF = true };
            Assert.True(new BLL_BOLGE().Add(bolge));
            // DURUM_ID 1 and DETAY_MEVCUT 0 give an empty table; NFC_ID is the value the customer
            // side posts as masa_id, while kaynak_ref and OpMasaBosalt take the database ID.
            var masa = new TBL_MASA { ADI = "M-" + run, BOLGE_ID = bolge.ID, DURUM_ID = 1, DETAY_MEVCUT = 0, AKTIF = true, NFC_ID = "nfc-" + run };
            Assert.True(new BLL_MASA().Add(masa));
            return masa;
        }

        // A product with one unit at the given price.
        static TBL_URUN_BIRIM Urun(string ad, decimal fiyat)
        {
            // The product gets exactly one unit, marked as the main unit, and orders refer to that
            // unit's ID.
            var urun = new TBL_URUN { ADI = ad, AKTIF = true };
            Assert.True(new BLL_URUN().Add(urun));
            var birim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, FIYAT = fiyat, ANA_BIRIM = true, AKTIF = true };
            Assert.True(new BLL_URUN_BIRIM().Add(birim));
            return birim;
        }

        // siparis_detaylari_json with one line, as the apps post it.
        static string Satir(int siparisID, TBL_URUN_BIRIM birim, double miktar) => JsonConvert.SerializeObject(new[]
        {
            new SiparisDetayVeSecenekleri
            {
                // TUTAR is price times quantity; for example tea at 15 with miktar 2 gives 30.
                // SIPARIS_DETAY_SECENEKLERI_JSON is empty, so the line has no options.
                SIPARIS_ID = siparisID, URUN_BIRIM_ID = birim.ID, MIKTAR = miktar, BIRIM_FIYAT = birim.FIYAT,
                TUTAR = birim.FIYAT * (decimal)miktar, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, SIPARIS_DETAY_SECENEKLERI_JSON = ""
            }
        });

        // ---- the programs the jobs run in ----

        [DllImport("libc", SetLastError = true)]
        static extern int flock(int fd, int operation);

        /// <summary>
        /// Both libc calls return 0 on success and -1 on failure; Kilit asserts 0 for each, so a
        /// failed lock fails the test at once.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        static extern int fcntl(int fd, int cmd, int arg);

        // Holds an flock(1)-style lock on the file until disposed (other runs use the same servers); the
        // programs the test starts do not inherit it.
        static IDisposable Kilit(string dosya)
        {
            // FileShare.ReadWrite lets every run open the same lock file; exclusion comes from
            // flock only, not from the sharing mode.
            var kilit = new FileStream(dosya, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            // On Linux the handle of a FileStream is the file descriptor, which the two libc calls
            // take.
            int fd = (int)kilit.SafeFileHandle.DangerousGetHandle();
            Assert.Equal(0, fcntl(fd, 2, 1)); // F_SETFD FD_CLOEXEC
            // LOCK_EX blocks until any other holder releases, so runs queue up here instead of
            // failing.
            Assert.Equal(0, flock(fd, 2)); // LOCK_EX
            // The FileStream is the returned IDisposable: disposing it closes the descriptor, and
            // that releases the flock.
            return kilit;
        }

        // The Web API started as the README says (with its WebSocket server on 9000), for the requests of
        // the given action, under /tmp/webapi.lock.
        static void WebApiIle(Action<HttpClient, string> istekler)
        {
            // The lock is held for the whole action, so one test's requests and WebSocket messages
            // never interleave with another run's; the URL StartWebApi returns ends in a slash, as
            // the callers add "api/..." to it.
            using (Kilit("/tmp/webapi.lock"))
            using (var client = new HttpClient { Timeout = TimeSpan.FromMinutes(2) })
                istekler(client, WebApiTests.StartWebApi());
        }

        // The caller-ID device's stand-in, started as the README says when it is not running.
        static void CallerIdCihazi()
        {
            // Checking and starting happen under one lock, so two runs cannot both find the
            // service down and start it twice.
            using (Kilit("/tmp/stubs.lock"))
            using (var client = new HttpClient())
            {
                // A refused connection surfaces from .Result as an AggregateException; that and a
                // non-success status both mean the service must be started.
                try { if (client.GetAsync("http://127.0.0.1:3010/_stub/calls").Result.IsSuccessStatusCode) return; }
                catch (AggregateException) { }
                // The script is run with bash from the repository root that TestOrtami.Kok gives,
                // with its output captured instead of shown.
                var psi = new System.Diagnostics.ProcessStartInfo("bash", Path.Combine(TestOrtami.Kok(), "scripts", "start-stubs.sh"))
                { UseShellExecute = false, RedirectStandardOutput = true };
                using (var p = System.Diagnostics.Process.Start(psi))
                {
                    // The output is read to its end before WaitForExit, so a full pipe cannot
                    // block the script while the test waits for it to exit.
                    p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    // A non-zero exit fails the test here, before any call is sent to a service
                    // that did not start.
                    Assert.Equal(0, p.ExitCode);
                }
            }
        }

        /// <summary>
        /// alanlar alternates names and values; with an odd count the last name is dropped by the
        /// integer division.
        /// </summary>
        static JObject Post(HttpClient client, string url, params string[] alanlar)
        {
            var form = new FormUrlEncodedContent(Enumerable.Range(0, alanlar.Length / 2)
                .Select(i => new KeyValuePair<string, string>(alanlar[2 * i], alanlar[2 * i + 1])));
            // The body is parsed whatever the status code, so an error answer shows as a JSON
            // parse failure or as its own Sonuc field.
            HttpResponseMessage cevap = client.PostAsync(url, form).Result;
            return JObject.Parse(cevap.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// GetStringAsync throws on a non-success status, so a failed list call fails the test at
        /// that step.
        /// </summary>
        static JObject Get(HttpClient client, string url) => JObject.Parse(client.GetStringAsync(url).Result);

        // A WebSocket client of the test's own and the messages it receives.
        sealed class WsIstemci : IDisposable
        {
            /// <summary>
            /// Connection of websocket-sharp; the test sends MODUL messages through it directly.
            /// </summary>
            public readonly WebSocketSharp.WebSocket Soket;
            /// <summary>
            /// Messages arrive on websocket-sharp's own thread; the blocking collection hands them
            /// to the test thread in order of arrival.
            /// </summary>
            public readonly BlockingCollection<string> Mesajlar = new BlockingCollection<string>();
            /// <summary>
            /// Set by the close event; tests poll it to see the server end the connection.
            /// </summary>
            public bool Kapandi;

            /// <summary>
            /// Handlers are attached before Connect, so no message sent right after the handshake
            /// is missed.
            /// </summary>
            public WsIstemci(string url)
            {
                Soket = new WebSocketSharp.WebSocket(url);
                Soket.OnMessage += (s, e) => Mesajlar.Add(e.Data);
                Soket.OnClose += (s, e) => Kapandi = true;
                Soket.Connect();
                // Connect returns once the attempt is over; IsAlive false means the server refused
                // or was not listening.
                Assert.True(Soket.IsAlive);
            }

            /// <summary>
            /// Takes the oldest message not yet taken, waiting at most 20 seconds; each message is
            /// returned once.
            /// </summary>
            public JObject Bekle()
            {
                Assert.True(Mesajlar.TryTake(out string mesaj, TimeSpan.FromSeconds(20)), "no message");
                return JObject.Parse(mesaj);
            }

            /// <summary>
            /// Disposal goes through the IDisposable interface of the WebSocket type.
            /// </summary>
            public void Dispose() => ((IDisposable)Soket).Dispose();
        }

        // ---- smart table ----

        [Fact]
        public void SmartTableOrdersAreApprovedAndWaiterAndBillCallsGoOverTheWebSocket()
        {
            // Smart-table flow over HTTP and WebSocket: session, temporary order lines, staff
            // approval, then approval, waiter and bill messages pushed to the table's app.
            string run = Yeni();
            GunAcik();
            TBL_MASA masa = Masa(run);
            TBL_URUN_BIRIM cay = Urun("Çay " + run, 15m), tost = Urun("Tost " + run, 70m);
            // Manual approval makes the WebSocket session wait for the staff; a limit of 2 leaves
            // room for the customer's HTTP session and the app's connection.
            AkilliMasaAyari(otomatikOnay: false, oturumSiniri: 2);

            WebApiIle((client, url) =>
            {
                string api = url + "api/AkilliMasa/";
                // The customer scans the table: a session, then the table's order.
                JObject oturum = Post(client, api + "SmartOturumKontrol", "masa_id", masa.NFC_ID, "guid", "");
                Assert.Equal(1, (int)oturum["Sonuc"]);
                // The session GUID ties later calls to this phone: the session update here and the
                // logout at the end.
                string guid = (string)oturum["SonucObject"]["GUID"];
                // MasaView takes the NFC id and answers with the table's database ID, which must
                // be the one Masa stored.
                Assert.Equal(masa.ID, (int)Post(client, api + "MasaView", "masa_id", masa.NFC_ID)["SonucObject"]["ID"]);
                // siparis_tip 1 opens the table's order with kaynak_ref as the table's database
                // ID; the answer's first entry holds the order header whose ID the lines use.
                JObject detay = Post(client, api + "OpMasaDetay", "kaynak_ref", masa.ID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2",
                    "olusturan_personel", "0", "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
                int siparisID = (int)detay["SonucObject"][0]["SIPARIS_BASLIK"]["ID"];
                Assert.Equal(1, (int)Post(client, api + "SmartOturumBilgisiGuncelle", "masa_id", masa.NFC_ID, "guid", guid,
                    "kisi_sayisi", "2", "siparis_id", siparisID.ToString(), "oturum_adi", "Ayşe")["Sonuc"]);

                // Its lines wait in the temporary tables for the staff.
                Assert.Equal(1, (int)Post(client, api + "OpSiparisiOnayla_TEMP", "siparis_detaylari_json", Satir(siparisID, cay, 2), "siparisID", siparisID.ToString())["Sonuc"]);
                // Two waiting lines: tea 2 × 15 and toast 1 × 70; neither is an order line yet.
                Assert.Equal(1, (int)Post(client, api + "OpSiparisiOnayla_TEMP", "siparis_detaylari_json", Satir(siparisID, tost, 1), "siparisID", siparisID.ToString())["Sonuc"]);
                // Single fails if this table's group is missing or listed twice, since the pending
                // list is grouped by table name.
                JToken bekleyen = Get(client, url + "api/Ortak/SmartOnaylanacakSiparisler")["SonucObject"].Single(g => (string)g["MASA_ADI"] == masa.ADI);
                Assert.Equal(siparisID, (int)bekleyen["SIPARIS_ID"]);
                Assert.Equal(2, bekleyen["Detaylar"].Count());
                // The toast is the only line at a unit price of 70; its ID is read as long, the
                // type of the temporary line IDs.
                long tostSatiri = (long)bekleyen["Detaylar"].Single(d => (decimal)d["BIRIM_FIYAT"] == 70m)["ID"];

                // The staff cancels the toast and approves the rest: it becomes an order line of the table.
                Assert.Equal(1, (int)Post(client, api + "SmartSiparisIptalEt", "siparis_id", "-1", "temp_siparis_detay_id", tostSatiri.ToString())["Sonuc"]);
                // The other way round: -1 for the line and the order ID given approves every line
                // still waiting in that order.
                Assert.Equal(1, (int)Post(client, api + "SmartSiparisOnayla", "siparis_id", siparisID.ToString(), "temp_siparis_detay_id", "-1")["Sonuc"]);
                Assert.Empty(new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == siparisID));
                // Only the tea survives the cancel, with its quantity of 2 carried over.
                TBL_SIPARIS_DETAY satir = new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisID).Single();
                Assert.Equal(cay.ID, satir.URUN_BIRIM_ID);
                Assert.Equal(2, satir.MIKTAR);

                // The table's app connects to the WebSocket server: staff approves the session, then answers a
                // waiter call and a bill request.
                string kb = Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new WSKullanici { MASA = masa.ADI }))));
                string gsp = "ws://127.0.0.1:9000/gsp?kb=" + kb;
                using (var istemci = new WsIstemci(gsp))
                {
                    JToken bekleyenOturum = null;
                    // Polls up to 50 times 100 ms for the session to show; the sleep sits in the
                    // loop's iterator, after each check. If it never shows, the null fails the
                    // next line.
                    for (int i = 0; i < 50 && bekleyenOturum == null; i++, System.Threading.Thread.Sleep(100))
                        bekleyenOturum = Get(client, api + "OnayBekleyenOturumListesi")["SonucObject"].SingleOrDefault(o => (string)o["MASA"] == masa.ADI);
                    // AKILLI_MASA_ONAY_DURUMU is 0 while the session waits, since automatic
                    // approval is off.
                    Assert.Equal(0, (int)bekleyenOturum["AKILLI_MASA_ONAY_DURUMU"]);
                    // The whole listed row goes back as oturumBilgisi, so the server gets the
                    // session exactly as it listed it.
                    string oturumBilgisi = bekleyenOturum.ToString(Formatting.None);
                    Assert.Equal(1, (int)Post(client, api + "SmartOturumGuncelle", "oturumBilgisi", oturumBilgisi, "onayIslemTuru", "1", "onayBilgisi", "1")["Sonuc"]);
                    // The approval reaches the app as a push on its own connection, with
                    // SonucObject_2 1.
                    JObject onay = istemci.Bekle();
                    Assert.Equal(1, (int)onay["Sonuc"]);
                    Assert.Equal(1, (int)onay["SonucObject_2"]);

                    // MODUL 100 from the app raises a waiter call, which then appears in the staff
                    // list polled below.
                    istemci.Soket.Send("{\"MODUL\":100}");
                    JToken cagri = null;
                    for (int i = 0; i < 50 && cagri == null; i++, System.Threading.Thread.Sleep(100))
                        cagri = Get(client, api + "GarsonCagirmaListesi")["SonucObject"].SingleOrDefault(o => (string)o["MASA"] == masa.ADI);
                    // onayBilgisi 2 closes the call, and the app is told so.
                    Assert.Equal(1, (int)Post(client, api + "GarsonCagirmaOnay", "oturumBilgisi", cagri.ToString(Formatting.None), "onayBilgisi", "2")["Sonuc"]);
                    JObject garson = istemci.Bekle();
                    Assert.Equal(0, (int)garson["Sonuc"]); // 2 = the waiter came: the call is closed
                    Assert.Equal(2, (int)garson["SonucObject_2"]);
                    // After it is closed, the call no longer shows in the staff list.
                    Assert.DoesNotContain(Get(client, api + "GarsonCagirmaListesi")["SonucObject"], o => (string)o["MASA"] == masa.ADI);

                    // MODUL 101 raises a bill request, handled like the waiter call; its answer
                    // has SonucObject_2 3.
                    istemci.Soket.Send("{\"MODUL\":101}");
                    JToken hesap = null;
                    for (int i = 0; i < 50 && hesap == null; i++, System.Threading.Thread.Sleep(100))
                        hesap = Get(client, api + "HesapIstemeListesi")["SonucObject"].SingleOrDefault(o => (string)o["MASA"] == masa.ADI);
                    Assert.Equal(1, (int)Post(client, api + "HesapIstemeOnay", "oturumBilgisi", hesap.ToString(Formatting.None), "onayBilgisi", "1")["Sonuc"]);
                    JObject hesapCevabi = istemci.Bekle();
                    Assert.Equal(1, (int)hesapCevabi["Sonuc"]);
                    Assert.Equal(3, (int)hesapCevabi["SonucObject_2"]);

                    // One approved session is the limit now: a second phone at the table is turned away.
                    AkilliMasaAyari(otomatikOnay: true, oturumSiniri: 1);
                    using (var ikinci = new WsIstemci(gsp))
                        Assert.Equal(3, (int)ikinci.Bekle()["Sonuc"]);

                    // Emptying the table ends its sessions.
                    Assert.Equal(1, (int)Post(client, url + "api/Ortak/OpMasaBosalt", "masa_id", masa.ID.ToString(), "kullanici_id", "0")["Sonuc"]);
                    // Up to 50 waits of 100 ms for the server to close the app's connection.
                    for (int i = 0; i < 50 && !istemci.Kapandi; i++) System.Threading.Thread.Sleep(100);
                    Assert.True(istemci.Kapandi);
                }

                // The customer leaves: the session ends (the table keeps its emptied order, so it is not freed again: 0).
                Assert.Equal(0, (int)Post(client, api + "OturumdanCikisYap", "masa_id", masa.ID.ToString(), "guid", guid)["Sonuc"]);
                // Logging out leaves the session row in place and sets AKTIFLIK false.
                Assert.False(new BLL_MSMART_ONAY().GetAll(a => a.GUID == guid).Single().AKTIFLIK);
            });
        }

        /// <summary>
        /// Session rules through the in-process controller, and the staff screens through the
        /// service page methods.
        /// </summary>
        [Fact]
        public void SessionsAreLimitedPerTableAndStaffScreensWorkBehindTheGate()
        {
            string run = Yeni();
            GunAcik();
            TBL_MASA masa = Masa(run);
            // Automatic approval with a limit of 1, so the first phone is approved at once and
            // fills the table.
            AkilliMasaAyari(otomatikOnay: true, oturumSiniri: 1);

            TestIstegi.Form("/api/AkilliMasa/SmartOturumKontrol", "", "masa_id", masa.NFC_ID, "guid", "");
            // With automatic approval the new session comes back already approved.
            var ilk = (TBL_MSMART_ONAY)Basarili(new AkilliMasaController().SmartOturumKontrol()).SonucObject;
            Assert.True(ilk.ONAYLANDI);
            // The same phone again: its session goes on (2); another phone: the table is full (-99).
            TestIstegi.Form("/api/AkilliMasa/SmartOturumKontrol", "", "masa_id", masa.NFC_ID, "guid", ilk.GUID);
            Assert.Equal(2, Cevap(new AkilliMasaController().SmartOturumKontrol()).Sonuc);
            TestIstegi.Form("/api/AkilliMasa/SmartOturumKontrol", "", "masa_id", masa.NFC_ID, "guid", "");
            Assert.Equal(-99, Cevap(new AkilliMasaController().SmartOturumKontrol()).Sonuc);
            // A session the table does not know: 3, nothing to go on with.
            TestIstegi.Form("/api/AkilliMasa/SmartOturumKontrol", "", "masa_id", masa.NFC_ID, "guid", Guid.NewGuid().ToString());
            Assert.Null(Cevap(new AkilliMasaController().SmartOturumKontrol()).SonucObject);

            // The staff's page ends the session (behind the service pages' gate), which frees the table.
            Assert.Equal(1, (int)JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>("SmartOturumGuncelle",
                "onaylandi", "0", "aktiflik", "0", "oturum_id", ilk.ID.ToString()))["Sonuc"]);
            Assert.False(new BLL_MSMART_ONAY().GetAll(a => a.ID == ilk.ID).Single().AKTIFLIK);
            TestIstegi.Form("/api/AkilliMasa/SmartOturumKontrol", "", "masa_id", masa.NFC_ID, "guid", "");
            // With the only session inactive, a new phone is let in again with Sonuc 1.
            Assert.Equal(1, Cevap(new AkilliMasaController().SmartOturumKontrol()).Sonuc);

            // Lines the customer ordered, approved one by one from the staff page.
            TBL_URUN_BIRIM su = Urun("Su " + run, 10m);
            TestIstegi.Form("/api/AkilliMasa/OpMasaDetay", "", "kaynak_ref", masa.ID.ToString(), "siparis_tip", "1", "kisi_sayisi", "1",
                "olusturan_personel", "0", "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
            int siparisID = ((List<SiparisVeDetaylariEnt>)Basarili(new AkilliMasaController().OpMasaDetay()).SonucObject).Single().SIPARIS_BASLIK.ID;
            // Water 3 × 10 waits in the temporary table for the staff page.
            TestIstegi.Form("/api/AkilliMasa/OpSiparisiOnayla_TEMP", "", "siparis_detaylari_json", Satir(siparisID, su, 3), "siparisID", siparisID.ToString());
            Basarili(new AkilliMasaController().OpSiparisiOnayla_TEMP());
            JObject liste = JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>("SmartOnaylanacakSiparisler"));
            JToken grup = liste["SonucObject"].Single(g => (string)g["MASA_ADI"] == masa.ADI);
            long satirID = (long)grup["Detaylar"].Single()["ID"];
            // The per-line form of approval: siparis_id -1 and the temporary line's ID.
            Assert.Equal(1, (int)JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MELRAVEX_SERVIS>("SmartSiparisOnayla",
                "siparis_id", "-1", "temp_siparis_detay_id", satirID.ToString()))["Sonuc"]);
            // The approved line keeps its quantity of 3.
            Assert.Equal(3, new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisID).Single().MIKTAR);

            // Approving an order that has no waiting line is an error the screen is told of.
            TestIstegi.Form("/api/AkilliMasa/SmartSiparisOnayla", "", "siparis_id", siparisID.ToString(), "temp_siparis_detay_id", "-1");
            // The only line was approved above, so nothing is waiting and the action answers 99.
            Assert.Equal(99, Cevap(new AkilliMasaController().SmartSiparisOnayla()).Sonuc);

            // A request form from the table; a product comment is shown once the staff approves it.
            TestIstegi.Form("/api/AkilliMasa/FormKaydet", "", "form_json", JsonConvert.SerializeObject(new TBL_ISTEK_SIKAYET { ADI_SOYADI = "Masa " + run, ACIKLAMA = "Müzik kısılsın" }));
            Basarili(new AkilliMasaController().FormKaydet());
            TestIstegi.Form("/api/AkilliMasa/FormListele", "");
            // A new request form is not seen yet: GORULDU is false.
            Assert.False(((IEnumerable<TBL_ISTEK_SIKAYET>)Cevap(new AkilliMasaController().FormListele()).SonucObject).Single(f => f.ADI_SOYADI == "Masa " + run).GORULDU);
            // The comment is written directly with ONAYLANDI false and a rating of 4.
            var yorum = new TBL_URUN_YORUM { URUN_BIRIM_ID = su.ID, YORUM = "Soğuk geldi", BEGENI_ORANI = 4, ONAYLANDI = false, ISLEM_TARIHI = DateTime.Now };
            Assert.True(new BLL_URUN_YORUM().Add(yorum));
            TestIstegi.Form("/api/AkilliMasa/UrunYorumBilgisiGetir", "", "urun_birim_id", su.ID.ToString());
            // An unapproved comment is not counted, so YorumSayisi is 0.
            Assert.Equal(0, (int)Json(Basarili(new AkilliMasaController().UrunYorumBilgisiGetir()).SonucObject_1)["YorumSayisi"]);
            // The call switches the approval of the comment given by yorum_id.
            TestIstegi.Form("/api/AkilliMasa/UrunYorumOnayDurumuDegistir", "", "yorum_id", yorum.ID.ToString());
            Basarili(new AkilliMasaController().UrunYorumOnayDurumuDegistir());
            TestIstegi.Form("/api/AkilliMasa/UrunYorumBilgisiGetir", "", "urun_birim_id", su.ID.ToString());
            JToken oran = Json(Basarili(new AkilliMasaController().UrunYorumBilgisiGetir()).SonucObject_1);
            Assert.Equal(1, (int)oran["YorumSayisi"]);
            // With only this comment counted, Oran equals its rating of 4.
            Assert.Equal(4d, (double)oran["Oran"]);
        }

        // ---- mPaket app ----

        // A user of the mPaket app in the licence database (application 3) and its customer card with an address.
        static (ZEN_DAL.Model.TBL_KULLANICI, TBL_CARI_KART, TBL_ADRES) MPaketMusterisi(string run)
        {
            // UYGULAMA_ID 3 and AKTIF 1 are the two conditions the login test checks; the name and
            // password carry the run suffix.
            var kullanici = new ZEN_DAL.Model.TBL_KULLANICI { KULLANICI_ADI = "mp" + run, SIFRE = "s" + run, UNVAN = "Müşteri " + run, UYGULAMA_ID = 3, AKTIF = 1 };
            Assert.True(new ZEN_BLL.Business.BLL_KULLANICI().Add(kullanici));
            // MPAKET_KULLANICI_ID links the customer card to the login user, and the address hangs
            // on the card.
            var cari = new TBL_CARI_KART { UNVAN = "Müşteri " + run, MPAKET_KULLANICI_ID = kullanici.ID, AKTIF = true };
            Assert.True(new BLL_CARI_KART().Add(cari));
            var adres = new TBL_ADRES { CARIKART_ID = cari.ID, ADRES = "Cadde " + run };
            Assert.True(new BLL_ADRES().Add(adres));
            return (kullanici, cari, adres);
        }

        /// <summary>
        /// Form fields of a delivery order: CARI_ID names the customer, KAYNAK_REF is -99, and the
        /// line's SIPARIS_ID is 0 because no order exists yet. The array alternates names and
        /// values, for Post as for TestIstegi.Form.
        /// </summary>
        static string[] PaketSiparisi(TBL_CARI_KART cari, TBL_ADRES adres, TBL_URUN_BIRIM birim, double miktar) => new[]
        {
            "siparis_baslik_json", JsonConvert.SerializeObject(new SiparisBaslikJson { CARI_ID = cari.ID, BASLATAN_PERSONEL_ID = 0, KAYNAK_REF = -99 }),
            "siparis_detaylari_json", Satir(0, birim, miktar), "siparis_aciklama", "zile basın", "odeme_tipi", "2", "adres_id", adres.ID.ToString()
        };

        /// <summary>
        /// The same form post as Post, plus the kbl header that carries the login cookie's value.
        /// </summary>
        static JObject PostBaslikli(HttpClient client, string url, string kbl, params string[] alanlar)
        {
            var istek = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new FormUrlEncodedContent(Enumerable.Range(0, alanlar.Length / 2)
                    .Select(i => new KeyValuePair<string, string>(alanlar[2 * i], alanlar[2 * i + 1])))
            };
            istek.Headers.Add("kbl", kbl);
            return JObject.Parse(client.SendAsync(istek).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Customer login over HTTP, an order, the restaurant's approval, withdrawal, favourites
        /// and logout.
        /// </summary>
        [Fact]
        public void MPaketCustomerLogsInOrdersAndTheRestaurantApproves()
        {
            string run = Yeni();
            GunAcik();
            var (kullanici, cari, adres) = MPaketMusterisi(run);
            TBL_URUN_BIRIM pide = Urun("Pide " + run, 60m);

            WebApiIle((client, url) =>
            {
                // Login against the licence database: the user without its password, and the kb cookie.
                HttpResponseMessage cevap = client.PostAsync(url + "api/Auth/SmartNetPaketGiris", new FormUrlEncodedContent(new Dictionary<string, string>
                    { { "KullaniciAdi", "mp" + run }, { "Sifre", "s" + run } })).Result;
                JObject giris = JObject.Parse(cevap.Content.ReadAsStringAsync().Result);
                Assert.Equal(1, (int)giris["Sonuc"]);
                Assert.Equal(kullanici.ID, (int)giris["SonucObject"]["ID"]);
                // The login answer returns the user with SIFRE emptied.
                Assert.Equal("", (string)giris["SonucObject"]["SIFRE"]);
                // The kb cookie's value: the Set-Cookie entry for kb, up to its first ';', without
                // the "kb=" prefix.
                string kb = cevap.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith("kb=")).Split(';')[0].Substring(3);
                // Undoes URL-safe Base64: for example 86 characters are padded to 88. The user
                // name must not appear in the decoded bytes.
                Assert.DoesNotContain("mp" + run, Encoding.UTF8.GetString(Convert.FromBase64String(kb.Replace('-', '+').Replace('_', '/').PadRight((kb.Length + 3) / 4 * 4, '='))));

                // The customer orders; the app shows it waiting for the restaurant (the cookie comes back as the kbl header).
                Assert.Equal(1, (int)Post(client, url + "api/AkilliMasa/OpPaketSiparisiOnayla_TEMP", PaketSiparisi(cari, adres, pide, 2))["Sonuc"]);
                // The order waits in the temporary tables as delivery, SIPARIS_TIP 2.
                TBL_SIPARIS_BASLIK_TEMP temp = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.CARI_ID == cari.ID).Single();
                Assert.Equal((byte)2, temp.SIPARIS_TIP);
                JObject siparislerim = PostBaslikli(client, url + "api/Kullanici/KullaniciSiparisleriGetir", kb, "topList", "10");
                Assert.Equal(1, (int)siparislerim["Sonuc"]);
                Assert.Equal(temp.ID, (int)siparislerim["SonucObject"]["Siparisler"].Single()["ID"]);
                // The total is 2 × 60 = 120.
                Assert.Equal(120m, (decimal)siparislerim["SonucObject"]["Siparisler"].Single()["TOPLAM_TUTAR"]);
                Assert.Single(siparislerim["SonucObject"]["SiparisDetaylari"]);
                // A cookie that was not made by the server is no login.
                Assert.Equal(2, (int)PostBaslikli(client, url + "api/Kullanici/KullaniciSiparisleriGetir", (kb[0] == 'x' ? "y" : "x") + kb.Substring(1), "topList", "10")["Sonuc"]);

                // The restaurant sees it and approves it: a delivery order with its line.
                Assert.Contains(Get(client, url + "api/PaketServis/mPaketTempSiparislerView")["SonucObject"], s => (int)s["SIPARIS_BASLIK"]["ID"] == temp.ID);
                // kullanici_id 0 approves the temporary order by its ID.
                Assert.Equal(1, (int)Post(client, url + "api/PaketServis/mp_siparisOnayla", "kullanici_id", "0", "siparis_baslik_temp_id", temp.ID.ToString())["Sonuc"]);
                Assert.Empty(new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == temp.ID));
                // Approval moves the order out of the temporary tables as a delivery order with
                // its line.
                TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.CARI_ID == cari.ID).Single();
                Assert.Equal((byte)2, siparis.SIPARIS_TIP);
                Assert.Equal(2, new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparis.ID).Single().MIKTAR);
                siparislerim = PostBaslikli(client, url + "api/Kullanici/KullaniciSiparisleriGetir", kb, "topList", "10");
                // Waiting orders come in SonucObject, approved ones in SonucObject_1: the moved
                // order is found only in the second.
                Assert.Empty(siparislerim["SonucObject"]["Siparisler"]);
                Assert.Equal(siparis.ID, (int)siparislerim["SonucObject_1"]["Siparisler"].Single()["ID"]);
                JObject belge = Post(client, url + "api/Belge/mpOpMasaDetay", "cari_id", cari.ID.ToString());
                Assert.Equal(siparis.ID, (int)belge["SonucObject_1"].Single()["SIPARIS_BASLIK"]["ID"]);

                // The customer withdraws a waiting order of its own.
                Assert.Equal(1, (int)Post(client, url + "api/AkilliMasa/OpPaketSiparisiOnayla_TEMP", PaketSiparisi(cari, adres, pide, 1))["Sonuc"]);
                // Single holds because the first order has already left the temporary table.
                int bekleyen = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.CARI_ID == cari.ID).Single().ID;
                Assert.Equal(1, (int)PostBaslikli(client, url + "api/Kullanici/OlusturulanSiparisSil", kb, "siparisID", bekleyen.ToString())["Sonuc"]);
                Assert.Empty(new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == bekleyen));

                // Favourites, then logout (the cookie is expired).
                Assert.Equal(1, (int)PostBaslikli(client, url + "api/Kullanici/FavoriEkleCikar", kb, "urunID", pide.URUN_ID.ToString())["Sonuc"]);
                Assert.Equal(pide.URUN_ID, (int)PostBaslikli(client, url + "api/Kullanici/FavorileriGetir", kb)["SonucObject"].Single()["URUN_ID"]);
                HttpResponseMessage cikis = client.GetAsync(url + "api/Auth/SmartNetPaketCikis").Result;
                Assert.Equal(1, (int)JObject.Parse(cikis.Content.ReadAsStringAsync().Result)["Sonuc"]);
                // Logout answers a kb cookie with an empty value.
                Assert.StartsWith("kb=;", cikis.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith("kb=")));
            });
        }

        /// <summary>
        /// Each login refusal, calls made without the cookie, withdrawal rules and input checks of
        /// the region listings.
        /// </summary>
        [Fact]
        public void LoginNeedsAnActiveMPaketUserAndTheAppsCallsTheirCookie()
        {
            string run = Yeni();
            GunAcik();
            var (kullanici, cari, adres) = MPaketMusterisi(run);
            var baskaUygulama = new ZEN_DAL.Model.TBL_KULLANICI { KULLANICI_ADI = "ba" + run, SIFRE = "s" + run, UYGULAMA_ID = 1, AKTIF = 1 };
            var pasif = new ZEN_DAL.Model.TBL_KULLANICI { KULLANICI_ADI = "pa" + run, SIFRE = "s" + run, UYGULAMA_ID = 3, AKTIF = 0 };
            Assert.True(new ZEN_BLL.Business.BLL_KULLANICI().Add(baskaUygulama));
            Assert.True(new ZEN_BLL.Business.BLL_KULLANICI().Add(pasif));
            // A wrong password, a user of another application and an inactive user are each
            // refused with 2.
            foreach (var (ad, sifre) in new[] { ("mp" + run, "yanlis"), ("ba" + run, "s" + run), ("pa" + run, "s" + run) })
            {
                TestIstegi.Form("/api/Auth/SmartNetPaketGiris", "", "KullaniciAdi", ad, "Sifre", sifre);
                Assert.Equal(2, Cevap(new AuthController().SmartNetPaketGiris()).Sonuc);
            }

            // Without the login cookie (kbl) the customer's own calls answer 2.
            TestIstegi.Form("/api/Kullanici/KullaniciSiparisleriGetir", "", "topList", "3");
            Assert.Equal(2, Cevap(new KullaniciController().KullaniciSiparisleriGetir()).Sonuc);
            TestIstegi.Form("/api/Kullanici/FavoriEkleCikar", "", "urunID", "1");
            Assert.Equal(2, Cevap(new KullaniciController().FavoriEkleCikar()).Sonuc);

            // A waiting order: its state, then the customer withdraws it with its lines.
            TestIstegi.Form("/api/AkilliMasa/OpPaketSiparisiOnayla_TEMP", "", PaketSiparisi(cari, adres, Urun("Ayran " + run, 20m), 1));
            Basarili(new AkilliMasaController().OpPaketSiparisiOnayla_TEMP());
            int tempID = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.CARI_ID == cari.ID).Single().ID;
            TestIstegi.Form("/api/Kullanici/KullaniciSiparisKontrol", "", "siparisID", tempID.ToString());
            // The action reports true for a temporary order that still exists.
            Assert.Equal(true, Basarili(new KullaniciController().KullaniciSiparisKontrol()).SonucObject);
            // Without the login cookie the order is not withdrawn (2); the app's own call withdraws one (above).
            TestIstegi.Form("/api/Kullanici/OlusturulanSiparisSil", "", "siparisID", tempID.ToString());
            Assert.Equal(2, Cevap(new KullaniciController().OlusturulanSiparisSil()).Sonuc);
            Assert.Single(new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == tempID));
            // Removal through the business layer takes the header and its lines, as the next two
            // asserts check.
            new BLL_SIPARIS_BASLIK_TEMP().OlusturulanSiparisiSil(tempID);
            Assert.Empty(new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == tempID));
            Assert.Empty(new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == tempID));
            // The restaurant cannot approve what is gone.
            TestIstegi.Form("/api/PaketServis/mp_siparisOnayla", "", "kullanici_id", "0", "siparis_baslik_temp_id", tempID.ToString());
            // The temporary order is gone, so approval answers 2.
            Assert.Equal(2, Cevap(new PaketServisController().mp_siparisOnayla()).Sonuc);

            // The region directory calls parse their input and answer; bad input is an error (99).
            TestIstegi.Form("/api/Firma/BolgeBazliFirmaListesi", "", "bolgeID", "1", "take", "10");
            Basarili(new TELVILIN.Controllers.AkilliMasa.FirmaController().BolgeBazliFirmaListesi());
            // Without take the input cannot be parsed, so the action answers 99; with it, it
            // succeeds.
            TestIstegi.Form("/api/Firma/BolgeBazliFirmaListesi", "", "bolgeID", "1");
            Assert.Equal(99, Cevap(new TELVILIN.Controllers.AkilliMasa.FirmaController().BolgeBazliFirmaListesi()).Sonuc);
            TestIstegi.Form("/api/Icerik/BolgeBazliMedyaListesi", "", "bolgeID", "1", "referansTipIDListesi", "[1,2]");
            Basarili(new TELVILIN.Controllers.AkilliMasa.IcerikController().BolgeBazliMedyaListesi());
            // "bir" is no number for bolgeID, so the action answers 99.
            TestIstegi.Form("/api/Icerik/BolgeBazliMedyaListesi", "", "bolgeID", "bir", "referansTipIDListesi", "[1,2]");
            Assert.Equal(99, Cevap(new TELVILIN.Controllers.AkilliMasa.IcerikController().BolgeBazliMedyaListesi()).Sonuc);
        }

        // ---- caller ID ----

        [Fact]
        public void ACallReachesTheScreensThroughTheDeviceAndIsAnsweredOnce()
        {
            string run = Yeni();
            // The device's service on port 3010 must run before the device is registered and its
            // WebSocket used.
            CallerIdCihazi();
            // The device (at 127.0.0.1, the stand-in) and who answers its first line.
            TestIstegi.Form("/api/Yonetim/CallerIDEkleGuncelle", "", "caller_id_json", JsonConvert.SerializeObject(new TBL_CALLERID
                { ID = -1, ADI = "Santral " + run, DEVICE_ID = run, IP_ADDRESS = "127.0.0.1", PORT = 3010, HAT_SAYISI = 2, AKTIF = true }));
            Basarili(new YonetimController().CallerIDEkleGuncelle());
            TestIstegi.Form("/api/Yonetim/CallerIDListesi", "");
            TBL_CALLERID cihaz = ((List<TBL_CALLERID>)Basarili(new YonetimController().CallerIDListesi()).SonucObject).Single(c => c.DEVICE_ID == run);
            var personel = new DRANOREL.TBL_KULLANICI { KULLANICI_ADI = "k" + run, SIFRE = run, ADI_SOYADI = "Telefoncu " + run, AKTIFLIK = true };
            var ikinci = new DRANOREL.TBL_KULLANICI { KULLANICI_ADI = "i" + run, SIFRE = run, ADI_SOYADI = "Kasiyer " + run, AKTIFLIK = true };
            Assert.True(new BLL_KULLANICI().Add(personel));
            Assert.True(new BLL_KULLANICI().Add(ikinci));
            // Only the first user is assigned to line "1" of this device; the second gets no
            // assignment.
            TestIstegi.Form("/api/Yonetim/CallerIDKullaniciEkleGuncelle", "", "cid_kullanici_json", JsonConvert.SerializeObject(new TBL_KULLANICI_CALLER_ID
                { ID = -1, KULLANICI_ID = personel.ID, CID_DEVICE_ID = run, CID_HAT_NO = "1" }));
            Basarili(new YonetimController().CallerIDKullaniciEkleGuncelle());
            TestIstegi.Form("/api/Yonetim/CallerIDKullaniciListele", "");
            Assert.Contains((List<VW_KULLANICI_CALLERID>)Basarili(new YonetimController().CallerIDKullaniciListele()).SonucObject,
                k => k.CID_DEVICE_ID == run && k.ADI_SOYADI == "Telefoncu " + run);

            // The box reports a call: the device passes it on to the screens connected to it.
            string numara = "0555" + new Random().Next(1000000, 9999999);
            // The screen connects to the device before the call is sent, so it is listening when
            // the call is passed on.
            using (var ekran = new WsIstemci("ws://127.0.0.1:3010"))
            {
                // Here the number and line go in the second argument as a query string, not as
                // form pairs.
                TestIstegi.Form("/api/Cid/Caller", "numara=" + numara + "&hat_no=1");
                new CidController().Caller();
                JObject cagri = ekran.Bekle();
                Assert.Equal(numara, (string)cagri["Numara"]);
                // HatNo arrives as the string "1".
                Assert.Equal("1", (string)cagri["HatNo"]);
            }
            using (var client = new HttpClient())
                Assert.Contains(JArray.Parse(client.GetStringAsync("http://127.0.0.1:3010/_stub/calls").Result), c => (string)c["Numara"] == numara);

            // The call in the history (as the device's program records it), answered by the first user only.
            var kayit = new TBL_CAGRI_GECMISI { CALLERID_ID = cihaz.ID, HAT_NO = "1", ARAYAN_NO = numara, TARIH = DateTime.Now, CEVAPLANDI = false, AKTIF = true };
            Assert.True(new BLL_CAGRI_GECMISI().Add(kayit));
            // Today to tomorrow as yyyy-MM-dd covers the row just written with DateTime.Now.
            string bugun = DateTime.Today.ToString("yyyy-MM-dd"), yarin = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            TestIstegi.Form("/api/PaketServis/CagriDokumuListele", "", "tarih1", bugun, "tarih2", yarin);
            // The history view carries the device's name, ADI.
            VW_CAGRI_GECMISI dokum = ((List<VW_CAGRI_GECMISI>)Basarili(new PaketServisController().CagriDokumuListele()).SonucObject).Single(c => c.ID == kayit.ID);
            Assert.Equal("Santral " + run, dokum.ADI);
            TestIstegi.Form("/api/PaketServis/CagriCevapla", "", "kullanici_id", personel.ID.ToString(), "cagri_id", kayit.ID.ToString());
            Basarili(new PaketServisController().CagriCevapla());
            TestIstegi.Form("/api/PaketServis/CagriCevapla", "", "kullanici_id", ikinci.ID.ToString(), "cagri_id", kayit.ID.ToString());
            // The call is already answered: the second user gets 2 and, as the message, the name
            // of the user who answered.
            IslemSonucu ikinciCevap = Cevap(new PaketServisController().CagriCevapla());
            Assert.Equal(2, ikinciCevap.Sonuc);
            Assert.Equal("Telefoncu " + run, ikinciCevap.SonucMesaji);
            // The answering user stays the first one; the refused attempt changes nothing.
            Assert.Equal(personel.ID, new BLL_CAGRI_GECMISI().GetAll(a => a.ID == kayit.ID).Single().CEVAPLAYAN_KULLANICI_ID);

            // The same from the service page (behind the gate).
            JObject sayfa = JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("CagriDokumuListele", "tarih1", bugun, "tarih2", yarin));
            // The page's list shows the call as answered.
            Assert.True((bool)sayfa["SonucObject"].Single(c => (int)c["ID"] == kayit.ID)["CEVAPLANDI"]);
            JObject sayfaCevabi = JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("CagriCevapla", "kullanici_id", ikinci.ID.ToString(), "cagri_id", kayit.ID.ToString()));
            Assert.Equal(2, (int)sayfaCevabi["Sonuc"]);
            Assert.Equal("Telefoncu " + run, (string)sayfaCevabi["SonucMesaji"]);
        }

        /// <summary>
        /// An unknown call, and the device set-up through the service page.
        /// </summary>
        [Fact]
        public void AnUnknownCallAndTheDeviceSetUpPages()
        {
            string run = Yeni();
            // No call has ID -5, so both forms answer 3.
            TestIstegi.Form("/api/PaketServis/CagriCevapla", "", "kullanici_id", "1", "cagri_id", "-5");
            Assert.Equal(3, Cevap(new PaketServisController().CagriCevapla()).Sonuc);
            Assert.Equal(3, (int)JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("CagriCevapla", "kullanici_id", "1", "cagri_id", "-5"))["Sonuc"]);

            // A device added, listed and removed from the service page.
            JObject eklendi = JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("CallerIDEkleGuncelle", "caller_id_json",
                JsonConvert.SerializeObject(new TBL_CALLERID { ID = -1, ADI = "Yedek " + run, DEVICE_ID = run, IP_ADDRESS = "127.0.0.1", PORT = 3010, AKTIF = true })));
            Assert.Equal(1, (int)eklendi["Sonuc"]);
            JToken cihaz = JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("CallerIDListesi"))["SonucObject"].Single(c => (string)c["DEVICE_ID"] == run);
            // The device is removed by the ID read from the page's list.
            Assert.Equal(1, (int)JObject.Parse(TestIstegi.SayfaMetodu<IXVERIO.Servis.MRC_SERVIS>("CallerIDSil", "callerID_id", (string)cihaz["ID"]))["Sonuc"]);
            Assert.Empty(new BLL_CALLER_ID().GetAll(a => a.DEVICE_ID == run));
            // A JSON that is no device is an error.
            TestIstegi.Form("/api/Yonetim/CallerIDEkleGuncelle", "", "caller_id_json", "{");
            Assert.Equal(99, Cevap(new YonetimController().CallerIDEkleGuncelle()).Sonuc);
        }

        // ---- card payment ----

        [Fact]
        public void TheTableIsTotalledForTheVirtualPosAndTheGatewaysReturnIsApplied()
        {
            // Card payment for a table's order, then the gateway's return page for delivery
            // orders.
            string run = Yeni();
            GunAcik();
            TBL_MASA masa = Masa(run);
            TBL_URUN_BIRIM kebap = Urun("Kebap " + run, 150m);
            // The table's open order with a line, as a waiter opened it.
            TestIstegi.Form("/api/AkilliMasa/OpMasaDetay", "", "kaynak_ref", masa.ID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2",
                "olusturan_personel", "0", "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1");
            int siparisID = ((List<SiparisVeDetaylariEnt>)Basarili(new AkilliMasaController().OpMasaDetay()).SonucObject).Single().SIPARIS_BASLIK.ID;
            // The line is written straight as an order line; it carries SIPARIS_ID, so no order ID
            // field is posted.
            TestIstegi.Form("/api/AkilliMasa/OpSiparisiOnayla", "", "siparis_detaylari_json", Satir(siparisID, kebap, 2));
            Basarili(new AkilliMasaController().OpSiparisiOnayla());

            // The virtual POS is given the card; the table's open order is totalled (no new order is opened).
            TestIstegi.Form("/api/SanalPos/OdemeIslemi", "", "kaynakRef", masa.ID.ToString(), "KartNumarasi", "4000000000000002",
                "KartSahibi", "Ayşe Yılmaz", "SonKullanim", "12/30", "Cvc", "123");
            IslemSonucu odeme = Basarili(new SanalPosController().OdemeIslemi());
            Assert.IsType<DRANOREL.Entity.SanalPos.TurkPos.SanalPosModel>(odeme.SonucObject);
            // Still one order for the table, the one opened above.
            Assert.Equal(siparisID, new BLL_SIPARIS_BASLIK().GetAll(a => a.KAYNAK_REF == masa.ID).Single().ID);
            // TurkPos takes the card and answers (the first commit calls no gateway there).
            TestIstegi.Form("/api/TurkPos/KrediKartiOdeme", "", "krediKarti", JsonConvert.SerializeObject(new DRANOREL.Entity.SanalPos.TurkPos.KrediKartiModel
                { KartNumarasi = "4000000000000002", KartSahibi = "Ayşe Yılmaz", SonKullanim = "12/30", Cvc = "123" }));
            // The card action answers with a plain OK result.
            Assert.IsType<System.Web.Http.Results.OkResult>(new TurkPosController().KrediKartiOdeme());

            // The gateway returns to the payment page of an mPaket order: paid, it stays for the restaurant; failed, it is removed.
            var (_, cari, adres) = MPaketMusterisi(run);
            // Two waiting delivery orders of one kebab each, one for each outcome of the return
            // page.
            for (int i = 0; i < 2; i++)
            {
                TestIstegi.Form("/api/AkilliMasa/OpPaketSiparisiOnayla_TEMP", "", PaketSiparisi(cari, adres, kebap, 1));
                Basarili(new AkilliMasaController().OpPaketSiparisiOnayla_TEMP());
            }
            // IDs in ascending order, so the first order gets the paid return and the second the
            // failed one.
            int[] temp = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.CARI_ID == cari.ID).Select(a => a.ID).OrderBy(a => a).ToArray();
            WebApiIle((client, url) =>
            {
                // Page text read as UTF-8 and HTML-decoded, so characters written as entities
                // match the literal Turkish strings asserted below.
                Func<string, string> sayfa = adres => HttpUtility.HtmlDecode(Encoding.UTF8.GetString(client.GetByteArrayAsync(url + adres).Result));
                string basarili = sayfa("OdemeDetay/Sonuc?OdemeSonuc=1&SiparisID=" + temp[0]);
                Assert.Contains("data-status=\"1\"", basarili);
                Assert.Contains("Başarılı Ödeme!", basarili);
                string hatali = sayfa("OdemeDetay/Sonuc?OdemeSonuc=0&SiparisID=" + temp[1]);
                Assert.Contains("Hatalı Ödeme!", hatali);
                Assert.Contains("fa fa-times", hatali);
            });
            int odenen = temp[0], odenmeyen = temp[1];
            // The paid order stays in the temporary table with SIPARIS_DURUM_ID 1.
            Assert.Equal((byte)1, new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == odenen).Single().SIPARIS_DURUM_ID);
            // The failed order is removed with all its lines.
            Assert.Empty(new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == odenmeyen));
            Assert.Empty(new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == odenmeyen));
        }
    }
}
