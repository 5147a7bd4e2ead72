using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using DRANOREL;
using DRANOREL.Entity;
using IXVERIO.Servis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TELVILIN.Controllers.Ortak;
using Xunit;

namespace BackEnd.Tests
{
    // Table orders, voids, comps, returns and their approval, closing the bill and payments:
    // through the Web API actions and the service-page methods (called past their licence gate), as the
    // waiter tablets and the till call them.
    public class MasaSiparisOdemeTests
    {
        /// <summary>
        /// Each call opens a new context on the shared connection string, so reads see what the
        /// services committed and no cached entities.
        /// </summary>
        static MELRAVEXEntities Shop() => new MELRAVEXEntities(BaseRepository.conStr);

        /// <summary>
        /// Eight hex characters of a new GUID go into every name, so one run's rows are told apart
        /// from other runs' rows in the same database.
        /// </summary>
        static string Yeni() => Guid.NewGuid().ToString("N").Substring(0, 8);

        // A region with two tables, a kitchen section (with a printer, or none: its lines then make no ticket),
        // and a product sold there at 'fiyat' (sales price, FIYAT_TIP 2) with one option, which uses 0.1 of a
        // raw material.
        class Dukkan
        {
            public int BolgeID, MasaID, Masa2ID, BolumID, UrunID, UrunBirimID, OzellikSecenekID, HammaddeID, GarsonID;
            public string Run, MasaAdi, UrunAdi, YaziciAdi;
        }

        /// <summary>
        /// Rows are saved in three rounds. Sections, tables and units need the printer, region and
        /// product IDs, and the option needs the raw material's unit ID; SaveChanges assigns these
        /// IDs.
        /// </summary>
        static Dukkan DukkanKur(decimal fiyat, bool yazicili = false)
        {
            string run = Yeni();
            var d = new Dukkan { Run = run, MasaAdi = "Masa-" + run, UrunAdi = "Kofte-" + run, YaziciAdi = "Mutfak-" + run };
            using (var db = Shop())
            {
                var bolge = new TBL_BOLGE { ADI = "Salon " + run, AKTIF = true };
                var yazici = new TBL_YAZICI { ADI = d.YaziciAdi, AKTIF = true };
                var urun = new TBL_URUN { ADI = d.UrunAdi, KODU = "K" + run, URUN_TIP = 1, AKTIF = true };
                var hammadde = new TBL_URUN { ADI = "Tereyağı-" + run, URUN_TIP = 1, AKTIF = true };
                var birim = new TBL_BIRIM { ADI = "Porsiyon", KOD = "PRS", AKTIF = true };
                var ozellik = new TBL_OZELLIK { ADI = "Pişirme " + run, AKTIF = true };
                var garson = new TBL_KULLANICI { ADI_SOYADI = "Garson " + run, SIFRE = run, YETKI_GRUP = 1, AKTIFLIK = true };
                db.TBL_BOLGE.Add(bolge);
                db.TBL_KULLANICI.Add(garson);
                if (yazicili)
                    db.TBL_YAZICI.Add(yazici);
                db.TBL_URUN.Add(urun);
                db.TBL_URUN.Add(hammadde);
                db.TBL_BIRIM.Add(birim);
                db.TBL_OZELLIK.Add(ozellik);
                db.SaveChanges();
                // yazici.ID is read only when the printer was added and saved.
                var bolum = new TBL_BOLUM { ADI = "Mutfak " + run, YAZICI_ID = yazicili ? yazici.ID : (int?)null, AKTIF = true };
                var masa = new TBL_MASA { ADI = d.MasaAdi, BOLGE_ID = bolge.ID, DURUM_ID = 1, DETAY_MEVCUT = 0, AKTIF = true };
                var masa2 = new TBL_MASA { ADI = d.MasaAdi + "-B", BOLGE_ID = bolge.ID, DURUM_ID = 1, DETAY_MEVCUT = 0, AKTIF = true };
                var urunBirim = new TBL_URUN_BIRIM { URUN_ID = urun.ID, BIRIM_ID = birim.ID, BIRIM_KOD = "PRS", FIYAT = fiyat, ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true };
                var hammaddeBirim = new TBL_URUN_BIRIM { URUN_ID = hammadde.ID, BIRIM_ID = birim.ID, BIRIM_KOD = "PRS", ANA_BIRIM = true, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, AKTIF = true };
                db.TBL_BOLUM.Add(bolum);
                db.TBL_MASA.Add(masa);
                db.TBL_MASA.Add(masa2);
                db.TBL_URUN_BIRIM.Add(urunBirim);
                db.TBL_URUN_BIRIM.Add(hammaddeBirim);
                db.SaveChanges();
                var secenek = new TBL_OZELLIK_SECENEK { OZELLIK_ID = ozellik.ID, ADI = "Tereyağlı", FIYAT = 5m, SIRA = 1, HAMMADDE_BIRIM_ID = hammaddeBirim.ID, KULLANILACAK_MIKTAR = 0.1, CARPAN = 1, AKTIF = true };
                db.TBL_OZELLIK_SECENEK.Add(secenek);
                db.TBL_URUN_FIYAT.Add(new TBL_URUN_FIYAT { URUN_BIRIM_ID = urunBirim.ID, FIYAT = fiyat, FIYAT_TIP = 2, ONCELIK = 1, KDV_DAHIL = 1, AKTIF = true });
                db.TBL_URUN_BOLGE_BOLUM.Add(new TBL_URUN_BOLGE_BOLUM { URUN_ID = urun.ID, BOLGE_ID = bolge.ID, BOLUM_ID = bolum.ID, AKTIF = true });
                db.TBL_URUN_BIRIM_OZELLIK.Add(new TBL_URUN_BIRIM_OZELLIK { URUN_BIRIM_ID = urunBirim.ID, OZELLIK_ID = ozellik.ID, AKTIF = true });
                db.SaveChanges();
                d.BolgeID = bolge.ID; d.MasaID = masa.ID; d.Masa2ID = masa2.ID; d.BolumID = bolum.ID; d.GarsonID = garson.ID;
                d.UrunID = urun.ID; d.UrunBirimID = urunBirim.ID; d.OzellikSecenekID = secenek.ID; d.HammaddeID = hammadde.ID;
            }
            return d;
        }

        // The business day is open: the shop's single TBL_GUN_ISLEMLERI row (a new shop has none yet),
        // opened by GunSonu.GunBasiYap.
        static void GunuAc()
        {
            using (var db = Shop())
                if (!db.TBL_GUN_ISLEMLERI.Any())
                {
                    // The seeded row is marked as ended (GUN_SONU true), and GunBasiYap below
                    // opens the day.
                    db.TBL_GUN_ISLEMLERI.Add(new TBL_GUN_ISLEMLERI { GUN_SONU = true, AKTIF = true });
                    db.SaveChanges();
                }
            Assert.Equal(1, Api<TELVILIN.Controllers.GunSonu.GunSonuController>("GunSonu/GunBasiYap", c => c.GunBasiYap()).Sonuc);
        }

