/*
 * Web API actions for order handling: reading an order's unpaid lines, removing payment rows for a
 * detail line, resetting a line's print flag, saving confirmed order lines, splitting a payment by
 * amount and closing an account. Each action reads its inputs from posted form fields through
 * HttpContext.Current and passes the storage work to BLL_* classes. Results go back as an
 * IslemSonucu inside Ok, so the HTTP status is 200 even on failure and Sonuc carries the outcome,
 * with 99 for a caught exception. Most actions fill the islemSonucu member shared across the
 * partial class. OpParcaliOdemeTutarBazli and the close actions' success paths return the
 * IslemSonucu built by the business layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using VELRILOR.View;
using Newtonsoft.Json;
using System.Globalization;
using TELVILIN.Controllers.GetirYemek;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        /// <summary>
        /// Returns an order's active detail lines and its complimentary/return lines, with the
        /// unpaid quantity in SonucMesaji. When nothing is left unpaid, it can also close the
        /// account.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazliPerakende()
        {
            // Any parse failure lands in the catch, for example a missing siparis_id, masa_id or
            // siparis_baslik_durum_id (int.Parse(null) throws), and yields Sonuc 99.
            try
            {
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));

                // -1 is the value sent on to HesabiKapat when kullanici_id is not posted.
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                }
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                byte siparisDurumDetayID = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                // siparis_tip defaults to 1 and islem_tip to 1, so omitting both never triggers
                // the automatic close below.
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
                // onay stays 1 whenever unpaid quantity remains, so Sonuc 1 covers both "still
                // open" and "fully paid, no close requested".
                int onay = 1;

                List<VW_SIPARIS_DETAY> siparisDetaylarSiparisBazli = new List<VW_SIPARIS_DETAY>();
                List<VW_SIPARIS_DETAY> siparisDetaylarSiparisBazliIkramIADE = new List<VW_SIPARIS_DETAY>();

                // Two separate queries by the same order ID. The first list drives the unpaid
                // total; the second is only passed back as SonucObject_1.
                siparisDetaylarSiparisBazli = (new BLL_VIEW_SIPARIS_DETAY()).AktifSiparisDetayViewBySiparisID(siparisID);
                siparisDetaylarSiparisBazliIkramIADE = (new BLL_VIEW_SIPARIS_DETAY()).AktifSiparisDetayViewBySiparisIDIkramIade(siparisID);

                double toplam = siparisDetaylarSiparisBazli.Select(a => a.MIKTAR.Value-a.ODENEN_MIKTAR).Sum();

                if (toplam <= 0)
                {
                    // Only order types 1, 3 and 4 are eligible for closing here; any other type
                    // reports onay 2.
                    if (siparisTip == 1 || siparisTip == 3 || siparisTip == 4)
                    {
                        //garson işlemse hesabı kapat diyorsa otomatik kapatalım
                        if (islemTip == 2)
                        {
                            // Closes with fixed arguments: payment type 1, discount 0, current
                            // account 1 and a last argument of -1.
                            IslemSonucu islemsonucu = new BLL_SIPARIS_BASLIK().HesabiKapat(siparisID, masaID, kullaniciID, 1, 0, siparisDurumDetayID, 1, -1);
                            // Shifts the business result by one, so a HesabiKapat Sonuc of 0
                            // becomes 1 and 1 becomes 2.
                            onay = islemsonucu.Sonuc + 1;
                        }
                        else
                        {
                            onay = 1;
                        }
                    }
                    else
                    {
                        onay = 2;
                    }
                }

                islemSonucu.Sonuc = onay;
                // ToString uses the server's current culture, so the decimal separator in
                // SonucMesaji depends on server settings.
                islemSonucu.SonucMesaji = toplam.ToString();
                islemSonucu.SonucObject = siparisDetaylarSiparisBazli;
                islemSonucu.SonucObject_1 = siparisDetaylarSiparisBazliIkramIADE;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);              
            }

        }


        /// <summary>
        /// Deletes every payment detail row tied to the sipariş detay line with the posted
        /// detay_id, then returns the rows it deleted.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpOdemeGeriAlDetayBazli()
        {
            var sonuc = false;

            try
            {
                int detayID = int.Parse(HttpContext.Current.Request.Form.Get("detay_id"));
                // ID is unique per line, so this list has at most one entry; if no line matches,
                // nothing is deleted.
                var siparisDetayList = (new BLL_SIPARIS_DETAY()).GetAll(a => a.ID == detayID).ToList();
                List<DRANOREL.TBL_ODEME_DETAY> silinecekOdemeDetayList = new List<TBL_ODEME_DETAY>();
                foreach (var detay in siparisDetayList)
                {
                    var odemeDetayResult = (new BLL_ODEME_DETAY()).GetAll(a => a.SIPARISDETAY_ID == detay.ID).ToList();
                    foreach (var item in odemeDetayResult)
                    {
                        silinecekOdemeDetayList.Add(item);
                    }
                    
                }

                // sonuc keeps only the last Delete's result, so Sonuc reflects the final row. With
                // no payment rows it stays false and Sonuc is 0.
                if (silinecekOdemeDetayList.Count >0)
                {
                    foreach (var item in silinecekOdemeDetayList)
                    {
                        sonuc = new BLL_ODEME_DETAY().Delete(item);                     
                    }
                }

                islemSonucu.Sonuc = sonuc ? 1 : 0;
                // The list is returned even if some deletes returned false.
                islemSonucu.SonucObject = silinecekOdemeDetayList;
                return Ok(islemSonucu);
            }

            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Sets the detail line's YAZDIRMA_BILGISI back to 0 and saves it. 0 is also the value
        /// OpSiparisiOnayla stores when yazdirma_bilgisi is not posted.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisiTekrarYazdir()
        {
            var sonuc = false;

            try
            {
                int siparisDetayID = int.Parse(HttpContext.Current.Request.Form.Get("detay_id"));
                // An unknown detay_id gives null here; the next line then throws and the catch
                // returns Sonuc 99.
                TBL_SIPARIS_DETAY siparisDetay = (new BLL_SIPARIS_DETAY()).GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                siparisDetay.YAZDIRMA_BILGISI = 0;

                sonuc = (new BLL_SIPARIS_DETAY()).Update(siparisDetay);
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                return Ok(islemSonucu);
            }

            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Saves the posted order lines as new TBL_SIPARIS_DETAY rows together with their chosen
        /// options. It bumps each ordered product's RATING and then refreshes the order header and
        /// its table record.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisiOnayla()
        {
            try
            {
                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);
                // siparis_detaylari_json is required; a missing field or bad JSON throws and
                // yields Sonuc 99.
                var siparisDetaylari = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));
                // Without paket_aciklamalari_json this default instance is what gets copied into a
                // type-2 header below.
                PaketServisOnAciklama onaciklama = new PaketServisOnAciklama();
                byte yazdirmaBilgisi = 0;
                if (HttpContext.Current.Request.Form.Get("yazdirma_bilgisi") != null)
                {
                    yazdirmaBilgisi = byte.Parse(HttpContext.Current.Request.Form.Get("yazdirma_bilgisi"));
                }

                if (HttpContext.Current.Request.Form.Get("paket_aciklamalari_json") != null)
                {
                    onaciklama = Newtonsoft.Json.JsonConvert.DeserializeObject<PaketServisOnAciklama>(HttpContext.Current.Request.Form.Get("paket_aciklamalari_json"));
                }

                string siparisSahibi = null;
                if (HttpContext.Current.Request.Form.Get("siparis_baslik_siparis_sahibi") != null)
                {
                    siparisSahibi = HttpContext.Current.Request.Form.Get("siparis_baslik_siparis_sahibi");
                }

                List<DRANOREL.TBL_SIPARIS_DETAY> siparisDetayYaziciYollandi = new List<TBL_SIPARIS_DETAY>();
                var ub_urunid = -1;
                // Holds the SIPARIS_ID of the last processed line, so the header update uses the
                // last line's order. An empty list leaves -1 and skips the header update entirely.
                int siparisBaslikID = -1;
                string sipariste_fiyat_yazdir = HttpContext.Current.Request.Form.Get("sipariste_fiyat_yazdir");
                foreach (var siparisDetayView in siparisDetaylari)
                {
                    TBL_SIPARIS_DETAY siparisDetay = new TBL_SIPARIS_DETAY();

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
                    siparisDetay.UYGULANACAK_INDIRIM_TUTARI = siparisDetayView.UYGULANACAK_INDIRIM_TUTARI;
                    // True only for the exact string "1"; a missing field or any other value
                    // stores false.
                    siparisDetay.OZEL_ALAN_3 = (sipariste_fiyat_yazdir == "1") ? true : false;
                    siparisDetay.KAMPANYA_TURU = siparisDetayView.KAMPANYA_TURU;
                    siparisDetay.KAMPANYA_DETAY_ID = siparisDetayView.KAMPANYA_DETAY_ID;
                    //rating değerini urun tablosuna ekle
                    var ubinfo = (new BLL_URUN_BIRIM()).GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = ubinfo.URUN_ID.Value;
                    var urunnesnesi = (new BLL_URUN()).GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    // A null RATING is treated as 1 before incrementing, so a product's first
                    // recorded order stores 2; an existing 5 becomes 6. The rating is written once
                    // per line, before the line itself is added.
                    long rating = 0;
                    if (urunnesnesi.RATING != null)
                    {
                        rating = urunnesnesi.RATING.Value;
                    }
                    else
                    {
                        rating = 1;
                    }
                    urunnesnesi.RATING = rating + 1;
                    (new BLL_URUN()).Update(urunnesnesi);




                    //////Rating değeri eklendi///////////
                    siparisDetay.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;

                    // The same print flag, ISLEM_TARIHI and status 0 values go to every line in
                    // this request.
                    siparisDetay.YAZDIRMA_BILGISI = yazdirmaBilgisi;
                    siparisDetay.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    siparisDetay.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    siparisDetay.DURUM_ID = 0;
                    siparisDetay.ISLEM_TARIHI = DateTime.Now;
                    siparisDetay.BILDIRIM_DURUMU = 0;
                    siparisDetay.SIPARIS_SAHIBI = siparisDetayView.SIPARIS_DETAY_SIPARIS_SAHIBI;
                    siparisDetay.PARENT_URUN_BIRIM_ID = siparisDetayView.PARENT_URUN_BIRIM_ID;
                    siparisDetay.MENU_URUNU = siparisDetayView.MENU_URUNU;
                    siparisDetay.CIKARILACAK_URUNLER_JSON = siparisDetayView.CIKARILACAK_URUNLER_JSON;
                    siparisDetay.CIKARILACAK_URUNLER_STR = siparisDetayView.CIKARILACAK_URUNLER_STR;

                   

                    (new BLL_SIPARIS_DETAY()).Add(siparisDetay);

                    // Option rows need siparisDetay.ID, so they are written only after Add has
                    // stored the line and filled its key.
                    if (!string.IsNullOrEmpty(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON))
                    {
                        List<SP_URUN_BIRIM_OZELLIK_Result> urunOzellikleri = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);

                        if (urunOzellikleri != null)
                        {
                            foreach (var oz in urunOzellikleri)
                            {
                                TBL_SIPARIS_DETAY_SECENEK detaySecenek = new TBL_SIPARIS_DETAY_SECENEK();
                                detaySecenek.FIYAT = oz.OZELLIK_SECENEK_FIYAT;
                                detaySecenek.OZELLIK_SECENEK_ID = oz.OZELLIK_SECENEK_ID;
                                // Each option is linked to the line just added. FIYAT,
                                // KULLANIM_MIKTARI and CARPAN are copied unchanged from the posted
                                // option data.
                                detaySecenek.SIPARIS_DETAY_ID = siparisDetay.ID;
                                detaySecenek.KULLANIM_MIKTARI = oz.KULLANILACAK_MIKTAR;
                                detaySecenek.CARPAN = oz.CARPAN;
                                (new BLL_SIPARIS_DETAY_SECENEK()).Add(detaySecenek);

                            }
                        }
                    }
                }










                // Rows added in the loop are already saved, so a failure after this point still
                // returns Sonuc 99 with those lines in place.
                if (siparisBaslikID != -1)
                {
                    var siparisBaslik = (new BLL_SIPARIS_BASLIK()).GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                    siparisBaslik.T_ISLEM_TARIHI = DateTime.Now;
                    // KAYNAK_REF is used as the MASA table ID. When it is set, the table is
                    // stamped with the time, DETAY_MEVCUT is set to 1 and OZEL_ALAN_3 is cleared.
                    if (siparisBaslik.KAYNAK_REF != null)
                    {
                        int masaID = siparisBaslik.KAYNAK_REF.Value;
                        var masa = (new BLL_MASA()).GetAll(a => a.ID == masaID).FirstOrDefault();
                        masa.T_ISLEM_TARIHI = DateTime.Now;
                        masa.DETAY_MEVCUT = 1;
                        masa.OZEL_ALAN_3 = null;
                        (new BLL_MASA()).Update(masa);
                    }


                    // Only type-2 orders take payment type, note, address and package type from
                    // the posted package data.
                    if (siparisBaslik.SIPARIS_TIP == 2)
                    {
                        siparisBaslik.PAKET_ODEME_TIPI = onaciklama.odemeTipi;
                        siparisBaslik.SIPARIS_ACIKLAMASI = onaciklama.aciklama;
                        siparisBaslik.ADRES_ID = onaciklama.adresSecimi;
                        siparisBaslik.PAKET_SIPARIS_TURU = onaciklama.paketTuru;
                    }

                    if (siparisSahibi != null)
                        siparisBaslik.SIPARIS_SAHIBI = siparisSahibi;

                    (new BLL_SIPARIS_BASLIK()).Update(siparisBaslik);
                }

                // The posted list is echoed back, not the stored rows.
                islemSonucu.SonucObject = siparisDetaylari;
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


        /// <summary>
        /// Passes the posted lines, payment type and amount to ParcaliOdemeTutarBazli and returns
        /// that result with the amount in SonucMesaji. There is no try/catch, so parse or JSON
        /// errors propagate out of the action instead of producing Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpParcaliOdemeTutarBazli()
        {
            var siparisDetaylari = Newtonsoft.Json.JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(HttpContext.Current.Request.Form.Get("siparis_detaylari_json"));

            int odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tipi"));
            int islemYapilacak = 1;
            if (HttpContext.Current.Request.Form.Get("islem_yapilacak") != null)
            {
                islemYapilacak = int.Parse(HttpContext.Current.Request.Form.Get("islem_yapilacak"));
            }
            // Invariant culture means the amount must use a dot separator, for example "12.50".
            decimal odenenMiktar = decimal.Parse(HttpContext.Current.Request.Form.Get("odenecek_tutar"), CultureInfo.InvariantCulture);

            IslemSonucu sonuc = new BLL_VIEW_SIPARIS_DETAY().ParcaliOdemeTutarBazli(siparisDetaylari, odemeTipi, odenenMiktar,islemYapilacak);
            sonuc.SonucMesaji = odenenMiktar.ToString();
            return Ok(sonuc);
        }

        /// <summary>
        /// Closes an order's account, notifies the Getir Yemek order endpoint when the order has a
        /// GY_ORDER_ID, and then creates the production, external-consumption and retail sales
        /// slips for all closed orders.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpHesabiKapat()
        {
            try
            {
                BLL_SIPARIS_BASLIK bll = new BLL_SIPARIS_BASLIK();
                BLL_VIEW_SIPARIS_DETAY blltt = new BLL_VIEW_SIPARIS_DETAY();
                // siparis_id, masa_id, kullanici_id, odeme_tipi, toplam_iskonto and
                // siparis_baslik_durum_id are required; cari_id defaults to 1.
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                int odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tipi"));
                decimal toplamIskonto = decimal.Parse(HttpContext.Current.Request.Form.Get("toplam_iskonto"), CultureInfo.InvariantCulture);
                byte siparisDurumDetayID = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int cariID = 1;
                if (HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                }

                int YaziciID = -1;
                if (HttpContext.Current.Request.Form.Get("yazici_id") != null)
                {
                    YaziciID = int.Parse(HttpContext.Current.Request.Form.Get("yazici_id"));
                }

                // cariID is passed for both of the last two parameters.
                IslemSonucu islemss = bll.HesabiKapat(siparisID, masaID, kullaniciID, odemeTipi, toplamIskonto, siparisDurumDetayID, cariID, cariID);

                #region Getire Siparis Gonder
                // The header is read after HesabiKapat, so the deliver call is based on the
                // order's stored state after closing.
                TBL_SIPARIS_BASLIK sip = bll.GetAll(p => p.ID == siparisID).FirstOrDefault();
                if (sip != null && sip.GY_ORDER_ID != null)
                {
                    // For a GY_ORDER_ID of X this builds "/food-orders/X/deliver".
                    string cmd = "/food-orders/" + sip.GY_ORDER_ID + "/deliver";
                    new GetirYemekController().SiparisGuncelle(cmd);
                }
                #endregion

                // Slip errors are caught separately and only attached to islemss.Exception. The
                // account stays closed, and its Sonuc is returned unchanged.
                try
                {

                    // SonucObject is expected to hold the IDs of every order closed by
                    // HesabiKapat. Anything else throws InvalidCastException, which this inner
                    // catch absorbs.
                    List<int> kapatilanSiparisIdList = (List<int>)islemss.SonucObject;

                    // Details are gathered for all closed orders, not just siparisID, and each
                    // slip builder gets that whole list plus siparisID.
                    var siparisDetaylari = blltt.GetAll(a => kapatilanSiparisIdList.Contains(a.SIPARIS_ID.Value)).ToList();
                    //sipariş bittikten sonra satış fişi oluştur
                    new BLL_URETIM().UretimFisiOlustur(siparisDetaylari, siparisID);

                    new BLL_URETIM().DisKaynakliSarfFisiOlustur(siparisDetaylari, siparisID);

                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(siparisDetaylari, false, siparisID);
                }
                catch (Exception fisEx)
                {
                    islemss.Exception = fisEx;
                }

                return Ok(islemss);
            }

            catch (Exception ex)
            {
                // Only failures before or outside the slip step reach here, including a failure in
                // the Getir call. In that case the account may already be closed when Sonuc 99 is
                // returned.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                islemSonucu.SonucMesaji = ex.Message;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same flow as OpHesabiKapat but uses HesabiKapatPerakende. It makes no Getir call and
        /// creates only the production slip and the retail sales slip.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpHesabiKapatPerakende()
        {
            try
            {

                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                int odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tipi"));
                decimal toplamIskonto = decimal.Parse(HttpContext.Current.Request.Form.Get("toplam_iskonto"), CultureInfo.InvariantCulture);
                byte siparisDurumDetayID = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int cariID = 1;
                if (HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                }

                int YaziciID = -1;
                if (HttpContext.Current.Request.Form.Get("yazici_id") != null)
                {
                    YaziciID = int.Parse(HttpContext.Current.Request.Form.Get("yazici_id"));
                }

                IslemSonucu islemss = new BLL_SIPARIS_BASLIK().HesabiKapatPerakende(siparisID, masaID, kullaniciID, odemeTipi, toplamIskonto,
                                                                             siparisDurumDetayID, cariID, cariID);

                // As in OpHesabiKapat, slip failures are attached to islemss.Exception without
                // changing its Sonuc.
                try
                {

                    List<int> kapatilanSiparisIdList = (List<int>)islemss.SonucObject;

                    var siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => kapatilanSiparisIdList.Contains(a.SIPARIS_ID.Value)).ToList();
                    //sipariş bittikten sonra satış fişi oluştur
                    new BLL_URETIM().UretimFisiOlustur(siparisDetaylari, siparisID);

                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(siparisDetaylari, false, siparisID);
                }
                catch (Exception fisEx)
                {
                    islemss.Exception = fisEx;
                }



                return Ok(islemss);
            }

            catch (Exception ex)
            {
                // SonucMesaji carries the exception message alongside the exception itself.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                islemSonucu.SonucMesaji = ex.Message;
                return Ok(islemSonucu);
            }
        }

    }
}
