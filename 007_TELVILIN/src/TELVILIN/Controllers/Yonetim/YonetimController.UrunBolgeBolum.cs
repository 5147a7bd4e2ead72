/*
 * Assigns a BOLUM_ID to products per BOLGE by inserting TBL_URUN_BOLGE_BOLUM rows from posted form
 * fields. kayit_tipi picks the target products: 1 is one active product, 2 is the active products
 * of one category, and 3 is the active products of every category whose PARENT_ID is kayit_id.
 * bolge_id picks one BOLGE, or, when it is -1, every row BLL_BOLGE returns. Each product/BOLGE
 * pair is looked up first and inserted only when no row exists, so existing BOLUM values are never
 * changed. The outcome and any message are written into islemSonucu, which is returned through Ok
 * on every path, exceptions included.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        #region URUN_BOLGE_BOLUM                
        /// <summary>
        /// The result code comes from addResult, and each Add call overwrites it, so in the
        /// multi-row cases it reflects the last insert. When nothing is inserted, it stays false
        /// and Basarisiz is reported: this covers every pair already being mapped, an unknown
        /// kayit_tipi, or no matching products.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumEkleGuncelle()
        {
            try
            {
                // int.Parse throws on a missing or non-numeric field. The catch below reports that
                // as the Exception result code, not as an HTTP error.
                int kayitID = int.Parse(HttpContext.Current.Request.Form.Get("kayit_id"));
                int kayitTip = int.Parse(HttpContext.Current.Request.Form.Get("kayit_tipi"));
                int bolgeID = int.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));
                int bolumID = int.Parse(HttpContext.Current.Request.Form.Get("bolum_id"));

                // Starts false, so any path that inserts nothing ends as Basarisiz.
                bool addResult = false;

                //Conditions
                if (bolgeID != -1)
                {
                    //Only ID (-1) is for All branches
                    if (kayitTip == 1) //Product
                    {
                        // The lookup matches on product and BOLGE only, not on BOLUM, so a pair
                        // can hold one row. Posting a different bolum_id for a pair that is
                        // already mapped is rejected rather than updating the row.
                        TBL_URUN_BOLGE_BOLUM urunBolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolgeID).FirstOrDefault();
                        if (urunBolgeBolum == null)
                        {
                            // The product must exist and be AKTIF. An unknown ID and an inactive
                            // product both fall to the deactivated message below.
                            TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == kayitID && a.AKTIF == true).FirstOrDefault();
                            if (urun != null)
                            {
                                //Add New
                                TBL_URUN_BOLGE_BOLUM newUrunBolgeBolum = new TBL_URUN_BOLGE_BOLUM
                                {
                                    URUN_ID = kayitID,
                                    BOLGE_ID = bolgeID,
                                    BOLUM_ID = bolumID
                                };
                                addResult = new BLL_URUN_BOLGE_BOLUM().Add(newUrunBolgeBolum);
                            }
                            else 
                            {
                                addResult = false;
                                islemSonucu.SonucMesaji = "Bu ürün şuanda deaktif durumda. Aktif olmayan ürün için rota tanımlanamaz.";
                            }
                        }
                        else
                        {
                            addResult = false;
                            islemSonucu.SonucMesaji = "Belirtilen bölge için mevcut bir rota belirtilmiş. Bölgenin birden fazla rotası olamaz.";
                        }
                    }
                    
                    // The kayitTip checks are separate ifs, but their values are exclusive, so at
                    // most one block runs. Any other value runs none of them and leaves addResult
                    // false.
                    if (kayitTip == 2) //Category
                    {
                        //--- Get Products
                        List<TBL_URUN> urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kayitID && a.AKTIF == true).ToList();
                        // An empty list means the category has no products or none of them is
                        // AKTIF; the message covers both cases.
                        if (urunler.Count > 0)
                        {
                            foreach (TBL_URUN urun in urunler)//Get products in Category
                            {
                                //--- Add roat to each products
                                TBL_URUN_BOLGE_BOLUM bolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID).FirstOrDefault();
                                // Existing pairs are skipped without a message, so a category post
                                // only fills the gaps. For example, with 5 active products of
                                // which 2 are already mapped for this BOLGE, 3 rows are added.
                                if (bolgeBolum == null)
                                {
                                    TBL_URUN_BOLGE_BOLUM newUrunBolgeBolum = new TBL_URUN_BOLGE_BOLUM
                                    {
                                        URUN_ID = urun.ID,
                                        BOLGE_ID = bolgeID,
                                        BOLUM_ID = bolumID
                                    };
                                    addResult = new BLL_URUN_BOLGE_BOLUM().Add(newUrunBolgeBolum);
                                }
                            }
                        }
                        else
                        {
                            addResult = false;
                            islemSonucu.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";
                        }
                    }

                    // Only direct children (PARENT_ID == kayitID) are searched. Products placed in
                    // the parent category itself, or in deeper levels, are not included.
                    if (kayitTip == 3) //Parent Category
                    {
                        //--- Get Alt Categories
                        List<TBL_URUN_KATEGORI> kategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kayitID).ToList();
                        // This empty list is replaced on every iteration; it only declares the
                        // variable reused for each child category.
                        List<TBL_URUN> urunler = new List<TBL_URUN>();
                        foreach (TBL_URUN_KATEGORI kat in kategoriler)//Get products in Category
                        {
                            //--- Get Products
                            urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kat.ID && a.AKTIF == true).ToList();
                            if (urunler.Count > 0)
                            {
                                foreach (TBL_URUN urun in urunler)//Get products in Category
                                {
                                    //--- Add route to each products
                                    TBL_URUN_BOLGE_BOLUM bolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID).FirstOrDefault();
                                    if (bolgeBolum == null)
                                    {
                                        TBL_URUN_BOLGE_BOLUM newUrunBolgeBolum = new TBL_URUN_BOLGE_BOLUM
                                        {
                                            URUN_ID = urun.ID,
                                            BOLGE_ID = bolgeID,
                                            BOLUM_ID = bolumID
                                        };
                                        addResult = new BLL_URUN_BOLGE_BOLUM().Add(newUrunBolgeBolum);
                                    }
                                }
                            }
                            else
                            {
                                // The message is set for each empty child category and never
                                // cleared. It can therefore remain in the response even when other
                                // children produced inserts and the result is Basarili.
                                islemSonucu.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";
                            }
                        }
                    }
                }
                else
                {
                    // Every BOLGE row is loaded up front without a filter and reused by whichever
                    // kayitTip block runs below.
                    List<TBL_BOLGE> bolgeler = new BLL_BOLGE().GetAll().ToList();

                    if (kayitTip == 1) //Product
                    {
                        TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == kayitID && a.AKTIF == true).FirstOrDefault();
                        // Unlike the single-BOLGE path, a missing or inactive product here sets no
                        // message; the response is simply Basarisiz.
                        if (urun != null)
                        {
                            foreach (TBL_BOLGE bolge in bolgeler) //Branch
                            {
                                //Check if branch have atlready that product rota
                                TBL_URUN_BOLGE_BOLUM urunBolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolge.ID).FirstOrDefault();
                                if (urunBolgeBolum == null)
                                {
                                    //Add New
                                    TBL_URUN_BOLGE_BOLUM newUrunBolgeBolum = new TBL_URUN_BOLGE_BOLUM
                                    {
                                        URUN_ID = kayitID,
                                        BOLGE_ID = bolge.ID,
                                        BOLUM_ID = bolumID
                                    };
                                    addResult = new BLL_URUN_BOLGE_BOLUM().Add(newUrunBolgeBolum);
                                }
                            }
                        }
                    }

                    if (kayitTip == 2) //Category
                    {
                        //--- Get Products
                        List<TBL_URUN> urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kayitID && a.AKTIF == true).ToList();
                        if (urunler.Count > 0)
                        {
                            foreach (TBL_URUN urun in urunler)//Get products in Category
                            {
                                //--- Add roat to each products
                                foreach (TBL_BOLGE bolge in bolgeler) //Branch
                                {
                                    //Check if branch have atlready that product rota
                                    TBL_URUN_BOLGE_BOLUM urunBolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolge.ID).FirstOrDefault();
                                    if (urunBolgeBolum == null)
                                    {
                                        TBL_URUN_BOLGE_BOLUM newUrunBolgeBolum = new TBL_URUN_BOLGE_BOLUM
                                        {
                                            URUN_ID = urun.ID,
                                            BOLGE_ID = bolge.ID,
                                            BOLUM_ID = bolumID
                                        };
                                        addResult = new BLL_URUN_BOLGE_BOLUM().Add(newUrunBolgeBolum);
                                    }
                                }
                            }
                        }
                        else
                        {
                            addResult = false;
                            islemSonucu.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";
                        }
                    }

                    if (kayitTip == 3) //Parent Category
                    {
                        //--- Get Alt Categories
                        List<TBL_URUN_KATEGORI> kategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kayitID).ToList();
                        List<TBL_URUN> urunler = new List<TBL_URUN>();
                        foreach (TBL_URUN_KATEGORI kat in kategoriler)//Get products in Category
                        {
                            //--- Get Products in Alt Categories
                            urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kat.ID && a.AKTIF == true).ToList();
                            if (urunler.Count > 0)
                            {
                                foreach (TBL_URUN urun in urunler)//Get products in Category
                                {
                                    //--- Add roat to each products
                                    foreach (TBL_BOLGE bolge in bolgeler) //Branch
                                    {
                                        // This is the same per-pair existence check as in the
                                        // single-BOLGE case. Reposting an identical request
                                        // therefore adds nothing and ends as Basarisiz.
                                        TBL_URUN_BOLGE_BOLUM urunBolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolge.ID).FirstOrDefault();
                                        if (urunBolgeBolum == null)
                                        {
                                            TBL_URUN_BOLGE_BOLUM newUrunBolgeBolum = new TBL_URUN_BOLGE_BOLUM
                                            {
                                                URUN_ID = urun.ID,
                                                BOLGE_ID = bolge.ID,
                                                BOLUM_ID = bolumID
                                            };
                                            addResult = new BLL_URUN_BOLGE_BOLUM().Add(newUrunBolgeBolum);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                islemSonucu.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";
                            }
                        }
                    }
                }

                // Maps the last recorded insert outcome to the result code. Any message set
                // earlier is returned alongside either code.
                islemSonucu.Sonuc = addResult == true ? (int)ISLEM_SONUC_KODU.Basarili : (int)ISLEM_SONUC_KODU.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Ok is used here too, so a caller must read Sonuc and Exception, not the HTTP
                // status, to detect a failure.
                islemSonucu.Sonuc = (int)ISLEM_SONUC_KODU.Exception;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        #endregion
    }
}
