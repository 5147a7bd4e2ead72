/*
 * Serves the admin screens for product units, unit prices, time-ranged prices, unit properties and
 * product activation, plus a customer push to an ERP service. Each action reads posted form fields
 * or a JSON form field, works through the BLL_ classes' GetAll/Add/Update/Delete, fills the
 * islemSonucu object and returns it through Ok. Sonuc carries the outcome: 1 for success, 0 when a
 * save returned false, 2 for the cases that have nothing to return or send, and 99 when an
 * exception was caught. Because the HTTP status is 200 in every case, callers must read Sonuc.
 * Posted records with ID -1 are treated as new.
 */
namespace TELVILIN.Controllers.Yonetim
{
    using VELRILOR;
    using VELRILOR.Base;
    using VELRILOR.Business;
    using VELRILOR.Business.Sabit;
    using DRANOREL;
    using DRANOREL.Entity;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using System.Web.Http;
    using Newtonsoft.Json;
    using MELVEREX;
    using MELVEREX.Model;
    using EntityFramework;
    using EntityFramework.Utilities;

    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Deletes the time-ranged price row whose ID arrives as tanimID, finding it with GetAll
        /// and FirstOrDefault. On success Sonuc is not set here, so it keeps whatever value
        /// islemSonucu already holds.
        /// </summary>
        [HttpPost]
        public IHttpActionResult sureTanimiSil()
        {
            try
            {

                // A missing field reaches int.Parse as null and throws ArgumentNullException, and
                // text such as "abc" throws FormatException; both end in the catch below.
                int tanimID = int.Parse(HttpContext.Current.Request.Form.Get("tanimID"));

                TBL_SURELI_URUN_FIYAT sureliurunfiyat = new BLL_SURELI_URUN_FIYAT().GetAll(a => a.ID == tanimID).FirstOrDefault();
                new BLL_SURELI_URUN_FIYAT().Delete(sureliurunfiyat);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                // The caught exception object is returned inside the response body.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns every price row for the posted urun_birim_id. ToList returns an empty list
        /// rather than null when nothing matches, so an unknown id answers Sonuc 1 with an empty
        /// list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult urunFiyatGetirByUrunBirim()
        {
            try
            {
                int urunbirimID = int.Parse(HttpContext.Current.Request.Form.Get("urun_birim_id"));

                List<TBL_URUN_FIYAT> fiyatList = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirimID).ToList();
                if (fiyatList != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = fiyatList;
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
        /// Parses fiyat_json as a TBL_URUN_FIYAT. Malformed JSON throws during deserialization and
        /// is reported as Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FiyatEkleGuncelle()
        {
            try
            {
                string fiyatJson = HttpContext.Current.Request.Form.Get("fiyat_json");
                TBL_URUN_FIYAT urunfiyat = JsonConvert.DeserializeObject<TBL_URUN_FIYAT>(fiyatJson);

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
        /// Lists the property links of one product unit. An empty result still gives Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OzellikGetirByUrunBirimID()
        {
            try
            {
                int urunBirimID = int.Parse(HttpContext.Current.Request.Form.Get("urunBirimID"));
                List<TBL_URUN_BIRIM_OZELLIK> urunbirimozellivdegerleri = new BLL_URUN_BIRIM_OZELLIK().GetAll(p => p.URUN_BIRIM_ID == urunBirimID).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urunbirimozellivdegerleri;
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
        /// Lists the time-ranged price definitions of one product unit. An empty result still gives
        /// Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SureTanimiListesi()
        {
            try
            {
                int urunBirimID = int.Parse(HttpContext.Current.Request.Form.Get("urunBirimID"));
                List<TBL_SURELI_URUN_FIYAT> urunbirimsureliListesi = new BLL_SURELI_URUN_FIYAT().GetAll(p => p.URUN_BIRIM_ID == urunBirimID).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urunbirimsureliListesi;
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
        /// Builds a new time-ranged price from four posted values and adds it. No ID is read, so
        /// each call inserts a new row.
        /// </summary>
        [HttpPost]
        public IHttpActionResult sureTanimiEkleGuncelle()
        {
            try
            {
                int urunBirimID = int.Parse(HttpContext.Current.Request.Form.Get("urunBirimID"));
                // InvariantCulture makes "1.5" mean one and a half whatever the server culture is.
                // Because the invariant culture treats the comma as a thousands separator, "1,5"
                // parses as 15 here and in the decimal parse below.
                double ilkDeger = double.Parse(HttpContext.Current.Request.Form.Get("ilkDeger"), CultureInfo.InvariantCulture);
                double sonDeger = double.Parse(HttpContext.Current.Request.Form.Get("sonDeger"), CultureInfo.InvariantCulture);
                decimal fiyat = decimal.Parse(HttpContext.Current.Request.Form.Get("fiyat"), CultureInfo.InvariantCulture);

                TBL_SURELI_URUN_FIYAT sureliurunFiyat = new TBL_SURELI_URUN_FIYAT();
                sureliurunFiyat.URUN_BIRIM_ID = urunBirimID;
                sureliurunFiyat.ILK_DEGER = ilkDeger;
                sureliurunFiyat.SON_DEGER = sonDeger;
                sureliurunFiyat.FIYAT = fiyat;

                new BLL_SURELI_URUN_FIYAT().Add(sureliurunFiyat);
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
        /// Adds the posted unit when its ID is -1 and updates it otherwise. When the saved unit is
        /// flagged as the main unit, every other unit of the same product that is still flagged is
        /// demoted, leaving one main unit per product. Example: a product has unit 5 as its main
        /// unit and also unit 8; posting unit 8 with ANA_BIRIM true saves 8 and updates 5 to false.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimEkleGuncelle()
        {
            try
            {
                string urunbirimjson = HttpContext.Current.Request.Form.Get("urunbirim_json");
                TBL_URUN_BIRIM urunbirim = JsonConvert.DeserializeObject<TBL_URUN_BIRIM>(urunbirimjson);
                bool kaydetSonuc = false;
                if (urunbirim.ID == -1)
                {
                    kaydetSonuc = new BLL_URUN_BIRIM().Add(urunbirim);
                }
                else
                {
                    kaydetSonuc = new BLL_URUN_BIRIM().Update(urunbirim);
                }

                if (urunbirim.ANA_BIRIM == true)
                {
                    List<TBL_URUN_BIRIM> urun_birim_list = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urunbirim.URUN_ID).ToList();
                    // A product with a single unit has no other unit to demote.
                    if (urun_birim_list.Count > 1)
                    {
                        foreach (TBL_URUN_BIRIM item in urun_birim_list)
                        {

                            // For a newly added unit, this skip works only if urunbirim.ID no
                            // longer holds -1 after Add.
                            if (item.ID != urunbirim.ID)
                            {
                                if (item.ANA_BIRIM == true)
                                {
                                    item.ANA_BIRIM = false;
                                    new BLL_URUN_BIRIM().Update(item);
                                }
                            }
                        }
                    }

                }

                // Sonuc reflects only the main Add or Update. The results of the demotion updates
                // are not checked.
                islemSonucu.Sonuc = kaydetSonuc ? 1 : 0;
                islemSonucu.SonucObject = urunbirim;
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
        /// Adds or updates a unit price row posted as JSON. The birim_id and urun_birim_id fields
        /// are parsed before the branch, so they must be valid numbers even for an update, where
        /// they are otherwise unused.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunFiyatEkleGuncelle()
        {
            try
            {
                string fiyatjson = HttpContext.Current.Request.Form.Get("fiyat_json");
                int birim_id = int.Parse(HttpContext.Current.Request.Form.Get("birim_id"));
                int urun_birim_id = int.Parse(HttpContext.Current.Request.Form.Get("urun_birim_id"));

                TBL_URUN_FIYAT urunfiyat = JsonConvert.DeserializeObject<TBL_URUN_FIYAT>(fiyatjson);
                bool kaydetSonuc = false;
                // When the start equals the end, the end is moved 23:59:59 past the start. A start
                // of 00:00:00 ends at 23:59:59 the same day, but a start of 10:00 ends at 09:59:59
                // the next day. The round trip through ToString and Parse also drops fractional
                // seconds.
                if (urunfiyat.FIYAT_BASLANGIC == urunfiyat.FIYAT_BITIS)
                {
                    urunfiyat.FIYAT_BITIS = DateTime.Parse(urunfiyat.FIYAT_BASLANGIC.ToString()).AddHours(23).AddMinutes(59).AddSeconds(59);
                }

                // Only new rows get KDV_DAHIL defaulted to 0 when it is null and take their
                // BIRIM_ID and URUN_BIRIM_ID from the separate form fields. Updates keep whatever
                // the JSON carries.
                if (urunfiyat.ID == -1)
                {
                    if (urunfiyat.KDV_DAHIL == null)
                    {
                        urunfiyat.KDV_DAHIL = 0;
                    }
                    urunfiyat.BIRIM_ID = birim_id;
                    urunfiyat.URUN_BIRIM_ID = urun_birim_id;
                    kaydetSonuc = new BLL_URUN_FIYAT().Add(urunfiyat);
                }
                else
                {
                    kaydetSonuc = new BLL_URUN_FIYAT().Update(urunfiyat);

                }

                islemSonucu.Sonuc = kaydetSonuc ? 1 : 0;
                islemSonucu.SonucObject = urunfiyat;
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
        /// Deletes the price row described by fiyat_json. The JSON literal null deserializes to
        /// null, which skips the delete and answers Sonuc 0. A missing field passes null to
        /// DeserializeObject, which throws and gives 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunFiyatSil()
        {
            try
            {
                string fiyatjson = HttpContext.Current.Request.Form.Get("fiyat_json");
                TBL_URUN_FIYAT urunfiyat = JsonConvert.DeserializeObject<TBL_URUN_FIYAT>(fiyatjson);
                bool kaydetSonuc = false;
                if (urunfiyat != null)
                {
                    kaydetSonuc = new BLL_URUN_FIYAT().Delete(urunfiyat);
                }

                islemSonucu.Sonuc = kaydetSonuc ? 1 : 0;
                islemSonucu.SonucObject = urunfiyat;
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
        /// Links a property to a product unit. If the unit already has a link row, the first one
        /// returned gets its OZELLIK_ID overwritten; otherwise a new link row is added. When a unit
        /// has several link rows, only that first row changes.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimOzellikEkleGuncelle()
        {
            try
            {
                int ozellik_id = int.Parse(HttpContext.Current.Request.Form.Get("secilen_ozellik_id"));
                int urunBirimID = int.Parse(HttpContext.Current.Request.Form.Get("urun_birimID"));
                bool kaydetsonuc = false;
                TBL_URUN_BIRIM_OZELLIK urun_birim_ozellik = new BLL_URUN_BIRIM_OZELLIK().GetAll(a => a.URUN_BIRIM_ID == urunBirimID).FirstOrDefault();
                if (urun_birim_ozellik != null)
                {
                    urun_birim_ozellik.OZELLIK_ID = ozellik_id;
                    kaydetsonuc = new BLL_URUN_BIRIM_OZELLIK().Update(urun_birim_ozellik);
                }
                else
                {
                    urun_birim_ozellik = new TBL_URUN_BIRIM_OZELLIK();
                    urun_birim_ozellik.URUN_BIRIM_ID = urunBirimID;
                    urun_birim_ozellik.OZELLIK_ID = ozellik_id;
                    kaydetsonuc = new BLL_URUN_BIRIM_OZELLIK().Add(urun_birim_ozellik);
                }
                islemSonucu.Sonuc = kaydetsonuc ? 1 : 0;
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
        /// Returns the product with the posted urun_id. When no product matches, Sonuc is still 1
        /// and SonucObject is null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunGetirByUrunID()
        {
            try
            {

                int urunID = int.Parse(HttpContext.Current.Request.Form.Get("urun_id"));

                TBL_URUN p = new BLL_URUN().GetAll(a => a.ID == urunID).FirstOrDefault();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = p;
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
        /// The posted product is written back whole through Update with AKTIF forced to false. ID
        /// -1 skips all work and answers Sonuc 0.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunPasif()
        {
            try
            {
                //UrunID alınır, ürünü pasif yapılır. Daha sonra ürün bölge ve bölümlerinden kaldırılır

                string urun_json = HttpContext.Current.Request.Form.Get("urun_json");

                TBL_URUN urun = JsonConvert.DeserializeObject<TBL_URUN>(urun_json);
                int urunid = urun.ID;
                bool kaydetsonuc = false;
                if (urun.ID != -1)
                {
                    urun.AKTIF = false;
                    kaydetsonuc = new BLL_URUN().Update(urun);

                    List<DRANOREL.TBL_URUN_BOLGE_BOLUM> urunbolgebolumler = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urunid).ToList();
                    foreach (TBL_URUN_BOLGE_BOLUM urunbolgebolum in urunbolgebolumler)
                    {
                        // kaydetsonuc is overwritten on each pass, so Sonuc follows the last
                        // Delete when links exist and the Update otherwise. Example: the Update
                        // returns true and two deletes return true then false, so Sonuc is 0.
                        kaydetsonuc = new BLL_URUN_BOLGE_BOLUM().Delete(urunbolgebolum);
                    }
                }
                islemSonucu.Sonuc = kaydetsonuc ? 1 : 0;
                islemSonucu.SonucObject = urun;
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
        /// Sends each customer card that the BLL_CARI_KART().LogoErpOlmayanMusteriler() call
        /// returns to the ERP service. Each successful answer stores the returned reference on the
        /// local card. The service address comes from ERP_SERVIS_ADRESI in the AYAR_JSON of the
        /// first SBT_SISTEM row. It is copied into StaticSinif.m320ServisAdresi before any request
        /// is made, even when it is empty.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusterileriLogoyaGonder()
        {
            try
            {
                IslemSonucuM320 islemsonucu320;
                SBT_SISTEM m320servisAdresi = new BLL_SISTEM().GetAll().FirstOrDefault();
                string erpServisAdresi = "";
                if (m320servisAdresi != null)
                {
                    erpServisAdresi = JsonConvert.DeserializeObject<Ayarlar>(m320servisAdresi.AYAR_JSON).ERP_SERVIS_ADRESI;
                }
                StaticSinif.m320ServisAdresi = erpServisAdresi;
                int parametre = int.Parse(HttpContext.Current.Request.Form.Get("parametre"));
                // Only parametre 1 together with a non-empty address runs the push. Any other
                // value, or a missing address, answers Sonuc 2 with a message asking the user to
                // check the ERP service address.
                if (parametre == 1 && !string.IsNullOrEmpty(erpServisAdresi))
                {
                    List<TBL_CARI_KART> logomerpOlmayanCariKartlar = new BLL_CARI_KART().LogoErpOlmayanMusteriler();
                    foreach (var cari in logomerpOlmayanCariKartlar)
                    {
                        // The customer's lowest-ID address supplies ADDR1. Customers with no
                        // address are skipped without any mark.
                        TBL_ADRES carikartadresi = new BLL_ADRES().GetAll(p => p.CARIKART_ID == cari.ID).OrderBy(a => a.ID).FirstOrDefault();

                        if (carikartadresi != null)
                        {
                            LG_001_CLCARD clcard = new LG_001_CLCARD();
                            clcard.DEFINITION_ = cari.UNVAN;
                            clcard.INCHARGE = cari.YETKILI_KISI;
                            clcard.TAXNR = cari.VERGI_NO;
                            clcard.TAXOFFICE = cari.VERGI_DAIRESI;
                            clcard.TCKNO = cari.TC_KIMLIK_NO;
                            clcard.TELNRS1 = cari.TELEFON;
                            clcard.TELNRS2 = cari.TELEFON2;
                            clcard.CODE = cari.CARI_KOD;
                            clcard.ADDR1 = carikartadresi.ADRES;
                            clcard.EMAILADDR = cari.E_POSTA;
                            clcard.DEFINITION2 = cari.UNVAN;
                            string json = JsonConvert.SerializeObject(clcard);
                            // The card JSON is URL-encoded because it travels inside a
                            // form-encoded body. Unencoded, a title such as "A&B" would split the
                            // parameters at the ampersand.
                            string parametreler = "code_prefix=GastroPOS" + "&cari_json=" + HttpUtility.UrlEncode(json);
                            string result = new M320HttpOps().HttpPostWebReq("/Musteri/CariEkleGuncelle", parametreler);
                            // A reply that is not valid JSON throws and stops the loop. Cards
                            // already updated keep their ERP_ID.
                            islemsonucu320 = JsonConvert.DeserializeObject<IslemSonucuM320>(result);
                            // Only answers with Sonuc 1 change the local card: ERP_ID takes
                            // LOGICALREF as text, and CARI_KOD is filled from the returned CODE
                            // only when it is null or empty. Other answers are ignored, and the
                            // overall Sonuc is still 1.
                            if (islemsonucu320.Sonuc == 1)
                            {
                                clcard = JsonConvert.DeserializeObject<LG_001_CLCARD>(islemsonucu320.SonucJSON.ToString());
                                cari.ERP_ID = clcard.LOGICALREF.ToString();
                                if (cari.CARI_KOD == null || cari.CARI_KOD == "")
                                {
                                    cari.CARI_KOD = clcard.CODE;
                                }
                                //Eğer Cari Karttaki Kod Logodan Gelmemisse güncellenir.
                                new BLL_CARI_KART().Update(cari);
                            }
                        }


                    }
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucMesaji = "ERP Servis Adresini Kontrol Ediniz.";
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // In this action the exception is placed in SonucObject rather than in Exception.
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = ex;
                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Sets AKTIF to true on the posted product and writes it back with Update. Unlike
        /// UrunPasif, it does not recreate the region and section links that deactivation removed.
        /// ID -1 gives Sonuc 0.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunAktif()
        {
            try
            {
                string urun_json = HttpContext.Current.Request.Form.Get("urun_json");

                TBL_URUN urun = JsonConvert.DeserializeObject<TBL_URUN>(urun_json);
                int urunid = urun.ID;
                bool kaydetsonuc = false;
                if (urun.ID != -1)
                {
                    urun.AKTIF = true;
                    kaydetsonuc = new BLL_URUN().Update(urun);

                }
                islemSonucu.Sonuc = kaydetsonuc ? 1 : 0;
                islemSonucu.SonucObject = urun;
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
