/*
 * Handles the product-administration endpoints: saving a product with an optional resized picture
 * and a default unit with zero prices, listing and deleting product units, quick price edits,
 * filling in missing FIYAT_TIP 1 price rows, grouped price lists, and getting or creating a recipe
 * per product. Each action reads its inputs from HttpContext.Current.Request form fields and works
 * through the BLL_* classes. It writes its outcome into the shared islemSonucu object and returns
 * it through Ok. Sonuc is 1 for success, 0 for a refusal or failed save, and 99 when an exception
 * was caught, with Exception set.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using System.Web.Security;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        #region Ürün Ekleme
        /// <summary>
        /// Saves the product sent as JSON in urun_json, adding it when its ID is -1 and updating it
        /// otherwise. It then saves an optional base64 picture under /resimler/urunler and updates
        /// the record again. When yeni_urun_urun_birimi_ekle is "1", it also creates a main unit
        /// and two zero prices.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunEkleGuncelle()
        {
            try
            {
                // At least one TBL_BIRIM must exist, because the default product unit below takes
                // the first one returned by GetAll; with none, nothing is read or saved.
                TBL_BIRIM birim = new BLL_BIRIM().GetAll().FirstOrDefault();
                if (birim != null)
                {
                    string urun_json = HttpContext.Current.Request.Form.Get("urun_json");
                    // A missing urun_json field yields null, which JsonConvert rejects with an
                    // exception, so the caught-exception branch returns Sonuc 99.
                    TBL_URUN ekleguncelle_urun = JsonConvert.DeserializeObject<TBL_URUN>(urun_json);
                    // Captured before Add runs, so userID holds the ID exactly as it came in the
                    // request JSON, and the picture folder below is named from that value.
                    int userID = ekleguncelle_urun.ID;
                    bool sonuc = false;
                    if (ekleguncelle_urun.ID == -1)
                    {
                        ekleguncelle_urun.AKTIF = true;
                        sonuc = new BLL_URUN().Add(ekleguncelle_urun);
                    }
                    else
                    {
                        if (ekleguncelle_urun.ADI == null)
                        {
                            sonuc = new BLL_URUN().Update(ekleguncelle_urun);
                        }
                        else
                        {
                            sonuc = new BLL_URUN().Update(ekleguncelle_urun);

                        }
                    }
                    // The picture is optional; with no base64 field the product is still updated
                    // once more at the end, without a RESIM change.
                    string base64 = HttpContext.Current.Request.Form.Get("base64");
                    if (base64 != null)
                    {
                        var data = Convert.FromBase64String(base64.ToString());
                        MemoryStream memoryStream = new MemoryStream(data, 0, data.Length);
                        memoryStream.Write(data, 0, data.Length);
                        // The second argument asks GDI+ to validate the image data, so bytes that
                        // are not a supported image throw here and end in Sonuc 99.
                        Image reagent = Image.FromStream(memoryStream, true);
                        string fileName = Guid.NewGuid().ToString();
                        string path = System.Web.Hosting.HostingEnvironment.MapPath("/resimler/urunler/" + userID.ToString());

                        // If directory does not exist, create it
                        DirectoryInfo di = new DirectoryInfo(path);
                        if (!di.Exists)
                        {
                            di.Create();
                        }
                        string newfile = path + "/" + fileName + ".jpg";

                        //Resmi resize edip ( küçülterek kaydetme )
                        var newWidth = 460; // New Width of Image in Pixel
                        // Keeps the aspect ratio at a fixed width of 460: a 1200x800 picture gives
                        // ratio 1.5 and 460 / 1.5 = 306.67, which Convert.ToInt32 rounds to a
                        // height of 307.
                        float ratio = (float)reagent.Size.Width / (float)reagent.Size.Height;
                        int newHeight = Convert.ToInt32(newWidth / ratio);
                        Bitmap bm = new Bitmap(newWidth, newHeight);
                        Graphics grs = Graphics.FromImage(bm);
                        grs.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        grs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        grs.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        var rect = new Rectangle(0, 0, newWidth, newHeight);
                        grs.DrawImage(reagent, rect);
                        // Always written as JPEG with a new GUID name, so earlier pictures in the
                        // same folder are not overwritten.
                        bm.Save(newfile, ImageFormat.Jpeg);
                        grs.Dispose();
                        bm.Dispose();
                        reagent.Dispose();
                        // Stores the site-relative path, not the physical path from MapPath, so
                        // the value can be used as a URL.
                        ekleguncelle_urun.RESIM = "/resimler/urunler/" + userID.ToString() + "/" + fileName + ".jpg";
                    }
                    // Runs for both new and existing products so the RESIM value set above is
                    // persisted; sonuc is overwritten here, so the returned status reflects only
                    // this Update.
                    sonuc = new BLL_URUN().Update(ekleguncelle_urun);
                    if (HttpContext.Current.Request.Form.Get("yeni_urun_urun_birimi_ekle") != null)
                    {
                        string yeni_urun_urun_birimi_ekle = HttpContext.Current.Request.Form.Get("yeni_urun_urun_birimi_ekle");
                        // Builds the product's first unit as the main unit with a conversion value
                        // of 1 and price 0, using the first TBL_BIRIM found above.
                        if (yeni_urun_urun_birimi_ekle == "1")
                        {
                            TBL_URUN_BIRIM urun_birim = new TBL_URUN_BIRIM();
                            urun_birim.AKTIF = true;
                            urun_birim.ANA_BIRIM = true;
                            urun_birim.ANA_BIRIM_DEGER = 1;
                            urun_birim.BIRIM_DEGER = 1;
                            urun_birim.BIRIM_ID = birim.ID;
                            urun_birim.FIYAT = 0;
                            urun_birim.URUN_ID = ekleguncelle_urun.ID;
                            urun_birim.OZEL_ALAN_3 = false;
                            new BLL_URUN_BIRIM().Add(urun_birim);
                            // Both price rows point at the new unit through urun_birim.ID read
                            // after its Add call, start now, run five years, and differ only in
                            // FIYAT_TIP (2 here, 1 below).
                            TBL_URUN_FIYAT urun_fiyat_alis = new TBL_URUN_FIYAT();
                            urun_fiyat_alis.AKTIF = true;
                            urun_fiyat_alis.BIRIM_ID = urun_birim.BIRIM_ID;
                            urun_fiyat_alis.URUN_BIRIM_ID = urun_birim.ID;
                            urun_fiyat_alis.FIYAT_TIP = 2;
                            urun_fiyat_alis.FIYAT = 0;
                            urun_fiyat_alis.FIYAT_BASLANGIC = DateTime.Now;
                            urun_fiyat_alis.FIYAT_BITIS = DateTime.Now.AddYears(5);
                            new BLL_URUN_FIYAT().Add(urun_fiyat_alis);
                            TBL_URUN_FIYAT urun_fiyat_satis = new TBL_URUN_FIYAT();
                            urun_fiyat_satis.AKTIF = true;
                            urun_fiyat_satis.BIRIM_ID = urun_birim.BIRIM_ID;
                            urun_fiyat_satis.URUN_BIRIM_ID = urun_birim.ID;
                            urun_fiyat_satis.FIYAT_TIP = 1;
                            urun_fiyat_satis.FIYAT = 0;
                            urun_fiyat_satis.FIYAT_BASLANGIC = DateTime.Now;
                            urun_fiyat_satis.FIYAT_BITIS = DateTime.Now.AddYears(5);
                            new BLL_URUN_FIYAT().Add(urun_fiyat_satis);
                        }
                    }
                    // The saved product object is returned, so the caller receives RESIM and any
                    // fields set during saving.
                    islemSonucu.Sonuc = sonuc ? 1 : 0;
                    islemSonucu.SonucObject = ekleguncelle_urun;
                }
                else
                {
                    // Refusal case: no product, picture or unit is written.
                    islemSonucu.Sonuc = 0;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Sistemde Kayıtlı Birim Yok !.";
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the image or the BLL calls lands here; rows already
                // saved before the failure stay saved.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the view rows of one product (form field parenturunID) limited to FIYAT_TIP 2,
        /// so there is one row per unit for that price type. A missing or non-numeric ID makes
        /// int.Parse throw, giving Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimListesi()
        {
            try
            {
                int parenturunID = int.Parse(HttpContext.Current.Request.Form.Get("parenturunID"));
                List<VW_URUN_BIRIM_BAZLI> urun_bilgileri = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.URUN_ID == parenturunID && a.FIYAT_TIP == 2).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urun_bilgileri;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Deletes one product unit (urunbirim_id) and its price rows, but refuses when the unit
        /// appears in any TBL_SIPARIS_DETAY row or is the product's only unit. If the removed unit
        /// was the main unit, another unit of the product is made main.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimSil()
        {
            try
            {
                int urunbirimID = int.Parse(HttpContext.Current.Request.Form.Get("urunbirim_id"));
                bool sonuc = false;
                TBL_URUN_BIRIM urunbirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == urunbirimID).FirstOrDefault();
                // Any order line referencing this unit blocks deletion, so units that were ever
                // ordered keep their history.
                List<TBL_SIPARIS_DETAY> sip = new BLL_SIPARIS_DETAY().GetAll(a => a.URUN_BIRIM_ID == urunbirimID).ToList();
                if (sip.Count == 0)
                {
                    List<TBL_URUN_BIRIM> urunbirimleri = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urunbirim.URUN_ID).ToList();
                    // Count includes the unit being deleted, so a product with two units drops to
                    // one and still keeps a unit.
                    if (urunbirimleri.Count > 1)
                    {
                        bool AnaBirimVarmi = false;
                        if (urunbirim.ANA_BIRIM == true)
                        {
                            AnaBirimVarmi = true;
                        }
                        int SilinecekUrunBirimID = urunbirim.ID;
                        // Prices are removed only after the unit delete reports success, by the ID
                        // saved beforehand.
                        sonuc = new BLL_URUN_BIRIM().Delete(urunbirim);
                        if (sonuc)
                        {
                            // Silinen Ürün Biriminin Fiyatlarını sil 
                            List<TBL_URUN_FIYAT> SilinecekUrunFiyatlari = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == SilinecekUrunBirimID).ToList();
                            foreach (TBL_URUN_FIYAT SilinecekUrunFiyati in SilinecekUrunFiyatlari)
                            {
                                new BLL_URUN_FIYAT().Delete(SilinecekUrunFiyati);

                            }
                        }
                        // Promotes whichever unit of the product GetAll returns first, so the
                        // product keeps a main unit after its old one is removed.
                        if (AnaBirimVarmi)
                        {
                            TBL_URUN_BIRIM EnAltaGitmisUrunBirimi = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urunbirim.URUN_ID).FirstOrDefault();
                            EnAltaGitmisUrunBirimi.ANA_BIRIM = true;
                            new BLL_URUN_BIRIM().Update(EnAltaGitmisUrunBirimi);


                        }


                    }
                    else if (urunbirimleri.Count == 1)
                    {
                        // Only remaining unit: refused with a message, nothing is deleted.
                        sonuc = false;
                        islemSonucu.SonucMesaji = "Bir ürünün en az 1 tane ürün birimi olmalıdır. Silme işlemi gerçekleştirilemez.";
                    }
                }
                else
                {
                    sonuc = false;
                    islemSonucu.SonucMesaji = "Ürün birimi daha önce işlem gördüğü için silinemez.";

                }
                // Refusals and failed deletes both give 0; SonucMesaji tells the caller which rule
                // applied.
                islemSonucu.Sonuc = sonuc ? 1 : 0;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

            }
            return Ok(islemSonucu);
        }

        /// <summary>
        /// Edits the two prices of one unit in place: alis_fiyati goes to the FIYAT_TIP 1 row and
        /// satis_fiyati to the FIYAT_TIP 2 row. An empty field leaves that price untouched. A
        /// missing FIYAT_TIP 2 row is created, while a missing FIYAT_TIP 1 row is skipped.
        /// </summary>
        [HttpPost]
        public IHttpActionResult HizliFiyatGuncelle()
        {
            try
            {
                int urunbirimID = int.Parse(HttpContext.Current.Request.Form.Get("urunbirim_id"));
                bool alisfiyativarmi = true;
                bool satisfiyativarmi = true;
                decimal alis_fiyati = 0;
                // Only an empty string counts as "not given"; a field absent from the form gives
                // null, which reaches decimal.Parse and throws, ending in Sonuc 99.
                if (HttpContext.Current.Request.Form.Get("alis_fiyati") != string.Empty)
                {
                    // Invariant culture means the decimal separator must be a dot: "12.50" parses
                    // as 12.5 whatever the server's culture.
                    alis_fiyati = decimal.Parse(HttpContext.Current.Request.Form.Get("alis_fiyati"), CultureInfo.InvariantCulture);
                }
                else
                {
                    alisfiyativarmi = false;
                }
                decimal satis_fiyati = 0;
                if (HttpContext.Current.Request.Form.Get("satis_fiyati") != string.Empty)
                {
                    satis_fiyati = decimal.Parse(HttpContext.Current.Request.Form.Get("satis_fiyati"), CultureInfo.InvariantCulture);
                }
                else
                {
                    satisfiyativarmi = false;
                }
                // Both price lookups filter on urunbirim.ID, so the unit is loaded first.
                TBL_URUN_BIRIM urunbirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == urunbirimID).FirstOrDefault();
                bool sonuc = false;
                if (alisfiyativarmi)
                {
                    TBL_URUN_FIYAT urun_fiyat = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirim.ID && a.FIYAT_TIP == 1).FirstOrDefault();
                    if (urun_fiyat != null)
                    {
                        urun_fiyat.BIRIM_ID = urunbirim.BIRIM_ID;
                        urun_fiyat.URUN_BIRIM_ID = urunbirim.ID;
                        urun_fiyat.FIYAT = alis_fiyati;
                        int yil = DateTime.Now.Year;
                        // Each edited price is made valid until 31 December of the current year;
                        // FIYAT_BASLANGIC of an existing row is not changed.
                        DateTime bitbaslangic = new DateTime(yil, 12, 31);
                        urun_fiyat.FIYAT_BITIS = bitbaslangic;
                        sonuc = new BLL_URUN_FIYAT().Update(urun_fiyat);
                    }
                }
                if (satisfiyativarmi)
                {
                    TBL_URUN_FIYAT urun_fiyat = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirim.ID && a.FIYAT_TIP == 2).FirstOrDefault();
                    if (urun_fiyat != null)
                    {
                        urun_fiyat.BIRIM_ID = urunbirim.BIRIM_ID;
                        urun_fiyat.URUN_BIRIM_ID = urunbirim.ID;
                        urun_fiyat.FIYAT = satis_fiyati;
                        int yil = DateTime.Now.Year;
                        DateTime bitbaslangic = new DateTime(yil, 12, 31);
                        urun_fiyat.FIYAT_BITIS = bitbaslangic;
                        sonuc = new BLL_URUN_FIYAT().Update(urun_fiyat);
                    }
                    else
                    {
                        // New FIYAT_TIP 2 row covering 1 January to 31 December of the current
                        // year; its Add result is not assigned to sonuc, so sonuc comes only from
                        // the Update calls.
                        urun_fiyat = new TBL_URUN_FIYAT();
                        urun_fiyat.FIYAT_TIP = 2;
                        urun_fiyat.BIRIM_ID = urunbirim.BIRIM_ID;
                        urun_fiyat.URUN_BIRIM_ID = urunbirim.ID;
                        urun_fiyat.FIYAT = satis_fiyati;
                        int yil = DateTime.Now.Year;
                        DateTime bitbaslangic = new DateTime(yil, 12, 31);
                        urun_fiyat.FIYAT_BITIS = bitbaslangic;
                        urun_fiyat.FIYAT_BASLANGIC = new DateTime(yil, 1, 1);
                        urun_fiyat.KDV_DAHIL = 1;
                        urun_fiyat.ONCELIK = 1;
                        urun_fiyat.AKTIF = true;
                        urun_fiyat.CARI_GRUP_KODU = "";
                        urun_fiyat.CARI_KODU = "";
                        urun_fiyat.DIGER_BIRIMLERE_CEVIRILEBILIR = 0;
                        urun_fiyat.DOVIZ_CINS_ID = 160;
                        new BLL_URUN_FIYAT().Add(urun_fiyat);
                    }
                }

                // With both fields empty, or no matching rows, sonuc stays false and Sonuc is 0
                // even though nothing failed.
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                islemSonucu.SonucObject = urunbirim;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

            }

            return Ok(islemSonucu);
        }
        /// <summary>
        /// Walks every product unit and adds a FIYAT_TIP 1 price of 0, valid for one year from now,
        /// wherever that type is missing. It runs one price query per unit.
        /// </summary>
        [HttpGet]
        public IHttpActionResult AlisFiyatiTanimla()
        {
            try
            {

                bool sonuc = false;
                List<TBL_URUN_BIRIM> urun_birimleri = new BLL_URUN_BIRIM().GetAll().ToList();
                foreach (TBL_URUN_BIRIM ub in urun_birimleri)
                {
                    TBL_URUN_FIYAT urun_fiyat = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == ub.ID && a.FIYAT_TIP == 1).FirstOrDefault();
                    if (urun_fiyat == null)
                    {
                        TBL_URUN_FIYAT existUrunFiyat = new TBL_URUN_FIYAT();
                        existUrunFiyat.FIYAT_TIP = 1;
                        existUrunFiyat.FIYAT = 0;
                        existUrunFiyat.URUN_BIRIM_ID = ub.ID;
                        existUrunFiyat.AKTIF = true;
                        existUrunFiyat.T_ISLEM_TARIHI = DateTime.Now;
                        existUrunFiyat.FIYAT_BASLANGIC = DateTime.Now;
                        existUrunFiyat.FIYAT_BITIS = DateTime.Now.AddYears(1);
                        // sonuc keeps only the result of the last Add, so if no unit lacked a
                        // price, the call returns 0.
                        sonuc = new BLL_URUN_FIYAT().Add(existUrunFiyat);
                    }
                }
                islemSonucu.Sonuc = sonuc ? 1 : 0;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Lists view rows grouped per product for quick price editing. kayit_tipi selects the
        /// filter: 1 matches arama_id as a product ID, 2 as a category ID, and 3 as a main-category
        /// ID. Any other value leaves the list empty and still returns Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimHizliFiyatListesi()
        {
            try
            {
                int aramaID = int.Parse(HttpContext.Current.Request.Form.Get("arama_id"));
                int kayitTipi = int.Parse(HttpContext.Current.Request.Form.Get("kayit_tipi"));
                List<VW_URUN_BIRIM_BAZLI> new_res1 = new List<VW_URUN_BIRIM_BAZLI>();
                if (kayitTipi == 1) // ürünID den geldi
                {
                    new_res1 = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.URUN_ID == aramaID).ToList();
                }
                if (kayitTipi == 2) // Kategori ID geldi
                {
                    new_res1 = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.KATEGORI_ID == aramaID).ToList();
                }
                if (kayitTipi == 3) // Ana Kategori ID geldi
                {
                    new_res1 = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.ANA_KATEGORI_ID == aramaID).ToList();
                }
                // Groups on both URUN_ID and URUN_ADI, so one product yields one entry whose
                // URUN_BIRIM rows are ordered by FIYAT_TIP.
                var response = from c in new_res1
                               group c by new
                               {
                                   c.URUN_ID,
                                   c.URUN_ADI
                               } into gcs
                               select new
                               {
                                   URUN_ADI = gcs.Key.URUN_ADI,
                                   URUN_ID = gcs.Key.URUN_ID,
                                   URUN_BIRIM = gcs.ToList().OrderBy(a => a.FIYAT_TIP)
                               };
                islemSonucu.Sonuc = 1;
                // The grouping and ordering are deferred LINQ over the list already loaded, and
                // run when the response is serialized; products are sorted by name.
                islemSonucu.SonucObject = response.OrderBy(a => a.URUN_ADI);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

            }
            return Ok(islemSonucu);
        }
        #endregion

        #region Hamadde Reçeteleri
        /// <summary>
        /// Returns the LG_001_BOMASTER recipe whose MAINPRODREF equals urun_id, creating and adding
        /// one named after the product when none exists.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteGetirByUrunID()
        {
            // Parsed before the try block, so a missing or non-numeric urun_id is not turned into
            // Sonuc 99 but escapes the action.
            int urunID = int.Parse(HttpContext.Current.Request.Form.Get("urun_id").ToString());

            try
            {

                LG_001_BOMASTER response = new BLL_LG_001_BOMASTER().GetAll(a => a.MAINPRODREF == urunID).FirstOrDefault();

                if (response != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = response;

                }
                else
                {
                    LG_001_BOMASTER yeni_recete = new LG_001_BOMASTER();
                    yeni_recete.MAINPRODREF = urunID;
                    TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == urunID).FirstOrDefault();
                    if (urun != null)
                    {
                        // Names of 41 or more characters become the first 37 plus "...", 40 in
                        // all, before " Reçetesi" is appended; a 50-character name gives 37 + 3 +
                        // 9 = 49 characters. Only this in-memory urun is changed, and no Update is
                        // called on it.
                        if (urun.ADI.Length >= 41)
                        {
                            urun.ADI = urun.ADI.Substring(0, 37);
                            urun.ADI = urun.ADI + "...";
                        }
                        yeni_recete.NAME = urun.ADI + " Reçetesi";
                    }
                    // If the product is not found, the recipe is still added, with MAINPRODREF set
                    // but no NAME.
                    new BLL_LG_001_BOMASTER().Add(yeni_recete);

                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = yeni_recete;
                }

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
            }


            return Ok(islemSonucu);
        }
        #endregion
    }
}
