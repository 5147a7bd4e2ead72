/*
 * Three JSON endpoints that read form fields, query product views through business-layer classes,
 * group the rows per product and write an IslemSonucu result, serialized as indented JSON,
 * straight into the response. On success each method sets Sonuc to 1. Any exception is caught and
 * answered with Sonuc 99 and a new exception that carries only the original message. The methods
 * share no state; each call builds its own BLL instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using Newtonsoft.Json;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL.Entity;
using DRANOREL;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Transactions;
using EntityFramework.Utilities;
using VELRILOR;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
       
        /// <summary>
        /// Lists products for a category and region, with an optional PLU flag and search text. A
        /// value of -1 for kategori_id or bolge_id disables that filter. Rows are grouped into
        /// products, sorted by rating with the highest first, and cut to `take` groups.
        /// SonucObject_1 reports whether the search text matched a barcode exactly.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBolgeBolumSiparisListesiView()
        {
            try
            {

                // kategori_id and bolge_id are required: int.Parse throws on a missing or
                // non-numeric value, and control goes to the catch block, which answers with Sonuc
                // 99.
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                // An empty string turns off the text filter in every query below.
                string aranan = Request.Form.Get("aranan");
                short pluAktif = 0;
                int take = 50;

                if (Request.Form.Get("take") != null)
                {
                    take = int.Parse(Request.Form.Get("take"));
                }
                // plu_aktif is kept only when there is no search text and no category. For
                // example, plu_aktif=1 with aranan="" and kategori_id=-1 stays 1, but the same
                // request with kategori_id=5 resets it to 0.
                if (Request.Form.Get("plu_aktif") != null)
                {
                    pluAktif = short.Parse(Request.Form.Get("plu_aktif"));

                    if (aranan != string.Empty || kategoriID != -1)
                    {
                        pluAktif = 0;
                    }
                }

                IslemSonucu sonuc = new IslemSonucu();
                // With -1 this lookup can give null. The result is only dereferenced in the branch
                // where kategoriID is not -1.
                TBL_URUN_KATEGORI istenenKategori = new BLL_KATEGORI().GetAll(a => a.ID == kategoriID).FirstOrDefault();    //id -1 ise tüm menüde ara
                List<VW_URUN_BOLGE_BOLUM> urunListesi = new List<VW_URUN_BOLGE_BOLUM>();

                if (kategoriID != -1)
                {
                    // A category with no PARENT_ID is matched through ANA_KATEGORI_ID rather than
                    // KATEGORI_ID, so rows are selected by their main-category column.
                    if (istenenKategori.PARENT_ID == null) //ana kategoriye göre listeleme
                    {
                        // Every branch applies the same fixed filters: URUN_TIP not 3, AKTIF true
                        // and FIYAT_TIP 2. The text filter compares name and code
                        // case-insensitively, and the barcode only by exact equality.
                        urunListesi = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                            (kategoriID == -1 ? true : a.ANA_KATEGORI_ID == istenenKategori.ID) &&
                            (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                            (pluAktif == 0 ? true : a.PLU == true) &&
                            (aranan == "" ? true :
                            a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)
                            && a.URUN_TIP != 3 && a.AKTIF == true && a.FIYAT_TIP == 2).ToList();
                    }
                    else //ara kategoriye göre listeleme
                    {
                        urunListesi = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                            (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                            (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                            (pluAktif == 0 ? true : a.PLU == true) &&
                            (aranan == "" ? true :
                            a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)
                            && a.URUN_TIP != 3 && a.AKTIF == true && a.FIYAT_TIP == 2).ToList();
                    }
                }
                else //tüm menüde arama
                {
                    // Here kategoriID is -1, so the category clause is always true and the search
                    // covers every category.
                    urunListesi = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                          (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                          (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                          (pluAktif == 0 ? true : a.PLU == true) &&
                          (aranan == "" ? true :
                          a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)
                          && a.URUN_TIP != 3 && a.AKTIF == true && a.FIYAT_TIP == 2).ToList();
                }

                // The grouping key holds URUN_ID plus descriptive columns, so rows that differ
                // only in other columns, such as the unit or barcode, fold into one product.
                // ilkBirim is the first row of the group in list order.
                var q = from c in urunListesi
                        group c by new { c.URUN_ID, c.URUN_ADI, c.URUN_KODU, c.KATEGORI_ID, c.URUN_SIRA, c.BOLUM_ID, c.SECENEKLI_URUN, c.URUN_RESIM, c.URUN_TIP, c.PLU, c.KATEGORI_ADI, c.RATING } into gcs
                        select new
                        {
                            urunId = (int)gcs.Key.URUN_ID,
                            urunAdi = gcs.Key.URUN_ADI,
                            urunKodu = gcs.Key.URUN_KODU,
                            kategoriID = gcs.Key.KATEGORI_ID,
                            urunSira = gcs.Key.URUN_SIRA,
                            bolumID = gcs.Key.BOLUM_ID,
                            seceneklerVar = gcs.Key.SECENEKLI_URUN,
                            urunResim = gcs.Key.URUN_RESIM,
                            urunTip = gcs.Key.URUN_TIP,
                            PLU = gcs.Key.PLU,
                            rating = gcs.Key.RATING,
                            KategoriAdi = gcs.Key.KATEGORI_ADI,
                            ilkBirim = gcs.ToList().FirstOrDefault(),
                            tumBirimler = gcs.ToList()
                        };
                // This check runs over every fetched row, not only the groups returned, so it can
                // be 1 even when the matching product falls outside `take`.
                short aranandaBarkodVar = 0;
                var barkodVar = urunListesi.Where(a => a.BIRIM_BARKOD == aranan).FirstOrDefault();
                if (barkodVar != null)
                    aranandaBarkodVar = 1;


                sonuc.SonucObject_1 = (object)aranandaBarkodVar;
                sonuc.Sonuc = 1;
                // q is deferred, so the sort and Take run during serialization. With take 50 and
                // 120 groups, the 50 highest-rated products are returned.
                sonuc.SonucObject = q.OrderByDescending(a=>a.rating).Take(take);

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception exc)
            {
                // A fresh result is built here, so nothing partly filled in the try block leaks
                // into the error response.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = new Exception(exc.Message);

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Lists products by category (-1 for all), price type and search text. fiyat_turu defaults
        /// to 2. There is no region, active or type filter. The grouping key adds the KDV columns,
        /// and the first 50 groups are returned in the order they were formed, without sorting.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBirimReceteUrunListeView()
        {
            try
            {
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                string aranan = Request.Form.Get("aranan");
                short fiyatTuru = 2;

                if (Request.Form.Get("fiyat_turu") != null)
                    fiyatTuru = short.Parse(Request.Form.Get("fiyat_turu"));

                IslemSonucu sonuc = new IslemSonucu();
                // Unlike the order listing, a category with children is not widened to its
                // subcategories here; only an exact KATEGORI_ID match counts.
                List<VW_URUN_BIRIM_BAZLI> urunListesi = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a =>(kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && a.FIYAT_TIP == fiyatTuru 
                && (aranan == "" ? true :  a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)).ToList();

                // Because the KDV columns are part of the key, two rows of the same product with
                // different KDV values become two separate entries.
                var q = from c in urunListesi
                        group c by new { c.URUN_ID, c.URUN_ADI, c.URUN_KODU, c.KATEGORI_ID, c.URUN_SIRA, c.BOLUM_ID, c.SECENEKLI_URUN, c.URUN_RESIM, c.URUN_TIP, c.PLU, c.KATEGORI_ADI, c.KDV_IADE, c.KDV_PERAKENDE_IADE, c.KDV_PERAKENDE_SATIS, c.KDV_SATINALMA, c.KDV__SATIS } into gcs
                        select new
                        {
                            urunId = (int)gcs.Key.URUN_ID,
                            urunAdi = gcs.Key.URUN_ADI,
                            urunKodu = gcs.Key.URUN_KODU,
                            kategoriID = gcs.Key.KATEGORI_ID,
                            urunSira = gcs.Key.URUN_SIRA,
                            bolumID = gcs.Key.BOLUM_ID,
                            seceneklerVar = gcs.Key.SECENEKLI_URUN,
                            urunResim = gcs.Key.URUN_RESIM,
                            urunTip = gcs.Key.URUN_TIP,
                            PLU = gcs.Key.PLU,
                            KategoriAdi = gcs.Key.KATEGORI_ADI,
                            KDVIade = gcs.Key.KDV_IADE,
                            KDVPerakendeIade = gcs.Key.KDV_PERAKENDE_IADE,
                            KDVPerakendeSatis = gcs.Key.KDV_PERAKENDE_SATIS,
                            KDVSatinalma = gcs.Key.KDV_SATINALMA,
                            KDV__Satis = gcs.Key.KDV__SATIS,

                            ilkBirim = gcs.ToList().FirstOrDefault(),
                            tumBirimler = gcs.ToList()
                        };


                sonuc.Sonuc = 1;
                // The 50-group limit is fixed; this method reads no take field.
                sonuc.SonucObject = q.Take(50);

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = new Exception(exc.Message);

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Lists the region rows of active products. kayit_tipi chooses the column compared with
        /// arama_id: 1 uses URUN_ID, 2 uses KATEGORI_ID and 3 uses ANA_KATEGORI_ID. Any other value
        /// leaves the list empty, so the reply is Sonuc 1 with an empty array.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBolgeBolumListesiView()
        {
            try
            {

                // Both fields are required; a missing or non-numeric value throws and the method
                // answers with Sonuc 99.
                int aramaID = int.Parse(Request.Form.Get("arama_id"));
                int kayitTipi = int.Parse(Request.Form.Get("kayit_tipi")); //1 ürün
                                                                           //2 kategori
                                                                           //3 ana kategori

                List<VW_URUN_BOLGE_BOLUM_YONETIM> urunListesi = new List<VW_URUN_BOLGE_BOLUM_YONETIM>();

                // The three checks are independent and each replaces the list, but at most one can
                // match a given kayitTipi.
                if (kayitTipi == 1)
                    urunListesi = new BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM().GetAll(a => a.URUN_ID == aramaID && a.AKTIF == true).ToList();

                if (kayitTipi == 2)
                    urunListesi = new BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM().GetAll(a => a.KATEGORI_ID == aramaID && a.AKTIF == true).ToList();

                if (kayitTipi == 3)
                    urunListesi = new BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM().GetAll(a => a.ANA_KATEGORI_ID == aramaID && a.AKTIF == true).ToList();


                // Groups rows per product ID and name, with each product's region rows sorted by
                // BOLGE_ADI. The products themselves are sorted by name when the result is
                // serialized.
                var q = from c in urunListesi
                        group c by new { c.URUN_ID, c.URUN_ADI }
                    into gcs
                        select new
                        {
                            urunID = (int)gcs.Key.URUN_ID,
                            urunAdi = gcs.Key.URUN_ADI,
                            BolgeleriVar = gcs.ToList().OrderBy(a => a.BOLGE_ADI)
                        };

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = q.OrderBy(a => a.urunAdi);

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = new Exception(exc.Message);

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
    }
}
