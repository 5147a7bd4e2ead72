/*
 * An ASP.NET Web API controller behind a self-service ordering screen. It returns the self-service
 * table, saves posted order lines with their options, lists the order monitor and lists the label
 * printers. Every action fills the shared islemSonucu field and returns it with HTTP 200, and a
 * thrown exception becomes Sonuc 99 with the exception attached. OpSelfAraSatis handles each
 * posted line in turn: it saves the detail row, bumps the product's rating, then saves the option
 * rows that point at that detail. After the loop it updates the order header once.
 */
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
namespace TELVILIN.Controllers.SelfServis
{
    public class SelfServisController : ApiController
    {
        /// <summary>
        /// Each action writes its result code, payload or exception into this one instance and
        /// returns it.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        [HttpGet]
        public IHttpActionResult SelfServisMasasiGetir()
        {
            #region TRY-CATCH

            try
            {
                // SingleOrDefault returns null when no table has region -100 and throws when
                // several do, which the catch turns into Sonuc 99.
                VW_TBL_MASA masa = new BLL_VIEW_MASA().GetAll(a => a.BOLGE_ID == -100).SingleOrDefault();
                islemSonucu.Sonuc = 1; //işlem başarını sonucu
                islemSonucu.SonucObject = masa; //işlemden dönenler

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // 99 is the shared failure code, and the exception object itself goes back in the
                // response body.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
            #endregion
        }
        [HttpPost]
        public IHttpActionResult OpSelfAraSatis()
        {
            #region TRY-CATCH

            try
            {

                MELRAVEXEntities entities = new MELRAVEXEntities(BaseRepository.conStr);
                string siparis_sahibi = "";

                List<SiparisDetayVeSecenekleri> siparisDetaylar = JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(System.Web.HttpContext.Current.Request.Form.Get("siparis_detaylari_json")); // gönderilen siparişler
                // The owner name is read only when the order-lines field was posted.
                if (System.Web.HttpContext.Current.Request.Form.Get("siparis_detaylari_json") != null)
                {
                    siparis_sahibi = System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_siparis_sahibi");
                }

                List<TBL_SIPARIS_DETAY> siparisDetayKaydedilecek = new List<TBL_SIPARIS_DETAY>();
                // -1 marks nothing read yet. After the loop siparisBaslikID holds the last line's
                // SIPARIS_ID, and with an empty list it stays -1 so the header update is skipped.
                int ub_urunid = -1;
                int siparisBaslikID = -1;
                foreach (SiparisDetayVeSecenekleri siparisDetayView in siparisDetaylar)
                {
                    TBL_SIPARIS_DETAY tms = new TBL_SIPARIS_DETAY();

                    // Value throws on a line without SIPARIS_ID, which aborts the remaining lines
                    // and returns 99.
                    siparisBaslikID = siparisDetayView.SIPARIS_ID.Value; // sipariş id ataması yapıyorum

                    tms.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    tms.SIPARIS_SAHIBI = siparisDetayView.SIPARIS_DETAY_SIPARIS_SAHIBI;
                    tms.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    tms.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;
                    tms.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    // The system settings are read and parsed again for every line.
                    SBT_SISTEM SBTSistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                    Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(SBTSistem.AYAR_JSON);
                    // With self-order tracking on, the line starts at status 0 with no timestamps.
                    // Otherwise it is saved at status 2 with preparation and service times both
                    // set to now.
                    if (ayarlar.SELF_SIPARIS_TAKIBI_YAP == true)
                    {
                        tms.HAZIR_SERVIS_DURUM = 0;
                    }
                    else
                    {
                        tms.HAZIR_SERVIS_DURUM = 2;
                        tms.HAZIRLANMA_TARIHI = DateTime.Now;
                        tms.SERVIS_TARIHI = DateTime.Now;
                    }
                    tms.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    tms.KDV = siparisDetayView.KDV;
                    tms.MIKTAR = siparisDetayView.MIKTAR;
                    tms.SIPARIS_ID = siparisDetayView.SIPARIS_ID;
                    tms.TUTAR = siparisDetayView.TUTAR;
                    tms.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;
                    TBL_URUN_BIRIM urunBirimi =  new VELRILOR.Business.BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    // URUN_ID.Value and the lookups below assume the unit and its product exist. A
                    // missing one throws and ends in 99.
                    ub_urunid = urunBirimi.URUN_ID.Value;
                    TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    // A null rating counts as 1, so the first order sets it to 2. An existing 5
                    // becomes 6, once per posted line.
                    long ratingSayisi = 0;
                    if (urun.RATING.HasValue)
                    {
                        ratingSayisi = urun.RATING.Value;
                    }
                    else
                    {
                        ratingSayisi = 1;
                    }
                    urun.RATING = ratingSayisi + 1;
                    new BLL_URUN().Update(urun);

                    tms.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    tms.YAZDIRMA_BILGISI = 1;
                    tms.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    tms.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    tms.DURUM_ID = 0;
                    tms.ISLEM_TARIHI = DateTime.Now;
                    tms.BILDIRIM_DURUMU = 0;
                    // The detail is added before its options because each option row takes tms.ID
                    // as its SIPARIS_DETAY_ID.
                    new BLL_SIPARIS_DETAY().Add(tms);
                    #region SİPARİŞ DETAY SEÇENEK EKLEME

                    // Lines without an options JSON string get no option rows.
                    if (!string.IsNullOrEmpty(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON))
                    {
                        var secenekler = JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON); //seçenekleri alıyorum
                        foreach (var item in secenekler)
                        {
                            TBL_SIPARIS_DETAY_SECENEK tsds = new TBL_SIPARIS_DETAY_SECENEK();
                            tsds.FIYAT = item.OZELLIK_SECENEK_FIYAT;
                            tsds.OZELLIK_SECENEK_ID = item.OZELLIK_SECENEK_ID;
                            tsds.SIPARIS_DETAY_ID = tms.ID;
                            new BLL_SIPARIS_DETAY_SECENEK().Add(tsds);
                        }
                    }
                    #endregion

                }
                if (siparisBaslikID != -1)
                {
                    // Only the header of the last line's order is updated, with its process time
                    // set to now.
                    TBL_SIPARIS_BASLIK sb = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                    sb.T_ISLEM_TARIHI = DateTime.Now;
                    // An empty or missing owner name leaves the header's existing SIPARIS_SAHIBI
                    // unchanged.
                    if (!string.IsNullOrEmpty(siparis_sahibi))
                    {
                        sb.SIPARIS_SAHIBI = siparis_sahibi;
                    }
                    new BLL_SIPARIS_BASLIK().Update(sb);
                }
                // The response echoes the posted view objects, not the saved entities.
                islemSonucu.SonucObject = siparisDetaylar;
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;//hata işlem kodu
                islemSonucu.Exception = ex; //işlemden dönen hata
                return Ok(islemSonucu);
            }
            #endregion
        }
        [HttpGet]
        public IHttpActionResult SiparisMonutoruListele()
        {
            #region TRY-CATCH

            try
            {
                islemSonucu.Sonuc = 1;
                // The monitor list comes entirely from the business layer's
                // SelfServisSiparisMonutoru.
                islemSonucu.SonucObject = new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS().SelfServisSiparisMonutoru();
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
            #endregion
        }
        [HttpGet]
        public IHttpActionResult SelfEtiketFisiYazicilariGetir()
        {
            try
            {
                // Only printers of TIPI 5 are fetched, and the whole list is returned whatever its
                // size.
                List<TBL_YAZICI> yzls = new BLL_YAZICI().GetAll(a => a.TIPI == 5).ToList();
                islemSonucu.SonucObject = yzls;
                // Sonuc encodes the count: 2 for several printers, 1 for exactly one, 0 for none.
                // For example, three printers give 2.
                if (yzls.Count > 1)
                {
                    islemSonucu.Sonuc = 2;
                }
                else if (yzls.Count == 1)
                {
                    islemSonucu.Sonuc = 1;
                }
                else if (yzls.Count == 0)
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

    }
}
