/*
 * Tests drive ZEN_BLL's business and view classes against the licence database and then read the
 * results back through them. Each test takes a fresh suffix from Run, builds customers, licences
 * and regions with the helpers below, and filters every query by that suffix or by the IDs the
 * adds filled in. The last test runs a bash script that starts the example site, takes the URL it
 * prints last, and checks the culture redirect and the language-switch postback over HTTP with
 * redirects turned off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using ZEN_BLL.Business;
using ZEN_BLL.View;
using ZEN_DAL.Model;

namespace BackEnd.Tests
{
    // The licence-management jobs (ZEN_BLL) on the licence database, through ZEN_BLL's public calls.
    // Every test makes its own rows with unique values, so rows left by earlier runs do not matter.
    public class LicenceManagementTests
    {
        /// <summary>
        /// DateTime.Today has no time of day. The same static value is passed in and compared back
        /// exactly against LISANS_BITIS.
        /// </summary>
        static readonly DateTime Bitis = DateTime.Today.AddYears(1);

        /// <summary>
        /// Takes the first ten hex digits of a GUID in "N" format, which has no hyphens, for
        /// example "3f2a9c0b1d". This keeps codes, titles and user names unique per test run.
        /// </summary>
        static string Run() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// The null first argument asks CariKartEkleGuncelle to create a new customer. Going by the
        /// second test's asserts, the third argument is the package, the fourth the user count, the
        /// fifth the end date, the eighth the licence type and the ninth the branch count. Here
        /// that is package 1, 5 users and 2 branches.
        /// </summary>
        static TBL_CARIKART YeniCari(string run) =>
            new BLL_CARIKART().CariKartEkleGuncelle(null, "LOGO-" + run, 1, 5, Bitis, "VN" + run, "Lokanta " + run, 1, 2);

        // A customer's licences of a package (DataLayerTests writes a licence of customer 7 with none).
        static List<TBL_LISANS> Lisanslar(int cariID) =>
            new BLL_LISANS().GetAll(a => a.CARIKART_ID == cariID && a.UYGULAMA_PAKET_ID != null).OrderBy(a => a.UYGULAMA_PAKET_ID).ToList();

        /// <summary>
        /// Parent null makes a top-level region. The returned object carries the ID filled in by
        /// Add, which callers pass on as the next level's parent.
        /// </summary>
        static TBL_BOLGE Bolge(int? parentID, string baslik, bool aktif = true)
        {
            var bolge = new TBL_BOLGE { PARENT_ID = parentID, BASLIK = baslik, AKTIF = aktif };
            Assert.True(new BLL_BOLGE().Add(bolge));
            return bolge;
        }

        [Fact]
        public void ANewCustomerGetsItsLoginAMainLicenceAndAStockLicence()
        {
            string run = Run();
            TBL_CARIKART cari = YeniCari(run);

            TBL_CARIKART kayit = new BLL_CARIKART().GetByKey(cari.ID);
            Assert.Equal("VN" + run, kayit.KULLANICI_ADI);
            // The password is expected to be the last four characters of the run, so run
            // "3f2a9c0b1d" gives SIFRE "0b1d".
            Assert.Equal(run.Substring(run.Length - 4), kayit.SIFRE);
            var lisanslar = Lisanslar(cari.ID);
            // Lisanslar orders by package ID, so the main licence (1) comes before the stock
            // licence (11). The stock count 3 on the next line is the 2 branches plus one.
            Assert.Equal(new int?[] { 1, 11 }, lisanslar.Select(a => a.UYGULAMA_PAKET_ID));
            Assert.Equal(new int?[] { 5, 3 }, lisanslar.Select(a => a.KULLANICI_SAYISI)); // stock: branches + 1
            Assert.All(lisanslar, a => { Assert.Equal("", a.HDD_SERI); Assert.Equal(2, a.SUBE_SAYISI); Assert.Equal(Bitis, a.LISANS_BITIS); });
        }

        [Fact]
        public void CariKartEkleGuncelle_AnExistingCustomerHasItsTwoLicencesCreatedOnceThenUpdated()
        {
            string run = Run();
            // The customer is added directly and has no licences, so the first
            // CariKartEkleGuncelle call below must create them.
            var cari = new TBL_CARIKART { KOD = run, UNVAN = "Lokanta " + run, AKTIF = 1 };
            Assert.True(new BLL_CARIKART().Add(cari));

            // The name arguments are null because the customer already exists.
            new BLL_CARIKART().CariKartEkleGuncelle(cari, null, 2, 4, Bitis, null, null, 1, 1);
            var ilk = Lisanslar(cari.ID);
            Assert.Equal(new int?[] { 2, 11 }, ilk.Select(a => a.UYGULAMA_PAKET_ID));

            new BLL_CARIKART().CariKartEkleGuncelle(cari, null, 3, 9, Bitis.AddYears(1), null, null, 2, 4);
            var son = Lisanslar(cari.ID);
            // Equal IDs, compared in package order, show that the second call updated the same two
            // rows rather than adding new ones.
            Assert.Equal(ilk.Select(a => a.ID), son.Select(a => a.ID));
            Assert.Equal(new int?[] { 3, 11 }, son.Select(a => a.UYGULAMA_PAKET_ID));
            // After the update the stock licence also takes the passed user count 9, not branches
            // + 1, while keeping package 11.
            Assert.All(son, a => { Assert.Equal(9, a.KULLANICI_SAYISI); Assert.Equal(4, a.SUBE_SAYISI); Assert.Equal((short)2, a.LISANS_TURU_ID); });
            // Exactly one customer with this code shows the calls never inserted a duplicate
            // customer.
            Assert.Equal(1, new BLL_CARIKART().Count(a => a.KOD == run));
        }

        [Fact]
        public void LicenceTypesRecordsCountsAndTheLicenceList()
        {
            string run = Run();
            var tur = new SBT_LISANS_TUR { ADI = "Yıllık " + run };
            Assert.True(new BLL_LISANSTUR().Add(tur));
            TBL_CARIKART cari = YeniCari(run);
            Assert.Equal(2, new BLL_LISANS().Count(a => a.CARIKART_ID == cari.ID && a.UYGULAMA_PAKET_ID != null));

            // Index 0 is the main licence because of Lisanslar's ordering. The cast matches
            // LISANS_TURU_ID's short type.
            TBL_LISANS ana = Lisanslar(cari.ID)[0];
            ana.LISANS_TURU_ID = (short)tur.ID;
            ana.HDD_SERI = "HDD-" + run;
            Assert.True(new BLL_LISANS().Update(ana));
            Assert.True(new BLL_SUBE_KULLANICI_SAYISI().Add(new TBL_FIRMA_SUBE_KULLANICI_SAYISI { LISANS_ID = ana.ID, AKTIF_KULLANICI_SAYISI = 2 }));

            Assert.Equal("Yıllık " + run, new BLL_LISANSTUR().GetByKey(tur.ID).ADI);
            // VW_LISANS is expected to join the customer's title and the active-user row added
            // above onto the licence.
            VW_LISANS satir = new BLL_VIEW_LISANS().GetAll(a => a.CARIKART_ID == cari.ID && a.ID == ana.ID).Single();
            Assert.Equal("HDD-" + run, satir.HDD_SERI);
            Assert.Equal("Lokanta " + run, satir.CARI_UNVAN);
            Assert.Equal(2, satir.AKTIF_KULLANICI_SAYISI);
        }

        [Fact]
        public void SupportRequestsAreFoundByCustomerNameStatusAndCustomer()
        {
            string run = Run();
            TBL_CARIKART cari = YeniCari(run);
            var talep = new TBL_TALEP { CARI_KART_ID = cari.ID, URUN_HIZMET_ID = 1, KONU = "Yazıcı " + run, ISLEM_TARIHI = DateTime.Now };
            Assert.True(new BLL_TALEP().Add(talep));
            Assert.True(new BLL_TALEP_HAREKET().Add(new TBL_TALEP_HAREKET { TALEP_ID = talep.ID, DURUM_ID = 1, YAPILAN_ISLEM = "Alındı", ISLEM_TARIHI = DateTime.Now }));

            // -1 is passed where no filter on that field is wanted. The upper-case name must still
            // find the title "Lokanta …", so the search is expected to ignore case.
            Assert.Equal(new[] { talep.ID }, new BLL_VIEW_TALEP().TalepAra(-1, -1, "LOKANTA " + run, -1).Select(a => a.ID));
            Assert.Equal(new[] { talep.ID }, new BLL_VIEW_TALEP().TalepAra(1, 1, "", cari.ID).Select(a => a.ID));
            // Only the second argument changes, from 1 to 2, and the match disappears. The
            // request's only movement has DURUM_ID 1.
            Assert.Empty(new BLL_VIEW_TALEP().TalepAra(-1, 2, "", cari.ID));
            Assert.Equal(new[] { talep.ID }, new BLL_VIEW_TALEP().TalepGetirCariID(cari.ID).Select(a => a.ID));
            Assert.Equal("Yazıcı " + run, new BLL_VIEW_TALEP().TalepGetirID(talep.ID).KONU);
            // The text filter is the bare run, which appears in both the subject and the customer
            // title.
            Assert.Equal(new[] { talep.ID }, new BLL_VIEW_BA_TALEP().TalepAra(1, run, cari.ID).Select(a => a.ID));
            Assert.Equal("Lokanta " + run, new BLL_VIEW_BA_TALEP().TalepGetirID(talep.ID).CARI_UNVAN);
            Assert.Equal("Alındı", new BLL_VIEW_TALEP_HAREKET().GetAll(a => a.TALEP_ID == talep.ID).Single().YAPILAN_ISLEM);
        }

        [Fact]
        public void BolgeTree_GoesUpToTheTopAndDownThroughActiveSubRegions()
        {
            string run = Run();
            TBL_BOLGE ulke = Bolge(null, "Ülke " + run), il = Bolge(ulke.ID, "İl " + run), ilce = Bolge(il.ID, "İlçe " + run);
            // An inactive sibling of the province. Active-only walks down from the country must
            // leave it out.
            Bolge(ulke.ID, "Kapalı " + run, false);

            // The walk up is expected top-down. The flag includes the starting region itself: true
            // gives three titles, false drops "İlçe".
            Assert.Equal(new[] { "Ülke " + run, "İl " + run, "İlçe " + run },
                new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(ilce.ID, true).Select(a => a.BASLIK));
            Assert.Equal(new[] { "Ülke " + run, "İl " + run },
                new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(ilce.ID, false).Select(a => a.BASLIK));
            // Going down from the country skips the inactive "Kapalı" region. With false, the
            // province's list holds only its child.
            Assert.Equal(new[] { "Ülke " + run, "İl " + run, "İlçe " + run },
                new BLL_BOLGE().AltBolgelerleBirlikteBolgeListesiOlustur(ulke.ID, true).Select(a => a.BASLIK));
            Assert.Equal(new[] { "İlçe " + run },
                new BLL_BOLGE().AltBolgelerleBirlikteBolgeListesiOlustur(il.ID, false).Select(a => a.BASLIK));
        }

        [Fact]
        public void RegionsWithTheirServicePointsAndMediaUpTheTree()
        {
            string run = Run();
            TBL_BOLGE ulke = Bolge(null, "Ülke " + run), il = Bolge(ulke.ID, "İl " + run), ilce = Bolge(il.ID, "İlçe " + run);
            // Only the direct child is returned, not the grandchild. A null parent with a
            // lower-case "ülke" filter must find the upper-case top region.
            Assert.Equal(new[] { il.ID }, new BLL_BOLGE().BolgeListesiParentID(ulke.ID, "").Select(a => a.ID));
            Assert.Equal(new[] { ulke.ID }, new BLL_BOLGE().BolgeListesiParentID(null, "ülke " + run).Select(a => a.ID));
            Assert.Contains(new BLL_BOLGE().TumBolgeler(), a => a.ID == ilce.ID);

            // A customer's service point in the province, and a medium of the country (the site's other pages write these).
            TBL_CARIKART cari = YeniCari(run);
            var nokta = new TBL_CARIKART_HIZMET_NOKTASI { CARI_KART_ID = cari.ID, LISANS_ID = Lisanslar(cari.ID)[0].ID, YER_ID = il.ID, HIZMET_NOKTASI_ADI = "Şube " + run };
            var medya = new TBL_MEDYA { MEDYA_KOD = run, MEDYA_REFERANS_TIP_ID = 7, MEDYA_BASLIK = "Afiş " + run, AKTIF = 1 };
            // Two SaveChanges calls are needed because medya.ID is only filled after the first
            // save, and the link row sets MEDYA_ID by value.
            using (var db = new JalmevexLisansEntities(""))
            {
                db.TBL_CARIKART_HIZMET_NOKTASI.Add(nokta);
                db.TBL_MEDYA.Add(medya);
                db.SaveChanges();
                db.TBL_MEDYA_BOLGE.Add(new TBL_MEDYA_BOLGE { MEDYA_ID = medya.ID, BOLGE_ID = ulke.ID });
                db.SaveChanges();
            }

            // The point sits in the province and is looked up from the district below it, so the
            // search is expected to climb the tree. The filter on customer removes other runs'
            // rows.
            Assert.Equal(new[] { nokta.ID }, new BLL_VIEW_CARIKART_HIZMET_NOKTASI().GetirBolgeID(ilce.ID, 10).Where(a => a.CARI_KART_ID == cari.ID).Select(a => a.ID));
            // The medium is linked to the country and has reference type 7. It must show up from
            // the district for type 7 and be absent for type 8.
            Assert.Equal(new int?[] { medya.ID }, new BLL_VIEW_MEDYA_BOLGE().MedyaBolgeListesi(ilce.ID, new List<int> { 7 }).Where(a => a.MEDYA_KOD == run).Select(a => a.MEDYA_ID));
            Assert.Empty(new BLL_VIEW_MEDYA_BOLGE().MedyaBolgeListesi(ilce.ID, new List<int> { 8 }).Where(a => a.MEDYA_KOD == run));
        }

        [Fact]
        public void ApplicationsPackagesPagesStaffUsersCodesDemosAndCardCollections()
        {
            string run = Run();
            var uygulama = new TBL_UYGULAMA { KOD = run, ADI = "Uygulama " + run };
            Assert.True(new BLL_UYGULAMA().Add(uygulama));
            var paket = new TBL_UYGULAMA_PAKET { UYGULAMA_ID = uygulama.ID, PAKET_ADI = "Paket " + run };
            Assert.True(new BLL_UYGULAMA_PAKET().Add(paket));
            var sayfa = new TBL_SAYFA { UYGULAMA_ID = uygulama.ID, ADI = "Sayfa " + run, AKTIF = 1, SIRA = 1 };
            Assert.True(new BLL_SAYFA().Add(sayfa));
            Assert.True(new BLL_UYGULAMA_PAKET_SAYFA().Add(new TBL_UYGULAMA_PAKET_SAYFA { UYGULAMA_PAKET_ID = paket.ID, SAYFA_ID = sayfa.ID }));
            // The package-page link must show in the view under the page's ID.
            Assert.Equal(new[] { sayfa.ID }, new BLL_VIEW_UYGULAMA_PAKET_SAYFA().GetAll(a => a.UYGULAMA_PAKET_ID == paket.ID).Select(a => a.SAYFA_ID));

            TBL_CARIKART cari = YeniCari(run);
            Assert.True(new BLL_CARIKART_SAYFA().Add(new TBL_CARIKART_SAYFA { CARIKART_ID = cari.ID, SAYFA_ID = sayfa.ID, UYGULAMA_PAKET_ID = paket.ID, UYGULAMA_ID = uygulama.ID, SAYFA_ADI = "Sayfa " + run, AKTIF = 1 }));
            Assert.Equal(new int?[] { sayfa.ID }, new BLL_VIEW_CARIKART_SAYFA().GetAll(a => a.CARIKART_ID == cari.ID).Select(a => a.SAYFA_ID));

            var personel = new TBL_PERSONEL { PERSONEL_ADI = "Ayşe", PERSONEL_SOYADI = run, PERSONEL_STATU = 1 };
            Assert.True(new BLL_PERSONEL().Add(personel));
            Assert.True(new BLL_CARIKART_PERSONEL().Add(new TBL_CARIKART_PERSONEL { CARIKART_ID = cari.ID, PERSONEL_ID = personel.ID }));
            Assert.Equal(1, new BLL_CARIKART_PERSONEL().Count(a => a.PERSONEL_ID == personel.ID));
            // The performance views are expected to hold one row keyed by the staff ID and one
            // keyed by the application ID.
            Assert.Single(new BLL_VIEW_PERSONEL_PERFORMANS().GetAll(a => a.ID == personel.ID));
            Assert.Single(new BLL_VIEW_PROJE_PERFORMANS().GetAll(a => a.ID == uygulama.ID));

            var kullanici = new TBL_KULLANICI { KULLANICI_ADI = run, SIFRE = "1234", UYGULAMA_ID = uygulama.ID, AKTIF = 1 };
            Assert.True(new BLL_KULLANICI().Add(kullanici));
            kullanici.AKTIF = 0;
            Assert.True(new BLL_KULLANICI().Update(kullanici));
            // The stored AKTIF is read back as a short. After DeleteByKey, GetByKey is expected to
            // return null.
            Assert.Equal((short)0, new BLL_KULLANICI().GetByKey(kullanici.ID).AKTIF);
            Assert.True(new BLL_KULLANICI().DeleteByKey(kullanici.ID));
            Assert.Null(new BLL_KULLANICI().GetByKey(kullanici.ID));

            var kod = new TBL_DOGRULAMA { CARI_KART_ID = cari.ID, DOGRULAMA_TURU = 1, DOGRULAMA_KODU = run, KULLANILMA_DURUMU = 0, ISLEM_TARIHI = DateTime.Now };
            Assert.True(new BLL_DOGRULAMA().Add(kod));
            Assert.Equal("Lokanta " + run, new BLL_VIEW_DOGRULAMA().GetAll(a => a.ID == kod.ID).Single().CARI_UNVAN);

            // Both records are stored with default values. Ekle also takes an e-mail string, and
            // the test only checks that the record can be read back by the ID it was given.
            var demo = new TBL_CARIKART_DEMO();
            Assert.True(new BLL_CARIKART_DEMO().Add(demo));
            var tahsilat = new TBL_KK_TAHSILAT();
            new BLL_KK_TAHSILAT().Ekle(tahsilat, "muhasebe@example.com");
            Assert.NotNull(new BLL_KK_TAHSILAT().GetByKey(tahsilat.ID));
        }

        // The example site (README) on ZEN_BLL's base pages, as served by nginx + fastcgi-mono-server4.
        [Fact]
        public async Task BasePageRedirectsToItsCultureAndTheMasterPageSwitchesTheLanguage()
        {
            string url = StartLicenceSite();
            // Redirects are not followed, so the 302 status and its Location header can be checked
            // directly.
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var ilk = await client.GetAsync(url + "?x=1");
                Assert.Equal(HttpStatusCode.Found, ilk.StatusCode);
                // Without cType, the page is expected to redirect to itself with a culture put in
                // front of the existing query, for example "?cType=en-US&x=1".
                Assert.Matches(@"^/Default\.aspx\?cType=[a-zA-Z-]+&x=1$", ilk.Headers.Location.OriginalString);

                string sayfa = await client.GetStringAsync(url + "?cType=en-US&x=1");
                Assert.Contains("<span id=\"kultur\">en-US</span>", sayfa);

                // Collects the page's hidden "__" fields (the WebForms state fields) so the
                // postback is accepted. The form then names the Turkish button as the control that
                // posted.
                var form = Regex.Matches(sayfa, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").Cast<Match>()
                    .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value)).ToList();
                form.Add(new KeyValuePair<string, string>("ctl00$btnTr", "Türkçe"));
                var dil = await client.PostAsync(url + "?cType=en-US&x=1", new FormUrlEncodedContent(form));
                Assert.Equal(HttpStatusCode.Found, dil.StatusCode);
                // Switching the language is expected to redirect with cType=tr-TR while keeping
                // x=1.
                Assert.Equal("/Default.aspx?cType=tr-TR&x=1", dil.Headers.Location.OriginalString);
                Assert.Contains("<span id=\"kultur\">tr-TR</span>", await client.GetStringAsync(url + "?cType=tr-TR&x=1"));
            }
        }

        static string StartLicenceSite()
        {
            var psi = new ProcessStartInfo("bash", Path.Combine(TestOrtami.Kok(), "scripts", "start-licence-site.sh"))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // Standard output is read to its end before WaitForExit, so the script cannot
                // block on a full pipe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                // Takes the output from the last "http" onward and trims the trailing newline. If
                // the output holds no "http", LastIndexOf gives -1, Substring throws and the test
                // fails.
                return output.Substring(output.LastIndexOf("http", StringComparison.Ordinal)).Trim();
            }
        }
    }
}