        // A Web API action as the host calls it: its form body, then its IslemSonucu.
        static IslemSonucu Api<T>(string yol, Func<T, IHttpActionResult> eylem, params string[] alanlar) where T : ApiController, new()
        {
            // alanlar holds name, value pairs in turn.
            TestIstegi.Form("/api/" + yol, "", alanlar);
            return TestIstegi.Icerik<IslemSonucu>(eylem(new T()));
        }

        static IslemSonucu Ortak(string eylem, Func<OrtakController, IHttpActionResult> cagri, params string[] alanlar)
        {
            IslemSonucu s = Api("Ortak/" + eylem, cagri, alanlar);
            // A 99 answer carries the server's exception, which goes into the message so a failing
            // test shows it.
            Assert.True(s.Sonuc != 99, eylem + ": " + JsonConvert.SerializeObject(s.Exception));
            return s;
        }

        // A service-page method past the page's licence gate; its JSON answer.
        static JToken Sayfa<T>(string metod, params string[] alanlar) where T : System.Web.UI.Page, new()
        {
            string cevap = TestIstegi.SayfaMetodu<T>(metod, alanlar);
            JToken json = JToken.Parse(cevap);
            // A bare answer, such as OpOdemeGeriAl's true, has no Sonuc. Only an object answer is
            // checked for 99.
            Assert.True(json.Type != JTokenType.Object || (int)json["Sonuc"] != 99, metod + ": " + cevap);
            return json;
        }

        static JToken J(object o) => JToken.FromObject(o);

        // The fields of OpMasaDetay as the tablet posts them when a table is touched.
        static string[] MasaAc(Dukkan d, int masaID) => new[] { "kaynak_ref", masaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "2",
            "olusturan_personel", d.GarsonID.ToString(), "rezerve_durum", "0", "rezerve_eden", "", "siparis_baslik_durum_id", "1" };

        // The lines as the order screen posts them to OpSiparisiOnayla.
        static string Satirlar(Dukkan d, int siparisID, params (double miktar, decimal fiyat, string secenekler)[] satirlar) =>
            JsonConvert.SerializeObject(satirlar.Select(s => new SiparisDetayVeSecenekleri
            {
                SIPARIS_ID = siparisID, URUN_BIRIM_ID = d.UrunBirimID, MIKTAR = s.miktar, BIRIM_FIYAT = s.fiyat, TUTAR = s.fiyat * (decimal)s.miktar,
                KDV = 8, ANA_BIRIM_DEGER = 1, BIRIM_DEGER = 1, BOLGE_ID = d.BolgeID, BOLUM_ID = d.BolumID, ISLEMI_YAPAN_KULLANICI_ID = 1,
                SIPARIS_DETAY_SECENEKLERI_JSON = s.secenekler,
                URUN_SECENEGI = s.secenekler == "" ? null : string.Join(",", JArray.Parse(s.secenekler).Select(o => (string)o["OZELLIK_SECENEK_ADI"]))
            }));

        /// <summary>
        /// AsNoTracking on a new context, so each read reflects the database as it is now.
        /// </summary>
        static TBL_MASA Masa(int id) { using (var db = Shop()) return db.TBL_MASA.AsNoTracking().Single(a => a.ID == id); }

        /// <summary>
        /// Rows are ordered by ID, so indexes follow insertion, and lines split off by a service
        /// come last.
        /// </summary>
        static List<TBL_SIPARIS_DETAY> SatirlarDB(int siparisID) { using (var db = Shop()) return db.TBL_SIPARIS_DETAY.AsNoTracking().Where(a => a.SIPARIS_ID == siparisID).OrderBy(a => a.ID).ToList(); }

        static TBL_SIPARIS_BASLIK Baslik(int id) { using (var db = Shop()) return db.TBL_SIPARIS_BASLIK.AsNoTracking().Single(a => a.ID == id); }

