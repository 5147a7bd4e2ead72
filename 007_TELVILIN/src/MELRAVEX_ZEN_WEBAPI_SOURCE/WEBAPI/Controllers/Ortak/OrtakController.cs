/*
 * ASP.NET Web API actions for order and table screens that read posted form fields or query
 * tables, call the business classes, and put the outcome in the islemSonucu object, which each
 * action fills and returns. Sonuc is 1 on success and 99 when any exception escapes, with the
 * exception attached. The printer lookups instead set Sonuc to 0, 1 or 2 from how many printers
 * matched. Every path, failures included, answers through Ok, so HTTP status is always 200 and
 * callers must read Sonuc to tell success from error.
 */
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

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        /// <summary>
        /// Takes masa_adi and bolge_id, a comma-separated durumlar list, and an optional
        /// kullanici_id. A missing bolge_id makes Int32.Parse throw, so the call ends in the catch
        /// with Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AktifSiparislerView()
        {
            try
            {
                string masaadi = HttpContext.Current.Request.Form.Get("masa_adi");
                int bolge_id = Int32.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));
                string durumlar = HttpContext.Current.Request.Form.Get("durumlar");
                // -1 is what the business call receives when no kullanici_id field was posted.
                int kullaniciid = -1;

                if (HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciid = Int32.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                }

                List<Byte> durum_id;
                durum_id = new List<byte>();

                // A missing durumlar field gives null here, so Split throws and the result is
                // Sonuc 99. For "3,5," the loop yields [3, 5], because empty pieces are skipped. A
                // piece above 255 or one that is not numeric makes Byte.Parse throw.
                string[] durumlar_per = durumlar.Split(',');

                foreach (var item in durumlar_per)
                {
                    if (item != string.Empty)
                    {
                        Byte item1 = Byte.Parse(item);

                        durum_id.Add(item1);
                    }
                }

                BLL_VIEW_AKTIF_SIPARISLER viw = new BLL_VIEW_AKTIF_SIPARISLER();
                // Orders are sorted by status id descending, then MASA_SIRA ascending. With status
                // ids 2 and 5, every status 5 row comes first, ordered by MASA_SIRA.
                List<VW_SIPARIS_BASLIK_AKTIF> list = viw.AktifSiparisler(masaadi, bolge_id, durum_id, kullaniciid).OrderByDescending(a => a.SIPARIS_DURUM_ID).ThenBy(a => a.MASA_SIRA).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = list;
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
        /// Returns the printers with TIPI 3 in SonucObject in every case, and encodes the count in
        /// Sonuc: 0 for none, 1 for exactly one, 2 for more than one.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GunSonuYazicilariGetir()
        {
            try
            {
                BLL_YAZICI bllgun = new BLL_YAZICI();

                List<TBL_YAZICI> yaziciListesi = bllgun.GetAll(a => a.TIPI == 3).ToList();

                islemSonucu.SonucObject = yaziciListesi;

                // Count is never negative, so these three branches cover every outcome and Sonuc
                // is always set.
                if (yaziciListesi.Count > 1)
                {
                    islemSonucu.Sonuc = 2;
                }
                else if (yaziciListesi.Count == 1)
                {
                    islemSonucu.Sonuc = 1;
                }
                else if (yaziciListesi.Count == 0)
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

        /// <summary>
        /// siparis_tip is optional and defaults to 0. Every other numeric field is required, and a
        /// missing field or a value outside the Byte range (0 to 255) throws and ends with Sonuc
        /// 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpMasaDetay()
        {
            try
            {
                Byte siparistip = 0;
                int kaynakref = Int32.Parse(HttpContext.Current.Request.Form.Get("kaynak_ref"));
                if (HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparistip = Byte.Parse(HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                Byte kisisayisi = Byte.Parse(HttpContext.Current.Request.Form.Get("kisi_sayisi"));
                int olusturanpersonel = Int32.Parse(HttpContext.Current.Request.Form.Get("olusturan_personel"));
                Byte rez_durum = Byte.Parse(HttpContext.Current.Request.Form.Get("rezerve_durum"));
                // rezerve_eden is passed through as read, so it is null when the field is absent.
                string rez_eden = HttpContext.Current.Request.Form.Get("rezerve_eden");
                Byte siparis_baslik_durum_id = Byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));

                BLL_MASA bllmasa = new BLL_MASA();
                List<SiparisVeDetaylariEnt> siparisveDetaylari = bllmasa.OpMasaDetay(siparistip, kaynakref, kisisayisi, olusturanpersonel, rez_durum, rez_eden, siparis_baslik_durum_id);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisveDetaylari;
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
        /// Unlike OpMasaDetay, siparis_tip is required here. The action collects the active orders
        /// started by olusturan_personel with that order type and pairs each with its detail lines.
        /// If none exist, it creates one order instead. The response list therefore always holds at
        /// least one entry.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpMasaDetayPerakende()
        {
            try
            {
                List<SiparisVeDetaylariEnt> sipvedets = new List<SiparisVeDetaylariEnt>();

                int kaynakRef = Int32.Parse(HttpContext.Current.Request.Form.Get("kaynak_ref"));
                Byte siparisTip = Byte.Parse(HttpContext.Current.Request.Form.Get("siparis_tip"));
                Byte kisiSayisi = Byte.Parse(HttpContext.Current.Request.Form.Get("kisi_sayisi"));

                int olusturanpersonel = Int32.Parse(HttpContext.Current.Request.Form.Get("olusturan_personel"));
                Byte rezereDurum = Byte.Parse(HttpContext.Current.Request.Form.Get("rezerve_durum"));
                string rezerveEden = HttpContext.Current.Request.Form.Get("rezerve_eden");
                Byte siparisBaslikDurumId = Byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));

                BLL_MASA bllMasa = new BLL_MASA();
                TBL_MASA masa = bllMasa.GetAll(a => a.ID == kaynakRef).FirstOrDefault();

                BLL_VIEW_AKTIF_SIPARISLER bllview = new BLL_VIEW_AKTIF_SIPARISLER();
                // The match is only on starting staff member and order type, so the result does
                // not depend on kaynak_ref.
                List<VW_SIPARIS_BASLIK_AKTIF> ilgilisiparisListesi = bllview.GetAll(a => (a.BASLATAN_PERSONEL_ID == olusturanpersonel && a.SIPARIS_TIP == siparisTip)).ToList();

                if (ilgilisiparisListesi.Count > 0)
                {
                    foreach (var item in ilgilisiparisListesi)
                    {
                        SiparisVeDetaylariEnt sipvedet = new SiparisVeDetaylariEnt();

                        sipvedet.SIPARIS_BASLIK = item;

                        // Runs one detail query per matching order header.
                        sipvedet.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(item.ID);
                        sipvedets.Add(sipvedet);
                    }
                }
                else if (ilgilisiparisListesi.Count == 0)
                {
                    // The new order uses kaynak_ref, the order type, person count and creator from
                    // the form. It is returned with an empty detail list, so callers get the same
                    // shape as for existing orders.
                    VW_SIPARIS_BASLIK_AKTIF yeniSiparis = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanpersonel, 1,string.Empty);
                    SiparisVeDetaylariEnt sipvedet = new SiparisVeDetaylariEnt();
                    sipvedet.SIPARIS_BASLIK = yeniSiparis;
                    sipvedet.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                    sipvedets.Add(sipvedet);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = sipvedets;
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
        /// Both masa_id and kullanici_id must parse as integers, or the action returns Sonuc 99
        /// without calling MasayiBosalt. On success Sonuc is set to 1 and no SonucObject is
        /// assigned here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpMasaBosalt()
        {
            try
            {
                int masaid = Int32.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                int kullaniciid = Int32.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                BLL_MASA bll = new BLL_MASA();
                bll.MasayiBosalt(masaid, true);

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
        /// Uses the same 0, 1, 2 count coding as GunSonuYazicilariGetir, but selects printers whose
        /// TIPI is 2, 6 or 7.
        /// </summary>
        [HttpGet]
        public IHttpActionResult HesapFisiYazicilariGetir()
        {
            try
            {
                BLL_YAZICI bllgun = new BLL_YAZICI();

                List<TBL_YAZICI> yaziciListesi = bllgun.GetAll(a => a.TIPI == 2 || a.TIPI == 6 || a.TIPI == 7).ToList();

                islemSonucu.SonucObject = yaziciListesi;

                if (yaziciListesi.Count > 1)
                {
                    islemSonucu.Sonuc = 2;
                }
                else if (yaziciListesi.Count == 1)
                {
                    islemSonucu.Sonuc = 1;
                }
                else if (yaziciListesi.Count == 0)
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
