/*
 * Serves ASP.NET Web API endpoints for table sessions, product and category listings, yorum rows,
 * customer accounts and addresses, and order lines. Each action reads its inputs from the posted
 * form, calls BLL_* business classes to read or change records, and returns an IslemSonucu
 * envelope with HTTP 200 even on failure. Sonuc carries an action-specific outcome code, or 99
 * with the caught exception, and payloads travel in SonucObject, SonucObject_1 and SonucObject_2.
 * Order actions come in pairs over the permanent and the _TEMP tables, and some link TEMP detail
 * lines to permanent header IDs. Session actions share TBL_MSMART_ONAY rows keyed by table NFC id
 * and GUID.
 */
using VELRILOR.Base;
using DRANOREL.Entity;
using TELVILIN.Araclar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using VELRILOR.Business.Sabit;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using VELRILOR.WebSocket;
using System.IO;
using System.Web.Hosting;

namespace TELVILIN.Controllers
{
    /// <summary>
    /// Each action wraps its work in a catch-all, so callers must inspect Sonuc rather than the
    /// HTTP status. Form fields read with int.Parse or byte.Parse send a missing or non-numeric
    /// value into that catch as well.
    /// </summary>
    public class AkilliMasaController : ApiController
    {
        /// <summary>
        /// Web API creates a controller instance per request, so this envelope is not shared
        /// between requests. Many actions declare a local of the same name inside try, which hides
        /// this field. Their catch blocks cannot see that local, so they write the error into this
        /// field and return a fresh envelope that holds only Sonuc and Exception.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        /// <summary>
        /// Lists every TBL_ISTEK_SIKAYET row, newest ISLEM_TARIHI first. FormKaydet is the action
        /// that writes these rows.
        /// </summary>
        [HttpGet]
        public IHttpActionResult FormListele()
        {
            try
            {
                // GetAll() without a filter loads the whole table, and the ordering below is then
                // done in memory.
                List<TBL_ISTEK_SIKAYET> list = new BLL_ISTEK_SIKAYET().GetAll().ToList();
                // A separate envelope is used here and its Sonuc is never assigned, so a
                // successful response carries the envelope's initial Sonuc value rather than 1.
                IslemSonucu it = new IslemSonucu();
                // OrderByDescending is lazy, so the sequence is enumerated only when the response
                // is serialized, after the method has returned.
                it.SonucObject = list.OrderByDescending(a => a.ISLEM_TARIHI);
                return Ok(it);
            }
            catch (Exception ex)
            {
                // Errors still produce HTTP 200; the client sees Sonuc 99 and the exception object
                // in the envelope.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }
        //İSTEK-ÖNERİ-ŞİKAYET LİSTELE

        [HttpGet]
        public IHttpActionResult OnayBekleyenOturumListesi()
        {
            // Returns the StaticSinif.akilliMasaOnayliOturumListesi member as it stands, with no
            // database call. Its contents depend entirely on whatever other code fills that static
            // member, which every request of the application domain shares.
            try
            {
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = StaticSinif.akilliMasaOnayliOturumListesi;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult GarsonCagirmaListesi()
        {
            try
            {
                // Same pattern as the session list: the StaticSinif member is handed to the
                // envelope without filtering or copying logic of its own.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = StaticSinif.akilliMasaGarsonCagirmaListesi;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }
        //GARSON ÇAĞIRMA LİSTESİ

        [HttpGet]
        public IHttpActionResult HesapIstemeListesi()
        {
            // Reads StaticSinif.akilliMasaHesapIstemeListesi. Like the two actions above, the
            // value is a static member shared by all requests.
            try
            {
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = StaticSinif.akilliMasaHesapIstemeListesi;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns VW_URUN_YORUM rows for one product unit, or for every unit when urun_birim_id is
        /// -1, newest first. Unlike UrunYorumlariniGetir, no ONAYLANDI filter is applied here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunYorumlariniGetirView()
        {
            try
            {
                // int.Parse throws on a missing (null) or non-numeric field, which the catch
                // reports as Sonuc 99.
                int urun_birim_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_birim_id"));
                List<VW_URUN_YORUM> yorumlar = new List<VW_URUN_YORUM>();
                if (urun_birim_id == -1)
                {
                    yorumlar = new BLL_VIEW_URUN_YORUM().GetAll().ToList();
                }
                else
                {
                    yorumlar = new BLL_VIEW_URUN_YORUM().GetAll(a => a.URUN_BIRIM_ID == urun_birim_id).ToList();
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yorumlar.OrderByDescending(a => a.ISLEM_TARIHI);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Flips ONAYLANDI on one TBL_URUN_YORUM row. UrunYorumuEkle stores new rows with false,
        /// and UrunYorumlariniGetir and UrunYorumBilgisiGetir read only rows where it is true. This
        /// toggle is therefore what moves a yorum in or out of those results.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunYorumOnayDurumuDegistir()
        {
            try
            {
                int yorum_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("yorum_id"));
                // SingleOrDefault returns null for an unknown id, and the next line then throws
                // NullReferenceException, giving Sonuc 99. Two rows with the same ID would make
                // SingleOrDefault itself throw InvalidOperationException.
                TBL_URUN_YORUM yorum = new BLL_URUN_YORUM().GetAll(a => a.ID == yorum_id).SingleOrDefault();
                // Only an explicit false becomes true. True, and null if the column is nullable,
                // both fall into the else branch and end as false. Example: false→true,
                // true→false, null→false.
                if (yorum.ONAYLANDI == false)
                {
                    yorum.ONAYLANDI = true;
                    new BLL_URUN_YORUM().Update(yorum);
                }
                else
                {
                    yorum.ONAYLANDI = false;
                    new BLL_URUN_YORUM().Update(yorum);
                }
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Approves either a whole order header or a single temp detail line through
        /// BLL_AKILLI_MASA. siparis_id -1 selects the detail path with temp_siparis_detay_id; any
        /// other value takes the header path.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SmartSiparisOnayla()
        {
            try
            {
                // Sonuc is set before parsing, but a parse failure below still ends as 99 because
                // the catch overwrites it.
                islemSonucu.Sonuc = 1;
                int siparis_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                // Both fields must be present and numeric, even though each branch uses only one
                // of them.
                int temp_siparis_detay_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("temp_siparis_detay_id"));
                if (siparis_id != -1)
                {
                    new BLL_AKILLI_MASA().SiparisBaslikOnayla(siparis_id);
                }
                else
                {
                    new BLL_AKILLI_MASA().SiparisDetayOnayla(temp_siparis_detay_id);
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Forwards a deserialized WSKullanici and onayBilgisi to Yardimci.SmartOturumGuncelle with
        /// the fixed type value 2 and an empty string. SmartOturumGuncelle below makes the same
        /// call with the type taken from the form, and HesapIstemeOnay uses 3.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GarsonCagirmaOnay()
        {
            try
            {
                // oturumBilgisi must be a JSON object sent as a form field. A missing field or
                // malformed JSON makes JsonConvert throw, which yields Sonuc 99.
                WSKullanici oturumBilgisi = Newtonsoft.Json.JsonConvert.DeserializeObject<WSKullanici>(System.Web.HttpContext.Current.Request.Form.Get("oturumBilgisi"));
                int onayBilgisi = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("onayBilgisi"));

                new Yardimci().SmartOturumGuncelle(oturumBilgisi, onayBilgisi, "", 2);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// General form of GarsonCagirmaOnay and HesapIstemeOnay. The client supplies
        /// onayIslemTuru, which is passed as the fourth argument in place of a fixed 2 or 3.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SmartOturumGuncelle()
        {
            try
            {
             WSKullanici oturumBilgisi= Newtonsoft.Json.JsonConvert.DeserializeObject<WSKullanici>(System .Web .HttpContext.Current .Request  .Form .Get ("oturumBilgisi"));
             int onayIslemTuru =int.Parse(System.Web.HttpContext.Current.Request.Form.Get("onayIslemTuru"));
               int onayBilgisi =   int.Parse(System.Web.HttpContext.Current.Request.Form.Get("onayBilgisi"));

                new Yardimci().SmartOturumGuncelle(oturumBilgisi, onayBilgisi, "", onayIslemTuru);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Cancel counterpart of SmartSiparisOnayla with the same -1 rule. siparis_id -1 cancels
        /// the temp detail line and any other value cancels the order header. Both fields must
        /// parse.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SmartSiparisIptalEt()
        {
            try
            {
                islemSonucu.Sonuc = 1;
                int siparis_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                int temp_siparis_detay_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("temp_siparis_detay_id"));
                if (siparis_id != -1)
                {
                    new BLL_AKILLI_MASA().SiparisBaslikIptalEt(siparis_id);
                }
                else
                {
                    new BLL_AKILLI_MASA().SiparisDetayIptalEt(temp_siparis_detay_id);
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same as GarsonCagirmaOnay, but with the type value 3.
        /// </summary>
        [HttpPost]
        public IHttpActionResult HesapIstemeOnay()
        {
            try
            {
             WSKullanici oturumBilgisi = Newtonsoft.Json.JsonConvert.DeserializeObject<WSKullanici>(System.Web.HttpContext.Current.Request.Form.Get("oturumBilgisi"));
               int onayBilgisi = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("onayBilgisi"));

                new Yardimci().SmartOturumGuncelle(oturumBilgisi, onayBilgisi, "", 3);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Looks up a TBL_KULLANICI whose KULLANICI_ADI equals eposta and whose SIFRE equals sifre,
        /// then the TBL_CARI_KART whose MPAKET_KULLANICI_ID points at that user. Sonuc 1 returns
        /// the user, the cari and the cari's TBL_ADRES list (possibly empty) in the three result
        /// slots. Sonuc -1 covers both no matching user and a user without a linked cari, so
        /// clients cannot tell these apart.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GirisKontrolu()
        {
            try
            {
                string eposta = System.Web.HttpContext.Current.Request.Form.Get("eposta");
                string sifre = System.Web.HttpContext.Current.Request.Form.Get("sifre");

                // This local hides the controller field. The catch below cannot see it and reports
                // errors through the field instead.
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                islemSonucu.Sonuc = -1;

                // FirstOrDefault takes the first row if several users match both columns.
                DRANOREL.TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.KULLANICI_ADI == eposta && a.SIFRE == sifre).FirstOrDefault();

                if (kullanici != null)
                {
                    // The link runs from the cari to the user through MPAKET_KULLANICI_ID.
                    // YeniKayit sets this column and also the reverse MPAKET_CARIKART_ID on the
                    // user.
                    DRANOREL.TBL_CARI_KART cari = new BLL_CARI_KART().GetAll(a => a.MPAKET_KULLANICI_ID == kullanici.ID).FirstOrDefault();
                    if (cari != null)
                    {
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = kullanici;
                        islemSonucu.SonucObject_1 = cari;
                        islemSonucu.SonucObject_2 = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cari.ID).ToList();
                    }
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Registers a customer as a TBL_KULLANICI plus a TBL_CARI_KART linked to each other.
        /// Registration is refused with Sonuc -99 and null objects when any user already has eposta
        /// as KULLANICI_ADI, or any cari already has telefon in TELEFON or TELEFON2. Both checks
        /// always run, and either clash alone is enough.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YeniKayit()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                string eposta = System.Web.HttpContext.Current.Request.Form.Get("eposta");
                string sifre = System.Web.HttpContext.Current.Request.Form.Get("sifre");
                string ad = System.Web.HttpContext.Current.Request.Form.Get("ad");
                string soyad = System.Web.HttpContext.Current.Request.Form.Get("soyad");
                string telefon = System.Web.HttpContext.Current.Request.Form.Get("telefon");

                bool hataYok = true;

                DRANOREL.TBL_KULLANICI varolanKullaniciKontrol = new BLL_KULLANICI().GetAll(a => a.KULLANICI_ADI == eposta).FirstOrDefault();
                if (varolanKullaniciKontrol != null)
                {
                    hataYok = false;
                }
                // Example: telefon "A" is refused if an existing cari stores "A" only in TELEFON2.
                // An empty telefon matches every cari whose phone column holds an empty string.
                DRANOREL.TBL_CARI_KART varolanCariKontrol = new BLL_CARI_KART().GetAll(a => a.TELEFON == telefon || a.TELEFON2 == telefon).FirstOrDefault();
                if (varolanCariKontrol != null)
                {
                    hataYok = false;
                }

                if (hataYok)
                {
                    DRANOREL.TBL_KULLANICI kullanici = new DRANOREL.TBL_KULLANICI();
                    kullanici.KULLANICI_ADI = eposta;
                    kullanici.SIFRE = sifre;
                    kullanici.AKTIF = true;
                    kullanici.AKTIFLIK = true;
                    // Name parts are joined with one space. A null part becomes empty in the
                    // concatenation, so ad "A" with a null soyad gives "A ".
                    kullanici.ADI_SOYADI = ad + " " + soyad;
                    kullanici.YETKI_GRUP = 7;
                    // The user is inserted first because the cari row needs kullanici.ID. The code
                    // therefore relies on Add filling that key.
                    new BLL_KULLANICI().Add(kullanici);


                    DRANOREL.TBL_CARI_KART cari = new DRANOREL.TBL_CARI_KART();
                    cari.AKTIF = true;
                    cari.CARI_TIP = 7;
                    cari.UNVAN = ad + " " + soyad;
                    cari.YETKILI_KISI = ad + " " + soyad;
                    cari.TELEFON = telefon;
                    cari.E_POSTA = eposta;
                    cari.MPAKET_KULLANICI_ID = kullanici.ID;
                    // The same reliance on Add applies here: cari.ID is read right after the
                    // insert to close the link.
                    new BLL_CARI_KART().Add(cari);

                    // A third write stores the reverse link on the user. The three writes are
                    // separate calls in this method, so an exception after the first leaves the
                    // earlier rows in place and returns 99.
                    kullanici.MPAKET_CARIKART_ID = cari.ID;
                    new BLL_KULLANICI().Update(kullanici);

                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kullanici;
                    islemSonucu.SonucObject_1 = cari;

                }
                else
                {
                    islemSonucu.Sonuc = -99;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucObject_1 = null;
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Changes SIFRE when yenisifre equals yenisifretekrar and mevcut equals the stored SIFRE
        /// of the user with kullanici_id. Result codes are 1 changed, -97 current value wrong, -98
        /// no such user and -99 new values differ. The initial -1 is overwritten on every
        /// non-exception path.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SifreDegis()
        {
            try
            {
                int kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                string mevcut = System.Web.HttpContext.Current.Request.Form.Get("mevcut");
                string yenisifre = System.Web.HttpContext.Current.Request.Form.Get("yenisifre");
                string yenisifretekrar = System.Web.HttpContext.Current.Request.Form.Get("yenisifretekrar");
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                islemSonucu.Sonuc = -1;
                // The confirmation comparison runs before any database access, so a mismatch
                // returns -99 without querying the user.
                if (yenisifre == yenisifretekrar)
                {
                    DRANOREL.TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                    if (kullanici != null)
                    {
                        if (kullanici.SIFRE == mevcut)
                        {
                            kullanici.SIFRE = yenisifre;
                            new BLL_KULLANICI().Update(kullanici);
                            islemSonucu.Sonuc = 1;
                        }
                        else { islemSonucu.Sonuc = -97; }
                    }
                    else { islemSonucu.Sonuc = -98; }

                    return Ok(islemSonucu);
                }
                else
                {
                    islemSonucu.Sonuc = -99;
                    return Ok(islemSonucu);
                }

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Updates UNVAN, YETKILI_KISI, TELEFON and TELEFON2 of one cari, after checking that no
        /// other cari uses either new number in either phone column. Codes are 1 updated (with the
        /// cari returned), -98 cari not found and -99 number clash.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariBilgiGuncelle()
        {
            try
            {
                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cariID"));
                string isimSoyisim = System.Web.HttpContext.Current.Request.Form.Get("isimSoyisim");
                string telefon = System.Web.HttpContext.Current.Request.Form.Get("telefon");
                string telefon2 = System.Web.HttpContext.Current.Request.Form.Get("telefon2");
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                islemSonucu.Sonuc = -1;
                DRANOREL.TBL_CARI_KART cari = new BLL_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                // ID != cariID excludes the row being edited, so a cari may keep its own numbers.
                // Example: cari 5 submits telefon2 "B" while cari 8 has TELEFON "B", giving -99.
                // This check runs before the existence test, so an unknown cariID with a clashing
                // number also returns -99.
                DRANOREL.TBL_CARI_KART varolanKayit = new BLL_CARI_KART().GetAll(a => (a.ID != cariID && (a.TELEFON == telefon || a.TELEFON2 == telefon)) || (a.ID != cariID && (a.TELEFON == telefon2 || a.TELEFON2 == telefon2))).FirstOrDefault();
                if (varolanKayit == null)
                {
                    if (cari != null)
                    {
                        cari.UNVAN = isimSoyisim;
                        cari.YETKILI_KISI = isimSoyisim;
                        cari.TELEFON = telefon;
                        cari.TELEFON2 = telefon2;
                        new BLL_CARI_KART().Update(cari);
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = cari;
                    }
                    else { islemSonucu.Sonuc = -98; }
                }
                else
                {
                    islemSonucu.Sonuc = -99;
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the first VW_TBL_MASA row whose BOLGE_ID is -99, or null, with Sonuc 1 in either
        /// case. Bolgeler lists only regions with ID above 0, so a region with that ID is absent
        /// from that list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PaketMasasiGetir()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                VW_TBL_MASA masa = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == -99).FirstOrDefault();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = masa;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Opens or loads the temp order state for table kaynak_ref and returns a list of
        /// SiparisVeDetaylariEntTemp entries, each a header plus its detail views. Three outcomes
        /// are possible: a reservation-only update that returns an empty list, a newly created
        /// header with no details, or every active temp header of the table with its active
        /// details.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpMasaPaketDetay_TEMP()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                List<SiparisVeDetaylariEntTemp> listeSiparisDetay = new List<SiparisVeDetaylariEntTemp>();
                //KAYNAK_REF=MASA_ID
                int kaynakRef = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kaynak_ref"));
                //sİPARİŞ ÇEŞİDİ (MASA SİPARİŞİ,PAKET İŞLETME SİPARİŞİ ,PAKET ADRESE SİPARİŞ)
                byte siparisTip = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));
                // KAÇ KİŞİ
                byte kisiSayisi = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("kisi_sayisi"));
                int olusturanPersonel = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("olusturan_personel"));
                //PAKET ICIN GEREKLI
                int olusturanCari = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("olusturan_cari"));
                byte rezerveDurum = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("rezerve_durum"));
                string rezerveEden = System.Web.HttpContext.Current.Request.Form.Get("rezerve_eden");
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                // MASA SİPARİŞİNDE REZERVE EDİLMİŞ MASAYI DETAYLARIYLA MI YOKSA HESAP ISTEMEDEN MI AÇILIYOR. BURADA REZERVE EDILMIS MASADA SİPARİŞ ACIYORSA AMA MASA GENEL DURUM 1 İSE BOS MASAYA GECIRIYORUZ AMA REZERVE EDİLMİŞ MASADA HESAP ISTEMEDEN MASA AÇIYORSA DURUMUNU DEĞİŞTİRMEMİZ LAZIM.
                TBL_MASA masaDB = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();
                // The create/reserve branch runs only when the table's DURUM_ID is 1, 2 or 5 and
                // the posted header status is 1; any other combination loads existing headers.
                // Example: DURUM_ID 3 with status 1 goes to the else branch. An unknown kaynak_ref
                // leaves masaDB null and throws here, giving Sonuc 99.
                if ((masaDB.DURUM_ID == 1 || masaDB.DURUM_ID == 2 || masaDB.DURUM_ID == 5) && siparisBaslikDurumID == 1)
                {
                    // With rezerve_durum 1 only the table row changes (DURUM_ID 2, DETAY_MEVCUT 0,
                    // REZERVE_EDEN set). No header is created and the response list stays empty.
                    if (rezerveDurum == 1)
                    {
                        masaDB.DURUM_ID = 2;
                        masaDB.DETAY_MEVCUT = 0;
                        masaDB.REZERVE_EDEN = rezerveEden;
                        new BLL_MASA().Update(masaDB);
                    }
                    else
                    {
                        // Here the creating cari comes from the olusturan_cari field. The fallback
                        // creation further down passes 1 instead.
                        VW_SIPARIS_BASLIK_AKTIF_TEMP siparisBaslik = new BLL_SIPARIS_BASLIK_TEMP().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, olusturanCari);
                        SiparisVeDetaylariEntTemp seDe = new SiparisVeDetaylariEntTemp();
                        seDe.SIPARIS_BASLIK = siparisBaslik;
                        seDe.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        listeSiparisDetay.Add(seDe);
                    }
                }
                else
                {
                    // Else branch: collects the table's active temp headers, each paired with its
                    // active temp details, using one detail query per header.
                    List<VW_SIPARIS_BASLIK_AKTIF_TEMP> aktifSiparisBaslik = new BLL_VIEW_AKTIF_SIPARISLER_TEMP().AktifSiparisBaslikListesiMasaBazli(kaynakRef);
                    if (aktifSiparisBaslik.Count > 0)
                    {
                        foreach (VW_SIPARIS_BASLIK_AKTIF_TEMP siparis in aktifSiparisBaslik)
                        {
                            SiparisVeDetaylariEntTemp seDe = new SiparisVeDetaylariEntTemp();
                            seDe.SIPARIS_BASLIK = siparis;
                            seDe.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparis.ID);
                            listeSiparisDetay.Add(seDe);
                        }
                    }
                    else
                    {
                        // No active header exists, so one is created even though the table state
                        // did not match the first branch. The creating cari argument is the
                        // constant 1 here.
                        VW_SIPARIS_BASLIK_AKTIF_TEMP siparisBaslik = new BLL_SIPARIS_BASLIK_TEMP().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1);
                        SiparisVeDetaylariEntTemp seDe = new SiparisVeDetaylariEntTemp();
                        seDe.SIPARIS_BASLIK = siparisBaslik;
                        seDe.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        listeSiparisDetay.Add(seDe);
                    }
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = listeSiparisDetay;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Creates a new temp package order. It writes one TBL_SIPARIS_BASLIK_TEMP header built
        /// from the posted header JSON and form fields, then one TBL_SIPARIS_DETAY_TEMP per posted
        /// line with its option rows. Each ordered product's RATING is raised along the way.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpPaketSiparisiOnayla_TEMP()
        {
            try
            {
                MRCEntities entities = new MRCEntities(BaseRepository.conStr);
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                // siparis_baslik_json supplies only BASLATAN_PERSONEL_ID, CARI_ID and KAYNAK_REF
                // to the new header. The remaining header fields are set below.
                SiparisBaslikJson siparisBaslik = Newtonsoft.Json.JsonConvert.DeserializeObject<SiparisBaslikJson>(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_json"));
                List<SiparisDetayVeSecenekleri> siparisDetaylar = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(System.Web.HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));
                string siparisAciklama = System.Web.HttpContext.Current.Request.Form.Get("siparis_aciklama");
                byte odemeTipi =byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("odeme_tipi"));
                int adresID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("adres_id"));
                int ub_urunid = -1;
                int siparisBaslikID = -1;

                #region Paketi Oluştur ve Detayları Tamamla
                {
                    TBL_SIPARIS_BASLIK_TEMP yeniPaketBaslik = new TBL_SIPARIS_BASLIK_TEMP();
                    yeniPaketBaslik.ACILIS_SAATI = DateTime.Now;
                    yeniPaketBaslik.AKTIF = true;
                    yeniPaketBaslik.BASLATAN_PERSONEL_ID = siparisBaslik.BASLATAN_PERSONEL_ID;
                    yeniPaketBaslik.CARI_ID = siparisBaslik.CARI_ID;
                    yeniPaketBaslik.ADRES_ID = adresID;
                    // The business date comes from the first BLL_GUN_ISLEMLERI row. With no such
                    // row, FirstOrDefault returns null and this line throws before anything is
                    // written.
                    yeniPaketBaslik.GUN_TARIHI = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault().GUN_TARIHI;
                    yeniPaketBaslik.KAYNAK_REF = siparisBaslik.KAYNAK_REF;
                    // Every package header gets KISI_SAYISI 1, SIPARIS_DURUM_ID 1 and the
                    // MPaketSiparisi type, whatever the client sent.
                    yeniPaketBaslik.KISI_SAYISI = 1;
                    yeniPaketBaslik.SIPARIS_ACIKLAMASI = siparisAciklama;
                    yeniPaketBaslik.PAKET_ODEME_TIPI = odemeTipi;
                    yeniPaketBaslik.SIPARIS_DURUM_ID = 1;
                    yeniPaketBaslik.SIPARIS_TIP = (byte)DRANOREL.Enum.MusteriSiparisEnum.MPaketSiparisi;
                    // The header must be inserted before the loop, because each line's SIPARIS_ID
                    // is read from yeniPaketBaslik.ID, which the code expects Add to fill.
                    new BLL_SIPARIS_BASLIK_TEMP().Add(yeniPaketBaslik);
                    foreach (SiparisDetayVeSecenekleri siparisDetayView in siparisDetaylar)
                    {
                        TBL_SIPARIS_DETAY_TEMP siparisDetay = new TBL_SIPARIS_DETAY_TEMP();
                        // The posted SIPARIS_ID only goes into siparisBaslikID; .Value throws when
                        // it is null.
                        siparisBaslikID = siparisDetayView.SIPARIS_ID.Value;
                        siparisDetay.ACIKLAMA = siparisDetayView.ACIKLAMA;
                        siparisDetay.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                        siparisDetay.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;
                        siparisDetay.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                        siparisDetay.HAZIR_SERVIS_DURUM = 0;
                        siparisDetay.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                        siparisDetay.KDV = 18;
                        siparisDetay.MIKTAR = siparisDetayView.MIKTAR;
                        // The stored line points at the newly created header, not at any header id
                        // from the posted line.
                        siparisDetay.SIPARIS_ID = yeniPaketBaslik.ID;
                        siparisDetay.TUTAR = siparisDetayView.TUTAR;
                        siparisDetay.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;
                        int puanGuncelleme = 0;
                        // The product unit must exist. A null ub, or a unit with a null URUN_ID,
                        // throws at ub.URUN_ID.Value. The request then returns 99, with the header
                        // and earlier lines already stored.
                        TBL_URUN_BIRIM ub = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                        ub_urunid = ub.URUN_ID.Value;
                        TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                        if (urun != null)
                        {
                            if(urun.RATING == null)
                            {
                                puanGuncelleme = 1;
                            }
                            else
                            {
                                puanGuncelleme = 0;
                            }
                            // This is lifted nullable addition: a RATING of 4 becomes 5, but a
                            // null RATING stays null because null + 1 is null. OpSiparisiOnayla
                            // uses a different rule that turns null into 2.
                            urun.RATING = urun.RATING + 1;
                            new BLL_URUN().Update(urun);
                        }
                        else
                        {
                            puanGuncelleme = 0;
                        }

                        siparisDetay.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                        siparisDetay.YAZDIRMA_BILGISI = 0;
                        siparisDetay.BOLGE_ID = siparisDetayView.BOLGE_ID;
                        siparisDetay.BOLUM_ID = siparisDetayView.BOLUM_ID;
                        siparisDetay.DURUM_ID = 0;
                        siparisDetay.ISLEM_TARIHI = DateTime.Now;
                        siparisDetay.BILDIRIM_DURUMU = 0;
                        // The line is inserted before its options because each option row needs
                        // siparisDetay.ID.
                        new BLL_SIPARIS_DETAY_TEMP().Add(siparisDetay);
                        // Only an exact empty string skips the options. A null value passes this
                        // test and reaches the deserializer.
                        if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                        {
                            List<SP_URUN_BIRIM_OZELLIK_Result> secenekler = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);
                            foreach (SP_URUN_BIRIM_OZELLIK_Result oz in secenekler)
                            {
                                TBL_SIPARIS_DETAY_SECENEK_TEMP siparisDetaySecenek = new TBL_SIPARIS_DETAY_SECENEK_TEMP();
                                if (oz.KULLANILACAK_MIKTAR != null)
                                {
                                    // The option price is the option's unit price times
                                    // KULLANILACAK_MIKTAR, converted through its string form.
                                    // Example: OZELLIK_SECENEK_FIYAT 2.50 and KULLANILACAK_MIKTAR
                                    // 3 give FIYAT 7.50, and a null quantity gives 0. Both
                                    // OpSiparisiOnayla actions store the unit price without this
                                    // multiplication.
                                    siparisDetaySecenek.FIYAT = oz.OZELLIK_SECENEK_FIYAT * decimal.Parse(oz.KULLANILACAK_MIKTAR.ToString());
                                }
                                else
                                {
                                    siparisDetaySecenek.FIYAT = oz.OZELLIK_SECENEK_FIYAT * decimal.Parse("0");
                                }
                                siparisDetaySecenek.OZELLIK_SECENEK_ID = oz.OZELLIK_SECENEK_ID;
                                siparisDetaySecenek.SIPARIS_DETAY_ID = siparisDetay.ID;
                                new BLL_SIPARIS_DETAY_SECENEK_TEMP().Add(siparisDetaySecenek);
                            }
                        }
                    }

                    // Echoes the deserialized input list. The IDs of the header and lines stored
                    // above are not part of it.
                    islemSonucu.SonucObject = siparisDetaylar;
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucMesaji = string.Empty;
                }
                #endregion

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Gathers everything for one cari in three slots. SonucObject holds active temp package
        /// headers (VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET) with their details. SonucObject_1 holds
        /// active permanent headers with details, and SonucObject_2 the closed orders from
        /// mPaketKapaliSiparisler. Each header costs one extra detail query.
        /// </summary>
        [HttpPost]
        public IHttpActionResult mpOpMasaDetay()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                List<mPaketSiparislerTemp> aktifSiparisler = new List<mPaketSiparislerTemp>();               
                List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET> tempSiparisler = new BLL_VIEW_SIPARIS_BASLIK_TEMP_MPAKET().GetAll(a => a.CARI_ID == cariID).ToList();
                // The Count guards only skip an empty loop. An empty source still yields an empty
                // list in the response.
                if (tempSiparisler.Count > 0)
                {
                    foreach (VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET tempSiparis in tempSiparisler)
                    {
                        mPaketSiparislerTemp siparis = new mPaketSiparislerTemp();
                        siparis.SIPARIS_BASLIK = tempSiparis;
                        siparis.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY_TEMP_MPAKET().GetAll(a => a.SIPARIS_ID == tempSiparis.ID).ToList();
                        aktifSiparisler.Add(siparis);
                    }
                }
                List<SiparisVeDetaylariEnt> listeSiparisDetay = new List<SiparisVeDetaylariEnt>();                                                
                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparis = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.CARI_ID == cariID).ToList();
                if (aktifSiparis.Count > 0)
                {
                    foreach (VW_SIPARIS_BASLIK_AKTIF Siparis in aktifSiparis)
                    {
                        SiparisVeDetaylariEnt seDe = new SiparisVeDetaylariEnt();
                        seDe.SIPARIS_BASLIK = Siparis;
                        seDe.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == Siparis.ID).ToList();                        
                        listeSiparisDetay.Add(seDe);
                    }
                }
                
                List< KapaliSiparisVeDetaylariEnt > kapaliSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().mPaketKapaliSiparisler(cariID).ToList();
                islemSonucu.Sonuc = 1;                
                islemSonucu.SonucObject = aktifSiparisler;
                islemSonucu.SonucObject_1 = listeSiparisDetay;
                islemSonucu.SonucObject_2 = kapaliSiparisler;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns all TBL_ADRES rows of a cari, with Sonuc 1 when there is at least one and 0 when
        /// there are none; the list is returned either way. The envelope is created before try, so
        /// here the catch reports into this same local, unlike most actions.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AdresBilgileriGetir()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
            try
            {

                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                int sonuc = 0;

                List<DRANOREL.TBL_ADRES> CariKartAdresleri = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cariID).ToList();
                if (CariKartAdresleri.Count > 0)
                {
                    sonuc = 1;
                }
                islemSonucu.Sonuc = sonuc;
                islemSonucu.SonucObject = CariKartAdresleri;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same query, result codes and error handling as AdresBilgileriGetir.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariAdresBilgisiGetir()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
            try
            {

                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                int sonuc = 0;

                List<DRANOREL.TBL_ADRES> CariKartAdresleri = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cariID).ToList();
                if (CariKartAdresleri.Count > 0)
                {
                    sonuc = 1;
                }
                islemSonucu.Sonuc = sonuc;
                islemSonucu.SonucObject = CariKartAdresleri;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Inserts (ID -1) or updates a TBL_CARI_KART from cari_json, then assigns to this cari
        /// every TBL_CAGRI_GECMISI row whose non-empty ARAYAN_NO equals TELEFON or TELEFON2. Sonuc
        /// is 1 or 0 from the BLL call's bool. The relinking runs even when that bool is false.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariEkleGuncelle()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
            try
            {
                string cari_json = System.Web.HttpContext.Current.Request.Form.Get("cari_json");

                DRANOREL.TBL_CARI_KART cariKart = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_CARI_KART>(cari_json);
                bool sonuc = false;
                if (cariKart.ID == -1)
                {
                    // New rows are forced active. On update, AKTIF is whatever the JSON carried.
                    cariKart.AKTIF = true;
                    sonuc = new BLL_CARI_KART().Add(cariKart);
                    // This runs after Add so that cariKart.ID is the inserted key, relying on Add
                    // to fill it. Example: a new cari with TELEFON "A" and two call rows with
                    // ARAYAN_NO "A" leaves both rows pointing at the new ID. Rows with a null or
                    // empty ARAYAN_NO are never touched, even when the cari's phone is empty.
                    List<DRANOREL.TBL_CAGRI_GECMISI> cagrilar = new BLL_CAGRI_GECMISI().GetAll(a => a.ARAYAN_NO != null && a.ARAYAN_NO != "" && (a.ARAYAN_NO == cariKart.TELEFON || a.ARAYAN_NO == cariKart.TELEFON2)).ToList();
                    if (cagrilar.Count > 0)
                    {
                        foreach (DRANOREL.TBL_CAGRI_GECMISI item in cagrilar)
                        {
                            item.ARAYAN_CARI_ID = cariKart.ID;
                            new BLL_CAGRI_GECMISI().Update(item);
                        }
                    }
                }
                else
                {
                    // The update branch relinks the same way. A matching call row already assigned
                    // to another cari is moved to this one, because ARAYAN_CARI_ID is overwritten
                    // unconditionally.
                    sonuc = new BLL_CARI_KART().Update(cariKart);
                    List<DRANOREL.TBL_CAGRI_GECMISI> cagrilar = new BLL_CAGRI_GECMISI().GetAll(a => a.ARAYAN_NO != null && a.ARAYAN_NO != "" && (a.ARAYAN_NO == cariKart.TELEFON || a.ARAYAN_NO == cariKart.TELEFON2)).ToList();
                    if (cagrilar.Count > 0)
                    {
                        foreach (DRANOREL.TBL_CAGRI_GECMISI item in cagrilar)
                        {
                            item.ARAYAN_CARI_ID = cariKart.ID;
                            new BLL_CAGRI_GECMISI().Update(item);
                        }
                    }
                }
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Adds or updates one address for the cari in cari_id; this value overrides any
        /// CARIKART_ID in adres_json. Sonuc 1 means added (adres.ID -1) and 2 means updated. The
        /// address object is returned in SonucObject.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AdresEkleGuncelle()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
            try
            {
                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                string adres_json = System.Web.HttpContext.Current.Request.Form.Get("adres_json");

                DRANOREL.TBL_ADRES adres = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_ADRES>(adres_json);
                int sonuc = 0;
                adres.CARIKART_ID = cariID;
                if (adres.ID == -1)
                {
                    sonuc = 1;
                    new BLL_ADRES().Add(adres);
                }
                else
                {
                    sonuc = 2;
                    new BLL_ADRES().Update(adres);
                }
                islemSonucu.Sonuc = sonuc;
                islemSonucu.SonucObject = adres;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deletes an address by ID. Sonuc is 1 when a row was found and deleted, and 0 when no row
        /// had that ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AdresSil()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
            try
            {
                int adres_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("adres_id"));
                TBL_ADRES adres = new BLL_ADRES().GetAll(a => a.ID == adres_id).FirstOrDefault();
                int sonuc = 0;
                if (adres != null)
                {
                    new BLL_ADRES().Delete(adres);
                    sonuc = 1;
                }

                islemSonucu.Sonuc = sonuc;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Passes the value of BLL_MASA.MasaOturumDurumu for masaID straight through, with Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasaDurumKontrol()
        {
            DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

            try
            {
                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masaID"));

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new BLL_MASA().MasaOturumDurumu(masaID);
                
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Maps a table's NFC_ID to its BOLGE_ID. An unknown NFC_ID leaves tBL_MASA null and the
        /// property access throws. The response is then Sonuc 99 from the controller field, since
        /// this method's local envelope is declared inside try.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasaBolgeGetir()
        {
            try
            {
                string masa_id = System.Web.HttpContext.Current.Request.Form.Get("masa_id");

                IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                TBL_MASA tBL_MASA = new BLL_MASA().GetAll(a => a.NFC_ID == masa_id).FirstOrDefault();
                islemSonucu.SonucObject = tBL_MASA.BOLGE_ID;
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

		/// <summary>
		/// Returns the approved yorum rows of a product unit in SonucObject. SonucObject_1 holds an
		/// object with Oran, the mean BEGENI_ORANI rounded to one decimal, and YorumSayisi, the
		/// number of approved rows.
		/// </summary>
		[HttpPost]
        public IHttpActionResult UrunYorumBilgisiGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                int urun_birim_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_birim_id"));

                double sonucOran = 0d;

                double skorlar = 0d;

                List<TBL_URUN_YORUM> yorumlar = new BLL_URUN_YORUM().GetAll(a => a.URUN_BIRIM_ID == urun_birim_id && a.ONAYLANDI == true).ToList();

                // Rows without BEGENI_ORANI are left out of the average but still counted in
                // YorumSayisi. Example: scores 4, 5 and one null give puanSayisi 2, Oran 4.5 and
                // YorumSayisi 3.
                int puanSayisi = yorumlar.Count(a => a.BEGENI_ORANI.HasValue);
                // With no scored rows the division is skipped and Oran stays 0, which avoids the
                // 0/0 = NaN result.
                if (puanSayisi > 0)
                {
                    foreach (TBL_URUN_YORUM item in yorumlar.Where(a => a.BEGENI_ORANI.HasValue))
                    {
                        skorlar += (double)item.BEGENI_ORANI;
                    }
                // Math.Round without a mode rounds halves to even. Example: scores 4, 4, 4 and 5
                // average 4.25, which becomes 4.2, while an average of 4.75 becomes 4.8.
                sonucOran = Math.Round(skorlar / puanSayisi, 1);
                }
                var obj = new { Oran = sonucOran, YorumSayisi = yorumlar.Count };

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yorumlar;
                islemSonucu.SonucObject_1 = obj;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Adds a yorum from form_json for the user object returned by
        /// YardimciMetodlar.KullaniciGetirCookie("kbl"), stored unapproved. It is refused, by
        /// message only, in two cases. One is when that user's UNVAN already owns a yorum for the
        /// same URUN_BIRIM_ID. The other is when none of the user's TBL_SIPARIS_BASLIK rows has a
        /// detail line with that unit.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunYorumuEkle()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                string form_json_unsafe = System.Web.HttpContext.Current.Request.Form.Get("form_json");
               
                TBL_URUN_YORUM form = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_URUN_YORUM>(form_json_unsafe);
                // Server values replace whatever the client sent for ISLEM_TARIHI and ONAYLANDI.
                // UrunYorumOnayDurumuDegistir is what later sets ONAYLANDI to true.
                form.ISLEM_TARIHI = DateTime.Now;
                form.ONAYLANDI = false;

                IslemSonucu sonuc = new IslemSonucu();

                ZEN_DAL.Model.TBL_KULLANICI yorumYapan = (ZEN_DAL.Model.TBL_KULLANICI)new YardimciMetodlar().KullaniciGetirCookie("kbl").SonucObject_2;
                // Without a user object, yorumSahibi is null and the duplicate query runs with a
                // null owner value.
                string yorumSahibi = yorumYapan != null ? yorumYapan.UNVAN : null;
                List<TBL_URUN_YORUM> cariUrunYorumu = new BLL_URUN_YORUM().GetAll(a => a.URUN_BIRIM_ID == form.URUN_BIRIM_ID && a.YORUM_SAHIBI == yorumSahibi).ToList();

                // The cookie lookup is repeated here. If it yields no user, nothing is added and
                // no message is set.
                if (cariUrunYorumu.Count == 0)
                {
                    islemSonucu = new YardimciMetodlar().KullaniciGetirCookie("kbl");
                    ZEN_DAL.Model.TBL_KULLANICI cari = (ZEN_DAL.Model.TBL_KULLANICI)islemSonucu.SonucObject_2;
                    if (cari != null)
                    {
                        form.YORUM_SAHIBI = cari.UNVAN;
                        int sonucSiparis = 0;
                        // The ID of the SonucObject_2 object is compared with
                        // TBL_SIPARIS_BASLIK.CARI_ID, and each header's details are then queried
                        // one header at a time.
                        List<TBL_SIPARIS_BASLIK> cariSiparisler = new BLL_SIPARIS_BASLIK().GetAll(a => a.CARI_ID == cari.ID).ToList();
                        foreach (TBL_SIPARIS_BASLIK siparis in cariSiparisler)
                        {
                            List<TBL_SIPARIS_DETAY> siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparis.ID).ToList();
                            foreach (TBL_SIPARIS_DETAY item in siparisDetay)
                            {
                                // sonucSiparis becomes 1 at the first matching line, but the loops
                                // still run over all remaining headers and lines.
                                if (item.URUN_BIRIM_ID == form.URUN_BIRIM_ID)
                                {
                                    sonucSiparis = 1;
                                }
                            }
                        }

                        if (sonucSiparis == 1)
                        {
                            new BLL_URUN_YORUM().Add(form);
                            sonuc.Sonuc = 1;
                            sonuc.SonucMesaji = "Yorumunuz başarı ile oluşturuldu";
                        }
                        else
                        {
                            sonuc.SonucMesaji = "Sipariş vermediğiniz ürüne yorum yapamazsınız";
                        }
                    }
                }
                else
                {
                    sonuc.SonucMesaji = "Daha önceden yorum yaptığınız için tekrar yorum yapamazsınız";
                }

                // Sonuc is 1 on every non-exception path, including both refusals, so clients must
                // read SonucMesaji to learn whether the yorum was stored.
                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns approved TBL_URUN_YORUM rows for one unit, or for every unit when urun_birim_id
        /// is -1, sorted newest first.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunYorumlariniGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                int urun_birim_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_birim_id"));
                List<TBL_URUN_YORUM> yorumlar=new List<TBL_URUN_YORUM>() ;
                if (urun_birim_id == -1)
                {
                    yorumlar = new BLL_URUN_YORUM().GetAll(a => a.ONAYLANDI == true).ToList();
                }
                else
                {
                    yorumlar = new BLL_URUN_YORUM().GetAll(a => a.URUN_BIRIM_ID == urun_birim_id&&a.ONAYLANDI==true).ToList();
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yorumlar.OrderByDescending(a => a.ISLEM_TARIHI);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Builds a two-level category tree from one query over active categories with OZEL_ALAN_3
        /// true. Roots (PARENT_ID null) and their direct children are each ordered by SIRA. A
        /// category whose parent is not a root in this set appears nowhere, so a third level, or a
        /// child of an excluded parent, is dropped.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KategorilerPerakende()
        {
            try
            {
                IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                List<DRANOREL.Entity.KategoriEnt> kategoriler = new List<DRANOREL.Entity.KategoriEnt>();

                List<TBL_URUN_KATEGORI> KategoriIDListesitum = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.OZEL_ALAN_3 == true).ToList();

                List<TBL_URUN_KATEGORI> parentler = KategoriIDListesitum.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();

                foreach (TBL_URUN_KATEGORI parentKategoriDB in parentler)
                {
                    DRANOREL.Entity.KategoriEnt dbden = new DRANOREL.Entity.KategoriEnt();

                    // Children are picked from the in-memory list, one pass per root. Example:
                    // roots A (SIRA 2) and B (SIRA 1), with C a child of A, give [B: [], A: [C]].
                    List<TBL_URUN_KATEGORI> altKategoriler = KategoriIDListesitum.Where(a => a.PARENT_ID == parentKategoriDB.ID).OrderBy(a => a.SIRA).ToList();

                    dbden.PARENT_KATEGORI = parentKategoriDB;
                    dbden.ALT_KATEGORILER = altKategoriler;

                    kategoriler.Add(dbden);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = kategoriler;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Product search filtered by category, region, PLU flag and search text. Results are
        /// grouped into one entry per product with its units, ordered by RATING descending and cut
        /// to take entries (50 by default). SonucObject_1 is 1 when some matched row's BIRIM_BARKOD
        /// equals the search text exactly.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisListesiView()
        {
            try
            {
                int kategoriID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolge_id"));
                string aranan = System.Web.HttpContext.Current.Request.Form.Get("aranan");
                short pluAktif = 0 ;
                int take = 50;
                // take is optional. An absent field keeps 50, and a non-numeric one throws and
                // returns 99.
                if (System.Web.HttpContext.Current.Request.Form.Get("take") != null)
                {
                    take = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("take"));
                }
                // plu_aktif is honoured only when there is no search text and no category.
                // Example: plu_aktif 1 with kategori_id -1 and aranan "" keeps the PLU filter,
                // while the same with aranan "tea" resets it to 0. A missing aranan is null, which
                // also differs from string.Empty and so resets it too.
                if (System.Web.HttpContext.Current.Request.Form.Get("plu_aktif") != null)
                {
                    pluAktif = short.Parse(System.Web.HttpContext.Current.Request.Form.Get("plu_aktif"));
                    if (aranan != string.Empty || kategoriID!=-1)
                    {
                        pluAktif = 0;
                    }
                }

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                // For kategori_id -1 no row is found, and the -1 branch below does not read the
                // result. A positive id that matches no row leaves it null, and the PARENT_ID
                // access below throws.
                TBL_URUN_KATEGORI istenenKategori = new BLL_KATEGORI().GetAll(a => a.ID == kategoriID).FirstOrDefault();                
                
                List<VW_URUN_BOLGE_BOLUM_AKILLI_MASA> urunBolgeBolumView = new List<VW_URUN_BOLGE_BOLUM_AKILLI_MASA>();
                                
                #region kategoriye göre listeleme
                if (kategoriID != -1)
                {
                    // A root category filters on ANA_KATEGORI_ID, so products of all its
                    // subcategories are included. A subcategory filters on KATEGORI_ID alone. The
                    // kategoriID == -1 tests inside the lambdas are constant within each branch.
                    if (istenenKategori.PARENT_ID == null)
                    {
                        // The (x ? true : condition) form turns a -1, 0 or empty input into no
                        // filter for that criterion. In the search clause ?: binds looser than ||,
                        // so an empty aranan disables the name, code and barcode tests together;
                        // otherwise any one of them may match. The URUN_TIP, AKTIF and FIYAT_TIP
                        // tests apply in every case.
                        urunBolgeBolumView = new BLL_VIEW_URUN_BOLGE_BOLUM_AKILLI_MASA().GetAll(a => (kategoriID == -1 ? true : a.ANA_KATEGORI_ID == istenenKategori.ID)    && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) && (pluAktif == 0 ? true : a.PLU == true) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan) 
                    && a.URUN_TIP != (byte)DRANOREL.Enum.UrunTipEnum.Sahte && a.AKTIF == true && a.FIYAT_TIP==(byte)DRANOREL.Enum.FiyatTipEnum.SatisFiyati).ToList();

                    }
                    else
                    {
                        urunBolgeBolumView = new BLL_VIEW_URUN_BOLGE_BOLUM_AKILLI_MASA().GetAll(a => (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) && (pluAktif == 0 ? true : a.PLU == true) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)
                    && a.URUN_TIP != (byte)DRANOREL.Enum.UrunTipEnum.Sahte && a.AKTIF == true && a.FIYAT_TIP == (byte)DRANOREL.Enum.FiyatTipEnum.SatisFiyati).ToList();
                    }

                }
                else
                {
                    urunBolgeBolumView = new BLL_VIEW_URUN_BOLGE_BOLUM_AKILLI_MASA().GetAll(a => (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) && (pluAktif == 0 ? true : a.PLU == true) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)
                    && a.URUN_TIP != (byte)DRANOREL.Enum.UrunTipEnum.Sahte && a.AKTIF == true && a.FIYAT_TIP == (byte)DRANOREL.Enum.FiyatTipEnum.SatisFiyati).ToList();
                }
                #endregion
                #region Anonymous sayfaya göre aktarılıyor
                // Each view row is one unit of a product, and rows are grouped on product-level
                // columns. Rows that differ in any key column, such as BOLUM_ID, therefore form
                // separate entries for the same product. Descriptive fields come from the group's
                // first row, which is also URUN_BIRIM, while BIRIMLER holds all rows.
                // URUN_ID.Value throws when a row has a null URUN_ID.
                var sonuc = urunBolgeBolumView.GroupBy(c => new
                {
                    c.URUN_ID,
                    c.URUN_ADI,
                    c.URUN_KODU,
                    c.KATEGORI_ID,
                    c.URUN_SIRA,
                    c.BOLUM_ID,
                    c.SECENEKLI_URUN,
                    c.URUN_RESIM,
                    c.URUN_TIP,
                    c.PLU,
                    c.KATEGORI_ADI,
                    c.RATING
                }).Select(gcs => new
                {
                    URUN_ID = gcs.Key.URUN_ID.Value,
                    URUN_ADI = gcs.Key.URUN_ADI,
                    URUN_KODU = gcs.Key.URUN_KODU,
                    KATEGORI_ID = gcs.Key.KATEGORI_ID,
                    URUN_SIRA = gcs.Key.URUN_SIRA,
                    BOLUM_ID = gcs.Key.BOLUM_ID,
                    SECENEKLI_URUN = gcs.Key.SECENEKLI_URUN,
                    URUN_RESIM = gcs.Key.URUN_RESIM,
                    URUN_TIP = gcs.Key.URUN_TIP,
                    PLU = gcs.Key.PLU,
                    RATING = gcs.Key.RATING,
                    KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                    ACIKLAMA = gcs.ToList().FirstOrDefault().ACIKLAMA,
                    HAZIRLANMA_SURESI = gcs.ToList().FirstOrDefault().HAZIRLANMA_SURESI,
                    KALORI_DEGERI = gcs.ToList().FirstOrDefault().KALORI_DEGERI,
                    ICINDEKILER = gcs.ToList().FirstOrDefault().ICINDEKILER,
                    URUN_BIRIM = gcs.ToList().FirstOrDefault(),
                    BIRIMLER = gcs.ToList(),
                }
                ).OrderByDescending(a => a.RATING).ToList();
                #endregion

                short barkodAktif = 0;                
                // This check runs on all matched rows before take is applied, so an exact barcode
                // hit counts even if its product is cut from the returned page.
                VW_URUN_BOLGE_BOLUM_AKILLI_MASA barkodView = urunBolgeBolumView.Where(a => a.BIRIM_BARKOD == aranan).FirstOrDefault();
                if (barkodView != null)
                {
                    barkodAktif = 1;
                }
                
                islemSonucu.SonucObject_1 = barkodAktif;
                islemSonucu.Sonuc = 1;
                // Take is lazy and runs when the response is serialized; sonuc itself is already a
                // materialized list.
                islemSonucu.SonucObject = sonuc.Take(take);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the VW_TBL_MASA row for an NFC_ID, or null with Sonuc 1 when there is none. Two
        /// rows with the same NFC_ID make SingleOrDefault throw, giving 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasaView()
        {
            try
            {
                string masaID = System.Web.HttpContext.Current.Request.Form.Get("masa_id");
                IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                VW_TBL_MASA masaView = new BLL_VIEW_MASA().GetAll(a => a.NFC_ID == masaID).SingleOrDefault();
                
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = masaView;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns active regions with an ID greater than 0, ordered by SIRA. Zero and negative IDs
        /// are excluded.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Bolgeler()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                List<TBL_BOLGE> list = new BLL_BOLGE().GetAll(a=>a.ID>0&&a.AKTIF==true).OrderBy(a=>a.SIRA).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = list;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the tables found by BLL_VIEW_MASA.MasaAra for a name, a region and a set of
        /// DURUM_ID values, ordered by MASA_SIRA.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasalarView()
        {
            try
            {
                string masaAdi = System.Web.HttpContext.Current.Request.Form.Get("masa_adi");
                int bolgeID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolge_id"));
                string durumlar = System.Web.HttpContext.Current.Request.Form.Get("durumlar");                
                List<byte> durumlarList= new List<byte>();

                // durumlar is a comma-separated list whose empty pieces are skipped, so "1,,2,"
                // gives [1, 2]. A missing field is null and Split throws; a piece that is
                // non-numeric or outside 0–255 fails byte.Parse. Both cases give 99.
                foreach (string item in durumlar.Split(','))
                {
                    if (item != string.Empty)
                    {
                        byte durum = byte.Parse(item);
                        durumlarList.Add(durum);
                    }
                }
                IslemSonucu islemSonucu = new IslemSonucu();
                List<VW_TBL_MASA> masalarview = new BLL_VIEW_MASA().MasaAra(masaAdi, bolgeID, durumlarList, -1).OrderBy(a => a.MASA_SIRA).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = masalarview;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Permanent-table version of the table-open logic, with the same three outcomes as
        /// OpMasaPaketDetay_TEMP. Headers come from BLL_SIPARIS_BASLIK, and each entry also carries
        /// TEMP_SIPARIS_DETAYLARI, the temp lines stored under the same header ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpMasaDetay()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                List<SiparisVeDetaylariEnt> listeSiparisDetay = new List<SiparisVeDetaylariEnt>();
                //KAYNAK_REF=MASA_ID
                int kaynakRef = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kaynak_ref"));
                //sİPARİŞ ÇEŞİDİ (MASA SİPARİŞİ,PAKET İŞLETME SİPARİŞİ ,PAKET ADRESE SİPARİŞ)
                byte siparisTip = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));
                // KAÇ KİŞİ
                byte kisiSayisi = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("kisi_sayisi"));
                int olusturanPersonel = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("olusturan_personel"));
                byte rezerveDurum = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("rezerve_durum"));
                string rezerveEden = System.Web.HttpContext.Current.Request.Form.Get("rezerve_eden");
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                // MASA SİPARİŞİNDE REZERVE EDİLMİŞ MASAYI DETAYLARIYLA MI YOKSA HESAP ISTEMEDEN MI AÇILIYOR. BURADA REZERVE EDILMIS MASADA SİPARİŞ ACIYORSA AMA MASA GENEL DURUM 1 İSE BOS MASAYA GECIRIYORUZ AMA REZERVE EDİLMİŞ MASADA HESAP ISTEMEDEN MASA AÇIYORSA DURUMUNU DEĞİŞTİRMEMİZ LAZIM.
                TBL_MASA masaDB = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();
                if ((masaDB.DURUM_ID == 1 || masaDB.DURUM_ID == 2 || masaDB.DURUM_ID == 5) && siparisBaslikDurumID == 1)
                {
                    if (rezerveDurum == 1)
                    {
                        masaDB.DURUM_ID = 2;
                        masaDB.DETAY_MEVCUT = 0;
                        masaDB.REZERVE_EDEN = rezerveEden;
                        new BLL_MASA().Update(masaDB);
                    }
                    else
                    {
                        // This path passes rezerveEden to the new header; the fallback creation
                        // below passes an empty string.
                        VW_SIPARIS_BASLIK_AKTIF siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, rezerveEden);
                        SiparisVeDetaylariEnt seDe = new SiparisVeDetaylariEnt();
                        seDe.SIPARIS_BASLIK = siparisBaslik;
                        seDe.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        seDe.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        listeSiparisDetay.Add(seDe);
                    }
                }
                else
                {
                    List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisBaslik = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(kaynakRef);
                    if (aktifSiparisBaslik.Count > 0)
                    {
                        foreach (VW_SIPARIS_BASLIK_AKTIF siparis in aktifSiparisBaslik)
                        {
                            SiparisVeDetaylariEnt seDe = new SiparisVeDetaylariEnt();
                            seDe.SIPARIS_BASLIK = siparis;
                            seDe.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparis.ID);
                            // Temp lines are looked up by the permanent header's ID.
                            // OpSiparisiOnayla_TEMP writes temp lines with SIPARIS_ID set to a
                            // permanent header ID, which is how the two meet here.
                            seDe.TEMP_SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparis.ID);
                            listeSiparisDetay.Add(seDe);
                        }
                    }
                    else
                    {
                        VW_SIPARIS_BASLIK_AKTIF siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, string.Empty);
                        SiparisVeDetaylariEnt seDe = new SiparisVeDetaylariEnt();
                        seDe.SIPARIS_BASLIK = siparisBaslik;
                        seDe.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        seDe.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        listeSiparisDetay.Add(seDe);
                    }
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = listeSiparisDetay;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same flow as OpMasaPaketDetay_TEMP, except that it reads no olusturan_cari field and
        /// passes 1 as the creating cari in both creation paths.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpMasaDetay_TEMP()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                List<SiparisVeDetaylariEntTemp> listeSiparisDetay = new List<SiparisVeDetaylariEntTemp>();
                //KAYNAK_REF=MASA_ID
                int kaynakRef = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kaynak_ref"));
                //sİPARİŞ ÇEŞİDİ (MASA SİPARİŞİ,PAKET İŞLETME SİPARİŞİ ,PAKET ADRESE SİPARİŞ)
                byte siparisTip = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));
                // KAÇ KİŞİ
                byte kisiSayisi = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("kisi_sayisi"));
                int olusturanPersonel = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("olusturan_personel"));
                byte rezerveDurum = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("rezerve_durum"));
                string rezerveEden = System.Web.HttpContext.Current.Request.Form.Get("rezerve_eden");
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                // MASA SİPARİŞİNDE REZERVE EDİLMİŞ MASAYI DETAYLARIYLA MI YOKSA HESAP ISTEMEDEN MI AÇILIYOR. BURADA REZERVE EDILMIS MASADA SİPARİŞ ACIYORSA AMA MASA GENEL DURUM 1 İSE BOS MASAYA GECIRIYORUZ AMA REZERVE EDİLMİŞ MASADA HESAP ISTEMEDEN MASA AÇIYORSA DURUMUNU DEĞİŞTİRMEMİZ LAZIM.
                TBL_MASA masaDB = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();
                if ((masaDB.DURUM_ID == 1 || masaDB.DURUM_ID == 2 || masaDB.DURUM_ID == 5) && siparisBaslikDurumID == 1)
                {
                    if (rezerveDurum == 1)
                    {
                        masaDB.DURUM_ID = 2;
                        masaDB.DETAY_MEVCUT = 0;
                        masaDB.REZERVE_EDEN = rezerveEden;
                        new BLL_MASA().Update(masaDB);
                    }
                    else
                    {
                        VW_SIPARIS_BASLIK_AKTIF_TEMP siparisBaslik = new BLL_SIPARIS_BASLIK_TEMP().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1);
                        SiparisVeDetaylariEntTemp seDe = new SiparisVeDetaylariEntTemp();
                        seDe.SIPARIS_BASLIK = siparisBaslik;
                        seDe.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        listeSiparisDetay.Add(seDe);
                    }
                }
                else
                {
                    List<VW_SIPARIS_BASLIK_AKTIF_TEMP> aktifSiparisBaslik = new BLL_VIEW_AKTIF_SIPARISLER_TEMP().AktifSiparisBaslikListesiMasaBazli(kaynakRef);
                    if (aktifSiparisBaslik.Count > 0)
                    {
                        foreach (VW_SIPARIS_BASLIK_AKTIF_TEMP siparis in aktifSiparisBaslik)
                        {
                            SiparisVeDetaylariEntTemp seDe = new SiparisVeDetaylariEntTemp();
                            seDe.SIPARIS_BASLIK = siparis;
                            seDe.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparis.ID);
                            listeSiparisDetay.Add(seDe);
                        }
                    }
                    else
                    {
                        VW_SIPARIS_BASLIK_AKTIF_TEMP siparisBaslik = new BLL_SIPARIS_BASLIK_TEMP().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1);
                        SiparisVeDetaylariEntTemp seDe = new SiparisVeDetaylariEntTemp();
                        seDe.SIPARIS_BASLIK = siparisBaslik;
                        seDe.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        listeSiparisDetay.Add(seDe);
                    }
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = listeSiparisDetay;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Parses siparis_baslik_durum_id and returns Sonuc 1 with SonucObject 1. No record is read
        /// or written, and a missing or non-numeric status field gives 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GarsonCagir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                string mesaj = System.Web.HttpContext.Current.Request.Form.Get("mesaj");
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Collects the KULLANICI_ID values of TBL_KULLANICI_YETKI rows granted on the table
        /// (REFERANS_TIP Masa, REFERANS_ID the table ID) and on its region (REFERANS_TIP Bolge).
        /// The list is not deduplicated, so a user with both grants appears twice. Sonuc is left
        /// unset on success.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasadanSorumluGarsonlariGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                string masa_id = System.Web.HttpContext.Current.Request.Form.Get("masa_id");
                // An unknown NFC_ID leaves masa null, and reading masa.ID for the next query
                // throws; duplicate NFC_IDs make SingleOrDefault throw. Both cases return 99.
                VW_TBL_MASA masa = new BLL_VIEW_MASA().GetAll(a => a.NFC_ID == masa_id).SingleOrDefault();
                List<int> list = new List<int>();
                List<TBL_KULLANICI_YETKI> masaSumlular = new BLL_KULLANICI_YETKI().GetAll(a => a.REFERANS_TIP == (byte)DRANOREL.Enum.YetkiReferansTipEnum.Masa && a.REFERANS_ID == masa.ID).ToList();
                foreach (TBL_KULLANICI_YETKI item in masaSumlular)
                {
                    // If KULLANICI_ID is nullable and empty, this cast throws
                    // InvalidOperationException.
                    list.Add((int)item.KULLANICI_ID);
                }
                List<TBL_KULLANICI_YETKI> bolgeSumlular = new BLL_KULLANICI_YETKI().GetAll(a => a.REFERANS_TIP == (byte)DRANOREL.Enum.YetkiReferansTipEnum.Bolge && a.REFERANS_ID == masa.BOLGE_ID).ToList();
                foreach (TBL_KULLANICI_YETKI item in bolgeSumlular)
                {
                    list.Add((int)item.KULLANICI_ID);
                }
                islemSonucu.SonucObject = list;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the IDs of active users in the SistemAmiri group. As in the previous action,
        /// Sonuc is not set on success.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SistemYoneticileriniGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                List<int> list = new List<int>();
                List<VW_KULLANICI> kullanicilar = new BLL_VIEW_KULLANICI().GetAll(a => a.YETKI_GRUP == (byte)DRANOREL.Enum.YetkiGrupEnum.SistemAmiri&&a.AKTIFLIK==true).ToList();
                foreach (VW_KULLANICI item in kullanicilar)
                {
                    list.Add((int)item.ID);
                }
                islemSonucu.SonucObject = list;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Get-or-create for the single active KafeMusterisi user: an existing one is returned,
        /// otherwise a new row is added and returned. More than one active user in that group makes
        /// SingleOrDefault throw, giving 99.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KafeMusterisiKullanicisiGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                TBL_KULLANICI kafeMusteriKullaniciDB = new BLL_KULLANICI().GetAll(a => a.YETKI_GRUP == (byte)DRANOREL.Enum.YetkiGrupEnum.KafeMusterisi && a.AKTIFLIK == true).SingleOrDefault();
                if (kafeMusteriKullaniciDB != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kafeMusteriKullaniciDB;
                }
                else
                {
                    TBL_KULLANICI kafeMusterisi = new TBL_KULLANICI();
                    kafeMusterisi.ADI_SOYADI = "Kafe Müşterisi";
                    kafeMusterisi.AKTIFLIK = true;
                    kafeMusterisi.KISA_KOD_ADI = "Kafe Müşterisi";
                    kafeMusterisi.SIFRE = "CHANGE_ME";
                    kafeMusterisi.YETKI_GRUP = (byte)DRANOREL.Enum.YetkiGrupEnum.KafeMusterisi;
                    kafeMusterisi.KULLANICI_ADI = "Kafe Müşterisi";
                    // The returned object is the one passed to Add, so its ID is whatever Add
                    // assigns to it.
                    new BLL_KULLANICI().Add(kafeMusterisi);
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kafeMusterisi;
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Finds the active user whose NFC_ID equals the posted value. Sonuc is 1 with the user, 2
        /// with null when there is none, and 99 when several match.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IslemYapacakPersonelSorgula()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                string islemYapacakPersonelIDIstegi = System.Web.HttpContext.Current.Request.Form.Get("islem_yapacak_kullanici_id_istegi");
                TBL_KULLANICI kullanicidb = new BLL_KULLANICI().GetAll(a => a.NFC_ID == islemYapacakPersonelIDIstegi && a.AKTIFLIK == true).SingleOrDefault();
                if (kullanicidb != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kullanicidb;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucObject = null;
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Identifies an active user by SIFRE alone. Sonuc is 1 with the user, or 2 with null when
        /// no active user has that value. If two active users share it, SingleOrDefault throws and
        /// the response is 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IslemYapacakPersonelTeyitEt()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                string islemYapacakPersonelSifre = System.Web.HttpContext.Current.Request.Form.Get("islem_yapacak_kullanici_sifre_istegi");
                TBL_KULLANICI kullanicidb = new BLL_KULLANICI().GetAll(a => a.SIFRE == islemYapacakPersonelSifre && a.AKTIFLIK == true).SingleOrDefault();
                if (kullanicidb != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kullanicidb ;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucObject = null;
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Builds the two-level category tree for active categories with GORUNTULE_AKILLI_MASA
        /// true, the same way as KategorilerPerakende but without SIRA ordering. Roots and children
        /// therefore come in the order the query returns them.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Kategoriler()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                List<DRANOREL.Entity.KategoriEnt> kategoriler = new List<DRANOREL.Entity.KategoriEnt>();
                List<TBL_URUN_KATEGORI> KategoriIDListesitum = new BLL_KATEGORI().GetAll(a => a.AKTIF == true&&a.GORUNTULE_AKILLI_MASA==true).ToList();
                List<TBL_URUN_KATEGORI> parentler = KategoriIDListesitum.Where(a => a.PARENT_ID == null).ToList();
                foreach (TBL_URUN_KATEGORI parentKategoriDB in parentler)
                {
                    DRANOREL.Entity.KategoriEnt kategoriEnt = new DRANOREL.Entity.KategoriEnt();
                    List<TBL_URUN_KATEGORI> altKategoriler = KategoriIDListesitum.Where(a => a.PARENT_ID == parentKategoriDB.ID&&a.AKTIF==true&&a.GORUNTULE_AKILLI_MASA==true).ToList();
                    kategoriEnt.PARENT_KATEGORI = parentKategoriDB;
                    kategoriEnt.ALT_KATEGORILER = altKategoriler;
                    kategoriler.Add(kategoriEnt);
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = kategoriler;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Simpler product search: category by KATEGORI_ID only (no root expansion), no PLU filter,
        /// fewer fields per entry, and a fixed 25 entries by RATING descending. The query result is
        /// materialized, but the grouping, ordering and Take run lazily when the response is
        /// serialized.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumSiparisListesiView()
        {
            try
            {
                int kategoriID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolge_id"));
                string aranan = System.Web.HttpContext.Current.Request.Form.Get("aranan");

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                List<VW_URUN_BOLGE_BOLUM> urunBolgeBolumView = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a => (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)
                    && a.URUN_TIP != (byte)DRANOREL.Enum.UrunTipEnum.Sahte && a.AKTIF == true && a.FIYAT_TIP == (byte)DRANOREL.Enum.FiyatTipEnum.SatisFiyati).ToList();

                var sonuc = urunBolgeBolumView.GroupBy(c => new {
                    c.URUN_ID,
                    c.URUN_ADI,
                    c.URUN_KODU,
                    c.KATEGORI_ID,
                    c.URUN_SIRA,
                    c.BOLUM_ID,
                    c.SECENEKLI_URUN,
                    c.URUN_RESIM,
                    c.URUN_TIP,
                    c.PLU,
                    c.KATEGORI_ADI,
                    c.RATING
                })
                .Select(gcs => new
                {
                    URUN_ID = gcs.Key.URUN_ID.Value,
                    URUN_ADI = gcs.Key.URUN_ADI,
                    URUN_KODU = gcs.Key.URUN_KODU,
                    KATEGORI_ID = gcs.Key.KATEGORI_ID,
                    URUN_SIRA = gcs.Key.URUN_SIRA,
                    BOLUM_ID = gcs.Key.BOLUM_ID,
                    SECENEKLI_URUN = gcs.Key.SECENEKLI_URUN,
                    URUN_RESIM = gcs.Key.URUN_RESIM,
                    URUN_TIP = gcs.Key.URUN_TIP,
                    PLU = gcs.Key.PLU,
                    RATING = gcs.Key.RATING,
                    KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                    URUN_BIRIM = gcs.ToList().FirstOrDefault(),
                    BIRIMLER = gcs.ToList(),
                }
                ).OrderByDescending(a => a.RATING).Take(25);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = sonuc;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the active detail views for one order header, or for all headers of masa_id when
        /// siparis_id is -1, and puts the open quantity in SonucMesaji as text. siparis_tip and
        /// islem_tip are optional and default to 1. Present but non-numeric values throw in
        /// Convert.ToInt32.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazli()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masa_id"));
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int siparisTip =1;
                if ((System.Web.HttpContext.Current.Request.Form.Get("siparis_tip") != null))
                {
                    siparisTip = Convert.ToInt32(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                int islemTip = 1;
                if ((System.Web.HttpContext.Current.Request.Form.Get("islem_tip") != null))
                {
                    islemTip = Convert.ToInt32(System.Web.HttpContext.Current.Request.Form.Get("islem_tip"));
                }

                int result = 1;

                List<VW_SIPARIS_DETAY> listeSiparisDetay = new List<VW_SIPARIS_DETAY>();
                if (siparisID != -1)
                {
                    listeSiparisDetay = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);
                }
                else
                {
                    listeSiparisDetay = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                }

                // The open quantity is the sum of MIKTAR − ODENEN_MIKTAR over the lines. Example:
                // a line of 2 with 0.5 paid and a line of 3 with nothing paid give 4.5, written in
                // the server's current culture ("4.5" or "4,5"). A line with a null MIKTAR throws
                // at .Value.
                double toplamOdenecekMiktar = listeSiparisDetay.Select(a => a.MIKTAR.Value - a.ODENEN_MIKTAR).Sum();
                islemSonucu.Sonuc = result;
                islemSonucu.SonucMesaji = toplamOdenecekMiktar.ToString();
                islemSonucu.SonucObject = listeSiparisDetay;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same as OpSiparisDetaySiparisBazli, but over the temp detail view.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazli_TEMP()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masa_id"));
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int siparisTip = 1;
                if ((System.Web.HttpContext.Current.Request.Form.Get("siparis_tip") != null))
                {
                    siparisTip = Convert.ToInt32(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                int islemTip = 1;
                if ((System.Web.HttpContext.Current.Request.Form.Get("islem_tip") != null))
                {
                    islemTip = Convert.ToInt32(System.Web.HttpContext.Current.Request.Form.Get("islem_tip"));
                }

                int result = 1;

                List<VW_SIPARIS_DETAY_TEMP> listeSiparisDetay = new List<VW_SIPARIS_DETAY_TEMP>();
                if (siparisID != -1)
                {
                    listeSiparisDetay = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparisID);
                }
                else
                {
                    listeSiparisDetay = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifMasaBazliSiparisDetaylari(masaID);
                }

                double toplamOdenecekMiktar = listeSiparisDetay.Select(a => a.MIKTAR.Value - a.ODENEN_MIKTAR).Sum();
                islemSonucu.Sonuc = result;                
                islemSonucu.SonucMesaji = toplamOdenecekMiktar.ToString();
                islemSonucu.SonucObject = listeSiparisDetay;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Calls the SP_URUN_BIRIM_OZELLIK stored procedure through a new MRCEntities context and
        /// returns its rows. The order actions deserialize SIPARIS_DETAY_SECENEKLERI_JSON into this
        /// same row type.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimBazliOzellikListesi()
        {
            try
            {
                int urunBirimID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_birim_id"));
                MRCEntities db = new MRCEntities(BaseRepository.conStr);
                List<SP_URUN_BIRIM_OZELLIK_Result> ozellikler = db.SP_URUN_BIRIM_OZELLIK(urunBirimID).ToList();

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = ozellikler;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Cancels a permanent detail line by setting DURUM_ID to IPTAL and recording kullanici_id;
        /// the row stays in the table. An unknown ID leaves siparisDetayDB null and throws, giving
        /// 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySil()
        {
            try
            {
                long siparisDetayID = long.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                TBL_SIPARIS_DETAY siparisDetayDB = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                siparisDetayDB.DURUM_ID = (byte)DRANOREL.Enum.SiparisDetayDurumEnum.IPTAL;
                siparisDetayDB.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                new BLL_SIPARIS_DETAY().Update(siparisDetayDB);
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Temp counterpart that deletes the TBL_SIPARIS_DETAY_TEMP row outright instead of marking
        /// it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySil_TEMP()
        {
            try
            {
                long siparisDetayID = long.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                TBL_SIPARIS_DETAY_TEMP siparisDetayDB = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                new BLL_SIPARIS_DETAY_TEMP().Delete(siparisDetayDB);
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Inserts posted lines into the permanent tables. Each line keeps the SIPARIS_ID it was
        /// posted with, each ordered product's RATING is raised, and option rows store the option's
        /// unit price. Afterwards, the header of the last posted line gets T_ISLEM_TARIHI set to
        /// the current time.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisiOnayla()
        {
            try
            {
                MRCEntities entities = new MRCEntities(BaseRepository.conStr);

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                List<SiparisDetayVeSecenekleri> siparisDetaylar = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(System.Web.HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));
                List<TBL_SIPARIS_DETAY> detaylar = new List<TBL_SIPARIS_DETAY>();
                int ub_urunid = -1;
                int siparisBaslikID = -1;
                foreach (SiparisDetayVeSecenekleri siparisDetayView in siparisDetaylar)
                {
                    TBL_SIPARIS_DETAY siparisDetay = new TBL_SIPARIS_DETAY();
                    siparisBaslikID =  siparisDetayView.SIPARIS_ID.Value;
                    siparisDetay.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    siparisDetay.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    siparisDetay.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;
                    siparisDetay.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    siparisDetay.HAZIR_SERVIS_DURUM = 0;
                    siparisDetay.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    siparisDetay.KDV = 18;
                    siparisDetay.MIKTAR = siparisDetayView.MIKTAR;
                    siparisDetay.SIPARIS_ID = siparisDetayView.SIPARIS_ID;
                    siparisDetay.TUTAR = siparisDetayView.TUTAR;                   
                    siparisDetay.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;
                    // A missing unit or product makes .Value or the RATING access throw. Lines
                    // inserted before that stay stored and the response is 99.
                    TBL_URUN_BIRIM ub = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = ub.URUN_ID.Value;
                    TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    // A null RATING counts as 1, so it becomes 2, and RATING 7 becomes 8. The temp
                    // package action instead leaves null as null.
                    urun.RATING = (urun.RATING.HasValue ? urun.RATING.Value : 1) + 1;
                    new BLL_URUN().Update(urun);

                    siparisDetay.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    siparisDetay.YAZDIRMA_BILGISI = 0;
                    siparisDetay.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    siparisDetay.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    siparisDetay.DURUM_ID = 0;
                    siparisDetay.ISLEM_TARIHI = DateTime.Now;
                    siparisDetay.BILDIRIM_DURUMU = 0;
                    new BLL_SIPARIS_DETAY().Add(siparisDetay);
                    if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                    {
                        List<SP_URUN_BIRIM_OZELLIK_Result> secenekler = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);
                        foreach (SP_URUN_BIRIM_OZELLIK_Result oz in secenekler)
                        {
                            TBL_SIPARIS_DETAY_SECENEK siparisDetaySecenek = new TBL_SIPARIS_DETAY_SECENEK();
                            // Unlike OpPaketSiparisiOnayla_TEMP, FIYAT here is the unit option
                            // price with no KULLANILACAK_MIKTAR factor.
                            siparisDetaySecenek.FIYAT = oz.OZELLIK_SECENEK_FIYAT;
                            siparisDetaySecenek.OZELLIK_SECENEK_ID = oz.OZELLIK_SECENEK_ID;
                            siparisDetaySecenek.SIPARIS_DETAY_ID = siparisDetay.ID;
                            new BLL_SIPARIS_DETAY_SECENEK().Add(siparisDetaySecenek);
                        }
                    }
                }


                // siparisBaslikID holds the last line's SIPARIS_ID, so only that header is stamped
                // when lines belong to several headers. An empty list keeps -1 and skips the
                // stamp.
                if (siparisBaslikID != -1)
                {
                    TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                    siparisBaslik.T_ISLEM_TARIHI = DateTime.Now;
                    new BLL_SIPARIS_BASLIK().Update(siparisBaslik);
                }
                islemSonucu.SonucObject = siparisDetaylar;                
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucMesaji = string.Empty;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Inserts the posted lines as TBL_SIPARIS_DETAY_TEMP rows, all attached to the siparisID
        /// form field, which refers to a permanent TBL_SIPARIS_BASLIK. That header is then stamped,
        /// and when it has a KAYNAK_REF its table gets DETAY_MEVCUT 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisiOnayla_TEMP()
        {
            try
            {
                MRCEntities entities = new MRCEntities(BaseRepository.conStr);

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                List<SiparisDetayVeSecenekleri> siparisDetaylar = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(System.Web.HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparisID"));
                List<TBL_SIPARIS_DETAY_TEMP> detaylar = new List<TBL_SIPARIS_DETAY_TEMP>();
                int ub_urunid = -1;
                foreach (SiparisDetayVeSecenekleri siparisDetayView in siparisDetaylar)
                {
                    TBL_SIPARIS_DETAY_TEMP siparisDetay = new TBL_SIPARIS_DETAY_TEMP();
                    siparisDetay.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    siparisDetay.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    siparisDetay.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;
                    siparisDetay.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    siparisDetay.HAZIR_SERVIS_DURUM = 0;
                    siparisDetay.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    siparisDetay.KDV = 18;
                    siparisDetay.MIKTAR = siparisDetayView.MIKTAR;                    
                    siparisDetay.TUTAR = siparisDetayView.TUTAR;
                    siparisDetay.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;
                    TBL_URUN_BIRIM ub = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = ub.URUN_ID.Value;
                    TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    urun.RATING = (urun.RATING.HasValue ? urun.RATING.Value : 1) + 1;
                    new BLL_URUN().Update(urun);
                    siparisDetay.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    siparisDetay.YAZDIRMA_BILGISI = 0;
                    siparisDetay.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    siparisDetay.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    siparisDetay.DURUM_ID = 0;
                    siparisDetay.ISLEM_TARIHI = DateTime.Now;
                    siparisDetay.BILDIRIM_DURUMU = 0;
                    // The form's siparisID overrides any SIPARIS_ID in the posted lines. With -1
                    // the lines are still inserted under -1 and the header step below is skipped.
                    siparisDetay.SIPARIS_ID = siparisID;
                    new BLL_SIPARIS_DETAY_TEMP().Add(siparisDetay);
                    if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                    {
                        List<SP_URUN_BIRIM_OZELLIK_Result> secenekler = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);
                        foreach (SP_URUN_BIRIM_OZELLIK_Result oz in secenekler)
                        {
                            TBL_SIPARIS_DETAY_SECENEK_TEMP siparisDetaySecenek = new TBL_SIPARIS_DETAY_SECENEK_TEMP();
                            siparisDetaySecenek.FIYAT = oz.OZELLIK_SECENEK_FIYAT;
                            siparisDetaySecenek.OZELLIK_SECENEK_ID = oz.OZELLIK_SECENEK_ID;
                            siparisDetaySecenek.SIPARIS_DETAY_ID = siparisDetay.ID;
                            new BLL_SIPARIS_DETAY_SECENEK_TEMP().Add(siparisDetaySecenek);
                        }
                    }
                }

                if (siparisID != -1)
                {
                    TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();
                    siparisBaslik.T_ISLEM_TARIHI = DateTime.Now;
                    new BLL_SIPARIS_BASLIK().Update(siparisBaslik);
                    // KAYNAK_REF is used as a TBL_MASA ID. A value with no matching table throws
                    // at masa.DETAY_MEVCUT after all lines and the header stamp are already
                    // stored.
                    if (siparisBaslik.KAYNAK_REF.HasValue)
                    {
                        TBL_MASA masa = new BLL_MASA().GetAll(a => a.ID == siparisBaslik.KAYNAK_REF).FirstOrDefault();
                        masa.DETAY_MEVCUT = 1;

                        new BLL_MASA().Update(masa);
                    }

                }
                islemSonucu.SonucObject = siparisDetaylar;
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucMesaji = string.Empty;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the first SBT_SISTEM row, creating one with FIRMAKODU 1 and empty strings when
        /// the table is empty, so later calls find a row.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SistemAyariGetir()
        {
            try
            {
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem == null)
                {
                    sistem = new SBT_SISTEM();
                    sistem.FIRMAKODU = 1;
                    sistem.FIRMAADI = "";
                    sistem.FIRMAADRESI = "";
                    sistem.FIRMATELEFON = "";
                    sistem.FIRMAYETKILIKISI = "";
                    sistem.SUNUCUADRESI = "";
                    new BLL_SISTEM().Add(sistem);
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = sistem;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deserializes the first SBT_SISTEM row's AYAR_JSON into Ayarlar; an empty SBT_SISTEM
        /// table leaves sistem null and gives 99. SmartOturumKontrol reads its session limit and
        /// auto-approval flag from the same JSON.
        /// </summary>
        [HttpGet]
        public IHttpActionResult AyarJSONGetir()
        {
            try
            {
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                string json = sistem.AYAR_JSON;
                DRANOREL.Entity.Ayarlar ayarlar = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.Entity.Ayarlar>(json);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = ayarlar;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Stores a TBL_ISTEK_SIKAYET row from form_json with the server time and GORULDU false.
        /// Sonuc 1 or 0 mirrors Add's bool, and FormListele returns these rows.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FormKaydet()
        {
            try
            {
                string form_json = System.Web.HttpContext.Current.Request.Form.Get("form_json");
                TBL_ISTEK_SIKAYET form = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_ISTEK_SIKAYET>(form_json);
                form.ISLEM_TARIHI = DateTime.Now;
                form.GORULDU = false;
                bool result = false;
                result =  new BLL_ISTEK_SIKAYET().Add(form);                

                IslemSonucu it = new IslemSonucu();
                it.Sonuc = result?1:0;

                return Ok(it);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Reads /Files/WifiBilgileri.json under the application root and returns its text unparsed
        /// as a string. A missing file throws and gives 99.
        /// </summary>
        [HttpGet]
        public IHttpActionResult WifiSifresi()
        {
            try
            {
                string result = "";
                using (StreamReader r = new StreamReader(HostingEnvironment.MapPath(@"/Files/WifiBilgileri.json")))
                {                 
                    result = r.ReadToEnd();

                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject =  result;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same as WifiSifresi, but for /Files/SosyalMedya.json.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SosyalMedyaHesaplari()
        {
            try
            {
                string result = "";
                using (StreamReader r = new StreamReader(HostingEnvironment.MapPath(@"/Files/SosyalMedya.json")))
                {
                    result = r.ReadToEnd();

                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = result;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Liveness probe with no data access: it returns Sonuc 1 and "1".
        /// </summary>
        [HttpGet]
        public IHttpActionResult ServisKontrol()
        {
            try
            {
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "1";
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Admits or resumes a browser session on a table identified by NFC id. The request is
        /// refused with -99 when approved, active sessions other than the caller's GUID already
        /// reach AKILLI_MASA_OTURUM_SINIR. Otherwise an empty guid creates a new session (Sonuc 1),
        /// a known active GUID is refreshed (2), a known inactive GUID is reactivated (3), and an
        /// unknown GUID returns 3 with null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SmartOturumKontrol()
        {
            try
            {
                string masaID = System.Web.HttpContext.Current.Request.Form.Get("masa_id");
                string guid = System.Web.HttpContext.Current.Request.Form.Get("guid");


                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                TBL_MASA masa = new BLL_MASA().GetAll(a => a.NFC_ID == masaID).SingleOrDefault();
                TBL_MSMART_ONAY onayKaydi = new TBL_MSMART_ONAY();
                bool onayliData = false;
                int onayliSayi = 0;
                // The caller's own GUID is excluded, so a session being resumed does not count
                // against itself. Example: with a limit of 2, one other approved session passes;
                // with two others, 2 < 2 is false and the answer is -99.
                List<TBL_MSMART_ONAY> onayliKayitlar = new BLL_MSMART_ONAY().GetAll(a => a.MASA_NFC_ID == masaID && a.GUID != guid && a.AKTIFLIK == true && a.ONAYLANDI == true).ToList();
                onayliSayi = onayliKayitlar.Count;
                // A missing SBT_SISTEM row, or AYAR_JSON that fails to deserialize, ends in 99
                // before any session is touched.
                var sistemDB = new BLL_SISTEM().GetAll().FirstOrDefault();
                string jsonAyar = sistemDB.AYAR_JSON;
                DRANOREL.Entity.Ayarlar ayarlar = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.Entity.Ayarlar>(jsonAyar);


                if (onayliSayi < ayarlar.AKILLI_MASA_OTURUM_SINIR)
                {
                    TBL_MSMART_ONAY oturumBilgisi = new BLL_MSMART_ONAY().GetAll(a => a.MASA_NFC_ID == masaID && a.GUID == guid).SingleOrDefault();
                    if (oturumBilgisi != null)
                    {
                        onayliData = true;
                    }
                    // Only the empty string starts a new session. The fresh GUID is returned in
                    // SonucObject, and later calls locate the session by it.
                    if (guid == "")
                    {
                        Guid gd = Guid.NewGuid();
                        onayKaydi.GUID = gd.ToString();
                        onayKaydi.MASA_NFC_ID = masaID;
                        onayKaydi.ISTEK_TARIHI = DateTime.Now;
                        // Without auto-approval the new row starts with ONAYLANDI false, so it
                        // does not count toward the limit until ONAYLANDI becomes true.
                        if (ayarlar.AKILLI_MASA_OTOMATIK_ONAY)
                        {
                            onayKaydi.ONAYLANDI = true;
                        }
                        else
                        {
                            onayKaydi.ONAYLANDI = false;
                        }
                        onayKaydi.AKTIFLIK = true;
                        new BLL_MSMART_ONAY().Add(onayKaydi);
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = onayKaydi;
                    }
                    else
                    {
                        if (onayliData)
                        {
                            if (oturumBilgisi.AKTIFLIK == true)
                            {
                                // For an active session, auto-approval can only set ONAYLANDI to
                                // true. With auto-approval off, the stored value is kept.
                                if (ayarlar.AKILLI_MASA_OTOMATIK_ONAY)
                                {
                                    oturumBilgisi.ONAYLANDI = true;
                                }
                                new BLL_MSMART_ONAY().Update(oturumBilgisi);
                                islemSonucu.Sonuc = 2;
                                islemSonucu.SonucObject = oturumBilgisi;
                            }
                            else
                            {
                                // Reactivation re-applies the setting: without auto-approval
                                // ONAYLANDI is reset to false, so the session needs approval
                                // again.
                                oturumBilgisi.AKTIFLIK = true;

                                if (ayarlar.AKILLI_MASA_OTOMATIK_ONAY)
                                {
                                    oturumBilgisi.ONAYLANDI = true;
                                }
                                else
                                {
                                    oturumBilgisi.ONAYLANDI = false;
                                }
                                new BLL_MSMART_ONAY().Update(oturumBilgisi);
                                islemSonucu.Sonuc = 3;
                                islemSonucu.SonucObject = oturumBilgisi;
                            }
                        }
                        else
                        {
                            // A non-empty GUID that matches no row on this table creates nothing,
                            // and SonucObject is null.
                            islemSonucu.Sonuc = 3;
                            islemSonucu.SonucObject = null;
                        }
                    }
                }
                else
                {
                    islemSonucu.Sonuc = -99;
                    islemSonucu.SonucObject = null;
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Stores OTURUM_ADI, KISI_SAYISI and SIPARIS_BASLIK_ID on the session row found by table
        /// NFC id and GUID. Sonuc is 1 with the row, or 2 when none matches. All three values
        /// replace the stored ones, and kisi_sayisi and siparis_id must be numeric.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SmartOturumBilgisiGuncelle()
        {
            try
            {
                string masaID = System.Web.HttpContext.Current.Request.Form.Get("masa_id");
                string guid = System.Web.HttpContext.Current.Request.Form.Get("guid");
                int kisiSayisi = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kisi_sayisi"));
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                string oturumAdi = System.Web.HttpContext.Current.Request.Form.Get("oturum_adi");

               DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                TBL_MSMART_ONAY onayKaydi = new TBL_MSMART_ONAY();
                
                TBL_MSMART_ONAY oturumBilgisi = new BLL_MSMART_ONAY().GetAll(a => a.MASA_NFC_ID == masaID && a.GUID==guid).SingleOrDefault();
                if (oturumBilgisi != null)
                {
                    oturumBilgisi.OTURUM_ADI = oturumAdi;
                    oturumBilgisi.KISI_SAYISI = kisiSayisi;
                    oturumBilgisi.SIPARIS_BASLIK_ID = siparisID;
                    new BLL_MSMART_ONAY().Update(oturumBilgisi);
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = oturumBilgisi;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                   
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Ends a session and frees the table when nothing is left on it. Empty active order
        /// headers of the table are deleted; if no header with detail lines remains, the table is
        /// set to DURUM_ID 1 with DETAY_MEVCUT 0. Sonuc is 1 only when the table state actually
        /// changed, otherwise 0. The session row is deactivated on every non-exception path.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OturumdanCikisYap()
        {
            try
            {
                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masa_id"));
                string guid = System.Web.HttpContext.Current.Request.Form.Get("guid");

                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
                islemSonucu.Sonuc = 0;
                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.KAYNAK_REF == masaID).ToList();
                // With no active headers, the table is freed directly. A table already at DURUM_ID
                // 1 gets no write, and Sonuc stays 0.
                if (aktifSiparisler.Count == 0)
                {
                    TBL_MASA masa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
                    if (masa.DURUM_ID != 1)
                    {
                        masa.DURUM_ID = 1;
                        masa.DETAY_MEVCUT = 0;
                        new BLL_MASA().Update(masa);
                        islemSonucu.Sonuc = 1;
                    }
                }
                else
                {
                    bool detayVar = false;
                    // Example: header H1 has no lines and H2 has three. H1 is deleted, detayVar
                    // becomes true, and the table keeps its state.
                    foreach (VW_SIPARIS_BASLIK_AKTIF item in aktifSiparisler)
                    {
                        List<VW_SIPARIS_DETAY> siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == item.ID).ToList();
                        if (siparisDetaylari.Count == 0)
                        {
                            TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == item.ID).FirstOrDefault();
                            new BLL_SIPARIS_BASLIK().Delete(siparisBaslik);
                        }
                        else
                        {
                            detayVar = true;
                        }
                    }
                    if (!detayVar)
                    {
                        TBL_MASA masa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
                        if (masa.DURUM_ID != 1)
                        {
                            masa.DURUM_ID = 1;
                            masa.DETAY_MEVCUT = 0;
                            new BLL_MASA().Update(masa);
                            islemSonucu.Sonuc = 1;
                        }
                    }
                }
                // The session is found by GUID alone, regardless of masa_id. An unknown GUID
                // throws here after the table changes above are saved, so the response is 99 even
                // though those changes remain.
                TBL_MSMART_ONAY oturumBilgisi = new BLL_MSMART_ONAY().GetAll(a => a.GUID == guid).FirstOrDefault();
                oturumBilgisi.AKTIFLIK = false;
                oturumBilgisi.ONAYLANDI = false;
                new BLL_MSMART_ONAY().Update(oturumBilgisi);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }
    }
}
