/*
 * Exposes four POST actions for order preparation and serving: two list the orders or items to
 * prepare for a user, one marks order detail rows with a serving status, and one sets an order's
 * note. Each action reads form fields from the current HTTP request, calls a business-layer class
 * and fills the shared result object. The HTTP status is 200 in every case. Sonuc carries the
 * outcome: 1 for success, 0 for a false result, 99 when an exception was caught.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Siparisler
{
    public class SiparislerController : ApiController
    {
        /// <summary>
        /// Result object the actions fill: Sonuc always, then either SonucObject, SonucMesaji or
        /// Exception.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();
        [HttpPost]
        public IHttpActionResult HazirlanacakServiseSunuculacakSiparisler()
        {
            try
            {
                int kullanici_id = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                // The user's permission group is passed on with the id. If no user matches,
                // FirstOrDefault yields the default value, which Convert.ToInt32 turns into 0.
                int kullaniciYetki = Convert.ToInt32(new BLL_KULLANICI().GetAll(a => a.ID == kullanici_id).Select(a => a.YETKI_GRUP).FirstOrDefault());

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = (new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS()).HazirlanacakServiseSunuculacakSiparisler(kullanici_id, kullaniciYetki);
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                // A parse failure or business-layer exception comes back as Sonuc 99 with the
                // exception attached, not as an HTTP error status.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e ;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult HazirlanacakServiseSunuculacakSiparislerUruneGore()
        {
            try
            {
                int kullanici_id = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                // Looked up the same way as in the previous action.
                int kullaniciYetki = Convert.ToInt32(new BLL_KULLANICI().GetAll(a => a.ID == kullanici_id).Select(a => a.YETKI_GRUP).FirstOrDefault());

                islemSonucu.Sonuc = 1;
                // Same inputs as the previous action, but asks the business layer for the
                // product-grouped list.
                islemSonucu.SonucObject = (new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS()).HazirlanacakServiseSunuculacakSiparislerUruneGore(kullanici_id, kullaniciYetki);
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult SiparisHazirServis()
        {
            try
            {
                List<long> siparis_detay_id_list = new List<long>();
                string siparis_detay_id_comma_join = HttpContext.Current.Request.Form.Get("siparis_detay_id_list");
                // byte.Parse accepts only 0–255; anything else throws and ends as Sonuc 99.
                byte hazir_servis_durum = byte.Parse(HttpContext.Current.Request.Form.Get("hazir_servis_durum"));
                int kullanici_id =int.Parse( HttpContext.Current.Request.Form.Get("kullanici_id"));
              
                // Empty pieces are skipped, so "5,,7," yields the ids 5 and 7. A missing field
                // makes Split throw, which ends as Sonuc 99.
                foreach (var item in siparis_detay_id_comma_join.Split(','))
                {
                    if(item != "")
                    {
                        siparis_detay_id_list.Add(long.Parse(item));
                    }
                }

                bool sonuc = (new BLL_SIPARIS_DETAY()).SiparisHazirServis(siparis_detay_id_list, hazir_servis_durum, kullanici_id);
                
                // The raw comma-joined input is echoed back in SonucMesaji.
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                islemSonucu.SonucMesaji = siparis_detay_id_comma_join;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult SiparisAciklamaEkleGuncelle()
        {
            try
            {
                int siparisId = int.Parse(HttpContext.Current.Request.Form.Get("siparisId"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");

                // If no order has this id, siparisBaslik is null, the next assignment throws, and
                // the catch returns Sonuc 99.
                TBL_SIPARIS_BASLIK siparisBaslik = (new BLL_SIPARIS_BASLIK()).GetAll(a => a.ID == siparisId).FirstOrDefault();
                siparisBaslik.SIPARIS_ACIKLAMASI = aciklama;

                bool sonuc = (new BLL_SIPARIS_BASLIK()).Update(siparisBaslik);
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                // The updated entity is returned even when Update reports false.
                islemSonucu.SonucObject = siparisBaslik;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }
    }
}
