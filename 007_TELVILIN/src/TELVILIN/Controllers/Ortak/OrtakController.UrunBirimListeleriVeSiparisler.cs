/*
 * Web API actions on OrtakController that read inputs from the posted form through
 * HttpContext.Current, query business-layer classes and report through the controller's
 * islemSonucu member. Two actions list products grouped with their unit rows, one from a general
 * view and one from an accounting view, returning at most 50 products. Another rewrites the status
 * of an order detail row, one lists active cari records of type 4, and one passes filter values to
 * a closed-order query. Every action sets Sonuc to 1 on success, or to 99 with the exception when
 * anything throws, and always answers through Ok.
 */
#region Imports

using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

#endregion Imports

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        [HttpPost]
        public IHttpActionResult UrunBirimReceteUrunListeView()
        {
            try
            {
                // kategori_id is required: a missing or non-numeric value makes int.Parse throw,
                // which the catch reports as 99. The value -1 turns the category filter off.
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                // Price type defaults to 2 and is replaced only when the form carries fiyat_turu;
                // an unparsable value throws into the catch.
                short fiyatTuru = 2;
                if (HttpContext.Current.Request.Form.Get("fiyat_turu") != null)
                {
                    fiyatTuru = Int16.Parse(HttpContext.Current.Request.Form.Get("fiyat_turu"));
                }


                // Search matches name or code case-insensitively, or unit barcode exactly; an
                // empty aranan skips the text filter. Example: aranan "Ab" matches a name
                // containing "ab" but only a barcode equal to "Ab".
                List<VW_URUN_BIRIM_BAZLI> _viewURUNuruns = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(u => (
                        (kategoriID == -1 ? true : u.KATEGORI_ID == kategoriID) &&
                        u.FIYAT_TIP == fiyatTuru &&
                        (aranan == "" ? true : (u.URUN_ADI.ToLower().Contains(aranan.ToLower()) || u.URUN_KODU.ToLower().Contains(aranan.ToLower()) || u.BIRIM_BARKOD == aranan))
                        )).ToList();

                // The view yields one row per product unit; grouping on every product-level column
                // folds them into one entry per product, since anonymous-type keys compare all
                // members. A product whose three units give three rows becomes one entry with
                // BIRIMLER holding the three rows and BIRIM the first of them. A row that differs
                // in any key column, such as a KDV value, starts its own group.
                var liste = _viewURUNuruns.GroupBy(c => new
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
                    c.KDV_IADE,
                    c.KDV_PERAKENDE_IADE,
                    c.KDV_PERAKENDE_SATIS,
                    c.KDV_SATINALMA,
                    c.KDV__SATIS
                }).Select(gcs => new
                {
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
                    KDV__SATIS = gcs.Key.KDV__SATIS,
                    KDV_IADE = gcs.Key.KDV_IADE,
                    KDV_PERAKENDE_IADE = gcs.Key.KDV_PERAKENDE_IADE,
                    KDV_PERAKENDE_SATIS = gcs.Key.KDV_PERAKENDE_SATIS,
                    KDV_SATINALMA = gcs.Key.KDV_SATINALMA,
                    BIRIM = gcs.ToList().FirstOrDefault(),
                    BIRIMLER = gcs.ToList(),
                });

                islemSonucu.Sonuc = 1;
                // Only the first 50 products are returned, in the order their first row appeared
                // in the query result; the limit counts products, not unit rows.
                islemSonucu.SonucObject = liste.Take(50);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Failures still go out through Ok, so callers must read Sonuc, 99 here, and
                // Exception to see them.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult UrunBirimReceteUrunListeViewMuhasebe()
        {
            try
            {
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                short fiyatTuru = 2;
                if (HttpContext.Current.Request.Form.Get("fiyat_turu") != null)
                {
                    fiyatTuru = Int16.Parse(HttpContext.Current.Request.Form.Get("fiyat_turu"));
                }


                // Same search rules as the general listing, but read from the accounting view and
                // filtered only by category and search text.
                List<VW_URUN_BIRIM_BAZLI_MUHASEBE> _viewURUNuruns = new BLL_VIEW_URUN_BIRIM_BAZLI_MUHASEBE().GetAll(u => (
                        (kategoriID == -1 ? true : u.KATEGORI_ID == kategoriID) &&
                        (aranan == "" ? true : (u.URUN_ADI.ToLower().Contains(aranan.ToLower()) || u.URUN_KODU.ToLower().Contains(aranan.ToLower()) || u.BIRIM_BARKOD == aranan))
                        )).ToList();

                // Grouping mirrors the general listing, so both actions return entries of the same
                // shape.
                var liste = _viewURUNuruns.GroupBy(c => new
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
                    c.KDV_IADE,
                    c.KDV_PERAKENDE_IADE,
                    c.KDV_PERAKENDE_SATIS,
                    c.KDV_SATINALMA,
                    c.KDV__SATIS,
                }).Select(gcs => new
                {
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
                    KDV__SATIS = gcs.Key.KDV__SATIS,
                    KDV_IADE = gcs.Key.KDV_IADE,
                    KDV_PERAKENDE_IADE = gcs.Key.KDV_PERAKENDE_IADE,
                    KDV_PERAKENDE_SATIS = gcs.Key.KDV_PERAKENDE_SATIS,
                    KDV_SATINALMA = gcs.Key.KDV_SATINALMA,
                    BIRIM = gcs.ToList().FirstOrDefault(),
                    BIRIMLER = gcs.ToList(),
                });

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste.Take(50);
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
        public IHttpActionResult OpSiparisDetaySil()
        {
            try
            {
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");


                // If no detail has this ID, FirstOrDefault yields null and the next assignment
                // throws, ending in Sonuc 99 with nothing updated.
                TBL_SIPARIS_DETAY sipDetay = new BLL_SIPARIS_DETAY().GetAll(s => s.ID == siparisDetayID).FirstOrDefault();
                // The row is kept; only its status (set to 4), the changing user, the note and
                // YAZDIRMA_BILGISI are rewritten before a single Update call.
                sipDetay.DURUM_ID = 4;
                sipDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                sipDetay.ACIKLAMA = aciklama;
                sipDetay.YAZDIRMA_BILGISI = 0;

                new BLL_SIPARIS_DETAY().Update(sipDetay);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult KuryeCariListesi()
        {
            try
            {
                // Only cari records of type 4 that are marked active are listed, without paging.
                List<VW_CARIKART> _query = new BLL_VIEW_CARI_KART().GetAll(v => v.CARI_TIP == 4 && v.AKTIF == true).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = _query;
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
        public IHttpActionResult KapaliSiparisler()
        {
            try
            {
                // Both dates are required and parsed with the server's culture; a missing or
                // malformed value throws into the catch.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                bool tarihEsGec = false;
                // Only the exact string "1" sets the flag; any other value or its absence leaves
                // it false, and the flag is passed on to the query as is.
                if (HttpContext.Current.Request.Form.Get("tarih_es_gec") == "1")
                {
                    tarihEsGec = true;
                }

                // -1 marks a filter as not given; these defaults reach KapaliSiparisler whenever
                // the matching form field is absent.
                int siparisId = -1;
                int cariID = -1;
                int istekTipi = -1;
                int baslatanPersonelID = -1;
                short senkDurumu = -1;

                // A senk_durumu of "-1" keeps the default, and siparis_id and cari_id treat an
                // empty string as absent.
                if (HttpContext.Current.Request.Form.Get("senk_durumu") != null) { if (HttpContext.Current.Request.Form.Get("senk_durumu") != "-1") { senkDurumu = short.Parse(HttpContext.Current.Request.Form.Get("senk_durumu")); } }
                if (HttpContext.Current.Request.Form.Get("siparis_id") != null) { if (HttpContext.Current.Request.Form.Get("siparis_id") != string.Empty) { siparisId = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id")); } }
                if (HttpContext.Current.Request.Form.Get("cari_id") != null) { if (HttpContext.Current.Request.Form.Get("cari_id") != string.Empty) { cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id")); } }
                // baslatan_personel_id and istek_tipi are only checked for null, so an empty
                // string here fails int.Parse and returns 99.
                if (HttpContext.Current.Request.Form.Get("baslatan_personel_id") != null) { baslatanPersonelID = int.Parse(HttpContext.Current.Request.Form.Get("baslatan_personel_id")); }
                if (HttpContext.Current.Request.Form.Get("istek_tipi") != null) { istekTipi = int.Parse(HttpContext.Current.Request.Form.Get("istek_tipi")); }


                // All filtering happens inside the business-layer method; the action only turns
                // its result into a list.
                List<KapaliSiparisVeDetaylariEnt> liste = new BLL_VIEW_AKTIF_SIPARISLER().KapaliSiparisler(siparisId, tarih1, tarih2, tarihEsGec, cariID, istekTipi, baslatanPersonelID, senkDurumu).ToList();


                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste;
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
