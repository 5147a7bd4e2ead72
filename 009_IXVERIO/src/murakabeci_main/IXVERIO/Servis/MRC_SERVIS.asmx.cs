/*
 * Web methods that read posted form fields, create, update or delete product, category and
 * product-region-section records through the BLL_ classes, and write an IslemSonucu to the
 * response as indented JSON. The methods share no state; each builds fresh BLL instances per call
 * and per query. Each method wraps its work in a try/catch, and any exception, such as a missing
 * or non-numeric field, turns into Sonuc 99 with the exception attached. Otherwise most methods
 * reply Sonuc 1 or 0, taken from the boolean returned by their Add, Update or Delete calls.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Services;
using System.Web.UI;
using System.Web.Services;
using ZEN_DAL;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
        // Ürün Bölge Bolum Hedef Rota Sil
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBolgeBolumHedefRotaSil()
        {
            // Deletes product-region-section rows for one bolum_id, where kayit_tipi sets the
            // scope of kayit_id: 1 is a single product, 2 is every product whose KATEGORI_ID
            // equals it, and 3 is every product in categories whose PARENT_ID equals it. A
            // bolge_id of -1 repeats the work for each region in TBL_BOLGE, and any other value
            // targets only that region.
            try
            {
                // All four fields must be posted integers, because the values are read from
                // Request.Form. A missing field gives null to int.Parse, and a non-numeric one
                // fails to parse; both throw, and the catch answers with Sonuc 99.
                int kayitID = int.Parse(Request.Form.Get("kayit_id"));
                int kayitTipi = int.Parse(Request.Form.Get("kayit_tipi"));
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                int bolumID = int.Parse(Request.Form.Get("bolum_id"));
                // Combined with |= below, so the reply is 1 when at least one Delete returned
                // true. If nothing matched, it stays false and the reply is 0.
                bool sonuc = false;

                IslemSonucu iSonuc = new IslemSonucu();

                    if (bolgeID == -1)
                    {
                    // Loaded once and reused by every kayitTipi branch below, so each product
                    // costs one GetAll query per region.
                    List<TBL_BOLGE> bolgeler = new BLL_BOLGE().GetAll().ToList();

                    if (kayitTipi == 1)
                    {
                        foreach (TBL_BOLGE bolge in bolgeler)
                        {
                            // Every row for this product, region and section is collected, so
                            // duplicates are all deleted, not just the first.
                            List<TBL_URUN_BOLGE_BOLUM> urunBolgeBolumList =
                                 (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolge.ID && a.BOLUM_ID == bolumID).ToList();

                            if (urunBolgeBolumList.Count > 0)
                            {
                                // Bölge Bölüm Hedef Sil
                                foreach (TBL_URUN_BOLGE_BOLUM urunBolgeBolum in urunBolgeBolumList)
                                {
                                    sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                                }
                            }

                        }
                    }

                    if (kayitTipi == 2)
                    {
                        List<TBL_URUN> urunList_ = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == kayitID).ToList();

                        if (urunList_.Count > 0)
                        {
                            foreach (TBL_URUN urun in urunList_)
                            {
                                foreach (TBL_BOLGE bolge in bolgeler)
                                {
                                    List<TBL_URUN_BOLGE_BOLUM> urunBolgeBolumList =
                                     (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolge.ID && a.BOLUM_ID == bolumID).ToList();

                                    if (urunBolgeBolumList.Count > 0)
                                    {
                                        // Bölge Bölüm Hedef Sil
                                        foreach (TBL_URUN_BOLGE_BOLUM urunBolgeBolum in urunBolgeBolumList)
                                        {
                                            sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                                        }
                                    }

                                }
                            }
                        }
                    }

                    if (kayitTipi == 3)
                    {
                        // Only direct children of kayitID are read, so products placed in kayitID
                        // itself or in deeper descendants are not touched. Example: with category
                        // 5 under 1 and category 7 under 5, a kayitID of 1 reaches the products of
                        // 5 only.
                        List<TBL_URUN_KATEGORI> katList_ = (new BLL_KATEGORI()).GetAll(a => a.PARENT_ID == kayitID).ToList();

                        List<TBL_URUN> urunList_ = new List<TBL_URUN>();                        
                        foreach (TBL_URUN_KATEGORI kat in katList_)
                        {
                            // Replaced for each child category, so while the inner loops run it
                            // holds only that category's products.
                            urunList_ = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == kat.ID).ToList();

                            foreach (TBL_URUN urun in urunList_)
                            {
                                foreach (TBL_BOLGE bolge in bolgeler)
                                {
                                    List<TBL_URUN_BOLGE_BOLUM> urunBolgeBolumList =
                                     (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolge.ID && a.BOLUM_ID == bolumID).ToList();

                                    if (urunBolgeBolumList.Count > 0)
                                    {
                                        foreach (TBL_URUN_BOLGE_BOLUM urunBolgeBolum in urunBolgeBolumList)
                                        {
                                            sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                                        }
                                    }

                                }
                            }
                        }

                    }

                }

                    else // Bölge Bölük Seçili ise
                    {
                    // With a concrete region, only the first matching row per product is deleted,
                    // via FirstOrDefault, whereas the -1 branch deletes every match.
                    if (kayitTipi == 1)
                    {
                        // A product with no row for this region and section gives null and is
                        // skipped by the check below.
                        TBL_URUN_BOLGE_BOLUM urunBolgeBolum = (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID).FirstOrDefault();

                        if(urunBolgeBolum != null)
                        {
                            sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                        }
                    }

                    if (kayitTipi == 2)
                    {
                        List<TBL_URUN> urunList_ = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == kayitID).ToList();

                        if (urunList_.Count > 0)
                        {
                            foreach (TBL_URUN urun in urunList_)
                            {
                                TBL_URUN_BOLGE_BOLUM urunBolgeBolum =(new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID).FirstOrDefault();

                                if (urunBolgeBolum != null)
                                {
                                    sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                                }

                            }
                        }

                    }

                    if (kayitTipi == 3)
                    {
                        List<TBL_URUN_KATEGORI> katList_ = (new BLL_KATEGORI()).GetAll(a => a.PARENT_ID == kayitID).ToList();

                        List<TBL_URUN> urunList_ = new List<TBL_URUN>();
                        foreach (TBL_URUN_KATEGORI kat in katList_)
                        {
                            urunList_ = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == kat.ID).ToList();

                            foreach (TBL_URUN urun in urunList_)
                            {
                                TBL_URUN_BOLGE_BOLUM urunBolgeBolum = (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID).FirstOrDefault();

                                if (urunBolgeBolum != null)
                                {
                                   sonuc |= new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                                }
                                    
                                }
                            }
                        }

                    }

                    // Example: two rows found, where the first Delete returns false and the second
                    // true, give sonuc true and Sonuc 1.
                    iSonuc.Sonuc = sonuc ? 1 : 0;

                    Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                // Sonuc 99 is the failure code used by every method here, and the caught exception
                // object is serialized into the reply.
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Ürün bölge bölüm sil
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBolgeBolumSil()
        {
            try
            {
                // Targets one row by its own ID rather than by product, region and section.
                int urunbolgebolumID = int.Parse(Request.Form.Get("urunbolgebolum_id"));

                bool sonuc = false;

                TBL_URUN_BOLGE_BOLUM urunbolgebolum =
                    (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.ID == urunbolgebolumID).FirstOrDefault();

                // The reply is 1 or 0, straight from this single Delete.
                sonuc = new BLL_URUN_BOLGE_BOLUM().Delete(urunbolgebolum);

                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));                


            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Ürün bölge boluma tüm bölge bölüm sil
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBolgeBolumTemizle()
        {
            try
            {
                int urunID = int.Parse(Request.Form.Get("urun_id"));

                bool sonuc = false;

                // Selects every region-section row of the product, whatever its region or section.
                List<TBL_URUN_BOLGE_BOLUM> urunBolgeBolumList = (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urunID).ToList();

                foreach(TBL_URUN_BOLGE_BOLUM urunBolgeBolum in urunBolgeBolumList)
                {
                    // Assigned rather than ORed, so the reply reflects only the last Delete, and a
                    // product with no rows answers 0.
                    sonuc = new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                }                

                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));


            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Kategorisi olmayan ürünleri listeler
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunKategorisiOlmayanlariListele()
        {
            try
            {
                // Selects products whose KATEGORI_ID is null. The entities are returned inside
                // SonucObject, and Sonuc is 1 even when the list is empty.
                var urunlerList = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == null).ToList();

                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 1;
                iSonuc.SonucObject = urunlerList;

                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));

            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Hızlı kategori ürün güncelleme
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KategoriHizliUrunGuncelle()
        {
            try
            {
                // alt_kategori_json is a serialized TBL_URUN_KATEGORI, of which only ID is used
                // below. urunIDListesi is a comma-separated string of product IDs.
                string jsonKategori = Request.Form.Get("alt_kategori_json");
                string urunIDListesi = Request.Form.Get("urunIDListesi");

                List<int> urunIDList = new List<int>();

                // Ürün id listesini int listeye labilmek için for ile dönüyoruz
                foreach (string urunID in urunIDListesi.Split(','))
                {
                    // Empty pieces are skipped, so "3,8," or "3,,8" both yield [3, 8]. Any other
                    // non-numeric piece throws, and the reply is Sonuc 99.
                    if (urunID != "")
                        urunIDList.Add(int.Parse(urunID));
                }

                TBL_URUN_KATEGORI kategori = JsonConvert.DeserializeObject<TBL_URUN_KATEGORI>(jsonKategori);

                bool sonuc = false;

                foreach (int _urunID in urunIDList)
                {
                    TBL_URUN urun = (new BLL_URUN()).GetAll(a => a.ID == _urunID).FirstOrDefault();
                    // Each product is moved into the posted category with its own Update, one
                    // product at a time in list order.
                    urun.KATEGORI_ID = kategori.ID;
                    // Assigned rather than ORed, so sonuc holds only the last Update's result, and
                    // an empty ID list replies 0.
                    sonuc = (new BLL_URUN()).Update(urun);
                }
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = sonuc ? 1 : 0;
                // SonucMesaji is "ok" whatever value Sonuc holds.
                iSonuc.SonucMesaji = "ok";

                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// For each product in kategori_id, adds a row for bolge_id and bolum_id unless the product
        /// already has a row in that region. The check ignores the section, so a product already
        /// placed in another section of the same region is left unchanged.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void asdasd()
        {
            try
            {
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                int bolumID = int.Parse(Request.Form.Get("bolum_id"));

                bool sonuc = false;

                IslemSonucu iSonuc = new IslemSonucu();

                List<TBL_URUN> urunList_ = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == kategoriID).ToList();

                foreach (TBL_URUN urun in urunList_)
                {
                    TBL_URUN_BOLGE_BOLUM urunBolgeBolum =
                     (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID).FirstOrDefault();

                    if (urunBolgeBolum == null)
                    {
                        TBL_URUN_BOLGE_BOLUM urunBolgeBolumNew = new TBL_URUN_BOLGE_BOLUM();
                        urunBolgeBolumNew.URUN_ID = urun.ID;
                        urunBolgeBolumNew.BOLGE_ID = bolgeID;
                        urunBolgeBolumNew.BOLUM_ID = bolumID;

                        sonuc = new BLL_URUN_BOLGE_BOLUM().Add(urunBolgeBolumNew);
                    }

                    // Written inside the loop, so the reply carries sonuc as it stands after the
                    // last product. sonuc only changes when an Add runs, so a skipped product
                    // keeps the value from the product before it.
                    iSonuc.Sonuc = sonuc ? 1 : 0;
                         
                }
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Kategori Bölge Bolum sil
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KategoriBolgeBolumSil()
        {
            try
            {
                // No region wildcard applies here: bolge_id is matched literally, so -1 finds only
                // rows stored with that value.
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                int bolumID = int.Parse(Request.Form.Get("bolum_id"));

                bool sonuc = false;

                List<TBL_URUN> urunList_ = (new BLL_URUN()).GetAll(a => a.KATEGORI_ID == kategoriID).ToList();

                foreach (TBL_URUN urun in urunList_)
                {
                    List<TBL_URUN_BOLGE_BOLUM> urunBolgeBolumList =
                     (new BLL_URUN_BOLGE_BOLUM()).GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID && a.BOLUM_ID == bolumID ).ToList();

                    foreach (TBL_URUN_BOLGE_BOLUM urunBolgeBolum in urunBolgeBolumList)
                    {
                        // Assigned rather than ORed, so the reply is the last Delete's result, and
                        // 0 when no row matched.
                        sonuc = new BLL_URUN_BOLGE_BOLUM().Delete(urunBolgeBolum);
                    }
                }


                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(iSonuc, Formatting.Indented));
            }
        }





    }
}