        [Fact]
        public void MasaSiparisiAcilirSatirEklenirTasinirVeMasaBosaltilir()
        {
            GunuAc();
            var d = DukkanKur(120m);

            // The floor plan and the menu of the region, as the waiter's tablet reads them.
            var masalar = J(Ortak("MasalarView", c => c.MasalarView(), "masa_adi", d.MasaAdi, "bolge_id", d.BolgeID.ToString(), "durumlar", "1,2,3").SonucObject);
            // The name filter also matches the "-B" table, whose name starts with the first
            // table's name.
            Assert.Equal(new[] { d.MasaAdi, d.MasaAdi + "-B" }, masalar.Select(m => (string)m["MASA_ADI"]).OrderBy(a => a));
            // Searching by the run suffix finds only this run's product, so Single holds whatever
            // other tests left in the database.
            var menu = J(Ortak("UrunBolgeBolumSiparisListesiView", c => c.UrunBolgeBolumSiparisListesiView(), "kategori_id", "-1", "bolge_id", d.BolgeID.ToString(), "aranan", d.Run).SonucObject);
            Assert.Equal(d.BolumID, (int)menu.Single()["BOLUM_ID"]);
            Assert.Equal(d.UrunBirimID, (int)menu.Single()["URUN_MENU"]["URUN_BIRIM_ID"]);
            var secenekler = J(Ortak("UrunBirimBazliOzellikListesi", c => c.UrunBirimBazliOzellikListesi(), "urun_birim_id", d.UrunBirimID.ToString()).SonucObject);
            Assert.Equal(d.OzellikSecenekID, (int)secenekler.Single()["OZELLIK_SECENEK_ID"]);
            // The waiter's handheld: its regions (a manager sees all) and the region's menu.
            var mobil = Api<TELVILIN.Controllers.MobilServis.MobilServisController>("MobilServis/YetkiliBolgeListesi", c => c.YetkiliBolgeListesi(), "kullaniciID", d.GarsonID.ToString(), "kullaniciYetkiID", "1");
            Assert.Contains(d.BolgeID, J(mobil.SonucObject).Select(b => (int)b["ID"]));
            var mobilMenu = Api<TELVILIN.Controllers.MobilServis.MobilServisController>("MobilServis/UrunBolgeBolumSiparisListesiMobilServis", c => c.UrunBolgeBolumSiparisListesiMobilServis(),
                "kategori_id", "-1", "bolge_id", d.BolgeID.ToString(), "aranan", d.UrunAdi);
            Assert.Equal(d.BolumID, (int)J(mobilMenu.SonucObject).Single()["BOLUM_ID"]);

            // Opening the table starts its order: the next number of the day; the table is taken.
            var acilis = J(Ortak("OpMasaDetay", c => c.OpMasaDetay(), MasaAc(d, d.MasaID)).SonucObject).Single()["SIPARIS_BASLIK"];
            int siparisID = (int)acilis["ID"];
            Assert.Equal(1, (int)acilis["SIPARIS_DURUM_ID"]);
            // A new table starts at state 1 and becomes 3 once taken.
            Assert.Equal(3, (int)Masa(d.MasaID).DURUM_ID);

            // Two lines, one with its option; the kitchen has not printed them yet.
            string secenekJson = JsonConvert.SerializeObject(secenekler);
            // The lines post TUTAR 2 × 120 = 240 and 1 × 120 = 120. The option list, as
            // UrunBirimBazliOzellikListesi returned it, goes in as the second line's options JSON.
            Ortak("OpSiparisiOnayla", c => c.OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(d, siparisID, (2, 120m, ""), (1, 120m, secenekJson)));
            var satirlar = SatirlarDB(siparisID);
            Assert.Equal(new[] { 2.0, 1.0 }, satirlar.Select(s => s.MIKTAR.Value));
            // 0 in both fields: not printed and sold.
            Assert.All(satirlar, s => { Assert.Equal((byte)0, s.YAZDIRMA_BILGISI); Assert.Equal((byte)0, s.DURUM_ID); });
            using (var db = Shop())
            {
                long secenekliSatir = satirlar[1].ID;
                Assert.Equal(d.OzellikSecenekID, db.TBL_SIPARIS_DETAY_SECENEK.Single(a => a.SIPARIS_DETAY_ID == secenekliSatir).OZELLIK_SECENEK_ID);
            }
            // DETAY_MEVCUT goes from 0 to 1 once the order has lines.
            Assert.Equal((byte)1, Masa(d.MasaID).DETAY_MEVCUT);

            // The table opened again resumes the same order with its lines and total.
            var devam = J(Ortak("OpMasaDetay", c => c.OpMasaDetay(), MasaAc(d, d.MasaID)).SonucObject).Single();
            Assert.Equal(siparisID, (int)devam["SIPARIS_BASLIK"]["ID"]);
            // 360 = 240 + 120; the option's price of 5 is not in the total.
            Assert.Equal(360m, (decimal)devam["SIPARIS_BASLIK"]["TOPLAM_TUTAR"]);
            Assert.Equal(2, devam["SIPARIS_DETAYLARI"].Count());

            // A line's price changed.
            Ortak("OpSiparisDetayBirimFiyatGuncelle", c => c.OpSiparisDetayBirimFiyatGuncelle(), "siparis_detay_id", satirlar[1].ID.ToString(), "siparis_detay_yeni_birim_fiyat", "100.5");
            Assert.Equal(100.5m, SatirlarDB(siparisID)[1].BIRIM_FIYAT);

            // Through the service pages: the table, a line more, moved to the other table, emptied and undone.
            var sayfaMasa = Sayfa<MRC_SERVIS>("OpMasaDetay", MasaAc(d, d.MasaID));
            Assert.Equal(siparisID, (int)sayfaMasa["SonucObject"][0]["SIPARIS_BASLIK"]["ID"]);
            Sayfa<MELRAVEX_SERVIS>("OpSiparisiOnayla", "siparis_detaylari_json", Satirlar(d, siparisID, (1, 120m, "")));
            Assert.Equal(3, SatirlarDB(siparisID).Count);
            // Filter "1" lists free tables only, and the B table is still free.
            Assert.Contains(d.MasaAdi + "-B", Sayfa<MRC_SERVIS>("MasalarView", "masa_adi", d.MasaAdi, "bolge_id", d.BolgeID.ToString(), "durumlar", "1")["SonucObject"].Select(m => (string)m["MASA_ADI"]));

            // Moving the table moves its order (KAYNAK_REF) and swaps the states: the first table
            // becomes free and the second taken.
            Sayfa<MELRAVEX_SERVIS>("OpMasaAktar", "aktarilacak_masa", d.MasaID.ToString(), "aktarilan_masa", d.Masa2ID.ToString(), "kullanici_id", "1");
            Assert.Equal(d.Masa2ID, Baslik(siparisID).KAYNAK_REF);
            Assert.Equal(1, (int)Masa(d.MasaID).DURUM_ID);
            Assert.Equal(3, (int)Masa(d.Masa2ID).DURUM_ID);

            Ortak("OpMasaBosalt", c => c.OpMasaBosalt(), "masa_id", d.Masa2ID.ToString(), "kullanici_id", "1");
            // Emptying sets the order to 2 and frees the table. The undo puts back 1 and 3.
            Assert.Equal((byte)2, Baslik(siparisID).SIPARIS_DURUM_ID);
            Assert.Equal(1, (int)Masa(d.Masa2ID).DURUM_ID);
            Sayfa<MELRAVEX_SERVIS>("OpMasaBosaltGeriAl", "masa_id", d.Masa2ID.ToString(), "kullanici_id", "1");
            Assert.Equal((byte)1, Baslik(siparisID).SIPARIS_DURUM_ID);
            Assert.Equal(3, (int)Masa(d.Masa2ID).DURUM_ID);

            // One line moved back to the first table, once that table has its own order.
            int ikinciSiparis = (int)Sayfa<MRC_SERVIS>("OpMasaDetay", MasaAc(d, d.MasaID))["SonucObject"][0]["SIPARIS_BASLIK"]["ID"];
            long tasinan = SatirlarDB(siparisID)[0].ID;
            // A quantity of 2 is the whole line, so the line itself moves, ID and all. The ID list
            // is posted with a trailing comma.
            Sayfa<MELRAVEX_SERVIS>("OpSiparisAktar", "aktarilacak_siparis_detaylari", tasinan + ",", "aktarilacak_siparis_miktari", "2", "aktarilan_masa", d.MasaID.ToString(), "kullanici_id", "1");
            Assert.Equal(tasinan, SatirlarDB(ikinciSiparis).Single().ID);
            Assert.Equal(2, SatirlarDB(siparisID).Count);

            // Part of a line moved: the rest stays on the order it came from.
            Sayfa<MELRAVEX_SERVIS>("OpSiparisAktar", "aktarilacak_siparis_detaylari", tasinan + ",", "aktarilacak_siparis_miktari", "1", "aktarilan_masa", d.Masa2ID.ToString(), "kullanici_id", "1");
            Assert.Equal(1.0, SatirlarDB(ikinciSiparis).Single().MIKTAR.Value);
            Assert.Equal(1.0, SatirlarDB(siparisID).Single(a => a.ID == tasinan).MIKTAR.Value);
        }

