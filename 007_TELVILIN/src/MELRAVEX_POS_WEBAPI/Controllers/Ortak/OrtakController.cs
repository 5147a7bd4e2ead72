/*
 * Serves point-of-sale HTTP endpoints that read request form fields, query or update order,
 * payment, product and user data through the BLL_* classes, and write the outcome into the shared
 * islemSonucu object returned with Ok. Every action follows the same pattern: parsing or data
 * errors fall into the catch block, which sets Sonuc to 99 and attaches the exception. Otherwise
 * Sonuc is 1, except OpOdemeGeriAl, which can return 0. The product search builds a filtered SQL
 * query over VW_URUN_BOLGE_BOLUM and groups the rows per product. The order-line actions load a
 * TBL_SIPARIS_DETAY row by id, change fields and save it back.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Globalization;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        /// <summary>
        /// Returns up to "take" products (default 50), grouped per product, filtered by category,
        /// region, search text, customer group and PLU flag. It also sets SonucObject_1 to 1 when a
        /// row's barcode equals the search text exactly.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumSiparisListesiView()
        {
            try
            {
                // A value of -1 for kategori_id or bolge_id means no filter on that column. A
                // missing or non-numeric value throws and ends in the catch block.
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                short plu_aktif = 0;
                int rowCount = 50;
                if (HttpContext.Current.Request.Form.Get("take") != null)
                {
                    rowCount = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                }
                if (HttpContext.Current.Request.Form.Get("plu_aktif") != null)
                {
                    plu_aktif = short.Parse(HttpContext.Current.Request.Form.Get("plu_aktif"));
                    // The PLU-only filter applies only when there is no search text and no
                    // category. A null aranan is also not equal to string.Empty, so it resets the
                    // flag too.
                    if (aranan != string.Empty || kategoriID != -1)
                    {
                        plu_aktif = 0;
                    }
                }
                string cariGrupKodu = "";
                if (HttpContext.Current.Request.Form.Get("cariGrupKodu") != null)
                {
                    cariGrupKodu = HttpContext.Current.Request.Form.Get("cariGrupKodu");
                }
                // Loaded so the category filter can tell a top-level category (PARENT_ID null)
                // from a subcategory. A kategori_id with no matching row leaves this null.
                var kategoriInfo = (from a in new BLL_KATEGORI().GetAll(a => a.ID == kategoriID) select a).FirstOrDefault();
                List<VW_URUN_BOLGE_BOLUM> veriler = new List<VW_URUN_BOLGE_BOLUM>();
                MELRAVEXEntities _ctx = new MELRAVEXEntities(BaseRepository.conStr);
                List<string> lstNameValues = new List<string>();
                List<object> parametreler = new List<object>();
                if (kategoriID != -1)
                {
                    // A top-level category matches every product under it through ANA_KATEGORI_ID.
                    // A subcategory matches only its own KATEGORI_ID.
                    lstNameValues.Add(kategoriInfo.PARENT_ID == null ? "ANA_KATEGORI_ID=" + kategoriInfo.ID.ToString() : "KATEGORI_ID = " + kategoriID.ToString());
                }
                if (bolgeID != -1)
                {
                    lstNameValues.Add("BOLGE_ID=" + bolgeID.ToString());
                }
                if (plu_aktif == 1)
                {
                    lstNameValues.Add("PLU = 'true'");
                }
                if (cariGrupKodu != "")
                {
                    // Rows with an empty or null group code count as valid for every customer
                    // group, so they are kept alongside the requested group.
                    lstNameValues.Add("(CARI_GRUP_KODU=@cariGrupKodu OR CARI_GRUP_KODU='' OR CARI_GRUP_KODU is null)");
                    parametreler.Add(new SqlParameter("@cariGrupKodu", cariGrupKodu));
                }
                if (aranan != "")
                {
                    // The search text is wrapped in % and passed as a parameter, so it matches
                    // anywhere in the name, code or barcode.
                    lstNameValues.Add("(URUN_ADI like @aranan or URUN_KODU like @aranan or BIRIM_BARKOD like @aranan)");
                    parametreler.Add(new SqlParameter("@aranan", "%" + aranan + "%"));
                }
                // This condition is always added, so the WHERE clause is never empty even when no
                // optional filter was given.
                lstNameValues.Add("(URUN_TIP != 3 or URUN_TIP is null) and AKTIF='true' and FIYAT_TIP=2");
                // Region id -130 selects only type-5 products. Every other region excludes them.
                if (bolgeID == -130)
                {
                    lstNameValues.Add("(URUN_TIP = 5)");
                }
                else
                {
                    lstNameValues.Add("(URUN_TIP != 5)");
                }
                // The clauses are joined with "and". For example, kategori_id=5 (a subcategory),
                // bolge_id=-1 and empty aranan and cariGrupKodu give "where KATEGORI_ID = 5 and
                // (URUN_TIP != 3 or URUN_TIP is null) and AKTIF='true' and FIYAT_TIP=2 and
                // (URUN_TIP != 5)".
                veriler = _ctx.Database.SqlQuery<VW_URUN_BOLGE_BOLUM>("select * from VW_URUN_BOLGE_BOLUM where " + string.Join(" and ", lstNameValues), parametreler.ToArray()).ToList();
                // The view can return several rows for one product. Rows that share all these
                // product fields become one entry. URUN_MENU is the row with the lowest ONCELIK,
                // URUN_MENU_DETAY holds every row, and URUN_DETAY_ID is the URUN_MENU value of the
                // group's first row.
                var result = from c in veriler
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
                                 c.KATEGORI_ADI,
                                 c.RATING,
                                 c.KDV__SATIS,
                                 c.KDV_SATINALMA,
                             } into gcs
                             select new
                             {
                                 // .Value throws when URUN_ID is null in a row. Because this is a
                                 // deferred in-memory query, that would surface when the result is
                                 // enumerated.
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
                                 RATING = gcs.Key.RATING,
                                 KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                                 KDV_SATINALMA = gcs.Key.KDV_SATINALMA,
                                 KDV__SATIS = gcs.Key.KDV__SATIS,
                                 URUN_MENU = gcs.OrderBy(a => a.ONCELIK).ToList().FirstOrDefault(),
                                 URUN_MENU_DETAY = gcs.ToList(),
                                 URUN_DETAY_ID = gcs.FirstOrDefault().URUN_MENU,
                             };
                short URUN_VAR = 0;
                // This is an exact barcode comparison against the already filtered rows, unlike
                // the SQL's partial LIKE match.
                var urun = (from a in veriler where a.BIRIM_BARKOD == aranan select a).FirstOrDefault();
                if (urun != null)
                {
                    URUN_VAR = 1;
                }
                islemSonucu.SonucObject_1 = URUN_VAR;
                islemSonucu.Sonuc = 1;
                // A category id below 1, including -1, sorts by RATING descending. Otherwise the
                // category's own URUN_SIRA order is used, and rowCount caps the list.
                islemSonucu.SonucObject = kategoriID < 1 ? result.OrderByDescending(a => a.RATING).Take(rowCount) : result.OrderBy(a => a.URUN_SIRA).Take(rowCount);
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Overwrites the unit price of one order line.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetayBirimFiyatGuncelle()
        {
            try
            {
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                // Parsed with the invariant culture, so "12.50" means 12.5 whatever the server
                // locale is. A missing line id leaves siparisDetay null, so the next assignment
                // throws.
                decimal gelen_fiyat = decimal.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_yeni_birim_fiyat"), CultureInfo.InvariantCulture);
                var siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                siparisDetay.BIRIM_FIYAT = gelen_fiyat;
                new BLL_SIPARIS_DETAY().Update(siparisDetay);
                islemSonucu.Sonuc = 1;
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Resets an order line to DURUM_ID 0 and records the user and note. If the line was in
        /// state 2 and its product is type 12, the matching LG_001_01_STLINE row is deleted first.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetayIkramEtGeriAl()
        {
            try
            {
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullanici_id = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");
                var siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                if (siparisDetay.DURUM_ID == 2)
                {
                    // The order line reaches its product through its unit record. SingleOrDefault
                    // throws if more than one row matches.
                    TBL_URUN_BIRIM URUN_BIRIM = (from a in new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetay.URUN_BIRIM_ID) select a).SingleOrDefault();
                    TBL_URUN URUN = (new BLL_URUN()).GetAll(a => a.ID == URUN_BIRIM.URUN_ID).SingleOrDefault();
                    if (URUN.URUN_TIP == 12)
                    {
                        string detayID = siparisDetay.ID.ToString();
                        // The stock line is found through SPECODE2, which holds the order-line id
                        // as text, so the id is converted to a string before the comparison.
                        LG_001_01_STLINE siparisUrunLineBilgisi = (new BLL_LG_001_01_STLINE().GetAll(a => a.SPECODE2 == detayID).SingleOrDefault());
                        if (siparisUrunLineBilgisi != null)
                        {
                            new BLL_LG_001_01_STLINE().Delete(siparisUrunLineBilgisi);
                        }
                    }

                }
                // These fields are set and saved for every state, not only state 2.
                siparisDetay.DURUM_ID = 0;
                siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullanici_id;
                siparisDetay.SATIR_OZEL_ACIKLAMA = aciklama;
                new BLL_SIPARIS_DETAY().Update(siparisDetay);
                islemSonucu.Sonuc = 1;
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Deletes every payment-detail row linked to any line of the given order, and returns the
        /// rows that were deleted.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpOdemeGeriAl()
        {
            try
            {
                bool sonucBilgisi = false;
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));

                // This issues one query per order line to gather its payment details into a single
                // list.
                List<TBL_SIPARIS_DETAY> tbL_SIPARIS_DETAYs = (from a in new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisID) select a).ToList();
                List<TBL_ODEME_DETAY> tbL_ODEME_DETAYs = new List<TBL_ODEME_DETAY>();
                foreach (var siparisDetay in tbL_SIPARIS_DETAYs)
                {
                    List<TBL_ODEME_DETAY> tbL_ODEME_DETAY_Temp = (from a in new BLL_ODEME_DETAY().GetAll(a => a.SIPARISDETAY_ID == siparisDetay.ID) select a).ToList();
                    foreach (var odeme in tbL_ODEME_DETAY_Temp)
                    {
                        tbL_ODEME_DETAYs.Add(odeme);
                    }
                }
                if (tbL_ODEME_DETAYs.Count > 0)
                {
                    foreach (var odeme in tbL_ODEME_DETAYs)
                    {
                        // Each call overwrites sonucBilgisi, so the reported result reflects only
                        // the last deletion.
                        sonucBilgisi = new BLL_ODEME_DETAY().Delete(odeme);
                    }
                }
                // An order with no payment rows leaves sonucBilgisi false, so Sonuc is 0 rather
                // than 1.
                islemSonucu.Sonuc = sonucBilgisi ? 1 : 0;
                islemSonucu.SonucObject = tbL_ODEME_DETAYs;

            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Stores a discount amount and campaign type on one order line. The amount is parsed with
        /// the invariant culture. Nothing else on the line is recalculated here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetayIndirimUygula()
        {
            try
            {
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                decimal UYGULANACAK_INDIRIM_TUTARI = decimal.Parse(HttpContext.Current.Request.Form.Get("indirim_uygulanacak_tutar"), CultureInfo.InvariantCulture);
                short kampanyaTuru = short.Parse(HttpContext.Current.Request.Form.Get("kampanyaTuru"));
                var siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                siparisDetay.UYGULANACAK_INDIRIM_TUTARI = UYGULANACAK_INDIRIM_TUTARI;
                siparisDetay.KAMPANYA_TURU = kampanyaTuru;
                new BLL_SIPARIS_DETAY().Update(siparisDetay);
                islemSonucu.Sonuc = 1;
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Returns every TBL_BOLUM row with no filter.
        /// </summary>
        [HttpGet]
        public IHttpActionResult BolumListesi()
        {
            try
            {
                List<TBL_BOLUM> bolums = (from a in new BLL_BOLUM().GetAll() select a).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = bolums;
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Returns all customer types except the one with ID 6.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CariTipListele()
        {
            try
            {
                List<SBT_CARITIP> cariTipleri = (from a in new BLL_SBT_CARI_TIP().GetAll(a => a.ID != 6) select a).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = cariTipleri;
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
        /// <summary>
        /// Returns one page of active users, ordered by YETKI_GRUP, with Skip and Take applied
        /// after ordering.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KullaniciListesi()
        {
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                int skip = int.Parse(HttpContext.Current.Request.Form.Get("skip"));
                int take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                // An empty aranan turns the text filter into true. Otherwise the search is
                // case-insensitive: both sides are lower-cased, and a match in either the user
                // name or the full name is enough.
                var result = (from a in (new BLL_VIEW_KULLANICI().GetAll(a => ((aranan == string.Empty) ? true : (a.KULLANICI_ADI.ToLower().Contains(aranan.ToLower()) || a.ADI_SOYADI.ToLower().Contains(aranan.ToLower()))) && a.AKTIFLIK == true))
                              orderby a.YETKI_GRUP
                              select a).Skip(skip).Take(take).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = result;
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
            }
            return Ok(islemSonucu);
        }
    }
}
