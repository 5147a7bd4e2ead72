/*
 * Serves a POST endpoint that returns the product category tree for one sales channel, chosen by
 * the form field siparis_tipi (1 to 7, defaulting to 1). The matching branch loads the categories
 * that are active and flagged as visible for that channel in one call, then groups them into
 * top-level categories, each with its direct subcategories, all ordered by SIRA. The groups are
 * returned inside the controller's shared islemSonucu object, whose Sonuc code tells success (1)
 * from failure (99).
 */
using VELRILOR.Business;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        [HttpPost]
        public IHttpActionResult Kategoriler()
        {
            try
            {

                // A missing siparis_tipi field selects channel 1.
                int ilgilisistem = 1;
                if (HttpContext.Current.Request.Form.Get("siparis_tipi") != null)
                {
                    // A non-numeric or empty value makes int.Parse throw, which lands in the catch
                    // block and yields Sonuc 99 rather than a fallback channel.
                    ilgilisistem = int.Parse(HttpContext.Current.Request.Form.Get("siparis_tipi"));
                }
                // If siparis_tipi matches none of the branches below, for example 9, this list
                // stays empty and the call still reports Sonuc 1.
                List<KategoriEnt> kategoriler = new List<KategoriEnt>();
                List<DRANOREL.TBL_URUN_KATEGORI> KategoriDB = new List<DRANOREL.TBL_URUN_KATEGORI>();
                List<DRANOREL.TBL_URUN_KATEGORI> parentkategoriler = new List<DRANOREL.TBL_URUN_KATEGORI>();
                // The branches differ only in which visibility flag filters the load, so at most
                // one of them runs per request.
                if (ilgilisistem == 1)//TIGX
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_SERVIS == true).ToList();
                    // Roots are categories with no PARENT_ID. For example, with root A at SIRA 2,
                    // root B at SIRA 1 and C under A, the result is B with no children, then A
                    // with C.
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null).OrderBy(a=>a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        // Children are picked from the already loaded list, so they also carry the
                        // channel's visibility flag. Only one level is returned: a category whose
                        // parent is not a root, or whose parent lacks the flag, appears in no
                        // group.
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                if (ilgilisistem == 2)//PICOS
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_PAKET_SERVIS == true).ToList();
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        // The extra AKTIF and flag checks match what the load above already
                        // required, so they keep the same set of children.
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_PAKET_SERVIS == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                if (ilgilisistem == 3)//Perakende
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_PERAKENDE == true).ToList();
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_PERAKENDE == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                if (ilgilisistem == 4)//Self Servis
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_SELF_SERVIS == true).ToList();
                    // Unlike the other branches, roots here are also checked for AKTIF. The load
                    // already required AKTIF, so the root set is unchanged.
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null && a.AKTIF == true).OrderBy(a => a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_SELF_SERVIS == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                if (ilgilisistem == 5)//Mobil Pos
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_MOBIL_SERVIS == true).ToList();
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_MOBIL_SERVIS == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                if (ilgilisistem == 6)//Akıllı Masa
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true && a.GORUNTULE_AKILLI_MASA == true).ToList();
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_AKILLI_MASA == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                if (ilgilisistem == 7)//Mobil Paket Servis Uygulama
                {
                    KategoriDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true &&  a.GORUNTULE_MOBIL_PAKET_SERVIS_UYGULAMASI == true).ToList();
                    parentkategoriler = KategoriDB.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();
                    foreach (var parentKategoriDB in parentkategoriler)
                    {
                        KategoriEnt ent = new KategoriEnt();
                        var altKat = KategoriDB.Where(a => a.PARENT_ID == parentKategoriDB.ID && a.AKTIF == true && a.GORUNTULE_MOBIL_PAKET_SERVIS_UYGULAMASI == true).OrderBy(a => a.SIRA).ToList();
                        ent.PARENT_KATEGORI = parentKategoriDB;
                        ent.ALT_KATEGORILER = altKat;
                        kategoriler.Add(ent);
                    }
                }
                // On success, Sonuc 1 carries the list of parent-and-children groups in
                // SonucObject.
                islemSonucu.Sonuc = 1; islemSonucu.SonucObject = kategoriler;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure of siparis_tipi or a failing data call,
                // is reported as Sonuc 99 with the exception attached. The HTTP status is still
                // 200 through Ok, so callers must read Sonuc to detect the error.
                islemSonucu.Sonuc = 99; islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }
    }
}