        // The whole path of a table order to the kitchen: lines added through the Web API are printed by the
        // kitchen printer program (YaziciMutfak.print, as its timer calls it) on the printer of their section,
        // a CUPS-PDF queue (scripts/start-printer.sh), once.
        [Fact]
        public void MasaSiparisiMutfakYazicisindanFisOlarakCikar()
        {
            GunuAc();
            var d = DukkanKur(75m, yazicili: true);
            using (var db = Shop())
            {
                // The program reads the shop settings for every ticket; a new shop gets the defaults.
                SBT_SISTEM sistem = db.SBT_SISTEM.OrderBy(a => a.ID).FirstOrDefault();
                if (sistem == null)
                    db.SBT_SISTEM.Add(new SBT_SISTEM { FIRMAADI = "Demo Firma Ltd.", AYAR_JSON = "{}", AKTIF = true });
                else if (sistem.AYAR_JSON == null)
                    sistem.AYAR_JSON = "{}";
                db.SaveChanges();
            }
            int siparisID = (int)J(Ortak("OpMasaDetay", c => c.OpMasaDetay(), MasaAc(d, d.MasaID)).SonucObject)[0]["SIPARIS_BASLIK"]["ID"];
            string secenekler = JsonConvert.SerializeObject(Ortak("UrunBirimBazliOzellikListesi", c => c.UrunBirimBazliOzellikListesi(), "urun_birim_id", d.UrunBirimID.ToString()).SonucObject);
            Ortak("OpSiparisiOnayla", c => c.OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(d, siparisID, (2, 75m, secenekler)));
            // Checks that the line reaches this run's printer through its section before anything
            // is printed.
            using (var db = Shop())
                Assert.Equal(d.YaziciAdi, db.VW_SIPARIS_DETAY_BOLUM_YAZICI.Single(a => a.SIPARIS_ID == siparisID).YAZICI_ADI);

            string klasor = TestOrtami.Yazicilar();
            // Each call snapshots the folder and runs one print pass. It then waits up to 120 ×
            // 500 ms = 60 s while lpstat -o still lists jobs on this run's queue. Only new PDFs
            // that contain this run's table name count, so other tests' tickets in the same folder
            // are left out.
            Func<string[]> yeniFisler = () =>
            {
                string[] onceki = System.IO.Directory.GetFiles(klasor);
                new MRC_SERVER_WINFORMS.YaziciMutfak().print(null);
                for (int i = 0; i < 120 && TestOrtami.Calistir("lpstat", "-o " + d.YaziciAdi).Trim() != ""; i++)
                    System.Threading.Thread.Sleep(500);
                return System.IO.Directory.GetFiles(klasor).Except(onceki)
                    .Select(f => TestOrtami.PdfMetni(f))
                    .Where(metin => metin.Contains(d.MasaAdi)).ToArray();
            };

            string fis = Assert.Single(yeniFisler());
            // Quantity, unit code and product name make up one ticket line.
            Assert.Contains("2 PRS " + d.UrunAdi, fis);
            Assert.Contains("* Tereyağlı", fis);
            Assert.Equal((byte)1, SatirlarDB(siparisID).Single().YAZDIRMA_BILGISI);
            // A second pass prints nothing, because the first pass set YAZDIRMA_BILGISI to 1.
            Assert.Empty(yeniFisler());
        }

        // Opens the table and posts lines (quantity, price): the order and its lines, oldest first.
        static (int siparisID, List<TBL_SIPARIS_DETAY> satirlar) Siparis(Dukkan d, int masaID, params (double miktar, decimal fiyat)[] satirlar)
        {
            int siparisID = (int)J(Ortak("OpMasaDetay", c => c.OpMasaDetay(), MasaAc(d, masaID)).SonucObject)[0]["SIPARIS_BASLIK"]["ID"];
            Ortak("OpSiparisiOnayla", c => c.OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(d, siparisID, satirlar.Select(x => (x.miktar, x.fiyat, "")).ToArray()));
            return (siparisID, SatirlarDB(siparisID));
        }

        [Fact]
        public void GunlukSiparisNumarasiSiradakiVeKapaliGundeSiparisAcilmaz()
        {
            GunuAc();
            var d = DukkanKur(80m);

            // Each new order of the day takes the day's last number + 1.
            var ilk = Baslik(Siparis(d, d.MasaID).siparisID);
            var ikinci = Baslik(Siparis(d, d.Masa2ID).siparisID);
            Assert.Equal(ilk.GUN_TARIHI, ikinci.GUN_TARIHI);
            // Both orders fall on the same business day and are numbered one after the other.
            Assert.Equal(ilk.GUNLUK_SIPARIS_NO + 1, ikinci.GUNLUK_SIPARIS_NO);

            // A table reserved from the tablet holds no order; the page's OpMasaRezerveEt drops a just opened,
            // empty order and reserves the table.
            var d2 = DukkanKur(80m);
            Ortak("OpMasaDetay", c => c.OpMasaDetay(), "kaynak_ref", d2.MasaID.ToString(), "siparis_tip", "1", "kisi_sayisi", "4",
                "olusturan_personel", "1", "rezerve_durum", "1", "rezerve_eden", "Ayşe " + d2.Run, "siparis_baslik_durum_id", "1");
            // A reserved table is in state 2; free is 1 and taken is 3.
            Assert.Equal(2, (int)Masa(d2.MasaID).DURUM_ID);
            Assert.Equal("Ayşe " + d2.Run, Masa(d2.MasaID).REZERVE_EDEN);
            // With no lines, this only opens an empty order on the other table.
            int bos = Siparis(d2, d2.Masa2ID).siparisID;
            Sayfa<MELRAVEX_SERVIS>("OpMasaRezerveEt", "masa_id", d2.Masa2ID.ToString(), "rezerve_eden", "Ali " + d2.Run);
            using (var db = Shop())
                Assert.False(db.TBL_SIPARIS_BASLIK.Any(a => a.ID == bos));
            Assert.Equal(2, (int)Masa(d2.Masa2ID).DURUM_ID);

            // Lines are moved only to a table that is taken and has an open order.
            var (siparisID, satirlar) = Siparis(d2, d2.MasaID, (1, 80m));
            var d3 = DukkanKur(80m);
            // d3's table is free and has no order, so the line stays on its own order.
            Sayfa<MELRAVEX_SERVIS>("OpSiparisAktar", "aktarilacak_siparis_detaylari", satirlar[0].ID.ToString(), "aktarilacak_siparis_miktari", "1", "aktarilan_masa", d3.MasaID.ToString(), "kullanici_id", "1");
            Assert.Equal(siparisID, SatirlarDB(siparisID).Single().SIPARIS_ID);

            // After the end of the day no order opens until the next day is started.
            try
            {
                // GunSonuYap must answer 1. The day stays closed until the finally block.
                Assert.Equal(1, Api<TELVILIN.Controllers.GunSonu.GunSonuController>("GunSonu/GunSonuYap", c => c.GunSonuYap()).Sonuc);
                var kapali = J(Ortak("OpMasaDetay", c => c.OpMasaDetay(), MasaAc(d3, d3.MasaID)).SonucObject).Single();
                // With the day closed, the answer holds no order and the table stays free (1).
                Assert.Equal(JTokenType.Null, kapali["SIPARIS_BASLIK"].Type);
                Assert.Equal(1, (int)Masa(d3.MasaID).DURUM_ID);
                using (var db = Shop())
                    Assert.False(db.TBL_SIPARIS_BASLIK.Any(a => a.KAYNAK_REF == d3.MasaID));
            }
            finally
            {
                // The day is reopened in finally so later tests find an open day even when an
                // assertion above fails. All tests use the same database through
                // BaseRepository.conStr.
                GunuAc();
            }
            Assert.Equal(1, (int)Baslik(Siparis(d3, d3.MasaID).siparisID).SIPARIS_DURUM_ID);

            // A missing field is answered with 99 and opens nothing.
            var eksik = Api<OrtakController>("Ortak/OpMasaDetay", c => c.OpMasaDetay(), "kaynak_ref", d3.Masa2ID.ToString(), "siparis_tip", "1");
            Assert.Equal(99, eksik.Sonuc);
            Assert.Equal(1, (int)Masa(d3.Masa2ID).DURUM_ID);
        }

