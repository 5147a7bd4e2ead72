/*
 * Handlers on a partial ASP.NET page that answer AJAX calls by writing JSON straight to the
 * response instead of returning a value. Each handler reads posted form fields and calls a
 * business-layer BLL_* class. It wraps the outcome in IslemSonucu, where Sonuc is 1 on success, 0
 * when an add, update or delete returns false, and 99 when an exception is caught. The handlers
 * cover stored printer records, section types, printers installed on the server machine, and two
 * product searches over the product-region-section view that group rows per product. No state is
 * shared between calls, and every handler creates fresh BLL instances.
 */
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using VELRILOR.Business;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Printing;
using System.Web.Script.Serialization;
using DRANOREL;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {

        /// <summary>
        /// Returns every stored printer record in SonucObject, with no filtering or paging.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YaziciListesi()
        {
            try
            {
                List<DRANOREL.TBL_YAZICI> yazicilar = new BLL_YAZICI().GetAll().ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = yazicilar;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                // Unlike the other handlers, this one discards the caught exception and sends a
                // fixed message, so no exception details reach the client.
                sonuc.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YaziciSil()
        {
            try
            {
                // yazici_id comes from the posted form body; a missing or non-numeric value makes
                // int.Parse throw, and the response is then Sonuc 99.
                int yaziciID = int.Parse(Request.Form.Get("yazici_id"));
                // FirstOrDefault gives null when no printer has this ID, and that value is still
                // passed to Delete.
                var silinecekYazici = new BLL_YAZICI().GetAll(a => a.ID == yaziciID).FirstOrDefault();
                bool deleteSonuc = false;
                deleteSonuc = new BLL_YAZICI().Delete(silinecekYazici);

                IslemSonucu sonuc = new IslemSonucu();
                // The Delete result maps to 1 for true and 0 for false, so a 0 means the call ran
                // but the business layer reported no deletion.
                sonuc.Sonuc = deleteSonuc == true ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                // The whole exception object is serialized into the response, unlike in
                // YaziciListesi.
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }



        //// BOLUM
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BolumTipListesi()
        {
            try
            {
                // Lists every section type with no filter.
                List<TBL_BOLUM_TIP> bolumTipleri = new BLL_BOLUM_TIP().GetAll().ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = bolumTipleri;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BolumTipiEkleGuncelle()
        {
            try
            {
                // bolumtipi_json must hold one TBL_BOLUM_TIP as JSON; a missing field or malformed
                // JSON throws and yields Sonuc 99.
                string data = Request.Form.Get("bolumtipi_json");
                TBL_BOLUM_TIP gelen = JsonConvert.DeserializeObject<TBL_BOLUM_TIP>(data);
                bool sonuc = false;
                // ID 0 marks a new record, so {"ID":0,...} is added; any other ID, such as
                // {"ID":5,...}, updates that existing record.
                if (gelen.ID == 0)
                {
                    sonuc = new BLL_BOLUM_TIP().Add(gelen);
                }
                else
                {
                    sonuc = new BLL_BOLUM_TIP().Update(gelen);
                }


                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = sonuc == true ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }


        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SistemYazicilari()
        {
            try
            {
                List<string> yaziciOzellik = new List<string>();
                // InstalledPrinters lists the printers known to the machine running this web
                // server, not those on the browser's computer; only the printer names are
                // returned.
                foreach (String printer in PrinterSettings.InstalledPrinters)
                {
                    yaziciOzellik.Add(printer);
                }

                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yaziciOzellik;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }



        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBolgeBolumSiparisListesiViewPerakende()
        {
            try
            {
                // kategori_id and bolge_id are required integers, and -1 in either one switches
                // that filter off in the queries below.
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                string aranan = Request.Form.Get("aranan");
                short pluAktif = 0;
                // take defaults to 50 and limits the number of grouped products returned, not the
                // raw view rows.
                int take = 50;
                if (Request.Form.Get("take") != null)
                    take = int.Parse(Request.Form.Get("take"));
                // plu_aktif only has an effect when the search text is empty and no category is
                // chosen. For example, plu_aktif=1, aranan="" and kategori_id=-1 keep the PLU
                // filter, but aranan="cola" resets it to 0.
                if (Request.Form.Get("plu_aktif") != null)
                {
                    pluAktif = short.Parse(Request.Form.Get("plu_aktif"));
                    if (aranan != string.Empty || kategoriID != -1)
                    {
                        pluAktif = 0;
                    }
                }


                IslemSonucu islemSonucu = new IslemSonucu();
                // The category is looked up even for -1, but it is only read when kategoriID is
                // not -1. An ID with no matching record leaves it null, so reading PARENT_ID
                // throws and the response is 99.
                TBL_URUN_KATEGORI istenenKategori = new BLL_KATEGORI().GetAll(a => a.ID == kategoriID).FirstOrDefault();
                List<VW_URUN_BOLGE_BOLUM> liste = new List<VW_URUN_BOLGE_BOLUM>();
                if (kategoriID != -1)
                {
                    // A null PARENT_ID marks a top-level category, so rows are matched on
                    // ANA_KATEGORI_ID and products from all its subcategories are included. A
                    // subcategory is matched on its own KATEGORI_ID only.
                    if (istenenKategori.PARENT_ID == null)
                    {
                        // Each "x == -1 ? true : ..." term disables its filter. The search matches
                        // name or code case-insensitively as a substring, or the barcode exactly.
                        // Rows with URUN_TIP 3 or inactive rows are always dropped, and only
                        // FIYAT_TIP 2 rows are kept.
                        liste = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                            (kategoriID == -1 ? true : a.ANA_KATEGORI_ID == istenenKategori.ID) &&
                              (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                              (pluAktif == 0 ? true : a.PLU == true) &&
                              (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                                               a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan) &&
                             a.URUN_TIP != 3 &&
                              a.AKTIF == true
                             && a.FIYAT_TIP == 2).ToList();
                    }
                    else
                    {
                        liste = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                               (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                                 (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                                   (pluAktif == 0 ? true : a.PLU == true) &&
                                 (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                                                  a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan) &&
                                a.URUN_TIP != 3 &&
                                 a.AKTIF == true
                                && a.FIYAT_TIP == 2).ToList();
                    }
                }
                else
                {
                    // kategoriID is -1 here, so the category term is always true and only region,
                    // PLU, search and the fixed conditions apply.
                    liste = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                            (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                              (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                                (pluAktif == 0 ? true : a.PLU == true) &&
                              (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                                               a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan) &&
                             a.URUN_TIP != 3 &&
                              a.AKTIF == true
                             && a.FIYAT_TIP == 2).ToList();
                }



                // The view can return several rows per product, for example one per price, so rows
                // are grouped on the product fields. Each group becomes one entry, with its first
                // row as urun_fiyat and all its rows as fiyatlar.
                var veri = liste.GroupBy(c => new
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
                })
                    .Select(gcs => new
                    {
                        urun_id = gcs.Key.URUN_ID.Value,
                        urun_adi = gcs.Key.URUN_ADI,
                        urun_kodu = gcs.Key.URUN_KODU,
                        kategori_id = gcs.Key.KATEGORI_ID,
                        urun_sira = gcs.Key.URUN_SIRA,
                        bolum_id = gcs.Key.BOLUM_ID,
                        secenekli = gcs.Key.SECENEKLI_URUN,
                        urun_resim = gcs.Key.URUN_RESIM,
                        urun_tip = gcs.Key.URUN_TIP,
                        plu = gcs.Key.PLU,
                        rating = gcs.Key.RATING,
                        kategori_adi = gcs.Key.KATEGORI_ADI,
                        urun_fiyat = gcs.ToList().FirstOrDefault(),
                        fiyatlar = gcs.ToList()
                    });
                // barkodMu is set to 1 when any returned row's BIRIM_BARKOD equals the search text
                // exactly, and it is sent separately in SonucObject_1.
                short barkodMu = 0;
                var urunGetir = liste.Where(a => a.BIRIM_BARKOD == aranan).FirstOrDefault();
                if (urunGetir != null)
                    barkodMu = 1;
                islemSonucu.SonucObject_1 = barkodMu;
                islemSonucu.Sonuc = 1;
                // Grouped products are sorted by rating, highest first, and then cut to take. With
                // take=10, the ten best-rated products are returned even if the view matched
                // hundreds of rows.
                islemSonucu.SonucObject = veri.OrderByDescending(a => a.rating).Take(take);
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }




        /// <summary>
        /// A lighter search than the one above: it has no PLU, product-type, active or price-type
        /// conditions, and it matches the search text against the product name only.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBolgeBolumSiparisListesiMobilServis()
        {
            try
            {
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                string aranan = Request.Form.Get("aranan");
                int take = 50;
                if (Request.Form.Get("take") != null)
                    take = int.Parse(Request.Form.Get("take"));

                IslemSonucu islemSonucu = new IslemSonucu();
                var istenenKategori = new BLL_KATEGORI().GetAll(a => a.ID == kategoriID).FirstOrDefault();
                List<VW_URUN_BOLGE_BOLUM> liste = new List<VW_URUN_BOLGE_BOLUM>();
                // A chosen category is matched on KATEGORI_ID alone, without expanding a top-level
                // category to its subcategories.
                if (kategoriID != -1)
                {
                    // Rows are sorted by rating before grouping; GroupBy keeps groups in the order
                    // their first row appears, so the grouped result stays in rating order.
                    liste = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                            (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                              (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&

                              (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()))
                              ).OrderByDescending(x => x.RATING).ToList();
                }
                else
                {
                    // Without a category, only the 50 highest-rated rows are kept before grouping.
                    // When a product has several rows, fewer than 50 products can come back.
                    liste = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                            (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                              (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&

                              (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()))
                              ).OrderByDescending(x => x.RATING).Take(50).ToList();
                }





                // BOLUM_ID is part of the group key, so the same product in two sections yields
                // two separate entries.
                var veri = liste.GroupBy(c => new
                {
                    c.URUN_ID,
                    c.URUN_ADI,
                    c.SECENEKLI_URUN,
                    c.URUN_RESIM,
                    c.KATEGORI_ADI,
                    c.RATING,
                    c.BOLUM_ID
                })
                    .Select(gcs => new
                    {
                        urun_id = gcs.Key.URUN_ID.Value,
                        urun_adi = gcs.Key.URUN_ADI,
                        secenekli = gcs.Key.SECENEKLI_URUN,
                        urun_resim = gcs.Key.URUN_RESIM,
                        kategori_adi = gcs.Key.KATEGORI_ADI,
                        rating = gcs.Key.RATING,
                        bolum_id = gcs.Key.BOLUM_ID,
                        urun_fiyat = gcs.ToList().FirstOrDefault(),
                        fiyatlar = gcs.ToList()
                    });

                islemSonucu.Sonuc = 1;
                // ToList runs the deferred grouping here, so all rows are grouped before
                // serialization.
                islemSonucu.SonucObject = veri.ToList();

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }



    }
}
