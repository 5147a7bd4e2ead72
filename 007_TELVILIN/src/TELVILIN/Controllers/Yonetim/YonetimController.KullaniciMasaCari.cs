/*
 * Serves admin-side Web API actions for users, tables (masa) and customer accounts (cari), reading
 * every input from the posted form through HttpContext.Current.Request.Form, often as JSON that
 * Newtonsoft turns into entity objects. Each action hands the work to the BLL_* classes, or runs
 * batch deletes and inserts on MRCEntities for a user's permission and printer rows. Most actions
 * report through the controller's islemSonucu object: Sonuc 1 or 0 follows the BLL result, 2 marks
 * a password that another user already has, 3 marks a user saved along with their permissions, and
 * 99 carries the caught exception. Every action answers with Ok, so even failures come back as
 * HTTP 200 and the caller must read Sonuc. Deletes of users and cari cards only mark the record
 * inactive, while MasaSil goes through BLL_MASA.Delete.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using ZEN_DAL.Model;
using TBL_KULLANICI = DRANOREL.TBL_KULLANICI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Adds a user when the deserialized ID is -1 and updates it otherwise, then rewrites that
        /// user's permission and printer rows from the form lists. The SIFRE value must be unique
        /// among users, so a clash with any other user returns Sonuc 2 and nothing is written.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KullaniciEkleGuncelle()
        {
            try
            {
                // Two contexts are opened: db reads the licence view and db2 is the application
                // database that the batch operations below run against.
                JalmevexLisansEntities db = new JalmevexLisansEntities(BaseRepository.conStrLisans);
                MRCEntities db2 = new MRCEntities(BaseRepository.conStr);

                VW_LISANS lisans = db.VW_LISANS.Where(a => a.CARIKART_ID == BaseRepository.firmaConfig.CariID && a.UYGULAMA_ID == 3).FirstOrDefault();

                // Active user count, raised by one below when a new user is added.
                int kullaniciCount = db2.TBL_KULLANICI.Where(a => a.AKTIFLIK == true).Count();

                // The four list fields are comma-separated IDs, secilenTerminal holds one ID or
                // "-1", and yetkiGrupID "-1" means no group, which stops the save.
                string kullaniciJson = HttpContext.Current.Request.Form.Get("kullanici_json");
                string yetkiGrupID =HttpContext.Current.Request.Form.Get("yetkiGrupID");
                string bolumYetkiListesi = HttpContext.Current.Request.Form.Get("bolumyetkiListesi");
                string bolgeYetkiListesi = HttpContext.Current.Request.Form.Get("bolgeyetkiListesi");
                string masaYetkiListesi = HttpContext.Current.Request.Form.Get("masaYetkiListesi");
                string secilenYazicilar = HttpContext.Current.Request.Form.Get("secilenYazicilar");
                string secilenTerminal = HttpContext.Current.Request.Form.Get("secilenTerminal");


                List<int> BolgelerIDs = new List<int>();

                // Empty pieces are skipped, so an empty field or a trailing comma adds nothing:
                // "3,7," gives [3, 7]. A missing field (null) or a non-numeric piece throws, and
                // the catch returns Sonuc 99.
                foreach (string item in bolgeYetkiListesi.Split(','))
                {
                    if(item != string.Empty)
                    BolgelerIDs.Add(int.Parse(item));
                }

                List<int> MasalarIDs = new List<int>();

                foreach (string item in masaYetkiListesi.Split(','))
                {
                    if(item != string.Empty)
                    MasalarIDs.Add(int.Parse(item));
                }

                List<int> BolumlerIDs = new List<int>();

                foreach (string item in bolumYetkiListesi.Split(','))
                {
                    if(item != string.Empty)
                    BolumlerIDs.Add(int.Parse(item));
                }

                List<int> YazicilarIDs = new List<int>();

                foreach (string item in secilenYazicilar.Split(','))
                {
                    if (item != string.Empty)
                        YazicilarIDs.Add(int.Parse(item));
                }

                TBL_KULLANICI kullaniciModel = JsonConvert.DeserializeObject<TBL_KULLANICI>(kullaniciJson);
                

                // The user's own row is excluded by ID. A new user has ID -1, so every stored user
                // is checked: if any of them already has the same SIFRE, the list is non-empty and
                // the else branch answers 2.
                List<TBL_KULLANICI> kullaniciList = new BLL_KULLANICI().GetAll(a => a.SIFRE == kullaniciModel.SIFRE && a.ID != kullaniciModel.ID).ToList();
                int result = 0;
                if (kullaniciList.Count == 0)
                {
                   
                    int _terminalID = int.Parse(secilenTerminal.ToString());

                    // A terminal value of "-1" clears TERMINAL_ID to null instead of storing -1.
                    if (_terminalID == -1)
                    {
                        kullaniciModel.TERMINAL_ID = null;
                    }
                    else
                    {
                        kullaniciModel.TERMINAL_ID = _terminalID;
                    }

                    // When yetkiGrupID is "-1" the user is neither added nor updated, result stays
                    // 0, and the method returns Sonuc 0 without touching permissions or printers.
                    if(yetkiGrupID != "-1")
                    {
                        // The permission and printer rows below are keyed by kullaniciModel.ID, so
                        // for a new user they use whatever ID Add leaves on the model.
                        if (kullaniciModel.ID == -1)
                        {
                            kullaniciModel.AKTIFLIK = true;
                            new BLL_KULLANICI().Add(kullaniciModel);
                            result = 1;
                            kullaniciCount++;
                        }
                        else
                        {
                            new BLL_KULLANICI().Update(kullaniciModel);
                            result = 1;
                        }
                    }
                    
                    // This value can still be replaced: by 3 once the permissions are written, or
                    // by 99 if a later step throws.
                    islemSonucu.Sonuc = result;

                    if (result == 1)
                    {

                            // EFBatchOperation deletes the user's existing permission rows
                            // directly in the database rather than through SaveChanges, so the
                            // rows built next replace the old set instead of adding to it.
                            EntityFramework.Utilities.EFBatchOperation.For(db2, db2.TBL_KULLANICI_YETKI).Where(a => a.KULLANICI_ID == kullaniciModel.ID).Delete();

                        if (yetkiGrupID != "-1")
                        {
                            EntityFramework.Utilities.EFBatchOperation.For(db2, db2.TBL_KULLANICI_YETKI).Where(a => a.KULLANICI_ID == kullaniciModel.ID).Delete();

                            // The rows are collected here and written in a single InsertAll call
                            // at the end.
                            List<TBL_KULLANICI_YETKI> KullaniciYetkiList = new List<TBL_KULLANICI_YETKI>();

                            // Group "1" gets no region, table or section rows. Other groups get
                            // region rows with REFERANS_TIP 1, table rows with 2, and section rows
                            // that leave REFERANS_TIP at its default. Example: regions "2" and
                            // tables "4,9" give three rows: (1, 2), (2, 4), (2, 9).
                            if (yetkiGrupID != "1")
                            {
                                foreach (int bolgeID in BolgelerIDs)
                                {
                                    TBL_KULLANICI_YETKI kullaniciYetki = new TBL_KULLANICI_YETKI();
                                    kullaniciYetki.KULLANICI_ID = kullaniciModel.ID;
                                    kullaniciYetki.REFERANS_ID = bolgeID;
                                    kullaniciYetki.REFERANS_TIP = 1;
                                    KullaniciYetkiList.Add(kullaniciYetki);
                                }

                                foreach (int masaID in MasalarIDs)
                                {
                                    TBL_KULLANICI_YETKI kullaniciYetki = new TBL_KULLANICI_YETKI();
                                    kullaniciYetki.KULLANICI_ID = kullaniciModel.ID;
                                    kullaniciYetki.REFERANS_ID = masaID;
                                    kullaniciYetki.REFERANS_TIP = 2;
                                    KullaniciYetkiList.Add(kullaniciYetki);
                                }

                                foreach (int BolumID in BolumlerIDs)
                                {
                                    TBL_KULLANICI_YETKI kullaniciYetki = new TBL_KULLANICI_YETKI();
                                    kullaniciYetki.KULLANICI_ID = kullaniciModel.ID;
                                    kullaniciYetki.REFERANS_ID = BolumID;
                                    KullaniciYetkiList.Add(kullaniciYetki);
                                }

                            }

                            // Group "10" also passes the check above, so it gets the list rows
                            // plus one extra row whose REFERANS_ID points to the courier's cari
                            // card.
                            if(yetkiGrupID == "10")
                            {
                                TBL_KULLANICI_YETKI kullaniciYetki = new TBL_KULLANICI_YETKI();
                                kullaniciYetki.KULLANICI_ID = kullaniciModel.ID;
                                // A KURYE_CARIKART_ID of -1 means the courier has no card yet. One
                                // is created with CARI_TIP 4, named after ADI_SOYADI and filled
                                // with placeholder address text, and a default address row is
                                // added for it.
                                if(kullaniciModel.KURYE_CARIKART_ID == -1)
                                {

                                    //önce kuryenin cari hesabını oluşturalım
                                    TBL_CARI_KART cariKart = new TBL_CARI_KART();
                                    cariKart.CARI_TIP = 4;
                                    cariKart.UNVAN = kullaniciModel.ADI_SOYADI;
                                    cariKart.ADRES = "Adres bilgisini güncelleyiniz.";
                                    cariKart.TC_KIMLIK_NO = "";
                                    cariKart.TELEFON = "";
                                    cariKart.AKTIF = true;

                                    new BLL_CARI_KART().Add(cariKart);

                                    TBL_ADRES adresKart = new TBL_ADRES();
                                    adresKart.ADRES = "Adres bilgisini güncelleyiniz.";
                                    adresKart.ADRES_TANIMI = "İş";
                                    adresKart.ADRES_TARIFI = "Tarif bilgisini güncelleyiniz.";
                                    adresKart.ADRES_TIPI = 1;
                                    // This line needs cariKart.ID from the Add just above, so the
                                    // card must be saved before its address and permission rows.
                                    adresKart.CARIKART_ID = cariKart.ID;
                                    adresKart.VARSAYILAN = true;
                                    new BLL_ADRES().Add(adresKart);


                                    kullaniciYetki.REFERANS_ID = cariKart.ID;


                                }
                                else
                                {
                                    kullaniciYetki.REFERANS_ID = kullaniciModel.KURYE_CARIKART_ID;
                                }

                                KullaniciYetkiList.Add(kullaniciYetki);
                            }
                            

                            // Because result is 1 only when yetkiGrupID is not "-1", a successful
                            // save always reaches this insert and returns Sonuc 3.
                            EntityFramework.Utilities.EFBatchOperation.For(db2, db2.TBL_KULLANICI_YETKI).InsertAll(KullaniciYetkiList);

                            islemSonucu.Sonuc = 3;
                        }

                        // Printer links are replaced in the same way as permissions: all are
                        // deleted, then each selected printer is added as an active row. An empty
                        // secilenYazicilar leaves the user with no printers.
                        EntityFramework.Utilities.EFBatchOperation.For(db2, db2.TBL_KULLANICI_YAZICI).Where(a => a.KULLANICI_ID == kullaniciModel.ID).Delete();

                        foreach (int yaziciID in YazicilarIDs)
                        {
                            TBL_KULLANICI_YAZICI kullaniciYazici = new TBL_KULLANICI_YAZICI();
                            kullaniciYazici.KULLANICI_ID = kullaniciModel.ID;
                            kullaniciYazici.YAZICI_ID = yaziciID;
                            kullaniciYazici.AKTIF = true;

                            new BLL_KULLANICI_YAZICI().Add(kullaniciYazici);
                        }
                    }

                    return Ok(islemSonucu);
                }
                else
                {
                    // A separate result object carries code 2 for the password clash.
                    IslemSonucu islemSonucu2 = new IslemSonucu();
                    islemSonucu2.Sonuc = 2;
                    return Ok(islemSonucu2);
                }
            }
            catch (Exception ex)
            {
                // The exception object goes back in the response body while the HTTP status
                // remains 200.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Copies AKTIF_KULLANICI_SAYISI from the given licence row into the
        /// TBL_FIRMA_SUBE_KULLANICI_SAYISI row with the same LISANS_ID, inserting that row first if
        /// none exists.
        /// </summary>
        private void FirmaSubeKullaniciSayisiGuncelle(VW_LISANS lisans)
        {
            JalmevexLisansEntities db = new JalmevexLisansEntities(BaseRepository.conStrLisans);

            TBL_FIRMA_SUBE_KULLANICI_SAYISI firmaKullaniciSube=  db.TBL_FIRMA_SUBE_KULLANICI_SAYISI.Where(a=> a.LISANS_ID == lisans.ID).FirstOrDefault();


            if (firmaKullaniciSube == null)
            {
                firmaKullaniciSube = new TBL_FIRMA_SUBE_KULLANICI_SAYISI();
                firmaKullaniciSube.AKTIF_KULLANICI_SAYISI = lisans.AKTIF_KULLANICI_SAYISI;
                firmaKullaniciSube.LISANS_ID = lisans.ID;
                db.TBL_FIRMA_SUBE_KULLANICI_SAYISI.Add(firmaKullaniciSube);

                db.SaveChanges();
            }
            else
            {
                firmaKullaniciSube.AKTIF_KULLANICI_SAYISI = lisans.AKTIF_KULLANICI_SAYISI;
                // Setting the entry to Modified makes SaveChanges send an update for the whole
                // row.
                db.Entry(firmaKullaniciSube).State = System.Data.Entity.EntityState.Modified;
                db.SaveChanges();
            }

        }
        /// <summary>
        /// Soft-deletes a user: AKTIFLIK becomes false and SIFRE is replaced by a new GUID string.
        /// The old password then matches no one, so the uniqueness check in KullaniciEkleGuncelle
        /// lets another user take it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KullaniciSil()
        {
            try
            {

                JalmevexLisansEntities db = new JalmevexLisansEntities(BaseRepository.conStrLisans);
                MRCEntities db2 = new MRCEntities(BaseRepository.conStr);

                VW_LISANS lisans = db.VW_LISANS.Where(a => a.CARIKART_ID == BaseRepository.firmaConfig.CariID && a.UYGULAMA_ID == 3).FirstOrDefault();

                int kullaniciCount = db2.TBL_KULLANICI.Where(a => a.AKTIFLIK == true).Count();

                // A missing or non-numeric kullanici_id throws, and the catch returns Sonuc 99.
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));

                bool result = false;

                // If no user has this ID, model is null, the next line throws, and the catch
                // returns Sonuc 99.
                var model = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                model.AKTIFLIK = false;
                Guid silinenKullaniciGuid = Guid.NewGuid();

                model.SIFRE = silinenKullaniciGuid.ToString();
                result = new BLL_KULLANICI().Update(model);

                kullaniciCount--;

                lisans.AKTIF_KULLANICI_SAYISI = kullaniciCount;

                // Sonuc reports only whether the BLL update succeeded.
                islemSonucu.Sonuc = result ? 1 : 0;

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
        /// Adds a table when the JSON ID is -1 and updates it otherwise. A new table is saved with
        /// fixed starting values, then NFC_ID is set to its own ID as text and saved again. For
        /// example, a table that gets ID 42 stores NFC_ID "42".
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasaEkleGuncelle()
        {
            try
            {
                string masaJson = HttpContext.Current.Request.Form.Get("masa_json");

                TBL_MASA model = JsonConvert.DeserializeObject<TBL_MASA>(masaJson);

                bool result = false;

                if (model.ID == -1)
                {
                    model.AKTIF = true;
                    model.DURUM_ID =  1;
                    model.DETAY_MEVCUT = 0;
                    model.MASA_TIP_ID = 1;
                    // result comes from this Add alone; the outcome of the follow-up update that
                    // writes NFC_ID is not checked.
                    result = new BLL_MASA().Add(model);

                    model.NFC_ID = model.ID.ToString();
                    new BLL_MASA().Update(model);
                }
                else
                {
                    result = new BLL_MASA().Update(model);
                }


                islemSonucu.Sonuc = result ? 1 : 0;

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
        /// Takes the form field "masa" as a JSON array of MODEL_TOPLU_MASA and passes the whole
        /// list to TopluMasaKaydet in one call, whose boolean becomes Sonuc.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluMasaEkleGuncelle()
        {
            try
            {
                string masaListesiJson = HttpContext.Current.Request.Form.Get("masa");

                List<BLL_MASA.MODEL_TOPLU_MASA> masaList = JsonConvert.DeserializeObject<List<BLL_MASA.MODEL_TOPLU_MASA>>(masaListesiJson);
             
                bool result = new BLL_MASA().TopluMasaKaydet(masaList);     

                islemSonucu.Sonuc = result ? 1 : 0;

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
        /// Builds an entity holding only the ID and passes it to BLL_MASA.Delete, so nothing about
        /// the table is read first.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasaSil()
        {
            try
            {
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                TBL_MASA tblMasa = new TBL_MASA();
                tblMasa.ID = masaID;
                bool result = new BLL_MASA().Delete(tblMasa);
                islemSonucu.Sonuc = result ? 1 : 0;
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
        /// Returns the VW_CARIKART row for cari_id. Sonuc is 1 even when no row matches, and
        /// SonucObject is then null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariViewGetirByID()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
               
                VW_CARIKART cariKart = new BLL_VIEW_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = cariKart;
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
        /// Saves a cari card from JSON, but first refuses any phone number that another active card
        /// already uses. After a save, call history rows whose ARAYAN_NO equals either phone are
        /// linked to the card.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariEkleGuncelle()
        {
            try
            {
                string cariKartJson = HttpContext.Current.Request.Form.Get("cari_json");

                TBL_CARI_KART cariKart = JsonConvert.DeserializeObject<TBL_CARI_KART>(cariKartJson);

                bool result = false;

                bool telefonKayitliMi = false;
                List<TBL_CARI_KART> cariKartList = new List<TBL_CARI_KART>();

                // && binds tighter than ||, so this block runs when at least one of TELEFON and
                // TELEFON2 is non-empty.
                if(cariKart.TELEFON != null && cariKart.TELEFON != "" || cariKart.TELEFON2 != null && cariKart.TELEFON2 != "")
                {
                    // "--" is treated as no number and never checked. Each phone is compared with
                    // both phone columns of other active cards: if TELEFON2 of this card equals
                    // TELEFON of another, the second query finds it.
                    if(cariKart.TELEFON != null && cariKart.TELEFON != "" && cariKart.TELEFON != "--")
                    {
                        cariKartList = new BLL_CARI_KART().GetAll(a => (a.TELEFON == cariKart.TELEFON || a.TELEFON2 == cariKart.TELEFON) && a.AKTIF == true && a.ID != cariKart.ID).ToList();

                        if(cariKartList.Count > 0)
                        {
                            telefonKayitliMi = true;
                        }
                    }

                    if (cariKart.TELEFON2 != null && cariKart.TELEFON2 != "" && cariKart.TELEFON2 != "--")
                    {
                        // This query overwrites cariKartList, but telefonKayitliMi stays true once
                        // either check has set it.
                        cariKartList = new BLL_CARI_KART().GetAll(a => (a.TELEFON == cariKart.TELEFON2 || a.TELEFON2 == cariKart.TELEFON2) && a.AKTIF== true && a.ID != cariKart.ID).ToList();

                        if (cariKartList.Count > 0)
                        {
                            telefonKayitliMi = true;
                        }
                    }
                }

                // On a clash nothing is saved and the else branch returns Sonuc 0 with an
                // explanatory message.
                if(telefonKayitliMi == false) // girilen telefon bilgisi daha önceden kaydedilmiş bir müşterinin telefon bilgisi değilse
                {

                    if (cariKart.ID == -1)
                    {
                        // For a new card, cariKart.ID used below is the ID the Add leaves on the
                        // object.
                        cariKart.AKTIF = true;
                        result = new BLL_CARI_KART().Add(cariKart);

                        //eğer cari telefon bilgisi ilgili cari kaydedildiğinde bu cariye ait daha önceden cevaplanmamış çağrı varsa bunun güncellenmesi lazım
                        List<TBL_CAGRI_GECMISI> cgList = new BLL_CAGRI_GECMISI().GetAll(a => a.ARAYAN_NO != null && a.ARAYAN_NO != "" && (a.ARAYAN_NO == cariKart.TELEFON || a.ARAYAN_NO == cariKart.TELEFON2)).ToList();

                        if(cgList.Count >0)
                        {
                            foreach (TBL_CAGRI_GECMISI model in cgList)
                            {
                                model.ARAYAN_CARI_ID = cariKart.ID;
                                new BLL_CAGRI_GECMISI().Update(model);
                            }
                        }
                       

                    }
                    else
                    {
                        result = new BLL_CARI_KART().Update(cariKart);

                        //eğer cari telefon bilgisi ilgili cari kaydedildiğinde bu cariye ait daha önceden cevaplanmamış çağrı varsa bunun güncellenmesi lazım
                        List<TBL_CAGRI_GECMISI> cgList = new BLL_CAGRI_GECMISI().GetAll(a => a.ARAYAN_NO != null && a.ARAYAN_NO != "" && (a.ARAYAN_NO == cariKart.TELEFON || a.ARAYAN_NO == cariKart.TELEFON2)).ToList();

                        if (cgList.Count > 0)
                        {
                            foreach (TBL_CAGRI_GECMISI model in cgList)
                            {
                                model.ARAYAN_CARI_ID = cariKart.ID;
                                new BLL_CAGRI_GECMISI().Update(model);
                            }
                        }
                    }
                    // The saved card itself goes back in SonucObject.
                    islemSonucu.Sonuc = result ? 1 : 0;
                    islemSonucu.SonucObject = cariKart;
                }
                else
                {
                    islemSonucu.Sonuc = 0;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Girilen telefon bilgisi daha önceden kaydedilmiş bir müşterinin telefon bilgisi ile aynı ! Kontrol ediniz.";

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
        /// Lists the movements of one cari card between tarih1 and tarih2, both ends included,
        /// newest first.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariEkstreOzeti()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                // DateTime.Parse uses the server's current culture. A date without a time parses
                // to midnight, so movements later on the tarih2 day fall outside the range.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                List<VW_CARIHAREKET> cariEkstre = new BLL_VIEW_CARI_HAREKET().GetAll(a => a.CARIKART_ID == cariID && a.TARIH >= tarih1 && a.TARIH <= tarih2).OrderByDescending(a => a.TARIH).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = cariEkstre;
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
        /// Soft-deletes a cari card by setting AKTIF to false.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariSil()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                bool result = false;
                // The cariID != 1 term means card 1 is never found, so it cannot be deleted and
                // the call returns Sonuc 0, as it does for an unknown ID.
                TBL_CARI_KART tblCariKart = new BLL_CARI_KART().GetAll(a => a.ID == cariID && cariID != 1).FirstOrDefault();

                if(tblCariKart != null)
                {
                    tblCariKart.AKTIF = false;
                    result = new BLL_CARI_KART().Update(tblCariKart);
                }

               
                islemSonucu.Sonuc = result ? 1 : 0;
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