        [Fact]
        public void SatirlarIkramIadeIptalEdilirVeOnayIstekleriYonetilir()
        {
            GunuAc();
            var d = DukkanKur(50m, yazicili: true);
            // Five lines at 50 each: 3, 1, 1, 1 and 2 portions.
            var (siparisID, s) = Siparis(d, d.MasaID, (3, 50m), (1, 50m), (1, 50m), (1, 50m), (2, 50m));

            // One of three portions comped from the tablet: the line is split.
            Ortak("OpSiparisDetayDurumDegistir", c => c.OpSiparisDetayDurumDegistir(), "siparis_detay_id", s[0].ID.ToString(), "kullanici_id", "1",
                "aciklama", "Müşteri memnuniyeti", "girilen_miktar", "1", "yapilacak_islem_tipi", "1");
            var bolunen = SatirlarDB(siparisID).Last();
            Assert.Equal((1.0, (byte)1, (byte)0), (bolunen.MIKTAR.Value, bolunen.DURUM_ID.Value, bolunen.YAZDIRMA_BILGISI.Value));
            Assert.Equal(2.0, SatirlarDB(siparisID)[0].MIKTAR);

            // Return, void and comp from the till's page; the comp taken back through the Web API.
            Sayfa<MELRAVEX_SERVIS>("OpSiparisDetayIadeEt", "siparis_detay_id", s[1].ID.ToString(), "kullanici_id", "1", "aciklama", "Soğuk");
            Sayfa<MELRAVEX_SERVIS>("OpSiparisDetaySil", "siparis_detay_id", s[2].ID.ToString(), "kullanici_id", "1", "aciklama", "Yanlış");
            Sayfa<MELRAVEX_SERVIS>("OpSiparisDetayIkramEt", "siparis_detay_id", s[3].ID.ToString(), "kullanici_id", "1", "aciklama", "");
            Assert.Equal((byte)1, SatirlarDB(siparisID)[3].DURUM_ID);
            Ortak("OpSiparisDetayIkramEtGeriAl", c => c.OpSiparisDetayIkramEtGeriAl(), "siparis_detay_id", s[3].ID.ToString(), "kullanici_id", "1", "aciklama", "");
            var satirlar = SatirlarDB(siparisID);
            // DURUM_ID values in ID order: the comped line keeps 2 portions at 0. Then come the
            // return at 2, the void at 4, the comp taken back at 0, the untouched line at 0, and
            // last the 1-portion split of the comp at 1.
            Assert.Equal(new byte?[] { 0, 2, 4, 0, 0, 1 }, satirlar.Select(a => a.DURUM_ID));
            using (var db = Shop())
            {
                // The return and the void go to the kitchen printer as cancel tickets; the order's total counts
                // the sold lines only (2 + 1 + 2 portions).
                var iptalFisleri = db.VW_SIPARIS_DETAY_BOLUM_YAZICI_IPTAL_IADE_SILINEN.Select(a => a.ID).ToList();
                Assert.Contains(s[1].ID, iptalFisleri);
                Assert.Contains(s[2].ID, iptalFisleri);
                // 250 = (2 + 1 + 2) × 50.
                Assert.Equal(250m, db.VW_SIPARIS_BASLIK_AKTIF.Single(a => a.ID == siparisID).TOPLAM_TUTAR);
            }

            // A void asked for one of two portions: a line of 1 waits for the manager, who approves it on the page.
            Assert.Equal(1, Api<TELVILIN.Controllers.Muhasebe.MuhasebeController>("Muhasebe/OpSiparisDetaySilmeOnayiIste", c => c.OpSiparisDetaySilmeOnayiIste(),
                "siparis_detay_id", s[4].ID.ToString(), "kullanici_id", "1", "aciklama", "Fazla", "silinecek_miktar", "1", "yapilacak_islem_tipi", "4").Sonuc);
            var istek = SatirlarDB(siparisID).Last();
            Assert.Equal((byte)3, istek.DURUM_ID);
            Assert.Contains(istek.ID, J(Api<TELVILIN.Controllers.Trafik.TrafikController>("Trafik/BildirimIcinSilinecekSiparisKontrolu", c => c.BildirimIcinSilinecekSiparisKontrolu()).SonucObject).Select(a => (long)a["ID"]));
            Assert.Contains(istek.ID, Sayfa<MRC_SERVIS>("BildirimIcinSilinecekSiparisKontrolu")["SonucObject"].Select(a => (long)a["ID"]));
            Sayfa<MRC_SERVIS>("OpSiparisDetaySilmeOnayla", "siparis_detay_id", istek.ID.ToString(), "onayCevabi", "1");
            Assert.Equal((byte)4, SatirlarDB(siparisID).Last().DURUM_ID);

            // The rest asked for on the page and refused from the traffic screen: back to normal, not re-printed.
            Sayfa<MRC_SERVIS>("OpSiparisDetaySilmeOnayiIste", "siparis_detay_id", s[4].ID.ToString(), "kullanici_id", "1", "aciklama", "", "silinecek_miktar", "1", "yapilacak_islem_tipi", "4");
            Assert.Equal((byte)3, SatirlarDB(siparisID)[4].DURUM_ID);
            Api<TELVILIN.Controllers.Trafik.TrafikController>("Trafik/OpSiparisDetaySilmektenVazgec", c => c.OpSiparisDetaySilmektenVazgec(), "siparis_detay_id", s[4].ID.ToString(), "kullanici_id", "1");
            Assert.Equal(((byte)0, (byte)1), (SatirlarDB(siparisID)[4].DURUM_ID.Value, SatirlarDB(siparisID)[4].YAZDIRMA_BILGISI.Value));

            // A comp asked for (5) and a return asked for (6) reach the manager's lists, who grants them.
            Ortak("OpSiparisDetayDurumDegistir", c => c.OpSiparisDetayDurumDegistir(), "siparis_detay_id", s[4].ID.ToString(), "kullanici_id", "1",
                "aciklama", "", "girilen_miktar", "1", "yapilacak_islem_tipi", "5");
            Sayfa<MRC_SERVIS>("OpSiparisDetayDurumDegistir", "siparis_detay_id", s[0].ID.ToString(), "kullanici_id", "1", "aciklama", "", "girilen_miktar", "2", "yapilacak_islem_tipi", "6");
            Assert.Contains(s[4].ID, J(Api<TELVILIN.Controllers.Trafik.TrafikController>("Trafik/BildirimIcinIkramSiparisKontrolu", c => c.BildirimIcinIkramSiparisKontrolu()).SonucObject).Select(a => (long)a["ID"]));
            Assert.Contains(s[4].ID, Sayfa<MRC_SERVIS>("BildirimIcinIkramSiparisKontrolu")["SonucObject"].Select(a => (long)a["ID"]));
            Assert.Contains(s[0].ID, J(Api<TELVILIN.Controllers.Trafik.TrafikController>("Trafik/BildirimIcinIadeSiparisKontrolu", c => c.BildirimIcinIadeSiparisKontrolu()).SonucObject).Select(a => (long)a["ID"]));
            Assert.Contains(s[0].ID, Sayfa<MRC_SERVIS>("BildirimIcinIadeSiparisKontrolu")["SonucObject"].Select(a => (long)a["ID"]));
            Api<TELVILIN.Controllers.Trafik.TrafikController>("Trafik/OpSiparisDetayIkramEt", c => c.OpSiparisDetayIkramEt(), "siparis_detay_id", s[4].ID.ToString(), "kullanici_id", "1", "aciklama", "");
            Api<TELVILIN.Controllers.Trafik.TrafikController>("Trafik/OpSiparisDetayIadeEt", c => c.OpSiparisDetayIadeEt(), "siparis_detay_id", s[0].ID.ToString(), "kullanici_id", "1", "aciklama", "");
            Assert.Equal(((byte)2, (byte)1), (SatirlarDB(siparisID)[0].DURUM_ID.Value, SatirlarDB(siparisID)[4].DURUM_ID.Value));
        }

