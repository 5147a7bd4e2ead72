/*
 * Administrative Web API actions that bulk-sync products and product units from JSON posted in
 * form fields, and that add, update, delete or list discounts, cash registers, categories and
 * product-to-category links. Each action reads named form fields from the current HTTP request and
 * deserializes any JSON with Newtonsoft.Json. Single records go to a BLL_* class; bulk work loads
 * the matching rows by ERP_ID, copies fields across and writes them with EFBatchOperation. Results
 * go back in the islemSonucu member, always through Ok, so failures still arrive as HTTP 200 with
 * Sonuc 99 and Exception set. An ID of -1 in posted JSON selects insert over update.
 */
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController:ApiController
    {
        /// <summary>
        /// Bulk-updates existing products from the JSON array in the form field
        /// guncellenecek_stok_json, matching posted items to stored rows by ERP_ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluStokGuncelle()
        {
            try
            {
                var guncellenecek_stok_json = HttpContext.Current.Request.Form.Get("guncellenecek_stok_json");
                var eklenecekStoklar = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DRANOREL.TBL_URUN>>(guncellenecek_stok_json);

                DRANOREL.MELRAVEXEntities _melravexEntities = new DRANOREL.MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
                // Only products already stored with one of these ERP_IDs are loaded, so posted
                // items with an unknown ERP_ID are ignored rather than inserted.
                var stokKartiErpIDList = eklenecekStoklar.Select(a => a.ERP_ID).ToList();
                List<DRANOREL.TBL_URUN> tUrunler = new BLL_URUN().GetAll(a => stokKartiErpIDList.Contains(a.ERP_ID)).ToList();

                foreach (var item in tUrunler)
                {
                    // If the posted array holds two items with the same ERP_ID, FirstOrDefault
                    // makes the earlier one win.
                    var _urunGuncelle = eklenecekStoklar.Where(a => a.ERP_ID == item.ERP_ID).FirstOrDefault();
                    if(_urunGuncelle != null)
                    {
                        item.ADI = _urunGuncelle.ADI;
                        item.KODU = _urunGuncelle.KODU;
                        item.KDV__SATIS = _urunGuncelle.KDV__SATIS;
                        item.STOK_MIKTAR = _urunGuncelle.STOK_MIKTAR;
                    }
                }
                // Only the four columns listed here reach the database; a field copied above but
                // left out of ColumnsToUpdate would not be saved, so both places must change
                // together.
                EntityFramework.Utilities.EFBatchOperation.For(_melravexEntities, _melravexEntities.TBL_URUN)
               .UpdateAll(tUrunler, a => a.ColumnsToUpdate(
                      c => c.ADI,    
                      c => c.KDV__SATIS,
                      c => c.STOK_MIKTAR,
                      c => c.KODU
                   ));

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Bulk-inserts product units from the form field eklenecek_urun_birim_json, skipping units
        /// already known by ERP_ID and linking each new unit to its local product.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluUrunBirimEkle()
        {
            try
            {
                DRANOREL.MELRAVEXEntities _melravexEntities = new DRANOREL.MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
                var stok_birimi_json = HttpContext.Current.Request.Form.Get("eklenecek_urun_birim_json");
                var eklenecekStokBirimi = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DRANOREL.TBL_URUN_BIRIM>>(stok_birimi_json);
                // Units whose ERP_ID is returned by LogoErpOlanUrunBirimleri are dropped, so
                // posting the same batch again does not insert them twice; duplicates inside one
                // posted batch are not filtered.
                var varOlanBirimIDList = new BLL_URUN_BIRIM().LogoErpOlanUrunBirimleri();
                eklenecekStokBirimi = eklenecekStokBirimi.Where(a => !varOlanBirimIDList.Contains(a.ERP_ID)).ToList();

                // ERP_ID_STOK is the product's ERP_ID, which is translated below into the local
                // product ID through VW_URUN.
                var erpIdStokListesi = eklenecekStokBirimi.Select(a => a.ERP_ID_STOK).ToList();

                var tUrunlerList = _melravexEntities.VW_URUN.Where(a => erpIdStokListesi.Contains(a.ERP_ID)).ToList();
                foreach (var item in eklenecekStokBirimi)
                {
                    var stok_birimi = tUrunlerList.Where(a => a.ERP_ID == item.ERP_ID_STOK).FirstOrDefault();
                    // A unit with no matching product keeps whatever URUN_ID came in the JSON.
                    if (stok_birimi != null)
                    {
                        item.URUN_ID = stok_birimi.ID;
                    }
                }
                // InsertAll writes the whole filtered list in one batch operation; an empty list
                // after filtering is passed as is.
                EntityFramework.Utilities.EFBatchOperation.For(_melravexEntities, _melravexEntities.TBL_URUN_BIRIM).InsertAll(eklenecekStokBirimi);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Bulk-updates stored product units from guncellenecek_urun_birim_json, matching posted
        /// units to stored rows by ERP_ID in the same way TopluStokGuncelle matches products.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluUrunBirimGuncelle()
        {
            try
            {
                var stok_birimi_json = HttpContext.Current.Request.Form.Get("guncellenecek_urun_birim_json");
                var guncellenecekStokBirimi = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DRANOREL.TBL_URUN_BIRIM>>(stok_birimi_json);

                DRANOREL.MELRAVEXEntities _melravexEntities = new DRANOREL.MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                var stokBirimleriErpIdList = guncellenecekStokBirimi.Select(a => a.ERP_ID).ToList();
                var tStokBirimleriList = new BLL_URUN_BIRIM().GetAll(a => stokBirimleriErpIdList.Contains(a.ERP_ID)).ToList();

                foreach (var item in tStokBirimleriList)
                {
                    // The first posted unit with the same ERP_ID supplies the new values; stored
                    // units with no posted counterpart are still passed to UpdateAll unchanged.
                    var stok_birimi = guncellenecekStokBirimi.Where(a => a.ERP_ID == item.ERP_ID).FirstOrDefault();

                    if (stok_birimi != null)
                    {
                        item.ANA_BIRIM_DEGER = stok_birimi.ANA_BIRIM_DEGER;
                        item.BIRIM_DEGER = stok_birimi.BIRIM_DEGER;
                        item.ERP_ID_STOK = stok_birimi.ERP_ID_STOK;
                        item.BIRIM_BARKOD = stok_birimi.BIRIM_BARKOD;
                        item.BIRIM_KOD = stok_birimi.BIRIM_KOD;
                        item.BIRIM_ACIKLAMA = stok_birimi.BIRIM_ACIKLAMA;
                    }
                }

                // Exactly the six columns copied above are written; URUN_ID is not among them, so
                // changing ERP_ID_STOK here leaves the stored product link as it was.
                EntityFramework.Utilities.EFBatchOperation.For(_melravexEntities, _melravexEntities.TBL_URUN_BIRIM)
                .UpdateAll(tStokBirimleriList, a => a.ColumnsToUpdate(
                       c => c.ANA_BIRIM_DEGER,
                       c => c.BIRIM_DEGER,
                       c => c.BIRIM_BARKOD,
                       c => c.BIRIM_KOD,
                       c => c.BIRIM_ACIKLAMA,
                       c => c.ERP_ID_STOK
                    ));

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Saves one discount from indirim_json: ID -1 inserts through BLL_INDIRIM.Add, any other
        /// ID updates the row with that ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IndirimEkleGuncelle()
        {
            try
            {
                var indirim_json = HttpContext.Current.Request.Form.Get("indirim_json");
                var indirim = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_INDIRIM>(indirim_json);
                bool result = false;
                if (indirim.ID == -1)
                {
                    result = new BLL_INDIRIM().Add(indirim);

                }
                else
                {
                    result = new BLL_INDIRIM().Update(indirim);
                }

                // Sonuc is 1 or 0 depending on the BLL return value; exceptions from either call
                // land in the catch with 99.
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deletes a discount by the integer in indirim_id, handing the BLL a new entity that
        /// carries only the ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IndirimSil()
        {
            try
            {
                // A missing or non-numeric indirim_id makes int.Parse throw, which is reported as
                // Sonuc 99.
                var indirim_id = int.Parse(HttpContext.Current.Request.Form.Get("indirim_id"));
                bool result = false;
                DRANOREL.TBL_INDIRIM _indirim = new DRANOREL.TBL_INDIRIM();
                _indirim.ID = indirim_id;
                result = new BLL_INDIRIM().Delete(_indirim);
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Pages through discounts filtered by the search text aranan against ADI or the string
        /// form of ORAN, ignoring case.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IndirimListesi()
        {
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                int _skip = int.Parse(HttpContext.Current.Request.Form.Get("skip"));
                int _take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                // An empty aranan matches every row. For example, aranan "10" matches names
                // containing "10" and rates such as 10 or 110. With skip 20 and take 10, filtered
                // rows 21 to 30 are returned.
                List<DRANOREL.TBL_INDIRIM> tIndirim = new BLL_INDIRIM().GetAll(a=>aranan == string.Empty ? true  : a.ADI.ToLower().Contains(aranan.ToLower()) || a.ORAN.ToString().ToLower().Contains(aranan.ToLower())).Skip(_skip).Take(_take).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = tIndirim;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the cash register whose ID equals kasa_id, read from the posted form.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KasaGetirByID()
        {
            try
            {
                var kasa_id = int.Parse(HttpContext.Current.Request.Form.Get("kasa_id"));

                // FirstOrDefault leaves SonucObject null when no register has that ID.
                DRANOREL.TBL_KASA kasa = new BLL_KASA().GetAll(a=> a.ID == kasa_id).FirstOrDefault();

                islemSonucu.SonucObject = kasa;
                return Ok(islemSonucu);

            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns every row from BLL_YAZARKASA.GetAll, unfiltered, in SonucObject.
        /// </summary>
        [HttpGet]
        public IHttpActionResult YazarKasaListele()
        {
            try
            {
                List<DRANOREL.TBL_YAZARKASA> yazarKasaList = new BLL_YAZARKASA().GetAll().ToList();

                islemSonucu.SonucObject = yazarKasaList;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Returns all cash register types from BLL_SBT_KASA_TIP in SonucObject.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KasaTuruListele()
        {
            try
            {
                List<DRANOREL.SBT_KASA_TIP> yazarKasaList = new BLL_SBT_KASA_TIP().GetAll().ToList();

                islemSonucu.SonucObject = yazarKasaList;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Saves one cash register from kasa_json and returns the saved entity together with a
        /// Turkish status message.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KasaEkleGuncelle()
        {
            try
            {
                var kasa_json = HttpContext.Current.Request.Form.Get("kasa_json");
                var kasa = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_KASA>(kasa_json);
                bool result = false;
                string _sonucMesaji = "";
                if (kasa.ID == -1)
                {
                    // New registers are always stored as active, whatever AKTIF the JSON carried.
                    kasa.AKTIF = true;
                    result = new BLL_KASA().Add(kasa);
                    _sonucMesaji = "Yeni Kasa Eklendi.";
                }
                else
                {
                    result = new BLL_KASA().Update(kasa);
                    _sonucMesaji = "Kasa bilgileri güncellendi.";
                }

                islemSonucu.Sonuc = result ? 1 : 0;
                islemSonucu.SonucMesaji = _sonucMesaji;
                // The same object passed to Add or Update is returned, so the caller sees it as it
                // stood after the BLL call.
                islemSonucu.SonucObject = kasa;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists all product types for selection lists, with Sonuc 1.
        /// </summary>
        [HttpGet]
        public IHttpActionResult UrunTipListesi()
        {
            try
            {
                List<DRANOREL.SBT_URUN_TIP> katagoriList = new BLL_URUN_TIP().GetAll().ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = katagoriList;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Adds or updates a product category from kategori_json, optionally storing a resized
        /// image sent as base64 in the form field base64.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KategoriEkleGuncelle()
        {
            try
            {
                var kategori_json = HttpContext.Current.Request.Form.Get("kategori_json");
                var kategori = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_URUN_KATEGORI>(kategori_json);
                // The ID is taken before saving and names the image folder. For a new category it
                // is -1, so the image goes under /resimler/kategoriler/-1.
                var id = kategori.ID;

                // A parent of -1 marks a top-level category and is stored as null.
                if(kategori.PARENT_ID == -1)
                {
                    kategori.PARENT_ID = null;
                }

                var base64 = HttpContext.Current.Request.Form.Get("base64");

                // With no base64 field, no file is written and RESIM keeps whatever value came in
                // the JSON.
                if (base64 != null)
                {
                    byte[] btnew = Convert.FromBase64String(base64.ToString());
                    // convert byte[] to Image
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(btnew, 0, btnew.Length);
                    ms.Write(btnew, 0, btnew.Length);
                    System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);

                    // A fresh GUID file name means each upload creates a new file instead of
                    // overwriting an earlier one.
                    string imgName = Guid.NewGuid().ToString();
                    var path = System.Web.Hosting.HostingEnvironment.MapPath("/resimler/kategoriler/" + id.ToString());
                    var directory = new System.IO.DirectoryInfo(path);
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }
                    var dosyaAdi = path + "/" + imgName + ".jpg";

                    var _width = 460;
                    // Width is fixed at 460 and height keeps the aspect ratio. For example, a 1000
                    // by 500 image has aspect 2.0, giving a 460 by 230 result.
                    float aspect = (float)image.Size.Width / (float)image.Size.Height;
                    int newHeight = Convert.ToInt32(_width / aspect);
                    System.Drawing.Bitmap newImg = new System.Drawing.Bitmap(_width, newHeight);
                    System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(newImg);
                    graph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    var ImageSize = new System.Drawing.Rectangle(0, 0, _width, newHeight);
                    graph.DrawImage(image, ImageSize);


                    // The file is saved as JPEG whatever format was uploaded, and the GDI+ objects
                    // are released only after the save.
                    newImg.Save(dosyaAdi, System.Drawing.Imaging.ImageFormat.Jpeg);
                    graph.Dispose();
                    newImg.Dispose();
                    image.Dispose();
                    // RESIM stores the site-relative path, not the physical path from MapPath, so
                    // it can be served as a URL.
                    kategori.RESIM = "/resimler/kategoriler/" + id.ToString() +"/"+ imgName + ".jpg";
                }
                bool result = false;
                // The same -1 rule picks Add or Update for the category record, after any image
                // handling has finished.
                if (kategori.ID == -1)
                {
                    result = new BLL_KATEGORI().Add(kategori);
                }
                else
                {
                    result = new BLL_KATEGORI().Update(kategori);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists products with no category, optionally narrowed by a case-insensitive match of
        /// aranan within the product name.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunKategorisiOlmayanlariListele()
        {
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                // The KATEGORI_ID null test applies in all cases; an empty aranan only drops the
                // name condition.
                List<DRANOREL.TBL_URUN> urunList = new BLL_URUN().GetAll(a=> a.KATEGORI_ID == null && (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()))).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urunList;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Assigns one category to many products: urunIDListesi holds comma-separated product IDs
        /// and alt_kategori_json supplies the category, of which only ID is used.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KategoriHizliUrunGuncelle()
        {
            try
            {
                var alt_kategori_json = HttpContext.Current.Request.Form.Get("alt_kategori_json");
                var _urunIdList = HttpContext.Current.Request.Form.Get("urunIDListesi");

                List<int> urun_id_Listesi = new List<int>();

                // Empty pieces from stray commas are skipped, so "3,7," yields the IDs 3 and 7; a
                // non-numeric piece makes int.Parse throw and the call reports 99.
                foreach (var kimlik in _urunIdList.Split(','))
                {
                    if (kimlik != "")
                    {
                        urun_id_Listesi.Add(int.Parse(kimlik));
                    }
                }

                var kategori = Newtonsoft.Json.JsonConvert.DeserializeObject<DRANOREL.TBL_URUN_KATEGORI>(alt_kategori_json);

                bool result = false;
                // Each product is loaded and updated on its own, so updates made before a failing
                // ID stay saved.
                foreach (var _urunID in urun_id_Listesi)
                {
                    var urunHareketi = new BLL_URUN().GetAll(a => a.ID == _urunID).FirstOrDefault();
                    urunHareketi.KATEGORI_ID = kategori.ID;
                    result = new BLL_URUN().Update(urunHareketi);
                }

                // result holds only the last Update's outcome, and an empty ID list leaves it
                // false, giving Sonuc 0.
                islemSonucu.Sonuc = result ? 1 : 0;
                islemSonucu.SonucMesaji = "ok";
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
    }
}
