/*
 * Web API POST actions that read form fields, load order headers and their detail lines through
 * the BLL view classes, and wrap the results in an IslemSonucu. On success Sonuc is 1. On any
 * exception Sonuc is 99 and the exception is attached. Every path returns HTTP 200 through Ok, so
 * clients must check Sonuc instead of the status code. The first action builds three order lists
 * for one customer. The second returns open detail lines for one order or one table, with their
 * remaining quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using VELRILOR;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;

namespace TELVILIN.Controllers.AkilliMasa
{
    public class BelgeController : ApiController
    {

        [HttpPost]
        public IHttpActionResult mpOpMasaDetay()
        {
            try
            {
                IslemSonucu islemSonuc = new IslemSonucu();

                // cari_id is required: a missing or non-numeric value makes int.Parse throw, which
                // lands in the catch and returns Sonuc 99.
                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));

                List<mPaketSiparislerTemp> MPaketSiparisler = new List<mPaketSiparislerTemp>();
                // Headers are fetched in one query, then each header triggers its own detail
                // query, so a customer with 5 such orders costs 6 queries.
                var MPaketAktifSiparisler = new BLL_VIEW_SIPARIS_BASLIK_TEMP_MPAKET().GetAll(a => a.CARI_ID == cariID).ToList();//siparişler

                // With no headers, MPaketSiparisler is still returned, as an empty list rather
                // than null.
                if (MPaketAktifSiparisler.Count > 0)
                {
                    foreach (VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET tempSiparis in MPaketAktifSiparisler)
                    {
                        mPaketSiparislerTemp Siparis = new mPaketSiparislerTemp();
                        Siparis.SIPARIS_BASLIK = tempSiparis;
                        Siparis.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY_TEMP_MPAKET().GetAll(a => a.SIPARIS_ID == tempSiparis.ID).ToList();
                        MPaketSiparisler.Add(Siparis);
                    }
                }

                List<SiparisVeDetaylariEnt> SiparisAnaEkranList = new List<SiparisVeDetaylariEnt>();
                // The second group comes from the active-order views, filtered by the same
                // customer.
                var AktifSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.CARI_ID == cariID).ToList();


                if (AktifSiparisler.Count > 0)
                {
                    foreach (VW_SIPARIS_BASLIK_AKTIF Siparis in AktifSiparisler)
                    {
                        SiparisVeDetaylariEnt SiparisAnaEkran = new SiparisVeDetaylariEnt();
                        SiparisAnaEkran.SIPARIS_BASLIK = Siparis;
                        SiparisAnaEkran.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == Siparis.ID).ToList();
                        SiparisAnaEkranList.Add(SiparisAnaEkran);
                    }
                }


               List<KapaliSiparisVeDetaylariEnt> KapaliSiparisAnaEkranList = new List<KapaliSiparisVeDetaylariEnt>();

                // Closed orders arrive already paired from mPaketKapaliSiparisler, replacing the
                // empty list created just above.
                KapaliSiparisAnaEkranList = new BLL_VIEW_AKTIF_SIPARISLER().mPaketKapaliSiparisler(cariID).ToList();

                // The three lists sit in fixed slots (SonucObject, SonucObject_1, SonucObject_2),
                // so callers must read them by position.
                islemSonuc.Sonuc = 1;
                islemSonuc.SonucObject = MPaketSiparisler;
                islemSonuc.SonucObject_1 = SiparisAnaEkranList;
                islemSonuc.SonucObject_2 = KapaliSiparisAnaEkranList;
                return Ok(islemSonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                // 99 marks failure; the exception object itself is serialized back to the caller.
                islemSonuc.Sonuc = 99;
                islemSonuc.Exception = ex;
                return Ok(islemSonuc);
            }
        }

        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazli_TEMP()
        {
            try
            {
                // siparis_id, masa_id and siparis_baslik_durum_id are required, and a missing
                // value makes Parse throw into the catch; the status id must also fit in a byte
                // (0–255).
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masa_id"));

                //siparis durum
                byte siparisBaslikDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                // siparis_tip is optional and defaults to 1, but if it is present and not numeric,
                // Parse throws.
                int siparisTipi = 1; if (System.Web.HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparisTipi = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));
                }

                // islem_tip follows the same rule: it defaults to 1 when absent.
                int islemTipi = 1; if (System.Web.HttpContext.Current.Request.Form.Get("islem_tip") != null)
                {
                    islemTipi = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("islem_tip"));
                }
                int basarili = 1;
                List<VW_SIPARIS_DETAY_TEMP> AktifSiparisDetayViewBySiparisID = new List<VW_SIPARIS_DETAY_TEMP>();
                // -1 is a sentinel that switches from a single-order lookup to all active detail
                // lines for the table given by masaID.
                if (siparisID != -1)
                {
                    AktifSiparisDetayViewBySiparisID = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparisID);
                }
                else
                {
                    AktifSiparisDetayViewBySiparisID = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifMasaBazliSiparisDetaylari(masaID);
                }


                // masaya ait aktif sipariş bulundu mu bulunamadı mı kontrolü için hesaplanıyor.
                double toplamSiparisTutari = AktifSiparisDetayViewBySiparisID.Select(a => (a.MIKTAR.Value - a.ODENEN_MIKTAR)).Sum();

              IslemSonucu islemSonuc = new IslemSonucu();


                

                // basarili is never changed, so a request that gets this far always reports 1.
                islemSonuc.Sonuc = basarili;
                // The message carries the summed remaining quantity: lines with MIKTAR 3 / ODENEN
                // 1 and MIKTAR 2 / ODENEN 0 give "4". A null MIKTAR throws on .Value and ends in
                // Sonuc 99.
                islemSonuc.SonucMesaji = toplamSiparisTutari.ToString();
                islemSonuc.SonucObject = AktifSiparisDetayViewBySiparisID;
                return Ok(islemSonuc);
            }
            catch (Exception ex)
            {

                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 99;
                islemSonuc.Exception = ex;
                return Ok(islemSonuc);
            }
        }
    }
}