        [Fact]
        public void IadeStogaDonerFazlaMiktarReddedilirTumSiparisIkramEdilir()
        {
            GunuAc();
            var d = DukkanKur(40m);
            var (siparisID, s) = Siparis(d, d.MasaID, (1, 40m), (2, 40m));

            // More than the line holds: nothing changes; the page answers 2.
            Assert.Equal(2, (int)Sayfa<MRC_SERVIS>("OpSiparisDetaySilmeOnayiIste", "siparis_detay_id", s[0].ID.ToString(), "kullanici_id", "1", "aciklama", "", "silinecek_miktar", "5", "yapilacak_islem_tipi", "4")["Sonuc"]);
            Assert.Equal(2, (int)Sayfa<MRC_SERVIS>("OpSiparisDetayDurumDegistir", "siparis_detay_id", s[1].ID.ToString(), "kullanici_id", "1", "aciklama", "", "girilen_miktar", "3", "yapilacak_islem_tipi", "1")["Sonuc"]);
            Assert.Equal(2, (int)Sayfa<MRC_SERVIS>("OpSiparisDetayDurumDegistir", "siparis_detay_id", s[1].ID.ToString(), "kullanici_id", "1", "aciklama", "", "girilen_miktar", "-1", "yapilacak_islem_tipi", "1")["Sonuc"]);
            Assert.Equal(new byte?[] { 0, 0 }, SatirlarDB(siparisID).Select(a => a.DURUM_ID));

            // A return from the page puts the line back to stock on a slip line of its own; taking the return
            // back deletes that slip line.
            string satir0 = s[0].ID.ToString();
            // Type 2 returns the line at once from the page, with no approval step.
            Sayfa<MRC_SERVIS>("OpSiparisDetayDurumDegistir", "siparis_detay_id", satir0, "kullanici_id", "1", "aciklama", "", "girilen_miktar", "1", "yapilacak_islem_tipi", "2");
            Assert.Equal((byte)2, SatirlarDB(siparisID)[0].DURUM_ID);
            // The stock line is found by SPECODE2, which holds the order line's ID as text;
            // STOCKREF is the product.
            using (var db = Shop())
                Assert.Equal(d.UrunID, db.LG_001_01_STLINE.Single(a => a.SPECODE2 == satir0).STOCKREF);
            // The comp undo also undoes a return. The line goes back to 0, and its stock slip line
            // is deleted.
            Sayfa<MELRAVEX_SERVIS>("OpSiparisDetayIkramEtGeriAl", "siparis_detay_id", satir0, "kullanici_id", "1", "aciklama", "");
            Assert.Equal((byte)0, SatirlarDB(siparisID)[0].DURUM_ID);
            using (var db = Shop())
                Assert.False(db.LG_001_01_STLINE.Any(a => a.SPECODE2 == satir0));

            // "Comp everything" comps the lines not paid yet, and answers so.
            Sayfa<MELRAVEX_SERVIS>("OpParcaliOdeme", "odeme_tipi", "1", "siparis_detaylari_json",
                JsonConvert.SerializeObject(new[] { new VW_SIPARIS_DETAY { ID = s[0].ID, MIKTAR = 1, BIRIM_FIYAT = 40m, ODENECEK_MIKTAR = 1 } }));
            var cevap = Sayfa<MELRAVEX_SERVIS>("SiparislerinTumunuIkramEt", "siparis_id", siparisID.ToString(), "durum_degistiren", "1");
            Assert.Equal(1, (int)cevap["Sonuc"]);
            Assert.Equal(new byte?[] { 0, 1 }, SatirlarDB(siparisID).Select(a => a.DURUM_ID));
        }

        static List<VW_SIPARIS_DETAY> Gorunum(int siparisID) { using (var db = Shop()) return db.VW_SIPARIS_DETAY.AsNoTracking().Where(a => a.SIPARIS_ID == siparisID).OrderBy(a => a.ID).ToList(); }

        static decimal Odenen(int siparisID)
        {
            // The sum runs in memory after ToList, so a null NET_TUTAR counts as 0. With no
            // payments the result is 0.
            using (var db = Shop())
                return db.TBL_ODEME_DETAY.Where(o => db.TBL_SIPARIS_DETAY.Any(sd => sd.ID == o.SIPARISDETAY_ID && sd.SIPARIS_ID == siparisID)).Select(o => o.NET_TUTAR).ToList().Sum(t => t ?? 0);
        }

        /// <summary>
        /// siparis_id -1 closes every open order of the table.
        /// </summary>
        static string[] HesapKapat(int siparisID, int masaID, string odemeTipi = "1") => new[] { "siparis_id", siparisID.ToString(), "masa_id", masaID.ToString(),
            "kullanici_id", "1", "odeme_tipi", odemeTipi, "toplam_iskonto", "0", "siparis_baslik_durum_id", "1" };

