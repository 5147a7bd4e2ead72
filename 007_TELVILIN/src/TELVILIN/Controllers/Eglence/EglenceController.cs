/*
 * Web API actions for timed play sessions. They list the price bands for a unit and open a session
 * as an order header with one detail line, adding a payment row when the session is prepaid. They
 * also list the current business day's sessions, end or continue a session with band-based
 * pricing, quote a price without saving it, and deactivate an account record. Each action parses
 * its inputs from the posted form, fills the islemSonucu field and returns it with HTTP 200, so
 * callers must read Sonuc, where 99 carries the caught exception. The business day is the first
 * BLL_GUN_ISLEMLERI row, and when a session is created the header, detail and payment row are
 * added in that order because each child stores its parent's ID.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Eglence
{
    public class EglenceController : ApiController
    {
        /// <summary>
        /// Result envelope filled by whichever action runs. Sonuc is the status code, SonucObject
        /// and SonucObject_1 carry the payloads, and Exception is set only on the 99 path. Web API
        /// normally builds a controller per request, so this object is not carried between
        /// requests.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();
        /// <summary>
        /// Returns every duration band of the posted urunID from the timed-unit view with Sonuc 1.
        /// A missing or non-numeric urunID makes int.Parse throw, which ends in the catch with
        /// Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SureliOyunlariListele()
        {
            try
            {
                int urunID = int.Parse(HttpContext.Current.Request.Form.Get("urunID"));
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.URUN_ID == urunID).ToList();
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                // Errors still go out as HTTP 200; the client tells them apart only by Sonuc 99
                // and the serialized Exception.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Opens a timed session. A non-zero duration gets a finishing staff member, a band price,
        /// status 7 and a payment row. A duration of 0 is open-ended: no price, status 0 and no
        /// payment, so pricing is left to SureliOyunDurumDegistir. The detail is returned in
        /// SonucObject and the header in SonucObject_1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult yeniSureliUrunKaydiOlustur()
        {
            try
            {
                // Child, parent and unit arrive as client-side JSON. Only their IDs and the unit's
                // ANA_BIRIM_DEGER and BIRIM_DEGER are copied, and the unit's FIYAT is overwritten
                // from the database below.
                string secilenCariJson = HttpContext.Current.Request.Form.Get("secilen_cocuk_json");
                string secilenVeliJson = HttpContext.Current.Request.Form.Get("secilen_veli_json");
                string secilenUrunJson = HttpContext.Current.Request.Form.Get("secilen_sureli_oyun_json");
                // int.Parse and double.Parse throw on a missing or malformed field, sending the
                // call to Sonuc 99; double.Parse reads the decimal separator by the server's
                // culture.
                int olusturanPersonelId = int.Parse(HttpContext.Current.Request.Form.Get("olusturan_personel_id"));
                double secilenSure = double.Parse(HttpContext.Current.Request.Form.Get("sure"));
                int odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odemetipi"));

                //Cari kart json alındı.
                TBL_CARI_KART _cocukCari = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CARI_KART>(secilenCariJson);
                TBL_CARI_KART _veli = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CARI_KART>(secilenVeliJson);
                TBL_URUN_BIRIM birim = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_URUN_BIRIM>(secilenUrunJson);
                // The price is taken from the unit's band whose range holds the duration, with the
                // lower bound exclusive and the upper inclusive. With bands 0–30 and 30–60, a
                // duration of 30 picks 0–30 and 31 picks 30–60. When no band matches,
                // FirstOrDefault leaves FIYAT at its type's default.
                birim.FIYAT = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == birim.ID && a.ILK_DEGER < secilenSure && a.SON_DEGER >= secilenSure).Select(a => a.FIYAT).FirstOrDefault();
                //Günlük sipariş no bulunacak
                int gunlukSiparisNo = 1;
                // The first BLL_GUN_ISLEMLERI row is taken as the open business day; no row, or a
                // null GUN_TARIHI, throws into the 99 path.
                TBL_GUN_ISLEMLERI gunIslemleri = new VELRILOR.Business.BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                DateTime gunTarihi = gunIslemleri.GUN_TARIHI.Value;

                List<TBL_SIPARIS_BASLIK> basliklar = new VELRILOR.Business.BLL_SIPARIS_BASLIK().GetAll(a => a.GUN_TARIHI == gunTarihi).ToList();
                // The address is looked up for the parent account, not the child.
                TBL_ADRES _adres = new VELRILOR.Business.BLL_ADRES().GetAll(a => a.CARIKART_ID == _veli.ID).FirstOrDefault();

                // One pass in list order: a header whose number equals the current candidate bumps
                // the candidate by one. With today's headers numbered 1, 2, 3 in that order, the
                // new number is 4, so the result depends on the order GetAll returns.
                foreach (TBL_SIPARIS_BASLIK gbaslik in basliklar)
                {
                    if (gbaslik.GUNLUK_SIPARIS_NO != null && gunlukSiparisNo == gbaslik.GUNLUK_SIPARIS_NO)
                    {
                        gunlukSiparisNo += 1;
                    }
                }

                TBL_SIPARIS_BASLIK baslik = new TBL_SIPARIS_BASLIK();
                baslik.ACILIS_SAATI = DateTime.Now;
                baslik.BASLATAN_PERSONEL_ID = olusturanPersonelId;
                // Only a fixed-duration session records its finishing staff member up front;
                // SureliOyunDurumDegistir sets it for the others when they end.
                if (secilenSure != 0)
                {
                    baslik.SONLANDIRAN_PERSONEL_ID = olusturanPersonelId;
                }

                baslik.AKTIF = true;
                baslik.CARI_ID = _cocukCari.ID;
                baslik.SIPARIS_SAHIBI_CARI_ID = _veli.ID;
                // Falls back to address ID 1 when the parent has no address row.
                baslik.ADRES_ID = _adres != null ? _adres.ID : 1;
                baslik.KISI_SAYISI = 1;
                baslik.SIPARIS_DURUM_ID = 1;
                baslik.SIPARIS_TIP = 5;
                baslik.T_ISLEM_TARIHI = DateTime.Now;
                baslik.GUN_TARIHI = gunTarihi;
                baslik.KAYNAK_REF = -130;
                baslik.GUNLUK_SIPARIS_NO = gunlukSiparisNo;

                // The header must be added before the detail is built, because detay.SIPARIS_ID
                // reads baslik.ID right after this Add.
                new VELRILOR.Business.BLL_SIPARIS_BASLIK().Add(baslik);

                TBL_SIPARIS_DETAY detay = new TBL_SIPARIS_DETAY();
                detay.SIPARIS_ID = baslik.ID;

                detay.CARI_ID = _cocukCari.ID;
                detay.PARENT_CARI_ID = _veli.ID;
                detay.ACIKLAMA = secilenSure.ToString() + " Dakika Seçildi.";
                // The label test is > 0 while the price, status and payment tests use != 0, so a
                // negative duration is labelled "Belirsiz Dakika" yet still takes the priced path.
                if (secilenSure > 0)
                {
                    detay.URUN_SECENEGI = secilenSure.ToString() + " Dakika";
                }
                else
                {

                    detay.URUN_SECENEGI = "Belirsiz Dakika";
                }
                detay.URUN_BIRIM_ID = birim.ID;
                detay.MIKTAR = 1;
                // Open-ended sessions store a null price and total; the running-session branch of
                // SureliOyunDurumDegistir fills them when the session is ended.
                if (secilenSure != 0)
                {
                    detay.BIRIM_FIYAT = birim.FIYAT;
                    detay.TUTAR = birim.FIYAT;
                }
                else
                {
                    detay.BIRIM_FIYAT = null;
                    detay.TUTAR = null;
                }
                detay.BOLGE_ID = -130;
                // The section comes from the unit's row for region -130 in the region/section
                // view, the same value written to BOLGE_ID and KAYNAK_REF. No row leaves BOLUM_ID
                // null.
                VW_URUN_BOLGE_BOLUM urunBolge = new VELRILOR.View.BLL_VIEW_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_BIRIM_ID == detay.URUN_BIRIM_ID && a.BOLGE_ID == -130).FirstOrDefault();
                if (urunBolge != null)
                {
                    detay.BOLUM_ID = urunBolge.BOLUM_ID;
                }
                else
                {
                    detay.BOLUM_ID = null;
                }
                //📌 Süreli oyunlar başlatıyoruz onun için durum Sıraya Alındı olarak ayarlandı.
                if (secilenSure != 0)
                {
                    detay.DURUM_ID = 7;
                }
                else
                {
                    // Status 0 marks a running session, which SureliOyunDurumDegistir prices from
                    // its minutes when ended; a status 7 session is closed there without pricing.
                    detay.DURUM_ID = 0;
                }

                detay.TANIMLANAN_SURE = secilenSure;
                detay.ANA_BIRIM_DEGER = birim.ANA_BIRIM_DEGER;
                detay.BIRIM_DEGER = birim.BIRIM_DEGER;
                // Each session header gets exactly one detail line here, so the detail number is
                // fixed at 1.
                detay.GUNLUK_SIPARIS_DETAY_NO = 1;
                detay.ISLEM_TARIHI = DateTime.Now;
                detay.HAZIR_SERVIS_DURUM = 1;
                detay.YAZDIRMA_BILGISI = 1;
                detay.ISLEMI_YAPAN_KULLANICI_ID = olusturanPersonelId;
                detay.AKTIF = true;

                new VELRILOR.Business.BLL_SIPARIS_DETAY().Add(detay);

                // A fixed-duration session gets a payment row for the full band price with no
                // discount. It links through detay.ID, so the detail must already be added.
                if (secilenSure != 0)
                {
                    TBL_ODEME_DETAY _odemeDetay = new TBL_ODEME_DETAY();
                    _odemeDetay.AKTIF = true;
                    _odemeDetay.BIRIM_FIYAT = birim.FIYAT;
                    _odemeDetay.INDIRIM_ORANI = 0;
                    _odemeDetay.INDIRIM_TUTARI = 0;
                    _odemeDetay.ODEME_TIP_ID = odemeTipi;
                    _odemeDetay.ODENEN_MIKTAR = 1;
                    _odemeDetay.NET_TUTAR = birim.FIYAT;
                    _odemeDetay.SIPARISDETAY_ID = detay.ID;
                    _odemeDetay.TUTAR = birim.FIYAT;

                    new VELRILOR.Business.BLL_ODEME_DETAY().Add(_odemeDetay);
                }


                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = detay;
                islemSonucu.SonucObject_1 = baslik;

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }

        }

        //📌Süreli Oyun Eklerken Seçilecek Oyun Birimleri SAYMA İŞİ Değiştirildi
        [HttpPost]
        public IHttpActionResult yeniSureliUrunKaydiOlusturV2()
        {
            // Follows the flow of yeniSureliUrunKaydiOlustur with three differences. The detail's
            // unit ID is read from the region -130 view row, the status depends on the payment
            // type rather than the duration, and a payment row needs both a positive payment type
            // and a positive duration. Pricing, numbering and the save order are unchanged.
            try
            {
                string secilenCariJson = HttpContext.Current.Request.Form.Get("secilen_cocuk_json");
                string secilenVeliJson = HttpContext.Current.Request.Form.Get("secilen_veli_json");
                string secilenUrunJson = HttpContext.Current.Request.Form.Get("secilen_sureli_oyun_json");
                int olusturanPersonelId = int.Parse(HttpContext.Current.Request.Form.Get("olusturan_personel_id"));
                double secilenSure = double.Parse(HttpContext.Current.Request.Form.Get("sure"));
                int odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odemetipi"));

                //Cari kart json alındı.
                TBL_CARI_KART _cocukCari = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CARI_KART>(secilenCariJson);
                TBL_CARI_KART _veli = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CARI_KART>(secilenVeliJson);
                TBL_URUN_BIRIM birim = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_URUN_BIRIM>(secilenUrunJson);
                // Same band rule as above: lower bound exclusive, upper bound inclusive.
                birim.FIYAT = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == birim.ID && a.ILK_DEGER < secilenSure && a.SON_DEGER >= secilenSure).Select(a => a.FIYAT).FirstOrDefault();
                //Günlük sipariş no bulunacak
                int gunlukSiparisNo = 1;
                TBL_GUN_ISLEMLERI gunIslemleri = new VELRILOR.Business.BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                DateTime gunTarihi = gunIslemleri.GUN_TARIHI.Value;

                List<TBL_SIPARIS_BASLIK> basliklar = new VELRILOR.Business.BLL_SIPARIS_BASLIK().GetAll(a => a.GUN_TARIHI == gunTarihi).ToList();
                TBL_ADRES _adres = new VELRILOR.Business.BLL_ADRES().GetAll(a => a.CARIKART_ID == _veli.ID).FirstOrDefault();

                foreach (TBL_SIPARIS_BASLIK gbaslik in basliklar)
                {
                    if (gbaslik.GUNLUK_SIPARIS_NO != null && gunlukSiparisNo == gbaslik.GUNLUK_SIPARIS_NO)
                    {
                        gunlukSiparisNo += 1;
                    }
                }

                TBL_SIPARIS_BASLIK baslik = new TBL_SIPARIS_BASLIK();
                baslik.ACILIS_SAATI = DateTime.Now;
                baslik.BASLATAN_PERSONEL_ID = olusturanPersonelId;
                if (secilenSure != 0)
                {
                    baslik.SONLANDIRAN_PERSONEL_ID = olusturanPersonelId;
                }

                baslik.AKTIF = true;
                baslik.CARI_ID = _cocukCari.ID;
                baslik.SIPARIS_SAHIBI_CARI_ID = _veli.ID;
                baslik.ADRES_ID = _adres != null ? _adres.ID : 1;
                baslik.KISI_SAYISI = 1;
                baslik.SIPARIS_DURUM_ID = 1;
                baslik.SIPARIS_TIP = 5;
                baslik.T_ISLEM_TARIHI = DateTime.Now;
                baslik.GUN_TARIHI = gunTarihi;
                baslik.KAYNAK_REF = -130;
                baslik.GUNLUK_SIPARIS_NO = gunlukSiparisNo;

                new VELRILOR.Business.BLL_SIPARIS_BASLIK().Add(baslik);

                TBL_SIPARIS_DETAY detay = new TBL_SIPARIS_DETAY();
                detay.SIPARIS_ID = baslik.ID;

                detay.CARI_ID = _cocukCari.ID;
                detay.PARENT_CARI_ID = _veli.ID;
                detay.ACIKLAMA = secilenSure.ToString() + " Dakika Seçildi.";
                if (secilenSure > 0)
                {
                    detay.URUN_SECENEGI = secilenSure.ToString() + " Dakika";
                }
                else
                {

                    detay.URUN_SECENEGI = "Belirsiz Dakika";
                }
                // When the view has no row for this unit, urun is null and the next line throws
                // into the catch. By then the header above has already been added.
                VW_URUN_BOLGE_BOLUM urun = new VELRILOR.View.BLL_VIEW_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_BIRIM_ID == birim.ID && a.BOLGE_ID == -130).FirstOrDefault();

                detay.URUN_BIRIM_ID = urun.URUN_BIRIM_ID;
                detay.MIKTAR = 1;
                if (secilenSure != 0)
                {
                    detay.BIRIM_FIYAT = birim.FIYAT;
                    detay.TUTAR = birim.FIYAT;
                }
                else
                {
                    detay.BIRIM_FIYAT = null;
                    detay.TUTAR = null;
                }
                detay.BOLGE_ID = -130;
                VW_URUN_BOLGE_BOLUM urunBolge = new VELRILOR.View.BLL_VIEW_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_BIRIM_ID == detay.URUN_BIRIM_ID && a.BOLGE_ID == -130).FirstOrDefault();
                if (urunBolge != null)
                {
                    detay.BOLUM_ID = urunBolge.BOLUM_ID;
                }
                else
                {
                    detay.BOLUM_ID = null;
                }

                // The net effect of these three tests is status 7 whenever odemeTipi is not -1,
                // and 0 otherwise. Both later conditions already require odemeTipi != -1, since
                // odemeTipi > 0 implies it. For example, odemeTipi 0 with duration 0 gives 7, and
                // odemeTipi -1 with duration 45 gives 0.
                detay.DURUM_ID = 0;
                if (odemeTipi != -1)
                {
                    detay.DURUM_ID = 7;
                }
                if (odemeTipi > 0 && secilenSure > 0)
                {
                    detay.DURUM_ID = 7;
                }
                if (secilenSure > -1 && odemeTipi != -1)
                {
                    detay.DURUM_ID = 7;
                }


                detay.TANIMLANAN_SURE = secilenSure;
                detay.ANA_BIRIM_DEGER = birim.ANA_BIRIM_DEGER;
                detay.BIRIM_DEGER = birim.BIRIM_DEGER;
                detay.GUNLUK_SIPARIS_DETAY_NO = 1;
                detay.ISLEM_TARIHI = DateTime.Now;
                detay.HAZIR_SERVIS_DURUM = 1;
                detay.YAZDIRMA_BILGISI = 1;
                detay.ISLEMI_YAPAN_KULLANICI_ID = olusturanPersonelId;
                detay.AKTIF = true;

                new VELRILOR.Business.BLL_SIPARIS_DETAY().Add(detay);

                // The payment row is stricter than the status: odemeTipi 0 gives status 7 above
                // but writes no payment row here.
                if (odemeTipi > 0 && secilenSure > 0)
                {
                    TBL_ODEME_DETAY _odemeDetay = new TBL_ODEME_DETAY();
                    _odemeDetay.AKTIF = true;
                    _odemeDetay.BIRIM_FIYAT = birim.FIYAT;
                    _odemeDetay.INDIRIM_ORANI = 0;
                    _odemeDetay.INDIRIM_TUTARI = 0;
                    _odemeDetay.ODEME_TIP_ID = odemeTipi;
                    _odemeDetay.ODENEN_MIKTAR = 1;
                    _odemeDetay.NET_TUTAR = birim.FIYAT;
                    _odemeDetay.SIPARISDETAY_ID = detay.ID;
                    _odemeDetay.TUTAR = birim.FIYAT;

                    new VELRILOR.Business.BLL_ODEME_DETAY().Add(_odemeDetay);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = detay;
                islemSonucu.SonucObject_1 = baslik;

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Lists printers of TIPI 4 in SonucObject and encodes how many there are in Sonuc: 0 for
        /// none, 1 for exactly one and 2 for more than one.
        /// </summary>
        [HttpGet]
        public IHttpActionResult EglenceFisiYazicilariGetir()
        {
            try
            {
                //EglenceBilgisi
                List<TBL_YAZICI> secilebilirYazicilar = new VELRILOR.Business.BLL_YAZICI().GetAll(a => a.TIPI == 4).ToList();
                islemSonucu.SonucObject = secilebilirYazicilar;
                if (secilebilirYazicilar.Count > 1)
                {
                    islemSonucu.Sonuc = 2;
                }
                else if (secilebilirYazicilar.Count == 1)
                {
                    islemSonucu.Sonuc = 1;
                }
                else if (secilebilirYazicilar.Count == 0)
                {
                    islemSonucu.Sonuc = 0;
                }
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Lists the current business day's timed sessions, sorted by KALAN_DAKIKA ascending.
        /// OrderBy is deferred, so the sort runs when the response is serialized.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SureliOyunKayitListele()
        {
            try
            {
                TBL_GUN_ISLEMLERI gunislemi = new VELRILOR.Business.BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                List<VW_SIPARIS_DETAY_SURELI_URUN> liste = new VELRILOR.View.BLL_VW_SIPARIS_DETAY_SURELI_URUN().GetAll(a => a.GUN_TARIHI == gunislemi.GUN_TARIHI).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste.OrderBy(a => a.KALAN_DAKIKA);
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Ends (yapilacak_islem 0) or continues (1) a session. The statuses and minutes tested
        /// come from the posted JSON, while the stored detail and header are reloaded by its ID and
        /// SIPARIS_ID. If either row is missing, nothing changes and Sonuc stays 0. Sonuc 1 means a
        /// queued (status 7) session was closed without pricing, and 2 means a running one was
        /// priced and closed or carried forward.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SureliOyunDurumDegistir()
        {
            try
            {
                string detayJson = HttpContext.Current.Request.Form.Get("detay_json");
                //sureli oyun bitisi 
                int yapilacakIslem = int.Parse(HttpContext.Current.Request.Form.Get("yapilacak_islem"));
                int personelId = int.Parse(HttpContext.Current.Request.Form.Get("personel_id"));
                // Defaults to payment type 1 when odeme_tipi is absent; the value is used only for
                // the payment row written when a running session is ended.
                int odemeTipi = 1;
                if (HttpContext.Current.Request.Form.Get("odeme_tipi") != null)
                {
                    odemeTipi = int.Parse(HttpContext.Current.Request.Form.Get("odeme_tipi"));
                }

                VW_SIPARIS_DETAY_SURELI_URUN _detay = Newtonsoft.Json.JsonConvert.DeserializeObject<VW_SIPARIS_DETAY_SURELI_URUN>(detayJson);

                TBL_SIPARIS_DETAY detay = new VELRILOR.Business.BLL_SIPARIS_DETAY().GetAll(a => a.ID == _detay.ID).FirstOrDefault();
                TBL_SIPARIS_BASLIK baslik = new VELRILOR.Business.BLL_SIPARIS_BASLIK().GetAll(a => a.ID == _detay.SIPARIS_ID).FirstOrDefault();
                islemSonucu.Sonuc = 0;
                decimal hesaplananTutar = 0;
                if (detay != null && baslik != null)
                {
                    if (yapilacakIslem == 0)//bitir
                    {
                        // Ending a status 7 session writes no payment row and keeps the detail's
                        // stored price.
                        if (_detay.DURUM_ID == 7)//Sıraya alındı olduğu için direk bitirme yapılacak
                        {
                            baslik.SIPARIS_DURUM_ID = 3;//kapalı hesap Oldu.
                            detay.DURUM_ID = 0;//Normal oldu

                            baslik.KAPANIS_SAATI = DateTime.Now;
                            baslik.SONLANDIRAN_PERSONEL_ID = personelId;
                            new VELRILOR.Business.BLL_SIPARIS_BASLIK().Update(baslik);
                            new VELRILOR.Business.BLL_SIPARIS_DETAY().Update(detay);
                            islemSonucu.Sonuc = 1;
                        }
                        else if (_detay.DURUM_ID == 0)//Normal kullanılıyor ise Süreye göre gelen müşteri oyunu-
                        {
                            // The minutes billed are the preset TANIMLANAN_SURE when it is above
                            // 0, and the elapsed GECEN_DAKIKA otherwise. A null GECEN_DAKIKA on an
                            // open-ended session throws into the 99 path.
                            int kullanilanSure = !(_detay.TANIMLANAN_SURE > 0) ? _detay.GECEN_DAKIKA.Value : int.Parse(_detay.TANIMLANAN_SURE.ToString());

                            //Kullanan Çocuğun durumuna göre Fiyat Belirlemesi yapıyoruz.
                            List<VW_URUN_BIRIM_SURELI> gunlukDakikalar = new List<VW_URUN_BIRIM_SURELI>();
                            // At 0 minutes the band test switches to lower inclusive and upper
                            // exclusive, so a band starting at 0 can match (0 <= 0 < 30). Any
                            // other value uses lower exclusive and upper inclusive: with bands
                            // 0–30 and 30–60, 30 bills 0–30 and 31 bills 30–60.
                            if (kullanilanSure == 0)
                            {
                                gunlukDakikalar = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER <= kullanilanSure && a.SON_DEGER > kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();
                            }
                            else
                            {
                                gunlukDakikalar = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER < kullanilanSure && a.SON_DEGER >= kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();
                            }
                            //Fiyat Verilecek dakika yoksa hesâplaması yapılıyor.
                            if (gunlukDakikalar.Count == 0)
                            {
                                // When the minutes exceed the longest band, the total is whole
                                // repeats of that band plus the band that holds the leftover. With
                                // bands 0–30 at 50 and 30–60 at 80, 150 minutes gives carpan
                                // 150/60 = 2 (160), then a leftover of 30 in 0–30 (+50), for 210.
                                // With no bands, Max throws, and a fractional top bound makes
                                // int.Parse throw.
                                double hesaplanacakKalanSure = kullanilanSure;
                                var gunlukDakikalarTumu = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == _detay.URUN_BIRIM_ID).ToList();
                                //Max Değerini bulunuyor.
                                double enBuyuk = gunlukDakikalarTumu.Max(a => a.SON_DEGER.Value);
                                //Kaç tane en büyükten var ondan ne kadar kalıyor onu buluyoruz.
                                var carpan = int.Parse(kullanilanSure.ToString()) / int.Parse(enBuyuk.ToString());
                                var kalan = kullanilanSure % enBuyuk;
                                if (carpan >= 1)//carpan en buyukten 1 veya daha fazla ise Toplamı bulunuyor
                                {
                                    //En büyük elde ediliyor.
                                    VW_URUN_BIRIM_SURELI oEnBuyuk = gunlukDakikalarTumu.Where(a => a.SON_DEGER == enBuyuk).FirstOrDefault();
                                    // Each pass adds the longest band's price and takes its upper
                                    // bound off the remaining minutes.
                                    for (int ii = 0; ii < carpan; ii++)
                                    {
                                        hesaplananTutar += oEnBuyuk.FIYAT.Value;
                                        //kalan dakikaya onu çıkarıp kalanı aktarıyoruz
                                        hesaplanacakKalanSure -= oEnBuyuk.SON_DEGER.Value;
                                    }

                                }
                                // kalan is the modulo of the original minutes and matches the
                                // reduced remainder after the loop (150 % 60 = 30 = 150 - 120). A
                                // leftover that fits no band adds nothing.
                                if (kalan > 0)//kalan var ise toplamının biri
                                {
                                    VW_URUN_BIRIM_SURELI kalaniUrun = gunlukDakikalarTumu.Where(a => a.ILK_DEGER < hesaplanacakKalanSure && a.SON_DEGER >= hesaplanacakKalanSure).FirstOrDefault();
                                    if (kalaniUrun != null)
                                    {
                                        hesaplananTutar += kalaniUrun.FIYAT.Value;

                                    }
                                }
                                // Swapping in all bands makes the save block below run. Index [0]
                                // is then the first band in list order, so TUTAR takes the
                                // computed total while BIRIM_FIYAT and the payment row take that
                                // band's price.
                                gunlukDakikalar = gunlukDakikalarTumu;

                            }
                            // Rewrites the detail with the billed band and minutes, adds a payment
                            // row, then reloads the header and closes it with closing time and
                            // staff. URUN_BIRIM_ID does not change, because every band here was
                            // filtered by a.ID == _detay.URUN_BIRIM_ID.
                            if (gunlukDakikalar.Count > 0)
                            {
                                detay.URUN_BIRIM_ID = gunlukDakikalar[0].ID;
                                detay.MIKTAR = 1;
                                detay.BIRIM_FIYAT = gunlukDakikalar[0].FIYAT;
                                // hesaplananTutar rises above 0 only through the overflow
                                // calculation, so a stay within the band ranges is charged its
                                // band price.
                                detay.TUTAR = hesaplananTutar > 0 ? hesaplananTutar : gunlukDakikalar[0].FIYAT;
                                detay.TANIMLANAN_SURE = kullanilanSure;
                                detay.ACIKLAMA = kullanilanSure.ToString() + " Dakika Kullanıldı.";
                                //Detaya bu bilgiler UPDATE
                                new VELRILOR.Business.BLL_SIPARIS_DETAY().Update(detay);
                                //Varsa tabi varsa ödeme yapıldı bilgisi gireliyoruz.
                                TBL_ODEME_DETAY _odemeDetay = new TBL_ODEME_DETAY();
                                _odemeDetay.AKTIF = true;
                                _odemeDetay.BIRIM_FIYAT = gunlukDakikalar[0].FIYAT;
                                _odemeDetay.INDIRIM_ORANI = 0;
                                _odemeDetay.INDIRIM_TUTARI = 0;
                                _odemeDetay.ODEME_TIP_ID = odemeTipi;
                                _odemeDetay.ODENEN_MIKTAR = 1;
                                _odemeDetay.NET_TUTAR = gunlukDakikalar[0].FIYAT;
                                _odemeDetay.SIPARISDETAY_ID = detay.ID;
                                _odemeDetay.TUTAR = gunlukDakikalar[0].FIYAT;

                                new VELRILOR.Business.BLL_ODEME_DETAY().Add(_odemeDetay);


                                // The header is reloaded by the detail's SIPARIS_ID before closing
                                // and replaces the copy loaded at the start.
                                baslik = new VELRILOR.Business.BLL_SIPARIS_BASLIK().GetAll(a => a.ID == detay.SIPARIS_ID).FirstOrDefault();
                                baslik.SIPARIS_DURUM_ID = 3;//kapalı hesap Oldu.
                                baslik.KAPANIS_SAATI = DateTime.Now;
                                baslik.SONLANDIRAN_PERSONEL_ID = personelId;
                                new VELRILOR.Business.BLL_SIPARIS_BASLIK().Update(baslik);
                                islemSonucu.Sonuc = 2;
                            }

                        }
                    }
                    //Devam et seçilen oyun ise Süreyi bitmiş olarak Sıraya Al ekleniyor.
                    if (yapilacakIslem == 1)//devam
                    {
                        // Continuing applies only to a running (status 0) session and writes no
                        // payment row. It bills the elapsed minutes into the detail, stamps the
                        // header's closing time and staff, and sets the header status to 1 and
                        // KAYNAK_REF to 74. The detail's DURUM_ID is left unchanged.
                        if (_detay.DURUM_ID == 0)
                        {
                            // Only elapsed minutes count here, not the preset duration. If
                            // GECEN_DAKIKA is null, every lifted comparison is false, the list
                            // stays empty and nothing is saved, so Sonuc stays 0.
                            int? kullanilanSure = _detay.GECEN_DAKIKA;
                            List<VW_URUN_BIRIM_SURELI> gecenSureSureliListe = new List<VW_URUN_BIRIM_SURELI>();
                            if (kullanilanSure == 0)
                            {
                                gecenSureSureliListe = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER <= kullanilanSure && a.SON_DEGER > kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();
                            }
                            else
                            {
                                gecenSureSureliListe = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER < kullanilanSure && a.SON_DEGER >= kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();
                            }

                            if (gecenSureSureliListe.Count > 0)
                            {
                                detay.URUN_BIRIM_ID = gecenSureSureliListe[0].ID;
                                detay.MIKTAR = 1;
                                detay.BIRIM_FIYAT = gecenSureSureliListe[0].FIYAT;
                                detay.TUTAR = gecenSureSureliListe[0].FIYAT;
                                detay.TANIMLANAN_SURE = kullanilanSure;

                                //Detaya bu bilgiler UPDATE
                                new VELRILOR.Business.BLL_SIPARIS_DETAY().Update(detay);

                                baslik = new VELRILOR.Business.BLL_SIPARIS_BASLIK().GetAll(a => a.ID == detay.SIPARIS_ID).FirstOrDefault();
                                baslik.SIPARIS_DURUM_ID = 1;
                                baslik.KAYNAK_REF = 74;
                                baslik.KAPANIS_SAATI = DateTime.Now;
                                baslik.SONLANDIRAN_PERSONEL_ID = personelId;
                                new VELRILOR.Business.BLL_SIPARIS_BASLIK().Update(baslik);
                                islemSonucu.Sonuc = 2;

                            }
                        }
                    }
                }
                // On Sonuc 0 these are the rows as loaded, and either may be null when its lookup
                // found nothing.
                islemSonucu.SonucObject = detay;
                islemSonucu.SonucObject_1 = baslik;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Quotes a session's price with the same band rules as ending one, without saving
        /// anything. Sonuc stays 0 on success and is 99 on error. The amount goes in SonucObject,
        /// and it is 0 when the rows are not found or no band applies.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SuresizOyunFiyatHesapla()
        {
            try
            {
                string detayJson = HttpContext.Current.Request.Form.Get("detay_json");

                VW_SIPARIS_DETAY_SURELI_URUN _detay = Newtonsoft.Json.JsonConvert.DeserializeObject<VW_SIPARIS_DETAY_SURELI_URUN>(detayJson);

                TBL_SIPARIS_DETAY detay = new VELRILOR.Business.BLL_SIPARIS_DETAY().GetAll(a => a.ID == _detay.ID).FirstOrDefault();
                TBL_SIPARIS_BASLIK baslik = new VELRILOR.Business.BLL_SIPARIS_BASLIK().GetAll(a => a.ID == _detay.SIPARIS_ID).FirstOrDefault();
                islemSonucu.Sonuc = 0;
                decimal hesaplananTutar = 0;
                if (detay != null && baslik != null)
                {
                    int kullanilanSure = 0;
                    // A queued (status 7) session is quoted on its preset TANIMLANAN_SURE. Any
                    // other session uses the preset when it is above 0 and the elapsed minutes
                    // when it is not.
                    if (_detay.DURUM_ID == 7)
                    {
                        kullanilanSure = int.Parse(_detay.TANIMLANAN_SURE.ToString());
                    }
                    else
                    {
                        kullanilanSure = !(_detay.TANIMLANAN_SURE > 0) ? _detay.GECEN_DAKIKA.Value : int.Parse(_detay.TANIMLANAN_SURE.ToString());
                    }


                    //Kullanan Çocuğun durumuna göre Fiyat Belirlemesi yapıyoruz.
                    List<VW_URUN_BIRIM_SURELI> gunlukDakikalar = new List<VW_URUN_BIRIM_SURELI>();
                    if (kullanilanSure == 0)
                    {
                        gunlukDakikalar = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == _detay.URUN_BIRIM_ID && (a.ILK_DEGER <= kullanilanSure && a.SON_DEGER > kullanilanSure)).ToList();
                    }
                    else
                    {
                        gunlukDakikalar = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == _detay.URUN_BIRIM_ID && (a.ILK_DEGER < kullanilanSure && a.SON_DEGER >= kullanilanSure)).ToList();
                    }
                    //Fiyat Verilecek dakika yoksa hesâplaması yapılıyor.
                    if (gunlukDakikalar.Count == 0)
                    {
                        // There is no kalan > 0 test here, so the leftover lookup always runs.
                        // With bands 0–30 at 50 and 30–60 at 80, 120 minutes gives 2 × 80 = 160
                        // and a leftover of 0. Since a band's lower bound must be below the
                        // leftover, no band starting at 0 or above matches, and the total stays
                        // 160.
                        double hesaplanacakKalanSure = kullanilanSure;
                        var gunlukDakikalarTumu = new VELRILOR.View.BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == _detay.URUN_BIRIM_ID).ToList();
                        //Max Değerini bulunuyor.
                        double enBuyuk = gunlukDakikalarTumu.Max(a => a.SON_DEGER.Value);
                        //Kaç tane en büyükten var onu buluyoruz.
                        var carpan = int.Parse(kullanilanSure.ToString()) / int.Parse(enBuyuk.ToString());
                        if (carpan >= 1)//carpan en buyukten 1 veya daha fazla ise Toplamı bulunuyor
                        {
                            //En büyük elde ediliyor.
                            VW_URUN_BIRIM_SURELI oEnBuyuk = gunlukDakikalarTumu.Where(a => a.SON_DEGER == enBuyuk).FirstOrDefault();
                            for (int ii = 0; ii < carpan; ii++)
                            {
                                hesaplananTutar += oEnBuyuk.FIYAT.Value;
                                //kalan dakikaya onu çıkarıp kalanı aktarıyoruz
                                hesaplanacakKalanSure -= oEnBuyuk.SON_DEGER.Value;
                            }

                        }
                        VW_URUN_BIRIM_SURELI kalaniUrun = gunlukDakikalarTumu.Where(a => a.ILK_DEGER < hesaplanacakKalanSure && a.SON_DEGER >= hesaplanacakKalanSure).FirstOrDefault();
                        if (kalaniUrun != null)
                        {
                            hesaplananTutar += kalaniUrun.FIYAT.Value;

                        }
                    }
                    else
                    {
                        // Within the band ranges the quote is that band's price; .Value throws if
                        // the band has no price.
                        hesaplananTutar = gunlukDakikalar[0].FIYAT.Value;
                    }
                }
                islemSonucu.SonucObject = hesaplananTutar;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Deactivates an account record by setting AKTIF to false. The filter cariID != 1 means
        /// account 1 is never found, so it cannot be deactivated here. Sonuc is 1 when Update
        /// reports success and 0 when the record is missing or the update fails.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariSil()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                bool basarili = false;
                TBL_CARI_KART cari = new VELRILOR.Business.BLL_CARI_KART().GetAll(a => a.ID == cariID && cariID != 1).FirstOrDefault();
                if (cari != null)
                {
                    cari.AKTIF = false;
                    basarili = new VELRILOR.Business.BLL_CARI_KART().Update(cari);
                }
                islemSonucu.Sonuc = basarili ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
    }
}
