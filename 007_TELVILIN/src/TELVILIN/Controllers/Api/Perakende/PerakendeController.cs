/*
 * Exposes Web API actions for a till-style sales screen. The actions fetch the single table in
 * region -120, search and group sellable products, load a table's or order's open detail lines and
 * close the account when nothing is left to pay, pass part payments on, list receipt printers,
 * save new detail lines with their options, and reset a detail line's status. Each action reads
 * its inputs from the posted form or query through HttpContext.Current and fills the shared
 * islemSonucu envelope. Each action catches every exception and returns it with Sonuc 99.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace TELVILIN.Controllers.Perakende
{
    /// <summary>
    /// None of the actions takes bound parameters, so a form key that is missing or badly formatted
    /// makes the Parse call throw. That exception ends up in the action's catch block.
    /// </summary>
    public class PerakendeController : ApiController
    {
        /// <summary>
        /// Result envelope that every action fills and returns, except the success path of
        /// OpParcaliOdemeTutarBazli. Web API creates a controller per request by default, so the
        /// values do not carry over between calls.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        [HttpGet]
        public IHttpActionResult PerakendeMasasiGetir()
        {
            try
            {
                // SingleOrDefault gives null when no table has BOLGE_ID -120. It throws when more
                // than one does, and that is reported as Sonuc 99.
                var pm= new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == -120).SingleOrDefault();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = pm;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Errors still go out as HTTP 200 through Ok, so clients have to check Sonuc, not
                // the status code. The same pattern is used in every action below.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult UrunBolgeBolumSiparisListesiViewPerakende()
        {
            try
            {
                // kategori_id and bolge_id are required, and -1 in either one turns that filter
                // off in the queries below.
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                int bolgeID = int.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                // By default the PLU filter is off and at most 50 products are returned.
                short pluAktif = 0;
                int take = 50;
                if (HttpContext.Current.Request.Form.Get("take") != null)
                {
                    take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                }

                if (HttpContext.Current.Request.Form.Get("plu_aktif") != null)
                {
                    pluAktif = short.Parse(HttpContext.Current.Request.Form.Get("plu_aktif"));
                    // If search text or a category is given, the PLU-only filter is cleared again,
                    // so plu_aktif only narrows the unfiltered listing.
                    if (aranan != string.Empty || kategoriID != -1)
                    {
                        pluAktif = 0;
                    }
                }

                // The category row is read only to check whether it is top-level, that is whether
                // PARENT_ID is null. This decides which category column is matched below.
                var istenenKategori = new BLL_KATEGORI().GetAll(a => a.ID == kategoriID).FirstOrDefault();
                List<VW_URUN_BOLGE_BOLUM> urunlerBolge = new List<VW_URUN_BOLGE_BOLUM>();
                if (kategoriID != -1)
                {
                    // A top-level category matches on ANA_KATEGORI_ID, so products in all its
                    // subcategories are included. For example, kategoriID 5 with a null PARENT_ID
                    // returns rows with ANA_KATEGORI_ID 5 even if their KATEGORI_ID is 12. A
                    // subcategory matches KATEGORI_ID exactly.
                    if (istenenKategori.PARENT_ID == null)
                    {
                        // Each "x == -1 ? true : ..." term drops its condition when the marker
                        // value is sent. The search text is matched case-insensitively as a
                        // substring of the name, the code or the unit barcode. Rows must always be
                        // active, have FIYAT_TIP 2 and have a URUN_TIP other than 3.
                        urunlerBolge = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a => ((kategoriID == -1 ? true : a.ANA_KATEGORI_ID == istenenKategori.ID)
                                                                        && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID)
                                                                        && (pluAktif == 0 ? true : a.PLU == true)
                                                                        && (aranan == "" ? true : ((a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                                                                                                    a.URUN_KODU.ToLower().Contains(aranan.ToLower()) ||
                                                                                                    a.BIRIM_BARKOD.ToLower().Contains(aranan.ToLower()))))
                                                                        && (a.URUN_TIP != 3 && a.AKTIF == true && a.FIYAT_TIP == 2)
                        )).ToList();
                    }
                    else
                    {
                        urunlerBolge = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a => ((kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID)
                                                                        && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID)
                                                                        && (pluAktif == 0 ? true : a.PLU == true)
                                                                        && (aranan == "" ? true : ((a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                                                                                                    a.URUN_KODU.ToLower().Contains(aranan.ToLower()) ||
                                                                                                    a.BIRIM_BARKOD.ToLower().Contains(aranan.ToLower()))))
                                                                        && (a.URUN_TIP != 3 && a.AKTIF == true && a.FIYAT_TIP == 2)
                        )).ToList();
                    }
                }
                else
                {
                    // With kategoriID -1 the category term is always true, so only the region,
                    // PLU, search and fixed conditions apply.
                    urunlerBolge = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a => ((kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID)
                                                                        && (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID)
                                                                        && (pluAktif == 0 ? true : a.PLU == true)
                                                                        && (aranan == "" ? true : ((a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                                                                                                    a.URUN_KODU.ToLower().Contains(aranan.ToLower()) ||
                                                                                                    a.BIRIM_BARKOD.ToLower().Contains(aranan.ToLower()))))
                                                                        && (a.URUN_TIP != 3 && a.AKTIF == true && a.FIYAT_TIP == 2)
                    )).ToList();
                }


                // Rows with the same product fields collapse into one entry. All matching rows
                // stay in BIRIM_VIEW, and the first of them is also exposed as TEMSILCI. This
                // LINQ-to-objects query is deferred and only runs when the response is enumerated.
                var gruplanmisUrunler = urunlerBolge.GroupBy(c => new { c.URUN_ID, c.URUN_ADI, c.URUN_KODU, c.KATEGORI_ID, c.URUN_SIRA, c.BOLUM_ID, c.SECENEKLI_URUN, c.URUN_RESIM, c.URUN_TIP, c.PLU, c.KATEGORI_ADI, c.RATING })
                            .Select(gcs => new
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
                                RATING = gcs.Key.RATING,
                                KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                                TEMSILCI = gcs.ToList().FirstOrDefault(),
                                BIRIM_VIEW = gcs.ToList()
                            });
                
                     
                short mk_barkod = 0;
                // mk_barkod becomes 1 only when some row's BIRIM_BARKOD equals the search text
                // exactly, with case taken into account. The flag is returned in SonucObject_1.
                var birimView= urunlerBolge.Where(a => a.BIRIM_BARKOD == aranan).FirstOrDefault(); ;
                if (birimView != null)
                {
                    mk_barkod = 1;
                }
                islemSonucu.SonucObject_1 = mk_barkod;
                islemSonucu.Sonuc = 1;
                // Products are ordered by RATING from highest to lowest before Take, so the limit
                // counts grouped products, not rows. For example, take 50 over 120 rows belonging
                // to 40 products returns all 40. OpPerakendeAraSatis increases RATING on each
                // sale.
                islemSonucu.SonucObject = gruplanmisUrunler.OrderByDescending(a => a.RATING).Take(take);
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
        public IHttpActionResult OpSiparisDetaySiparisBazli()
        {
            try
            {
                // siparis_id -1 switches the lookup from one order to all active details of the
                // table given by masa_id. masa_id and siparis_baslik_durum_id are parsed in either
                // case, and a status above 255 makes byte.Parse throw.
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                }
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                byte srBaslikDurumID = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                // siparis_tip and islem_tip default to 1 when they are not posted.
                int siparisTip = 1;
                if (HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparisTip = int.Parse(HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                int islemTip = 1;
                if (HttpContext.Current.Request.Form.Get("islem_tip") != null)
                {
                    islemTip = int.Parse(HttpContext.Current.Request.Form.Get("islem_tip"));
                }

                // ssr stays 1 unless the closing branch below changes it, so an open balance
                // always returns Sonuc 1.
                int ssr = 1;
                List<VW_SIPARIS_DETAY> sparisDetaylari = new List<VW_SIPARIS_DETAY>();
                List<VW_SIPARIS_DETAY> sparisDetaylariIkramIade = new List<VW_SIPARIS_DETAY>();
                if (siparisID != -1)
                {
                    // Each case fetches two lists, the regular active details and a separate set
                    // that is returned untouched in SonucObject_1.
                    sparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);
                    sparisDetaylariIkramIade = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDIkramIade(siparisID);
                }
                else
                {
                    sparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                    sparisDetaylariIkramIade = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylariIkramIade(masaID);
                }


                // Adds up MIKTAR minus ODENEN_MIKTAR over the regular details, giving the unpaid
                // quantity. For example, lines of 3 with 1 paid and 2 with 2 paid give 2. The
                // value is returned as text in SonucMesaji.
                double hesapTutar = sparisDetaylari.Select(a => (a.MIKTAR.Value - a.ODENEN_MIKTAR)).Sum();                

                //Hesap Kapatam Akışı
                //Sipariş detay sayısı 0 ise ve hesabı kapat diye akış gelirse
                if (hesapTutar<=0)
                {
                    // Only siparisTip 1 can close the account. Any other type with nothing left
                    // returns Sonuc 2 without calling HesabiKapat.
                    if (siparisTip == 1)
                    {
                        if (islemTip == 2) // 2 hesabı kapat
                        {
                            // siparisID may be -1 here when the details were loaded by table, and
                            // masaID is passed alongside it.
                            var kapatmaSonucu = new BLL_SIPARIS_BASLIK().HesabiKapat(siparisID, masaID, kullaniciID, 
                                                            1, 
                                                            0, (byte)srBaslikDurumID, 1, -1);
                            
                            // The business layer's code is shifted up by one, so a closing result
                            // of 1 is returned as Sonuc 2.
                            ssr = kapatmaSonucu.Sonuc + 1;
                            
                        }
                        else if(islemTip == 1)
                        {
                            // An islemTip other than 1 or 2 also leaves ssr at 1.
                            ssr = 1;
                        }                        
                    }
                    else
                    {
                        ssr = 2;
                    }
                }
                islemSonucu.Sonuc = ssr;
                islemSonucu.SonucMesaji = hesapTutar.ToString();
                islemSonucu.SonucObject = sparisDetaylari;
                islemSonucu.SonucObject_1 = sparisDetaylariIkramIade;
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
        public IHttpActionResult OpParcaliOdemeTutarBazli()
        {
            try
            {
                // The client sends the selected detail lines as a JSON array. The amount is parsed
                // with the invariant culture, so "12.50" uses a dot whatever the server culture
                // is.
                List<VW_SIPARIS_DETAY> secilenDetaylar = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));
                int odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tipi"));
                Decimal odenecekTutar = Decimal.Parse(HttpContext.Current.Request.Form.Get("odenecek_tutar"), CultureInfo.InvariantCulture);
                int islemYapilacak = 1;
                if (HttpContext.Current.Request.Form.Get("islem_yapilacak") != null)
                {
                    islemYapilacak = int.Parse(HttpContext.Current.Request.Form.Get("islem_yapilacak"));
                }
                // All payment work happens in ParcaliOdemeTutarBazli. On success its result object
                // is returned in place of islemSonucu.
                var odemeSonucu = new BLL_VIEW_SIPARIS_DETAY().ParcaliOdemeTutarBazli(secilenDetaylar, odemeTipi, odenecekTutar, islemYapilacak);
                // Replaces any message the business layer set with the requested amount as text.
                odemeSonucu.SonucMesaji=odenecekTutar.ToString();
                return Ok(odemeSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult HesapFisiYazicilariGetir()
        {
            try
            {
                // Sonuc tells the client how many TIPI 2 printers exist, capped at 2. It gives 0
                // for none, 1 for exactly one and 2 for several, and the list itself is in
                // SonucObject.
                var hesapYazicilar = new BLL_YAZICI().GetAll(a => a.TIPI == 2).ToList();
                islemSonucu.SonucObject = hesapYazicilar;
                if (hesapYazicilar.Count > 1)
                {
                    islemSonucu.Sonuc = 2;
                }
                else if (hesapYazicilar.Count == 1)
                {

                    islemSonucu.Sonuc = 1;
                }
                else if (hesapYazicilar.Count == 0)
                {
                    islemSonucu.Sonuc = 0;
                }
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
        public IHttpActionResult OpPerakendeAraSatis()
        {
            try
            {
                MELRAVEXEntities melraVexEntities = new MELRAVEXEntities(BaseRepository.conStr);
                // Each posted item becomes one new detail line. The loop writes each row on its
                // own call, one by one.
                List<SiparisDetayVeSecenekleri> siparisDetailleri = JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));
                List<TBL_SIPARIS_DETAY> siparisDetaylari = new List<TBL_SIPARIS_DETAY>();                
                int siparisBaslikID = -1;
                int ub_urunid = -1;
                foreach (SiparisDetayVeSecenekleri siparisDetayView in siparisDetailleri)
                {
                    var siparisDetay = new TBL_SIPARIS_DETAY();
                    // siparisBaslikID is overwritten on each item, so the header updated at the
                    // end belongs to the last item. An empty list leaves -1 and skips that update.
                    siparisBaslikID = siparisDetayView.SIPARIS_ID.Value;
                    siparisDetay.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    siparisDetay.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    siparisDetay.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;
                    siparisDetay.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    siparisDetay.HAZIR_SERVIS_DURUM = 0;
                    siparisDetay.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    siparisDetay.KDV = siparisDetayView.KDV;
                    siparisDetay.MIKTAR = siparisDetayView.MIKTAR;
                    siparisDetay.SIPARIS_ID = siparisDetayView.SIPARIS_ID;
                    siparisDetay.TUTAR = siparisDetayView.TUTAR;
                    siparisDetay.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;

                    // The unit row is read only to find its product, whose RATING goes up by one
                    // per detail line, not by quantity. A null rating is taken as 1 and stored as
                    // 2, and 7 becomes 8.
                    var usbirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = usbirim.URUN_ID.Value;
                    var urun = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    long rating;
                    if (urun.RATING.HasValue)
                    {
                        rating = urun.RATING.Value;
                    }
                    else
                    {
                        rating = 1; 
                    }
                    urun.RATING = rating + 1;
                    new BLL_URUN().Update(urun);

                    siparisDetay.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    // New lines start with fixed values for print, status and notification state,
                    // and the current server time.
                    siparisDetay.YAZDIRMA_BILGISI = 1;
                    siparisDetay.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    siparisDetay.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    siparisDetay.DURUM_ID = 0;
                    siparisDetay.ISLEM_TARIHI = DateTime.Now;
                    siparisDetay.BILDIRIM_DURUMU = 0;
                    // The options below store siparisDetay.ID as their parent key, so they are
                    // written only after this Add.
                    new BLL_SIPARIS_DETAY().Add(siparisDetay);


                    // Options are parsed only when the option JSON is not exactly the empty
                    // string. Each selected option becomes one option row carrying its own price.
                    if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                    {
                        List<SP_URUN_BIRIM_OZELLIK_Result> urunOzeSec = JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);

                        foreach (SP_URUN_BIRIM_OZELLIK_Result urunOzelSec in urunOzeSec)
                        {
                            var sd_secenek = new TBL_SIPARIS_DETAY_SECENEK();
                            sd_secenek.FIYAT = urunOzelSec.OZELLIK_SECENEK_FIYAT; //Secenek Fiyatı
                            sd_secenek.OZELLIK_SECENEK_ID = urunOzelSec.OZELLIK_SECENEK_ID;
                            sd_secenek.SIPARIS_DETAY_ID = siparisDetay.ID;
                            new BLL_SIPARIS_DETAY_SECENEK().Add(sd_secenek);
                        }
                    }                    
                }

                // The header's T_ISLEM_TARIHI is set to the current time once, after all lines are
                // saved.
                if (siparisBaslikID != -1)
                {
                    var siparisBas = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                    siparisBas.T_ISLEM_TARIHI = DateTime.Now;
                    new BLL_SIPARIS_BASLIK().Update(siparisBas);
                }

                // The posted list is echoed back as the result.
                islemSonucu.SonucObject = siparisDetailleri;
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucMesaji = string.Empty;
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
        public IHttpActionResult OpSiparisDetayIkramEtGeriAl()
        {
            try
            {
                // siparis_detay_id and kullanici_id are required. aciklama is taken as sent and
                // may be null when the key is missing.
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");
                var siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                
                // Only lines with DURUM_ID 2 whose product has URUN_TIP 12 get extra cleanup.
                // Every other line just has its fields reset below.
                if (siparisDetay.DURUM_ID == 2)
                {
                    var ub = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetay.URUN_BIRIM_ID).SingleOrDefault();
                    var urun = new BLL_URUN().GetAll(a => a.ID == ub.URUN_ID).SingleOrDefault();
                    if (urun.URUN_TIP == 12)
                    {
                        // SPECODE2 holds the detail ID as text, so the ID is converted before the
                        // query. SingleOrDefault throws if more than one stock line carries it.
                        string detayID = siparisDetay.ID.ToString();
                        var stline = new BLL_LG_001_01_STLINE().GetAll(a => a.SPECODE2 == detayID).SingleOrDefault();
                        if (stline != null)
                        {
                            new BLL_LG_001_01_STLINE().Delete(stline);
                        }
                    }
                }

                // Whatever the earlier status was, the line goes back to DURUM_ID 0. The acting
                // user is recorded, and the old ACIKLAMA is replaced with the posted one.
                siparisDetay.DURUM_ID = 0;
                siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                siparisDetay.ACIKLAMA = aciklama;
                new BLL_SIPARIS_DETAY().Update(siparisDetay);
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
    }
}