        [Fact]
        public void HesapParcaliOdenirGeriAlinirVeKapatilir()
        {
            GunuAc();
            var d = DukkanKur(120m);
            var (siparisID, _) = Siparis(d, d.MasaID, (2, 120m));
            // The second line with its option, which uses 0.1 of a raw material.
            string secenekler = JsonConvert.SerializeObject(Ortak("UrunBirimBazliOzellikListesi", c => c.UrunBirimBazliOzellikListesi(), "urun_birim_id", d.UrunBirimID.ToString()).SonucObject);
            Ortak("OpSiparisiOnayla", c => c.OpSiparisiOnayla(), "siparis_detaylari_json", Satirlar(d, siparisID, (1, 60m, secenekler)));
            var s = SatirlarDB(siparisID);

            // The till lists what is left to pay: 3 portions.
            var liste = Api<TELVILIN.Controllers.MobilServis.MobilServisController>("MobilServis/OpSiparisDetaySiparisBazli", c => c.OpSiparisDetaySiparisBazli(),
                "siparis_id", siparisID.ToString(), "masa_id", d.MasaID.ToString(), "siparis_baslik_durum_id", "1");
            // SonucMesaji carries the portions left to pay as text: 2 + 1 = 3.
            Assert.Equal((1, "3"), (liste.Sonuc, liste.SonucMesaji));

            // 150 in cash by amount: the first line, 240 for 2 portions, is paid for 1.25 portions.
            var tutar = Ortak("OpParcaliOdemeTutarBazli", c => c.OpParcaliOdemeTutarBazli(), "siparis_detaylari_json", JsonConvert.SerializeObject(liste.SonucObject),
                "odeme_tipi", "1", "odenecek_tutar", "150");
            Assert.Equal(1, tutar.Sonuc);
            var satirlar = Gorunum(siparisID);
            Assert.Equal((1.25, 0.75, 150.0), (satirlar[0].ODENEN_MIKTAR, satirlar[0].ODENECEK_MIKTAR.Value, satirlar[0].ODENEN_NAKIT.Value));

            // The second line by card on the page, then taken back through the Web API.
            satirlar[1].ODENECEK_MIKTAR = 1;
            Sayfa<MELRAVEX_SERVIS>("OpParcaliOdeme", "siparis_detaylari_json", JsonConvert.SerializeObject(new[] { satirlar[1] }), "odeme_tipi", "2");
            Assert.Equal(60.0, Gorunum(siparisID)[1].ODENEN_KREDI);
            using (var db = Shop())
            {
                var baslik = db.VW_SIPARIS_BASLIK_AKTIF.Single(a => a.ID == siparisID);
                // 300 = 2 × 120 + 1 × 60, and 210 = the 150 by amount + 60 by card.
                Assert.Equal((300m, 210m), (baslik.TOPLAM_TUTAR.Value, baslik.ODENEN_TUTAR.Value));
            }
            // Taking back the second line's card payment leaves only the 150 paid by amount.
            Ortak("OpOdemeGeriAlDetayBazli", c => c.OpOdemeGeriAlDetayBazli(), "detay_id", s[1].ID.ToString());
            Assert.Equal(150m, Odenen(siparisID));

            // A table discount, then the bill closed: the rest paid in cash, the order closed, the table free.
            Assert.Equal(1, (int)Sayfa<MELRAVEX_SERVIS>("MasayaIndirimUygula", "masa_id", d.MasaID.ToString(), "indirim_turu", "1", "indirim_degeri", "10")["Sonuc"]);
            Assert.Equal(10m, Masa(d.MasaID).INDIRIM_DEGERI);
            var kapat = Ortak("OpHesabiKapat", c => c.OpHesabiKapat(), HesapKapat(siparisID, d.MasaID));
            Assert.Equal(1, kapat.Sonuc);
            var kapali = Baslik(siparisID);
            // 300 = the 150 paid by amount + the 150 the close took (0.75 × 120 + 60).
            Assert.Equal(((byte)3, 300m, 300m), (kapali.SIPARIS_DURUM_ID.Value, kapali.TOPLAM.Value, Odenen(siparisID)));
            Assert.NotNull(kapali.KAPANIS_SAATI);
            var masa = Masa(d.MasaID);
            Assert.Equal((1, (decimal?)null), ((int)masa.DURUM_ID, masa.INDIRIM_DEGERI));

            // Closing the sale wrote the retail sales slip (TRCODE 7) of the order's lines into the shop database.
            using (var db = Shop())
            {
                // The sales slip's DOCODE is the order ID followed by "-". The consumption slip's
                // DOCODE starts with the same text.
                string belge = siparisID + "-";
                var fis = db.LG_001_01_STFICHE.Single(a => a.DOCODE == belge && a.TRCODE == 7);
                var fisSatirlari = db.LG_001_01_STLINE.Where(a => a.STFICHEREF == fis.LOGICALREF).OrderBy(a => a.STFICHELNNO).ToList();
                Assert.Equal(new[] { 2.0, 1.0 }, fisSatirlari.Select(a => a.AMOUNT.Value));
                Assert.All(fisSatirlari, a => Assert.Equal(d.UrunID, a.STOCKREF));
                // The option's raw material goes out on a consumption slip (TRCODE 12).
                var sarf = db.LG_001_01_STFICHE.Single(a => a.DOCODE.StartsWith(belge) && a.TRCODE == 12);
                var sarfSatiri = db.LG_001_01_STLINE.Single(a => a.STFICHEREF == sarf.LOGICALREF);
                Assert.Equal(d.HammaddeID, sarfSatiri.STOCKREF);
                // 0.1 = one portion with the option × KULLANILACAK_MIKTAR 0.1. AMOUNT is a double,
                // so it is compared to 6 decimal places.
                Assert.Equal(0.1, sarfSatiri.AMOUNT.Value, 6);
            }

            // The same bill closed twice takes no second payment and writes nothing more to pay.
            Assert.Equal(1, Ortak("OpHesabiKapat", c => c.OpHesabiKapat(), HesapKapat(siparisID, d.MasaID)).Sonuc);
            Assert.Equal(300m, Odenen(siparisID));
            using (var db = Shop())
                Assert.Equal(3, db.TBL_ODEME_DETAY.Count(o => db.TBL_SIPARIS_DETAY.Any(sd => sd.ID == o.SIPARISDETAY_ID && sd.SIPARIS_ID == siparisID)));

            // The page takes every payment of the order back.
            Assert.True((bool)Sayfa<MELRAVEX_SERVIS>("OpOdemeGeriAl", "siparis_id", siparisID.ToString()));
            Assert.Equal(0m, Odenen(siparisID));
        }

