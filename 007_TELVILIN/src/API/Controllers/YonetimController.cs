/*
 * Web API actions that read posted form fields or JSON, pass them to business-layer classes for
 * cash movements, account records, features with their options and sub-groups, and product views,
 * and report the outcome. Every action writes its status, payload and any caught exception into
 * the controller's islemSonucu object and returns it with HTTP 200, so callers read success or
 * failure from Sonuc rather than from the HTTP status. Records posted with ID -1 are added as new;
 * any other ID updates the stored row. Features nest through PARENT_ID, and options refer to a
 * sub-group through OZELLIK_PARENT_ID.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Http;


namespace TELVILIN.Controllers.Yonetim
{
    

    public partial class YonetimController : ApiController
    {

        #region Parantez Kayit Sil Getir



        /// <summary>
        /// İşlem ekranında modeli ödeme tahsilat için otomatik kayıt oluşturma, 
        /// olası sorunlar oluşabileceği için tahsilat odeme kaydet olarak ayrıldı.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TahsilatOdemeKaydet()
        {
            try
            {
                // Each form field is parsed directly, so a missing or non-numeric value throws and
                // lands in the catch block before any cash movement is written.
                int islemi_yapan_kullanici_id = Int32.Parse(HttpContext.Current.Request.Form.Get("islemi_yapan_kullanici_id"));
                int kasa_id = Int32.Parse(HttpContext.Current.Request.Form.Get("kasa_id"));
                // InvariantCulture fixes the decimal separator as a dot whatever the server
                // culture: "12.50" parses as 12.5, while "12,50" parses as 1250 because the comma
                // is read as a group separator.
                decimal tutar = decimal.Parse(HttpContext.Current.Request.Form.Get("tutar"), CultureInfo.InvariantCulture);
                int cari_id = Int32.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");
                Int16 giris_cikis_durum = Int16.Parse(HttpContext.Current.Request.Form.Get("giris_cikis_durum"));
                Int16 odeme_turu = Int16.Parse(HttpContext.Current.Request.Form.Get("odeme_turu"));

                BLL_KASA_HAREKET kasaBll = new BLL_KASA_HAREKET();
                // The arguments go in a different order from the form reads: cari_id first, then
                // kasa_id, tutar, aciklama, the direction flag, the user id and the payment type.
                kasaBll.KasaHareketEkle(cari_id, kasa_id, tutar, aciklama, giris_cikis_durum, islemi_yapan_kullanici_id, odeme_turu);

                // Success is reported as soon as KasaHareketEkle returns without throwing.
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Errors still produce HTTP 200; the exception object itself is put into the
                // result for the client.
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CariCocukEkleGuncelle()
        {
            try
            {
                // The whole account record arrives as JSON in cari_json and is bound straight onto
                // the entity.
                string jsonStr = HttpContext.Current.Request.Form.Get("cari_json");
                TBL_CARI_KART cari = JsonConvert.DeserializeObject<TBL_CARI_KART>(jsonStr);

                bool sonuc = false;
                // A new record is forced active before insertion; an update stores whatever AKTIF
                // value the client sent.
                if (cari.ID == -1) //Yeni Kayıt
                {
                    cari.AKTIF = true;
                    sonuc = new BLL_CARI_KART().Add(cari);
                }
                else
                {

                    sonuc = new BLL_CARI_KART().Update(cari);
                }

                // The deserialized record is sent back whether Add or Update succeeded or not.
                islemSonucu.SonucObject = cari;
                islemSonucu.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);

            }
        }


        [HttpPost]
        public IHttpActionResult OzellikSecenekListesi()
        {
            try
            {
                // The form key is parentozellikID, but it is matched against each option's
                // OZELLIK_ID, so this selects the options that belong to the given feature.
                int OzellikID = Int32.Parse(HttpContext.Current.Request.Form.Get("parentozellikID"));
                List<TBL_OZELLIK_SECENEK> lst = new BLL_OZELLIK_SECENEK().GetAll(a => a.OZELLIK_ID == OzellikID).ToList();
                
                // Options go out sorted by SIRA ascending; the OrderBy is deferred and runs when
                // the result is serialized.
                islemSonucu.SonucObject = lst.OrderBy(a => a.SIRA);

                // FirstOrDefault yields null when no feature has this ID, and that null is what
                // goes out in SonucObject_1.
                TBL_OZELLIK ozellik = new BLL_OZELLIK().GetAll().Where(p => p.ID == OzellikID).FirstOrDefault();
                islemSonucu.SonucObject_1 = ozellik;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }


        [HttpPost]
        public IHttpActionResult OzellikEkleGuncelle()
        {
            try
            {
                string jsonStr = HttpContext.Current.Request.Form.Get("ozellik_json");
                TBL_OZELLIK ozellik = JsonConvert.DeserializeObject<TBL_OZELLIK>(jsonStr);

                bool sonuc = false;
                // New features get MAX_SECENEK and MIN_SECENEK of 0 and SECENEK of 1, overriding
                // the client's values; updates keep the client's values as sent.
                if (ozellik.ID == -1) //Yeni Kayıt
                {
                    
                    ozellik.MAX_SECENEK = 0;
                    ozellik.MIN_SECENEK = 0;
                    ozellik.SECENEK = 1;
                    sonuc = new BLL_OZELLIK().Add(ozellik);

                }
                else
                {
                    
                    sonuc = new BLL_OZELLIK().Update(ozellik);
                }

                islemSonucu.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                islemSonucu.SonucObject = ozellik;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }

        [HttpPost]
        public IHttpActionResult OzellikParentEkleGuncelle()
        {
            try
            {
                // OzellikID is the parent feature; OzellikGrupID is the sub-group to rename, or -1
                // to create a new one under that parent.
                int OzellikID = Int32.Parse(HttpContext.Current.Request.Form.Get("OzellikID"));
                int OzellikGrupID = Int32.Parse(HttpContext.Current.Request.Form.Get("OzellikGrupID"));
                string OzellikGrupAdi = HttpContext.Current.Request.Form.Get("OzellikGrupAdi");

                TBL_OZELLIK ozell = new TBL_OZELLIK();
                // Failure is the starting status, so an edit whose group ID matches no row returns
                // Basarisiz with no payload.
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarisiz;

                if (OzellikGrupID == -1)
                {
                    ozell.ADI = OzellikGrupAdi;
                    ozell.PARENT_ID = OzellikID;
                    ozell.AKTIF = true;
                    // In this branch Basarili is set once Add returns without an exception,
                    // whatever Add returns.
                    new BLL_OZELLIK().Add(ozell);
                    
                    islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;
                    islemSonucu.SonucObject = ozell;

                }
                else
                {
                    // On edit only ADI changes; PARENT_ID and AKTIF are kept from the stored row.
                    ozell = new BLL_OZELLIK().GetAll(a => a.ID == OzellikGrupID).FirstOrDefault();
                    if (ozell != null)
                    {
                        ozell.ADI = OzellikGrupAdi;
                        new BLL_OZELLIK().Update(ozell);
                        islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;
                        islemSonucu.SonucObject = ozell;
                    }
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;


                return Ok(islemSonucu);

            }
        }


        [HttpPost]
        public IHttpActionResult OzellikSecenekSil()
        {
            try
            {

                int ozelliksecenek_id = Int32.Parse(HttpContext.Current.Request.Form.Get("ozelliksecenek_id"));

                bool sonuc = false;
                // Delete is given a new entity that carries only the ID.
                TBL_OZELLIK_SECENEK model = new TBL_OZELLIK_SECENEK();
                model.ID = ozelliksecenek_id;
                sonuc = new BLL_OZELLIK_SECENEK().Delete(model);
                
                islemSonucu.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }

        [HttpPost]
        public IHttpActionResult OzellikSil()
        {
            try
            {

                int ozellik_id = Int32.Parse(HttpContext.Current.Request.Form.Get("ozellik_id"));

                bool sonuc = false;
                TBL_OZELLIK ozellik = new TBL_OZELLIK();
                ozellik.ID = ozellik_id;

                // Before the feature is deleted, every option that names it as its sub-group has
                // OZELLIK_PARENT_ID cleared, so none keeps pointing at a removed group. Each
                // option is updated in its own call; if one throws, the updates already made are
                // not undone here and the feature is not deleted.
                var ozellikSeceneks = new BLL_OZELLIK_SECENEK().GetAll(a => a.OZELLIK_PARENT_ID == ozellik.ID).ToList();
                if (ozellikSeceneks.Count > 0)
                {
                    foreach (var os in ozellikSeceneks)
                    {
                        os.OZELLIK_PARENT_ID = null;
                        new BLL_OZELLIK_SECENEK().Update(os);
                    }
                }

                // As with option deletion, the feature is removed through an entity holding only
                // its ID.
                sonuc = new BLL_OZELLIK().Delete(ozellik);

                islemSonucu.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }


        [HttpPost]
        public IHttpActionResult OzellikListesi()
        {
            try
            {

                // An empty aranan matches every name; otherwise both sides are lower-cased, so
                // "sos" matches a feature named "Acı Sos".
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                int skip = Int32.Parse(HttpContext.Current.Request.Form.Get("skip"));
                int take = Int32.Parse(HttpContext.Current.Request.Form.Get("take"));

                // Only top-level features (PARENT_ID null) are listed, and Skip/Take page them:
                // skip=20, take=10 returns the third page of ten.
                List<TBL_OZELLIK> lst = new BLL_OZELLIK().GetAll(a => (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower())) && a.PARENT_ID == null).Skip(skip).Take(take).ToList();


                islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;
                islemSonucu.SonucObject = lst;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }

        [HttpPost]
        public IHttpActionResult OzellikParentListesi()
        {
            try
            {

                int ozellikID = Int32.Parse(HttpContext.Current.Request.Form.Get("ozellikID"));

                // Returns the direct children of the given feature, one level deep, which are its
                // sub-groups.
                List<TBL_OZELLIK> lst = new BLL_OZELLIK().GetAll(a => a.PARENT_ID == ozellikID).ToList();

                islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;
                islemSonucu.SonucObject = lst;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }

        [HttpPost]
        public IHttpActionResult OzellikSecenekEkleGuncelle()
        {
            try
            {
                string jsonStr = HttpContext.Current.Request.Form.Get("ozelliksecenek_json");
                // The option JSON is stored as sent; no fields get defaults on insert, unlike new
                // features.
                TBL_OZELLIK_SECENEK gelen = JsonConvert.DeserializeObject<TBL_OZELLIK_SECENEK>(jsonStr);

                bool sonuc = false;
                if (gelen.ID == -1) //Yeni Kayıt
                {
                    
                    sonuc = new BLL_OZELLIK_SECENEK().Add(gelen);

                }
                else
                {
                    
                    sonuc = new BLL_OZELLIK_SECENEK().Update(gelen);
                }

                // Only the status is reported; the saved option is not sent back.
                islemSonucu.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;


                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);

            }
        }



        /// <summary>
        /// Ürün ekranı - her ürün ve stokları
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult UrunHammaddeListesi()
        {
            try
            {
                // The full product view is read with no filter.
                var data = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll().ToList();
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;
                islemSonucu.SonucObject = data;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Ürünleri arama
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UrunlerBirimBazliView()
        {
            try
            {
                // A kategori_id of -1 turns off the category filter, and an empty aranan turns off
                // the text filter.
                int kategoriID = Int32.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                // Only rows priced as UrunFiyatTip.Sube are kept. The text test matches the
                // product name or code case-insensitively, or the unit barcode exactly, so "123"
                // matches a code containing "123" or a barcode equal to "123".
                var data = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.FIYAT_TIP == (int)UrunFiyatTip.Sube &&

                (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || (a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)))
                .ToList();


                // Rows that share all the product-level columns collapse into one entry per
                // product; Detay keeps every matching row and SatinAlmaKod the first of them. The
                // grouping and projection are deferred, so they run when the response is
                // serialized, after this try block has already returned.
                var dataGroup = data.GroupBy(c => new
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
                    KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                    SatinAlmaKod = gcs.FirstOrDefault(),
                    Detay = gcs.ToList()

                });

                islemSonucu.Sonuc = (int)IslemSonucuEnum.Basarili;
                islemSonucu.SonucObject = dataGroup;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuEnum.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }

#endregion
    }
}
