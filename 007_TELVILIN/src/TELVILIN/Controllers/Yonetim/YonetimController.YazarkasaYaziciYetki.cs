/*
 * Web API actions for administration that work with cash register brands and models, cash
 * registers, printers, page and group permissions, the sync summary and payments still to be sent
 * to ERP. Each action reads its input from posted form fields, calls a business-layer class and
 * puts the outcome on the controller's islemSonucu object. Every action returns that object with
 * HTTP 200, even on failure. YetkiKayitListesiDoldur creates the permission rows that
 * YetkiDegistir later changes by their ID.
 */
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Returns every brand. Sonuc is not set on success here, so it keeps whatever value
        /// islemSonucu already holds, unlike most actions below, which set Basarili.
        /// </summary>
        [HttpGet]
        public IHttpActionResult YazarkasaMarkaListesi()
        {
            try
            {
                List<TBL_YAZARKASA_MARKA> liste = new BLL_YAZARKASA_MARKA().GetAll().ToList();

                islemSonucu.SonucObject = liste;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // The caught exception is discarded and only a generic message reaches the client,
                // still with HTTP 200, so callers must check Sonuc rather than the status code;
                // every catch block below follows the same pattern.
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult YazarkasaModelListesi()
        {
            try
            {
                // Int32.Parse throws when marka_id is missing or not a number, which ends in the
                // catch block with Sonuc set to Hata.
                var markaID = Int32.Parse(HttpContext.Current.Request.Form.Get("marka_id"));

                // Only models whose MARKA_ID matches are returned, and an unknown brand yields an
                // empty list rather than an error.
                List<TBL_YAZARKASA_MODEL> liste = new BLL_YAZARKASA_MODEL().GetAll(m => m.MARKA_ID == markaID).ToList();

                islemSonucu.SonucObject = liste;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Adds or updates one register from the JSON posted in kasa_json, and an ID of -1 marks a
        /// new record.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YazarKasaEkleGuncelle()
        {
            try
            {
                string kasa_json = HttpContext.Current.Request.Form.Get("kasa_json");

                TBL_YAZARKASA kasa_entity = JsonConvert.DeserializeObject<TBL_YAZARKASA>(kasa_json);

                bool sonuc = false;

                if(kasa_entity.ID == -1)
                {
                    // New registers start active, while updates keep whatever AKTIFLIK value the
                    // client sent.
                    kasa_entity.AKTIFLIK = true;
                    sonuc = new BLL_YAZARKASA().Add(kasa_entity);
                }
                else
                {
                    sonuc = new BLL_YAZARKASA().Update(kasa_entity);
                }

                islemSonucu.Sonuc = sonuc ? (int)IslemSonucu.Genel.Basarili : (int)IslemSonucu.Genel.Basarisiz;
                // The deserialized entity is echoed back so the client receives the record it
                // posted.
                islemSonucu.SonucObject = kasa_entity;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deactivates a TBL_KASA row instead of deleting it, by setting AKTIF to false.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KasaSil()
        {
            try
            {
                var kasa_id = Int32.Parse(HttpContext.Current.Request.Form.Get("kasa_id"));
                bool sonuc = false;

                // If no row has this ID, FirstOrDefault gives null and the next line throws, which
                // turns into a Hata result.
                TBL_KASA kasa = new BLL_KASA().GetAll(k => k.ID == kasa_id).FirstOrDefault();
                kasa.AKTIF = false;
                sonuc = new BLL_KASA().Update(kasa);

                islemSonucu.Sonuc = sonuc ? (int)IslemSonucu.Genel.Basarili : (int)IslemSonucu.Genel.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists the printers installed on the machine running this web application, not on the
        /// client.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SistemYazicilari()
        {
            try
            {
                List<string> sonucListe = new List<string>();
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    sonucListe.Add(printer);
                }

                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Basarili;
                islemSonucu.SonucObject = sonucListe;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Uses the same -1 convention for new records as YazarKasaEkleGuncelle, but sets no active
        /// flag and does not return the entity.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YaziciEkleGuncelle()
        {
            try
            {
                string yazici_json = HttpContext.Current.Request.Form.Get("yazici_json");

                TBL_YAZICI printer_entity = JsonConvert.DeserializeObject<TBL_YAZICI>(yazici_json);

                bool sonuc = false;

                if (printer_entity.ID == -1)
                {
                    sonuc = new BLL_YAZICI().Add(printer_entity);
                }
                else
                {
                    sonuc = new BLL_YAZICI().Update(printer_entity);
                }

                islemSonucu.Sonuc = sonuc ? (int)IslemSonucu.Genel.Basarili : (int)IslemSonucu.Genel.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Removes the printer row through Delete instead of flagging it inactive the way KasaSil
        /// does.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YaziciSil()
        {
            try
            {
                var yazici_id = Int32.Parse(HttpContext.Current.Request.Form.Get("yazici_id"));
                bool sonuc = false;

                TBL_YAZICI printer = new BLL_YAZICI().GetAll(k => k.ID == yazici_id).FirstOrDefault();

                sonuc = new BLL_YAZICI().Delete(printer);

                islemSonucu.Sonuc = sonuc ? (int)IslemSonucu.Genel.Basarili : (int)IslemSonucu.Genel.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Hands the parsed page list and permission ID to KullaniciSayfaYetkiKaydet. Success is
        /// reported whenever that call returns without throwing, because it gives back no result to
        /// check.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaYetkiKaydet()
        {
            try
            {
                var kullanici_yetki_id = Int32.Parse(HttpContext.Current.Request.Form.Get("kullanici_yetki_id"));
                var sayfalar_json = HttpContext.Current.Request.Form.Get("sayfalar_json");
                
                List<SayfaTree> sayfa_listesi = JsonConvert.DeserializeObject<List<SayfaTree>>(sayfalar_json);

                BLL_KULLANICI_SAYFA_YETKI sayfaYetkiBll = new BLL_KULLANICI_SAYFA_YETKI();
                sayfaYetkiBll.KullaniciSayfaYetkiKaydet(kullanici_yetki_id, sayfa_listesi);

                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Basarili;

                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Makes sure a TBL_YETKI row exists for every pair of permission group and permission
        /// type, then returns the group list. For example, 3 groups and 4 types give 12 lookups,
        /// and rows are inserted only for the pairs not found. Existing rows are never changed, so
        /// calling this again adds nothing new.
        /// </summary>
        [HttpGet]
        public IHttpActionResult YetkiKayitListesiDoldur()
        {
            try
            {
                List<SBT_YETKI_GRUP> listYetkiGrup = new BLL_YETKI_GRUP().GetAll().ToList();
                List<SBT_YETKI_TIP> listYetkiTip = new BLL_SBT_YETKI_TIP().GetAll().ToList();

                foreach (var yg in listYetkiGrup)
                {
                    // new short() is 0, and it is reassigned just below in both branches.
                    var yetki_durum = new short();

                    // Group ID 1 gets status 1 on each row created for it, and every other group
                    // gets 0.
                    if (yg.ID == 1)
                        yetki_durum = 1;    //Admin Tüm Yetkilere Sahip Olacağı için az default varsayılan 1 gönderelim.
                    else
                        yetki_durum = 0;

                    foreach (var yt in listYetkiTip)
                    {
                        // Runs one database query per group-type pair, so the cost grows with
                        // groups × types.
                        var yetki = new BLL_YETKI().GetAll(x => x.YETKI_TIP_ID == yt.ID && x.YETKI_GRUP_ID == yg.ID).FirstOrDefault();
                        if (yetki == null)
                        {
                            var entity = new TBL_YETKI
                            {
                                YETKI_GRUP_ID = yg.ID,
                                YETKI_TIP_ID = yt.ID,
                                YETKI_DURUM = yetki_durum,
                                AKTIF = true,
                                T_ISLEM_TARIHI = DateTime.Now
                            };
                            new BLL_YETKI().Add(entity);
                        }
                    }
                }

                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Basarili;
                islemSonucu.SonucObject = listYetkiGrup;

                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult YetkiGrupListesi()
        {
            try
            {
                List<SBT_YETKI_GRUP> listYetkiGrup = new BLL_YETKI_GRUP().GetAll().ToList();

                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Basarili;
                islemSonucu.SonucObject = listYetkiGrup;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Sets the status of one TBL_YETKI row chosen by ID and stamps the change time.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkiDegistir()
        {
            try
            {
                var yetki_id = Int32.Parse(HttpContext.Current.Request.Form.Get("yetki_id"));
                // Int16.Parse rejects values outside -32768..32767 or non-numbers, and that ends
                // in Hata.
                var yetki_durumu = Int16.Parse(HttpContext.Current.Request.Form.Get("yetki_durumu"));

                // A missing ID gives null here and a NullReferenceException on the next line,
                // reported as Hata.
                TBL_YETKI yetki = new BLL_YETKI().GetAll(x => x.ID == yetki_id).FirstOrDefault();
                yetki.YETKI_DURUM = yetki_durumu;
                yetki.T_ISLEM_TARIHI = DateTime.Now;
                // The Update result is ignored, so Basarili is reported even if it returns false.
                new BLL_YETKI().Update(yetki);

                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Basarili;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult SyncOzetBilgileriGetir()
        {
            try
            {
                // A fresh IslemSonucu is used on success, while the catch block below still writes
                // to the shared islemSonucu.
                IslemSonucu sonuc = new IslemSonucu();

                // SingleOrDefault returns null when the view has no rows and throws when it has
                // more than one, which then reports Hata.
                VW_SYNC_OZET ozet = new BLL_VIEW_SYNC_OZET().GetAll().SingleOrDefault();

                sonuc.SonucObject = ozet;
                sonuc.Sonuc = (int)IslemSonucu.Genel.Basarili;

                return Ok(sonuc);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Collects payment rows not yet synced (SENK_DURUMU null or 0) and sums them per payment
        /// type and ERP account.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ERPGonderilecekTahsilatlar()
        {
            try
            {
                var odemeTurId = Int32.Parse(HttpContext.Current.Request.Form.Get("odemeTipi"));

                // Holds the IDs of TBL_KASA rows whose TUR_ID equals the requested type, and these
                // are compared against ODEME_TIP_ID below.
                var kasaIdList = new BLL_KASA().GetAll(a => a.TUR_ID == odemeTurId).Select(a => a.ID).ToList();
                
                var tahsilatlar = new List<VW_ODEME_DETAY_ENTEGRASYON>();
                
                // For KASA_TIP.TUM every unsynced row is taken, and the kasa ID list does not
                // limit it.
                if (odemeTurId == (int)KASA_TIP.TUM)   
                    tahsilatlar = new BLL_VIEW_ODEME_DETAY_ENTEGRASYON().GetAll(a => (a.SENK_DURUMU == null || a.SENK_DURUMU == 0)).ToList();
                else
                    tahsilatlar = new BLL_VIEW_ODEME_DETAY_ENTEGRASYON().GetAll(a => (a.SENK_DURUMU == null || a.SENK_DURUMU == 0) && a.ODEME_TIP_ID > 0 && kasaIdList.Contains(a.ODEME_TIP_ID.Value)).ToList();
                

                GonderilecekTahsilatlar gelen = new GonderilecekTahsilatlar();

                // Rows (type 5, account X, 100), (5, X, 50) and (5, Y, 20) become two items: (5,
                // X, 150) and (5, Y, 20). Only the two key fields and the summed net amount are
                // filled in.
                List<VW_ODEME_DETAY_ENTEGRASYON> islenmeyi_bekleyenler = tahsilatlar.GroupBy(c => new { c.ODEME_TIP_ID, c.CARI_KART_ERP_ID })
                    .Select(gcs => new VW_ODEME_DETAY_ENTEGRASYON()
                    {
                        ODEME_TIP_ID = gcs.Key.ODEME_TIP_ID,
                        CARI_KART_ERP_ID = gcs.Key.CARI_KART_ERP_ID,
                        ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
                    }).ToList();

                gelen.tahsilatlar = islenmeyi_bekleyenler;

                // Keeps the ID of every row behind the sums, since the grouped items carry no ID.
                gelen.IDList = tahsilatlar.Select(a => a.ID).ToList(); ;

                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Basarili;
                islemSonucu.SonucObject = gelen;

                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucu.Genel.Hata;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }
    }
}
