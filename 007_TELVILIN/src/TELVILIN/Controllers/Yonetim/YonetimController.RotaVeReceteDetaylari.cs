/*
 * Exposes admin Web API actions that delete product-to-region/section route rows, list existing
 * routes, list products that have no route, and return recipe (BOM) lines. Every action reads its
 * parameters from the posted form with int.Parse, queries through a BLL class, and writes a result
 * code into the controller's shared islemSonucu object: 1 for success, 0 when a delete removed
 * nothing, 99 with the exception attached on any failure. Responses always go through Ok, so
 * callers must inspect Sonuc rather than the HTTP status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using DRANOREL;
using DRANOREL.Entity;
using VELRILOR.Business;
using VELRILOR.View;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Deletes route rows for one section (bolum_id) across a product (kayit_tipi 1), every
        /// product in a category (2), or every product in the direct sub-categories of a parent
        /// category (3). A bolge_id of -1 widens the delete to all regions; any other kayit_tipi
        /// value deletes nothing and returns 0.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumHedefRotaSil()
        {
            try
            {
                // A missing form field makes int.Parse throw, which falls into the catch and
                // yields Sonuc 99.
                int kayitID = int.Parse(HttpContext.Current.Request.Form.Get("kayit_id"));
                int kayitTipi = int.Parse(HttpContext.Current.Request.Form.Get("kayit_tipi"));
                int bolgeID = int.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));
                int bolumID = int.Parse(HttpContext.Current.Request.Form.Get("bolum_id"));
                // Stays false unless at least one Delete call returns true, so the response is 1
                // if any row was removed. For example, three deletes returning false, true, false
                // still give 1.
                bool Sonuc = false;

                // Belirli ürün, kategori veya üst kategoriye ait ürünlerin rotalarının silinmesi sağlanır.
                // Hedef alanları -1 ile tüm bölgelerin seçilebileceği anlamına gelmektedir. Seçilen ürün bölgeye özel silinmez.
                if (bolgeID == -1)
                {
                    // Loading every region here makes each product query once per region. For
                    // example, a category of 10 products with 4 regions runs 40 route lookups.
                    List<TBL_BOLGE> bolge = new BLL_BOLGE().GetAll().ToList();

                    // Ürün bazlı rota silinmesi
                    if (kayitTipi == 1)
                    {
                        foreach (TBL_BOLGE item in bolge)
                        {
                            // In this all-regions branch every matching row for the product,
                            // region and section is deleted, not just the first.
                            List<TBL_URUN_BOLGE_BOLUM> ubb = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == item.ID && a.BOLUM_ID == bolumID).ToList();
                            if (ubb.Count > 0)
                            {
                                foreach (TBL_URUN_BOLGE_BOLUM item1 in ubb)
                                {
                                    Sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(item1);
                                }
                            }
                        }
                    }

                    // Kategori bazlı rota silinmesi
                    if (kayitTipi == 2)
                    {
                        // Only products whose KATEGORI_ID equals kayitID are covered; the
                        // category's own sub-categories are not searched.
                        List<TBL_URUN> urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kayitID).ToList();
                        if (urunler.Count > 0)
                        {
                            foreach (TBL_URUN item in urunler)
                            {
                                foreach (TBL_BOLGE item2 in bolge)
                                {
                                    List<TBL_URUN_BOLGE_BOLUM> ubb = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == item.ID && a.BOLGE_ID == item2.ID && a.BOLUM_ID == bolumID).ToList();
                                    if (ubb.Count > 0)
                                    {
                                        foreach (TBL_URUN_BOLGE_BOLUM item1 in ubb)
                                        {
                                            Sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(item1);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Üst kategori bazlı rota silinmesi
                    if (kayitTipi == 3)
                    {
                        // Üst kategoriye bağlı tüm alt kategoriler
                        List<TBL_URUN_KATEGORI> alt_kategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kayitID).ToList();
                        // Replaced with each sub-category's products at every pass of the loop
                        // below. Only direct children of kayitID are visited, so deeper categories
                        // and products sitting directly in the parent are not touched.
                        List<TBL_URUN> urunler = new List<TBL_URUN>();
                        foreach (TBL_URUN_KATEGORI kat in alt_kategoriler)
                        {
                            urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kat.ID).ToList();

                            foreach (TBL_URUN urun in urunler)
                            {
                                foreach (TBL_BOLGE item2 in bolge)
                                {
                                    List<TBL_URUN_BOLGE_BOLUM> ubb = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == item2.ID && a.BOLUM_ID == bolumID).ToList();
                                    if (ubb.Count > 0)
                                    {
                                        foreach (TBL_URUN_BOLGE_BOLUM item1 in ubb)
                                        {
                                            Sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(item1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Ürün bazlı rota silinmesi
                    if (kayitTipi == 1)
                    {
                        // With a specific region only the first matching row is fetched and
                        // deleted. Any further rows with the same product, region and section
                        // stay.
                        TBL_URUN_BOLGE_BOLUM ubb = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID).FirstOrDefault();
                        if (ubb != null)
                        {
                            Sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(ubb);
                        }
                    }

                    // Kategori bazlı rota silinmesi
                    if (kayitTipi == 2)
                    {
                        List<TBL_URUN> urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kayitID).ToList();
                        if (urunler.Count > 0)
                        {
                            foreach (TBL_URUN item in urunler)
                            {
                                // Same single-row rule as the product case, applied to each
                                // product in the category.
                                TBL_URUN_BOLGE_BOLUM ubb = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == item.ID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID).FirstOrDefault();
                                if (ubb != null)
                                {
                                    Sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(ubb);
                                }
                            }
                        }
                    }

                    // Üst kategori bazlı rota silinmesi
                    if (kayitTipi == 3)
                    {
                        List<TBL_URUN_KATEGORI> alt_kategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kayitID).ToList();
                        List<TBL_URUN> urunler = new List<TBL_URUN>();
                        foreach (TBL_URUN_KATEGORI kat in alt_kategoriler)
                        {
                            urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kat.ID).ToList();

                            foreach (TBL_URUN urun in urunler)
                            {
                                // Same single-row rule, applied per product of each direct
                                // sub-category.
                                TBL_URUN_BOLGE_BOLUM ubb = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID).FirstOrDefault();
                                if (ubb != null)
                                {
                                    Sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(ubb);
                                }
                            }
                        }
                    }

                }

                // The bool from the delete loops becomes 1 or 0; if no branch ran, it stays 0.
                islemSonucu.Sonuc = Sonuc ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // 99 marks an exception; the exception object itself travels back in the response.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists active routes for a product (kayit_tipi 1), a category (2) or a main category (3),
        /// grouped per product. Any other type yields an empty list with Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumListesiView()
        {
            try
            {
                int aramaID = int.Parse(HttpContext.Current.Request.Form.Get("arama_id"));
                int kayitTipi = int.Parse(HttpContext.Current.Request.Form.Get("kayit_tipi"));
                List<VW_URUN_BOLGE_BOLUM_YONETIM> liste = new List<VW_URUN_BOLGE_BOLUM_YONETIM>();

                if (kayitTipi == 1)
                    liste = new BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM().GetAll(a => a.URUN_ID == aramaID && a.AKTIF == true).ToList();
                if (kayitTipi == 2)
                    liste = new BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM().GetAll(a => a.KATEGORI_ID == aramaID && a.AKTIF == true).ToList();
                if (kayitTipi == 3)
                    liste = new BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM().GetAll(a => a.ANA_KATEGORI_ID == aramaID && a.AKTIF == true).ToList();

                // Groups the view rows by product id and name, so each product appears once with
                // its region/section rows under KAYITLAR, sorted by region name.
                var result = from c in liste
                             group c by new { c.URUN_ID, c.URUN_ADI }
                                 into gcs
                                 select new
                                 {
                                     // Value is read from a nullable URUN_ID; a row with a null
                                     // product id makes this throw when the query is enumerated.
                                     URUN_ID = gcs.Key.URUN_ID.Value,
                                     URUN_ADI = gcs.Key.URUN_ADI,
                                     KAYITLAR = gcs.ToList().OrderBy(a => a.BOLGE_ADI)
                                 };

                islemSonucu.Sonuc = 1;
                // The result is a deferred LINQ query ordered by product name, so the grouping
                // runs when SonucObject is enumerated, not at this line.
                islemSonucu.SonucObject = result.OrderBy(a => a.URUN_ADI);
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
        /// Deletes a single route row by its primary key (urunbolgebolum_id) and reports the Delete
        /// result as 1 or 0.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumSil()
        {
            try
            {
                int urunbolgebolumID = int.Parse(HttpContext.Current.Request.Form.Get("urunbolgebolum_id"));
                bool Sonuc = false;

                TBL_URUN_BOLGE_BOLUM urunbolgebolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.ID == urunbolgebolumID).FirstOrDefault();
                Sonuc = new BLL_URUN_BOLGE_BOLUM().Delete(urunbolgebolum);

                islemSonucu.Sonuc = Sonuc ? 1 : 0;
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
        /// Returns active products of price type 2 whose ROTA_URUN_ID is null in the unit-based
        /// view, one entry per product with its price rows attached.
        /// </summary>
        [HttpGet]
        public IHttpActionResult UrunBolgeBolumRotasizUrunleriGetir()
        {
            try
            {
                List<VW_URUN_BIRIM_BAZLI> urunler = new BLL_VIEW_URUN_BIRIM_BAZLI()
                                                .GetAll(a => a.FIYAT_TIP == 2 && a.ROTA_URUN_ID == null && a.AKTIF == true).ToList();

                // The key holds all product-level columns, so rows of one product that differ in
                // any of these fields end up in separate entries.
                var result = from c in urunler
                             group c by new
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
                                 c.KATEGORI_ADI
                             }
                               into gcs
                             select new
                             {
                                 // BIRIM_LISTESI is the first row of the group and FIYATLAR is all
                                 // of them. For example, a product with three unit rows gives one
                                 // entry with three prices.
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

                                 BIRIM_LISTESI = gcs.ToList().FirstOrDefault(),
                                 FIYATLAR = gcs.ToList(),
                             };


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

        [HttpPost]
        public IHttpActionResult ReceteDetayListesi()
        {
            try
            {
                // Passing -1 as recete_id turns the filter into true, returning the lines of every
                // recipe.
                int receteID = int.Parse(HttpContext.Current.Request.Form.Get("recete_id").ToString());

                List<VW_BOMLINE> urunler = new BLL_VIEW_BOMLINE().GetAll(a => (receteID == -1 ? true : a.BOMMASTERREF == receteID)).ToList();

                islemSonucu.Sonuc = 1;
                // Lines are sorted by LINETYPE so lines of the same type are returned together.
                islemSonucu.SonucObject = urunler.OrderBy(a => a.LINETYPE);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult UrunBazliReceteDetaylari()
        {
            try
            {
                int anaUrunID = int.Parse(HttpContext.Current.Request.Form.Get("anaUrunID").ToString());

                // Keeps only lines with LINETYPE 0 for the given main product. The later OrderBy
                // on a single key value keeps the query's order.
                List<VW_BOMLINE> urunler = new BLL_VIEW_BOMLINE().GetAll(a => a.MAINPRODREF == anaUrunID && a.LINETYPE == 0).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urunler.OrderBy(a => a.LINETYPE);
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
