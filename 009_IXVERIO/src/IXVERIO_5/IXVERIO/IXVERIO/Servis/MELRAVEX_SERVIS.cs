/*
 * Runs timed play sessions for children through page web methods that read form fields, work
 * through business-layer classes and write an IslemSonucu result to the response as indented JSON.
 * A session is an order header plus one detail line. A non-zero duration is priced and paid at
 * opening and gets status 7. A zero duration has no price and gets status 0 until
 * SureliOyunDurumDegistir prices it from the elapsed minutes. Listing uses the date of the first
 * GUN_ISLEMLERI row, and the other methods add or delete duration-price rows or list a product's
 * units. Every method answers any exception with Sonuc 99 and the exception.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;

namespace IXVERIO.Servis
{
    /// <summary>
    /// Summary description for MELRAVEX_SERVIS
    /// </summary>
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Opens a timed session. It reads the form values, writes a header and a detail line, and
        /// adds a payment row when the duration is non-zero, then returns the detail and header
        /// with Sonuc 1. Inputs come from Request.Form, so they must arrive in a form-encoded body.
        /// A missing numeric field makes Parse throw, which ends in Sonuc 99.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void yeniSureliUrunKaydiOlustur()
        {
            try
            {
                string secilen_cocuk_json = Request.Form.Get("secilen_cocuk_json");
                string secilen_veli_json = Request.Form.Get("secilen_veli_json");
                string secilen_sureli_oyun_json = Request.Form.Get("secilen_sureli_oyun_json");
                int personelID = int.Parse(Request.Form.Get("olusturan_personel_id"));
                // sure is parsed with the server's current culture, unlike the invariant-culture
                // parsing in sureTanimiEkleGuncelle, so the decimal separator must match the
                // server settings.
                Double sure = double.Parse(Request.Form.Get("sure"));
                int odemeTipi = int.Parse(Request.Form.Get("odemetipi"));


                // From this JSON only the child and parent IDs and the unit's ID, ANA_BIRIM_DEGER
                // and BIRIM_DEGER are used. The unit's posted FIYAT is overwritten by the bracket
                // lookup below.
                TBL_CARI_KART secilen_cocuk = JsonConvert.DeserializeObject<TBL_CARI_KART>(secilen_cocuk_json);
                TBL_CARI_KART secilen_veli = JsonConvert.DeserializeObject<TBL_CARI_KART>(secilen_veli_json);
                TBL_URUN_BIRIM secilen_sureli_oyun = JsonConvert.DeserializeObject<TBL_URUN_BIRIM>(secilen_sureli_oyun_json);
                // Takes the price of the bracket whose range holds the duration, with an exclusive
                // lower bound and an inclusive upper bound. With brackets 0–30 and 30–60, a sure
                // of 30 takes the first and 31 the second. With no match, FirstOrDefault gives the
                // default value, and sure 0 never matches a bracket that starts at 0.
                secilen_sureli_oyun.FIYAT = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ID == secilen_sureli_oyun.ID && a.ILK_DEGER < sure && a.SON_DEGER >= sure).Select(a => a.FIYAT).FirstOrDefault();
                int _sirano = 1;
                // The working day comes from the first GUN_ISLEMLERI row. If there is none, or it
                // has no date, the next line throws and the call ends in Sonuc 99.
                TBL_GUN_ISLEMLERI gi = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                DateTime _guntar = gi.GUN_TARIHI.Value;
                // Finds the next daily order number in one pass over that day's headers, in the
                // order they are returned, raising the candidate whenever a header already carries
                // it. Headers numbered 1, 2, 3 in that order give 4.
                List<TBL_SIPARIS_BASLIK> _lst_sipbas = new BLL_SIPARIS_BASLIK().GetAll(a => a.GUN_TARIHI == _guntar).ToList();
                foreach (TBL_SIPARIS_BASLIK item in _lst_sipbas)
                {
                    if (_sirano == item.GUNLUK_SIPARIS_NO)
                        _sirano += 1;
                }


                TBL_SIPARIS_BASLIK sipbas = new TBL_SIPARIS_BASLIK();
                sipbas.ACILIS_SAATI = DateTime.Now;
                sipbas.BASLATAN_PERSONEL_ID = personelID;
                // Only a fixed-duration session records the opening staff member as the closing
                // one at once. An open-ended session gets its closing staff member in
                // SureliOyunDurumDegistir.
                if (sure != 0)
                {
                    sipbas.SONLANDIRAN_PERSONEL_ID = personelID;
                }
                sipbas.AKTIF = true;
                sipbas.CARI_ID = secilen_cocuk.ID;
                sipbas.KISI_SAYISI = 1;
                sipbas.SIPARIS_DURUM_ID = 1;
                sipbas.SIPARIS_TIP = 5;
                sipbas.T_ISLEM_TARIHI = DateTime.Now;
                sipbas.GUN_TARIHI = _guntar;
                sipbas.KAYNAK_REF = -130;
                sipbas.GUNLUK_SIPARIS_NO = _sirano;
                // The header is added before the detail because the detail reads sipbas.ID right
                // after this call.
                new BLL_SIPARIS_BASLIK().Add(sipbas);


                TBL_SIPARIS_DETAY sipdetay = new TBL_SIPARIS_DETAY();
                sipdetay.SIPARIS_ID = sipbas.ID;
                sipdetay.CARI_ID = secilen_cocuk.ID;
                sipdetay.PARENT_CARI_ID = secilen_veli.ID;
                // Only a positive duration is written as minutes. Zero or a negative value gets
                // the open-ended label.
                if (sure > 0)
                    sipdetay.URUN_SECENEGI = sure + " Dakika";
                else
                    sipdetay.URUN_SECENEGI = "Belirsiz Dakika";
                sipdetay.URUN_BIRIM_ID = secilen_sureli_oyun.ID;
                sipdetay.MIKTAR = 1;

                // A zero duration is left without a price. SureliOyunDurumDegistir fills in the
                // price from the elapsed minutes when the session is finished.
                if (sure == 0)
                {
                    sipdetay.BIRIM_FIYAT = null;
                    sipdetay.TUTAR = null;
                }
                else
                {
                    sipdetay.BIRIM_FIYAT = secilen_sureli_oyun.FIYAT;
                    sipdetay.TUTAR = secilen_sureli_oyun.FIYAT;
                }
                sipdetay.BOLGE_ID = -130;
                sipdetay.BOLUM_ID = -130;

                // SureliOyunDurumDegistir branches on exactly these two values: 7 for a fixed
                // session and 0 for an open-ended one.
                if (sure != 0)
                {
                    sipdetay.DURUM_ID = 7;//sürelli oyun türü ürünler için oyun başladı bilgisi
                }
                else
                {
                    sipdetay.DURUM_ID = 0; // Normal açılış için 
                }

                // The requested duration is stored on the line. Finishing or taking back an
                // open-ended session overwrites it with the minutes actually used.
                sipdetay.TANIMLANAN_SURE = sure;
                sipdetay.ANA_BIRIM_DEGER = secilen_sureli_oyun.ANA_BIRIM_DEGER;
                sipdetay.BIRIM_DEGER = secilen_sureli_oyun.BIRIM_DEGER;
                sipdetay.GUNLUK_SIPARIS_DETAY_NO = 1;
                sipdetay.ISLEM_TARIHI = DateTime.Now;
                sipdetay.HAZIR_SERVIS_DURUM = 1;//hazır
                sipdetay.YAZDIRMA_BILGISI = 1; //yazdırıldı
                sipdetay.ISLEMI_YAPAN_KULLANICI_ID = personelID;
                sipdetay.AKTIF = true;
                new BLL_SIPARIS_DETAY().Add(sipdetay);


                // A fixed-duration session is paid at opening, at the bracket price with no
                // discount. An open-ended session gets its payment row only when it is finished.
                if (sure != 0)
                {
                    TBL_ODEME_DETAY od = new TBL_ODEME_DETAY();
                    od.AKTIF = true;
                    od.BIRIM_FIYAT = secilen_sureli_oyun.FIYAT;
                    od.INDIRIM_ORANI = 0;
                    od.INDIRIM_TUTARI = 0;
                    od.ODEME_TIP_ID = odemeTipi;
                    od.ODENEN_MIKTAR = 1;
                    od.NET_TUTAR = secilen_sureli_oyun.FIYAT;
                    od.SIPARISDETAY_ID = sipdetay.ID;
                    od.TUTAR = secilen_sureli_oyun.FIYAT;
                    new BLL_ODEME_DETAY().Add(od);
                }

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = sipdetay;
                sonuc.SonucObject_1 = sipbas;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad form value or bad JSON, is reported as Sonuc 99 with
                // the exception serialized.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Finishes (yapilacak_islem 0) or takes back (1) a timed session. The stored detail and
        /// header are reloaded by the IDs in the posted detail JSON, but the branch is chosen by
        /// the posted DURUM_ID, not the stored one. Sonuc is 0 when nothing is done, 1 when a fixed
        /// session is closed and 2 when an open-ended one is priced.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SureliOyunDurumDegistir()
        {
            try
            {
                string detay_json = Request.Form.Get("detay_json");
                int yapilacak_islem = int.Parse(Request.Form.Get("yapilacak_islem"));
                int personel_id = int.Parse(Request.Form.Get("personel_id"));
                // The payment type defaults to 1 when the field is absent. It is used only when an
                // open-ended session is finished.
                int odemeTipi = 1;
                if (Request.Form.Get("odeme_tipi") != null)
                    odemeTipi = int.Parse(Request.Form.Get("odeme_tipi"));

                VW_SIPARIS_DETAY_SURELI_URUN _detay = JsonConvert.DeserializeObject<VW_SIPARIS_DETAY_SURELI_URUN>(detay_json);

                TBL_SIPARIS_DETAY detay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == _detay.ID).FirstOrDefault();
                TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == _detay.SIPARIS_ID).FirstOrDefault();

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 0;

                if (detay != null && siparis != null)
                {
                    if (yapilacak_islem == 0) // Bitir 
                    {
                        // A fixed session was already paid at opening, so finishing it only closes
                        // the header and resets the line status, with no new payment.
                        if (_detay.DURUM_ID == 7)
                        {
                            siparis.SIPARIS_DURUM_ID = 3; // Kapatıldı durumu.
                            detay.DURUM_ID = 0; //Oyun Bitti   
                            siparis.KAPANIS_SAATI = DateTime.Now;
                            siparis.SONLANDIRAN_PERSONEL_ID = personel_id;

                            new BLL_SIPARIS_BASLIK().Update(siparis);
                            new BLL_SIPARIS_DETAY().Update(detay);
                            sonuc.Sonuc = 1;
                        }
                        else if (_detay.DURUM_ID == 0)
                        {
                            // For an open-ended session, the price comes from the elapsed minutes
                            // in the posted view row.
                            int? kullanilanSure = _detay.GECEN_DAKIKA;
                            List<VW_URUN_BIRIM_SURELI> surefiyatlari = new List<VW_URUN_BIRIM_SURELI>();

                            // Zero minutes use an inclusive lower bound so that a bracket starting
                            // at 0 can match. Otherwise the lower bound is exclusive and the upper
                            // bound inclusive. With brackets 0–30 and 30–60, both 0 and 30 fall in
                            // the first and 31 in the second.
                            if (kullanilanSure == 0)
                                surefiyatlari = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER <= kullanilanSure && a.SON_DEGER > kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();
                            else
                                surefiyatlari = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER < kullanilanSure && a.SON_DEGER >= kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();

                            // If no bracket matches, nothing is written and Sonuc stays 0.
                            if (surefiyatlari.Count > 0)
                            {
                                // The bracket query filtered on ID == URUN_BIRIM_ID, so the unit
                                // stays the same. The line gets the bracket price, and its
                                // duration becomes the used minutes.
                                detay.URUN_BIRIM_ID = surefiyatlari[0].ID;
                                detay.MIKTAR = 1;
                                detay.BIRIM_FIYAT = surefiyatlari[0].FIYAT;
                                detay.TUTAR = surefiyatlari[0].FIYAT;
                                detay.TANIMLANAN_SURE = (double?)kullanilanSure;
                                detay.ACIKLAMA = $"{kullanilanSure} Dakika Kullanıldı.";
                                new BLL_SIPARIS_DETAY().Update(detay);

                                // The header is read again by the detail's SIPARIS_ID before it is
                                // closed.
                                siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == detay.SIPARIS_ID).FirstOrDefault();

                                siparis.SIPARIS_DURUM_ID = 3; // Kapatıldı durumu.
                                siparis.KAPANIS_SAATI = DateTime.Now;
                                siparis.SONLANDIRAN_PERSONEL_ID = personel_id;
                                new BLL_SIPARIS_BASLIK().Update(siparis);
                                //Ödeme Detayı oluştur
                                TBL_ODEME_DETAY od = new TBL_ODEME_DETAY();
                                od.AKTIF = true;
                                od.BIRIM_FIYAT = surefiyatlari[0].FIYAT;
                                od.INDIRIM_ORANI = 0;
                                od.INDIRIM_TUTARI = 0;
                                od.ODEME_TIP_ID = odemeTipi;
                                od.ODENEN_MIKTAR = 1;
                                od.NET_TUTAR = surefiyatlari[0].FIYAT;
                                od.SIPARISDETAY_ID = detay.ID;                                
                                od.TUTAR = surefiyatlari[0].FIYAT;
                                new BLL_ODEME_DETAY().Add(od);

                                sonuc.Sonuc = 2;
                            }
                        }
                    }
                    // A take-back applies only to an open-ended line. It prices the line the same
                    // way as finishing but adds no ACIKLAMA and no payment. It sets the header
                    // status to 1 with KAYNAK_REF 74 and still stamps the closing time and staff
                    // member.
                    if (yapilacak_islem == 1) // Geri Alma işlemi
                    {
                        if (_detay.DURUM_ID == 0)
                        {
                            int? kullanilanSure = _detay.GECEN_DAKIKA;
                            List<VW_URUN_BIRIM_SURELI> surefiyatlari = new List<VW_URUN_BIRIM_SURELI>();

                            if (kullanilanSure == 0)
                                surefiyatlari = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER <= kullanilanSure && a.SON_DEGER > kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();
                            else
                                surefiyatlari = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a => a.ILK_DEGER < kullanilanSure && a.SON_DEGER >= kullanilanSure && a.ID == _detay.URUN_BIRIM_ID).ToList();

                            if (surefiyatlari.Count > 0)
                            {
                                detay.URUN_BIRIM_ID = surefiyatlari[0].ID;
                                detay.MIKTAR = 1;
                                detay.BIRIM_FIYAT = surefiyatlari[0].FIYAT;
                                detay.TUTAR = surefiyatlari[0].FIYAT;
                                detay.TANIMLANAN_SURE = (double?)kullanilanSure;
                                new BLL_SIPARIS_DETAY().Update(detay);

                                siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == detay.SIPARIS_ID).FirstOrDefault();

                                siparis.SIPARIS_DURUM_ID = 1; // Geri Aktarıldı
                                siparis.KAYNAK_REF = 74;
                                siparis.KAPANIS_SAATI = DateTime.Now;
                                siparis.SONLANDIRAN_PERSONEL_ID = personel_id;
                                new BLL_SIPARIS_BASLIK().Update(siparis);
                                sonuc.Sonuc = 2;
                            }
                        }
                    }

                }
                // detay and siparis are returned even when no branch ran. Either can be null if
                // its ID was not found.
                sonuc.SonucObject = detay;
                sonuc.SonucObject_1 = siparis;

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

        /// <summary>
        /// Lists the timed-product detail rows dated on the working day of the first GUN_ISLEMLERI
        /// row, ordered by KALAN_DAKIKA ascending. The ordering is deferred and runs when the
        /// result is serialized.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SureliOyunKayitListele()
        {
            try
            {
                TBL_GUN_ISLEMLERI gunislemi = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                List<VW_SIPARIS_DETAY_SURELI_URUN> cocuklar = new BLL_VW_SIPARIS_DETAY_SURELI_URUN().GetAll(a => a.GUN_TARIHI == gunislemi.GUN_TARIHI).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = cocuklar.OrderBy(a=>a.KALAN_DAKIKA);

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
        /// <summary>
        /// Adds a new duration-price row for a product unit. Its numbers are parsed with the
        /// invariant culture, so a dot is the decimal separator. It always inserts and never looks
        /// up an existing row. On success the result is written without setting Sonuc.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void sureTanimiEkleGuncelle()
        {
            try
            {
                int urunBirimID = int.Parse(Request.Form.Get("urunBirimID"));
                double ilkDeger = double.Parse(Request.Form.Get("ilkDeger"), CultureInfo.InvariantCulture);
                double sonDeger = double.Parse(Request.Form.Get("sonDeger"), CultureInfo.InvariantCulture);
                decimal fiyat = decimal.Parse(Request.Form.Get("fiyat"), CultureInfo.InvariantCulture);
                TBL_SURELI_URUN_FIYAT sur = new TBL_SURELI_URUN_FIYAT();
                sur.URUN_BIRIM_ID = urunBirimID;
                sur.ILK_DEGER = ilkDeger;
                sur.SON_DEGER = sonDeger;
                sur.FIYAT = fiyat;
                new BLL_SURELI_URUN_FIYAT().Add(sur);
                IslemSonucu sonuc = new IslemSonucu();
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
        /// <summary>
        /// Deletes the duration-price row with the posted tanimID, found with FirstOrDefault. The
        /// result is written without setting Sonuc.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void sureTanimiSil()
        {
            try
            {
                int tanimID = int.Parse(Request.Form.Get("tanimID"));
                TBL_SURELI_URUN_FIYAT u = new BLL_SURELI_URUN_FIYAT().GetAll(a => a.ID == tanimID).FirstOrDefault();
                new BLL_SURELI_URUN_FIYAT().Delete(u);
                IslemSonucu sonuc = new IslemSonucu();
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
        /// <summary>
        /// Returns the units of product parenturunID whose FIYAT_TIP is 2, with Sonuc 1.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBirimListesi()
        {
            try
            {
                int parenturunID = int.Parse(Request.Form.Get("parenturunID"));
                List<VW_URUN_BIRIM_BAZLI> birimler = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.URUN_ID == parenturunID && a.FIYAT_TIP == 2).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = birimler;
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
    }

}