        [Fact]
        public void SayfadanHesapKapatilirUretimFisiVeCariyeAktarim()
        {
            GunuAc();
            var d = DukkanKur(90m);
            int hammaddeID;
            using (var db = Shop())
            {
                // The product's recipe (LINETYPE 4 the product, 0 a raw material: 0.2 of it a portion).
                var hammadde = new TBL_URUN { ADI = "Kıyma-" + d.Run, URUN_TIP = 1, AKTIF = true };
                db.TBL_URUN.Add(hammadde);
                db.SaveChanges();
                var recete = new LG_001_BOMASTER { CODE = "R" + d.Run, NAME = d.UrunAdi + " Reçetesi", MAINPRODREF = d.UrunID, ACTIVE = 0 };
                db.LG_001_BOMASTER.Add(recete);
                db.SaveChanges();
                db.LG_001_BOMLINE.Add(new LG_001_BOMLINE { BOMMASTERREF = recete.LOGICALREF, LINETYPE = 4, LINENO_ = 1, ITEMREF = d.UrunID, AMOUNT = 1, UINFO1 = 1, UINFO2 = 1 });
                // 0.2 of the raw material goes into each 1 of the product.
                db.LG_001_BOMLINE.Add(new LG_001_BOMLINE { BOMMASTERREF = recete.LOGICALREF, LINETYPE = 0, LINENO_ = 2, ITEMREF = hammadde.ID, AMOUNT = 0.2, UINFO1 = 1, UINFO2 = 1 });
                db.SaveChanges();
                hammaddeID = hammadde.ID;
            }
            var (siparisID, s) = Siparis(d, d.MasaID, (2, 90m), (1, 90m));

            // One line to the customer's account (payment type -99 and a sale on account).
            int cariID;
            using (var db = Shop())
            {
                var cari = new TBL_CARI_KART { UNVAN = "Cari " + d.Run, AKTIF = true };
                db.TBL_CARI_KART.Add(cari);
                db.SaveChanges();
                cariID = cari.ID;
            }
            var satir = Gorunum(siparisID)[1];
            // The second line, 1 × 90, goes to the customer's account.
            Sayfa<MELRAVEX_SERVIS>("OpParcaliOdeCariAktar", "siparis_detaylari_json", JsonConvert.SerializeObject(new[] { satir }), "siparis_id", siparisID.ToString(),
                "masa_id", d.MasaID.ToString(), "kullanici_id", "1", "odeme_tipi", "1", "toplam_iskonto", "0", "siparis_baslik_durum_id", "1", "cari_id", cariID.ToString());
            Assert.Equal(90.0, Gorunum(siparisID)[1].ODENEN_CARI_AKTARMA);
            using (var db = Shop())
            {
                var hareket = db.TBL_CARI_HAREKET.Single(a => a.CARIKART_ID == cariID);
                // The account movement is 90 with ISLEM_TURU_ID 3 and ODEME_TIP_ID -99.
                Assert.Equal((90m, (short)3, -99), (hareket.TUTAR.Value, hareket.ISLEM_TURU_ID.Value, hareket.ODEME_TIP_ID.Value));
            }

            // The page closes the bill by card; the production slips of the recipe and the sales slip are written.
            var kapat = Sayfa<MELRAVEX_SERVIS>("OpHesabiKapat", HesapKapat(siparisID, d.MasaID, "2"));
            Assert.Equal(1, (int)kapat["Sonuc"]);
            Assert.Equal((byte)3, Baslik(siparisID).SIPARIS_DURUM_ID);
            // The card close pays only the first line, 2 × 90 = 180; the line on account is not
            // paid again.
            Assert.Equal(180.0, Gorunum(siparisID)[0].ODENEN_KREDI);
            using (var db = Shop())
            {
                string belge = siparisID + "-";
                var fisler = db.LG_001_01_STFICHE.Where(a => a.DOCODE.StartsWith(belge)).ToList();
                Assert.Contains(fisler, a => a.TRCODE == 7);
                var uretim = fisler.Where(a => a.TRCODE == 12 || a.TRCODE == 13).Select(a => a.LOGICALREF).ToList();
                var uretimSatirlari = db.LG_001_01_STLINE.Where(a => uretim.Contains(a.STFICHEREF.Value)).ToList();
                // 3 portions sold: 3 of the product and 0.6 of the raw material move.
                Assert.Equal(3.0, uretimSatirlari.Single(a => a.STOCKREF == d.UrunID).AMOUNT.Value, 6);
                // 0.6 = 3 portions × 0.2 of the recipe. The line moved to the account counts here
                // too.
                Assert.Equal(0.6, uretimSatirlari.Single(a => a.STOCKREF == hammaddeID).AMOUNT.Value, 6);
            }

            // Cash taken at the till for the customer: a cash movement and an account movement.
            int kasaID;
            using (var db = Shop())
            {
                var kasa = new TBL_KASA { ADI = "Kasa " + d.Run, TUR_ID = 2, AKTIF = true };
                db.TBL_KASA.Add(kasa);
                db.SaveChanges();
                kasaID = kasa.ID;
            }
            Assert.Equal(1, Api<TELVILIN.Controllers.Yonetim.YonetimController>("Yonetim/TahsilatOdemeKaydet", c => c.TahsilatOdemeKaydet(), "islemi_yapan_kullanici_id", "1",
                "kasa_id", kasaID.ToString(), "tutar", "90", "cari_id", cariID.ToString(), "aciklama", "Tahsilat " + d.Run, "giris_cikis_durum", "0", "odeme_turu", "1").Sonuc);
            using (var db = Shop())
            {
                Assert.Equal(90m, db.TBL_KASA_HAREKET.Single(a => a.KASA_ID == kasaID).TUTAR);
                // Two account movements: the sale on account and this collection.
                Assert.Equal(2, db.TBL_CARI_HAREKET.Count(a => a.CARIKART_ID == cariID));
            }
        }

        [Fact]
        public void IkramIadeIptalSatirlariOdenmezMasaBazliKapanir()
        {
            GunuAc();
            var d = DukkanKur(30m);
            // Lines at 30: 2, 1, 1 and 1 portions. The second is comped, the third returned and
            // the fourth voided.
            var (siparisID, s) = Siparis(d, d.MasaID, (2, 30m), (1, 30m), (1, 30m), (1, 30m));
            Sayfa<MELRAVEX_SERVIS>("OpSiparisDetayIkramEt", "siparis_detay_id", s[1].ID.ToString(), "kullanici_id", "1", "aciklama", "");
            Sayfa<MELRAVEX_SERVIS>("OpSiparisDetayIadeEt", "siparis_detay_id", s[2].ID.ToString(), "kullanici_id", "1", "aciklama", "");
            Ortak("OpSiparisDetaySil", c => c.OpSiparisDetaySil(), "siparis_detay_id", s[3].ID.ToString(), "kullanici_id", "1", "aciklama", "");

            // Only the 2 sold portions are left to pay; the comped and returned lines are listed apart.
            var liste = Sayfa<MELRAVEX_SERVIS>("OpSiparisDetaySiparisBazli", "siparis_id", "-1", "masa_id", d.MasaID.ToString(), "siparis_baslik_durum_id", "1");
            Assert.Equal("2", (string)liste["SonucMesaji"]);
            Assert.Equal(new[] { s[1].ID, s[2].ID }, liste["SonucObject_1"].Select(a => (long)a["ID"]).OrderBy(a => a));
            // The lines after the first owe nothing.
            Assert.Equal(0.0, Gorunum(siparisID).Skip(1).Sum(a => a.ODENECEK_MIKTAR.Value));

            // siparis_id -1: every open order of the table is closed, paid by the given type, for what was sold.
            Assert.Equal(1, Ortak("OpHesabiKapat", c => c.OpHesabiKapat(), HesapKapat(-1, d.MasaID, "2")).Sonuc);
            Assert.Equal((byte)3, Baslik(siparisID).SIPARIS_DURUM_ID);
            // 60 = 2 × 30, the only sold line, paid by card (type 2).
            Assert.Equal(60m, Odenen(siparisID));
            Assert.Equal(60.0, Gorunum(siparisID)[0].ODENEN_KREDI);
            Assert.Equal(1, (int)Masa(d.MasaID).DURUM_ID);

            // A table's discount is shared by its open orders as each order's part of the bill.
            int birinci = Siparis(d, d.MasaID, (2, 30m)).siparisID, ikinci = Siparis(d, d.Masa2ID, (1, 20m)).siparisID;
            Sayfa<MELRAVEX_SERVIS>("OpMasaAktar", "aktarilacak_masa", d.Masa2ID.ToString(), "aktarilan_masa", d.MasaID.ToString(), "kullanici_id", "1");
            Assert.Equal(1, Ortak("OpHesabiKapat", c => c.OpHesabiKapat(), "siparis_id", "-1", "masa_id", d.MasaID.ToString(), "kullanici_id", "1",
                "odeme_tipi", "2", "toplam_iskonto", "8", "siparis_baslik_durum_id", "1").Sonuc);
            // The discount of 8 is split by each order's share of the 80 billed: 60 / 80 × 8 = 6
            // off the first order (TOPLAM_ARA 60 − 6 = 54), and 20 / 80 × 8 = 2 off the second (20
            // − 2 = 18).
            Assert.Equal((6m, 54m), (Baslik(birinci).TOPLAM_ISKONTO.Value, Baslik(birinci).TOPLAM_ARA.Value));
            Assert.Equal((2m, 18m), (Baslik(ikinci).TOPLAM_ISKONTO.Value, Baslik(ikinci).TOPLAM_ARA.Value));
        }
    }
}
