/*
 * Serves product categories as a two-level JSON tree: active top-level categories ordered by SIRA,
 * each paired with its direct child categories. Kategoriler picks a visibility flag from the
 * posted siparis_tipi value (1 to 7) and filters the loaded categories by it, while
 * KategorilerPerakende always filters by OZEL_ALAN_3. Both methods load the categories once
 * through BLL_KATEGORI and group them in memory. They wrap the list in an IslemSonucu with Sonuc 1
 * and write it straight to the response, or write the exception with Sonuc 99 if anything throws.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Services;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// The method returns nothing; the client receives the result only through the
        /// Response.Write calls in the try and catch blocks.
        /// </summary>
        [System.Web.Services.WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void Kategoriler()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                // Defaults to 1 when siparis_tipi is absent from the posted form. A value that is
                // not an integer makes int.Parse throw, which lands in the catch and yields Sonuc
                // 99. The value is read from Request.Form, not from the query string.
                int siparisTipi = 1;
                if (Request.Form.Get("siparis_tipi") != null)
                    siparisTipi = int.Parse(Request.Form.Get("siparis_tipi"));

                List<KategoriEnt> response = new List<KategoriEnt>();

                List<TBL_URUN_KATEGORI> tumKategoriDB = new List<TBL_URUN_KATEGORI>();
                List<TBL_URUN_KATEGORI> ustKategoriler = new List<TBL_URUN_KATEGORI>();

                // Branches 1 to 7 differ only in the visibility flag added to the AKTIF filter,
                // and type 1 adds none. Any other number matches no branch, so response stays
                // empty and is still sent with Sonuc 1.
                if (siparisTipi == 1)
                {
                    // ToList runs one load of every matching category, and the parent and child
                    // grouping below works in memory over this list.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true).ToList();

                    // Top-level categories are those with no PARENT_ID, sorted by SIRA ascending;
                    // each becomes one entry of the response.
                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        // Only direct children of this parent are collected, so a category nested
                        // two levels down, or one whose parent was filtered out, appears nowhere
                        // in the response. For example, children of parent 5 with SIRA 2 and SIRA
                        // 1 come out as SIRA 1 then SIRA 2.
                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }
                else if (siparisTipi == 2)
                {
                    // Type 2 keeps only categories flagged GORUNTULE_PAKET_SERVIS; the grouping
                    // that follows is the same as for type 1.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_PAKET_SERVIS == true).ToList();

                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_PAKET_SERVIS == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }
                else if (siparisTipi == 3)
                {
                    // Type 3 keeps only categories flagged GORUNTULE_PERAKENDE, for both parents
                    // and children.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_PERAKENDE == true).ToList();

                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_PERAKENDE == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }
                else if (siparisTipi == 4)
                {
                    // Type 4 keeps only categories flagged GORUNTULE_SELF_SERVIS.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_SELF_SERVIS == true).ToList();

                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_SELF_SERVIS == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }
                else if (siparisTipi == 5)
                {
                    // Type 5 keeps only categories flagged GORUNTULE_MOBIL_SERVIS.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_MOBIL_SERVIS == true).ToList();

                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_MOBIL_SERVIS == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }
                else if (siparisTipi == 6)
                {
                    // Type 6 keeps only categories flagged GORUNTULE_AKILLI_MASA.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_AKILLI_MASA == true).ToList();

                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_AKILLI_MASA == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }
                else if (siparisTipi == 7)
                {
                    // Type 7, the last accepted value, keeps only categories flagged
                    // GORUNTULE_MOBIL_PAKET_SERVIS_UYGULAMASI.
                    tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_MOBIL_PAKET_SERVIS_UYGULAMASI == true).ToList();

                    ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                    foreach (var parentKategoriDB in ustKategoriler)
                    {
                        KategoriEnt k = new KategoriEnt();

                        List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_MOBIL_PAKET_SERVIS_UYGULAMASI == true).OrderBy(a => a.SIRA).ToList();

                        k.PARENT_KATEGORI = parentKategoriDB;
                        k.ALT_KATEGORILER = altKategoriler;

                        response.Add(k);
                    }
                }

                // Sonuc 1 marks success, and SonucObject carries the grouped list even when that
                // list is empty.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = response;

                // The whole IslemSonucu is serialized with indentation, so each KategoriEnt
                // appears with its parent TBL_URUN_KATEGORI object and its child list.
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // Sonuc 99 marks failure, and the caught exception object is placed in the result
                // and serialized, for example a FormatException from a non-numeric siparis_tipi.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Reads no form input and always filters by AKTIF and OZEL_ALAN_3; otherwise it builds the
        /// same two-level structure as Kategoriler.
        /// </summary>
        [System.Web.Services.WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KategorilerPerakende()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                List<KategoriEnt> response = new List<KategoriEnt>();

                List<TBL_URUN_KATEGORI> tumKategoriDB = new List<TBL_URUN_KATEGORI>();
                List<TBL_URUN_KATEGORI> ustKategoriler = new List<TBL_URUN_KATEGORI>();

                tumKategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.OZEL_ALAN_3 == true).ToList();

                ustKategoriler = tumKategoriDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                foreach (var parentKategoriDB in ustKategoriler)
                {
                    KategoriEnt k = new KategoriEnt();

                    // Unlike Kategoriler, the child filter checks only PARENT_ID, because the
                    // AKTIF and OZEL_ALAN_3 conditions were already applied in the initial load.
                    List<TBL_URUN_KATEGORI> altKategoriler = tumKategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID).OrderBy(a => a.SIRA).ToList();

                    k.PARENT_KATEGORI = parentKategoriDB;
                    k.ALT_KATEGORILER = altKategoriler;

                    response.Add(k);
                }

                // Same success envelope as Kategoriler: Sonuc 1 with the grouped list.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = response;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // Same failure envelope as Kategoriler: Sonuc 99 with the exception that was
                // thrown.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }
    }
}
