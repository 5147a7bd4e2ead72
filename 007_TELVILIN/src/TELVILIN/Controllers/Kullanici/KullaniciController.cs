/*
 * Serves the signed-in user's orders and favourite products. Four of the five actions call
 * YardimciMetodlar.KullaniciGetirCookie("kbl"). When that returns Sonuc 1, its SonucObject_2 is a
 * ZEN_DAL user whose ID is matched against TBL_CARI_KART.MPAKET_KULLANICI_ID to find the account
 * (cari) that scopes every query. Result codes are 1 for success, 2 when the user lookup fails, 5
 * when no account exists or an order is not the caller's, and -99 for a caught exception. Each
 * action creates its IslemSonucu before the try and reuses it in the catch, so fields set earlier
 * can remain.
 */
namespace TELVILIN.Controllers.Kullanici
{
    using Araclar;
    using VELRILOR.Business;
    using VELRILOR.View;
    using DRANOREL;
    using DRANOREL.Entity;
    using TELVILIN.Controllers;
    using TELVILIN.Models;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Net.Http;
    using System.Security.Claims;
    using System.Web;
    using System.Web.Http;
    using Newtonsoft.Json;
    using System.Net.Http.Headers;

    public class KullaniciController : ApiController
    {
        /// <summary>
        /// Deletes a pending temporary order only after checking that it belongs to the caller's
        /// account.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OlusturulanSiparisSil()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                Int32 siparisID = Int32.Parse(HttpContext.Current.Request.Form.Get("siparisID"));
                IslemSonucu CariKodlariKontrol = new YardimciMetodlar().KullaniciGetirCookie("kbl");
                // Any lookup result other than 1 returns Sonuc 2 before the order is touched.
                if (CariKodlariKontrol.Sonuc != 1)
                {
                    islemSonucu.Sonuc = 2;
                    return Ok(islemSonucu);
                }
                ZEN_DAL.Model.TBL_KULLANICI zenLisansKullanici = (ZEN_DAL.Model.TBL_KULLANICI)CariKodlariKontrol.SonucObject_2;
                TBL_CARI_KART FirmaBazliCari = new BLL_CARI_KART().GetAll(p => p.MPAKET_KULLANICI_ID == zenLisansKullanici.ID).FirstOrDefault();
                // The || short-circuits, so a null account is never dereferenced. For example, if
                // order 15 belongs to account 8 and the caller's account is 9, the result is Sonuc
                // 5 and nothing is deleted.
                if (FirmaBazliCari == null || !new BLL_SIPARIS_BASLIK_TEMP().GetAll(p => p.ID == siparisID && p.CARI_ID == FirmaBazliCari.ID).Any())
                {
                    islemSonucu.Sonuc = 5;
                    return Ok(islemSonucu);
                }
                // Sonuc is set to 1 before the delete runs. If OlusturulanSiparisiSil throws, the
                // catch overwrites Sonuc with -99.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new BLL_SIPARIS_BASLIK_TEMP().OlusturulanSiparisiSil(siparisID);
                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                islemSonucu.Sonuc = -99;
                // Here the exception object itself goes into SonucObject, whereas the listing
                // actions below put exception.ToString() into SonucMesaji.
                islemSonucu.SonucObject = exception;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns SiparisDurumKontrol's answer for the given order ID in SonucObject, without any
        /// user lookup.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KullaniciSiparisKontrol()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                Int32 siparisID = Int32.Parse(HttpContext.Current.Request.Form.Get("siparisID"));
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new BLL_SIPARIS_BASLIK_TEMP().SiparisDurumKontrol(siparisID);
                return Ok(islemSonucu);
            }
            catch (Exception exception)
            {
                islemSonucu.Sonuc = -99;
                islemSonucu.SonucObject = exception;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult KullaniciSiparisleriGetir()
        {
            // This is parsed outside the try, so a missing or non-numeric topList is not turned
            // into a -99 result. Int32.Parse never yields null, so the nullable type only matters
            // in the comparisons below.
            Int32? topList = Int32.Parse(HttpContext.Current.Request.Form.Get("topList"));
            IslemSonucu sonuc = new IslemSonucu();

            try
            {
                List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET> onayBekleyenSiparisler = new List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET>();
                List<VW_SIPARIS_BASLIK_AKTIF> onaylananSiparisler = new List<VW_SIPARIS_BASLIK_AKTIF>();

                IslemSonucu CariKodlariKontrol = new YardimciMetodlar().KullaniciGetirCookie("kbl");

                if (CariKodlariKontrol.Sonuc == 1)
                {
                    ZEN_DAL.Model.TBL_KULLANICI zenLisansKullanici = (ZEN_DAL.Model.TBL_KULLANICI)CariKodlariKontrol.SonucObject_2;
                    TBL_CARI_KART FirmaBazliCari = new BLL_CARI_KART().GetAll(p => p.MPAKET_KULLANICI_ID == zenLisansKullanici.ID).FirstOrDefault();

                    // With no account, the result goes back with Sonuc never assigned and no data.
                    if (FirmaBazliCari != null)
                    {
                        // Above 5, both lists return all of the account's orders, newest
                        // ACILIS_SAATI first, with no limit.
                        if (topList > 5)
                        {
                            onayBekleyenSiparisler = new BLL_VIEW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET()
                                .GetAll(p => p.CARI_ID == FirmaBazliCari.ID).OrderByDescending(u => u.ACILIS_SAATI)
                                .ToList();
                            onaylananSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(p => p.CARI_ID == FirmaBazliCari.ID)
                                .OrderByDescending(u => u.ACILIS_SAATI).ToList();
                        }
                        else
                        {
                            // At 5 or below, topList caps the combined count: pending orders fill
                            // first and approved orders take the remaining slots. With topList 5
                            // and 3 pending orders, the approved list gets Take(2), for 5 in all.
                            // With 5 pending orders, it gets Take(0).
                            onayBekleyenSiparisler = new BLL_VIEW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET()
                                .GetAll(p => p.CARI_ID == FirmaBazliCari.ID).OrderByDescending(u => u.ACILIS_SAATI)
                                .Take(topList.Value).ToList();
                            onaylananSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(p => p.CARI_ID == FirmaBazliCari.ID)
                                .OrderByDescending(u => u.ACILIS_SAATI)
                                .Take(onayBekleyenSiparisler.Count == topList.Value ? 0 : topList.Value - onayBekleyenSiparisler.Count).ToList();
                        }

                        // Each order list is paired with details from its own detail business
                        // object. Pending orders go to SonucObject and approved orders to
                        // SonucObject_1.
                        var onayBekleyenSiparislerDetay = new
                        {
                            SiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY_TEMP_MPAKET().OnayBekleyenSiparisDetayListesi(onayBekleyenSiparisler),
                            Siparisler = onayBekleyenSiparisler
                        };
                        var onaylananSiparisDetayListesi = new
                        {
                            SiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().OnaylananSiparisDetayListesi(onaylananSiparisler),
                            Siparisler = onaylananSiparisler
                        };

                        sonuc.Sonuc = 1;
                        sonuc.SonucObject = onayBekleyenSiparislerDetay;
                        sonuc.SonucObject_1 = onaylananSiparisDetayListesi;
                    }
                    return Ok(sonuc);
                }
                else
                {
                    sonuc.Sonuc = 2;
                    return Ok(sonuc);
                }
            }
            catch (Exception exception)
            {
                sonuc.Sonuc = -99;
                sonuc.SonucMesaji = exception.ToString();
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// The filter is only on KULLANICI_ID, so rows with AKTIF false are returned as well, and
        /// the caller must check that flag.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FavorileriGetir()
        {
            IslemSonucu sonuc = new IslemSonucu();

            try
            {
                IslemSonucu CariKodlariKontrol = new YardimciMetodlar().KullaniciGetirCookie("kbl");

                if (CariKodlariKontrol.Sonuc == 1)
                {
                    ZEN_DAL.Model.TBL_KULLANICI zenLisansKullanici = (ZEN_DAL.Model.TBL_KULLANICI)CariKodlariKontrol.SonucObject_2;
                    TBL_CARI_KART FirmaBazliCari = new BLL_CARI_KART().GetAll(p => p.MPAKET_KULLANICI_ID == zenLisansKullanici.ID).FirstOrDefault();

                    if (FirmaBazliCari != null)
                    {
                        // KULLANICI_ID on favourites holds the account (cari) ID, not the ZEN_DAL
                        // user ID. FavoriEkleCikar writes it the same way.
                        List<TBL_FAVORI_URUN> favoriler = new BLL_FAVORI_URUN().GetAll(p => p.KULLANICI_ID == FirmaBazliCari.ID).ToList();
                        sonuc.SonucObject = favoriler;
                    }
                    else
                    {
                        // With no account, the result is still Sonuc 1 but SonucObject is null,
                        // unlike an account that has an empty list.
                        sonuc.SonucObject = null;
                    }

                    sonuc.Sonuc = 1;
                    return Ok(sonuc);
                }
                else
                {
                    sonuc.Sonuc = 2;
                    return Ok(sonuc);
                }
            }
            catch (Exception exception)
            {
                sonuc.Sonuc = -99;
                sonuc.SonucMesaji = exception.ToString();
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Toggles a favourite. The first call for a product creates an active row, and each later
        /// call flips AKTIF on that same row. This method never deletes rows.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FavoriEkleCikar()
        {
            IslemSonucu sonuc = new IslemSonucu();

            try
            {
                TBL_FAVORI_URUN favoriEntity = new TBL_FAVORI_URUN();

                IslemSonucu CariKodlariKontrol = new YardimciMetodlar().KullaniciGetirCookie("kbl");

                if (CariKodlariKontrol.Sonuc == 1)
                {
                    // urunID is parsed only after the lookup succeeds, so a bad urunID combined
                    // with a failed lookup still yields 2.
                    Int32 urunID = Int32.Parse(HttpContext.Current.Request.Form.Get("urunID"));

                    ZEN_DAL.Model.TBL_KULLANICI zenLisansKullanici = (ZEN_DAL.Model.TBL_KULLANICI)CariKodlariKontrol.SonucObject_2;
                    TBL_CARI_KART FirmaBazliCari = new BLL_CARI_KART().GetAll(p => p.MPAKET_KULLANICI_ID == zenLisansKullanici.ID).FirstOrDefault();

                    if (FirmaBazliCari != null)
                    {

                        TBL_FAVORI_URUN favoriKontrol = new BLL_FAVORI_URUN().GetAll(p => p.KULLANICI_ID == FirmaBazliCari.ID && p.URUN_ID == urunID).FirstOrDefault();
                        if (favoriKontrol == null)
                        {
                            // Copies the product's ADI and RESIM into NFC_ID and RF_ID. If no
                            // product has urunID, urun is null, the assignment below throws and
                            // the result is -99 with nothing added.
                            TBL_URUN urun = new BLL_URUN().GetAll(p => p.ID == urunID).FirstOrDefault();
                            favoriEntity.KULLANICI_ID = FirmaBazliCari.ID;
                            favoriEntity.AKTIF = true;
                            favoriEntity.URUN_ID = urunID;
                            favoriEntity.T_ISLEM_TARIHI = DateTime.Now;
                            favoriEntity.NFC_ID = urun.ADI;
                            favoriEntity.RF_ID = urun.RESIM;
                            new BLL_FAVORI_URUN().Add(favoriEntity);
                        }
                        else
                        {
                            // Flips the existing row, so active becomes inactive and inactive
                            // becomes active again, then saves it with Update.
                            if (favoriKontrol.AKTIF == true)
                            {
                                favoriKontrol.AKTIF = false;
                                new BLL_FAVORI_URUN().Update(favoriKontrol);
                            }
                            else
                            {
                                favoriKontrol.AKTIF = true;
                                new BLL_FAVORI_URUN().Update(favoriKontrol);
                            }
                        }
                        sonuc.Sonuc = 1;
                    }
                    else
                    {
                        // A missing account gives 5 here, whereas FavorileriGetir answers 1 with a
                        // null payload.
                        sonuc.Sonuc = 5;
                    }
                    return Ok(sonuc);
                }
                else
                {
                    sonuc.Sonuc = 2;
                    return Ok(sonuc);
                }
            }
            catch (Exception exception)
            {
                sonuc.Sonuc = -99;
                sonuc.SonucMesaji = exception.ToString();
                return Ok(sonuc);
            }
        }
    }
}
