/*
 * Opens and closes the business day and checks for open orders before closing. GunBasiYap and
 * GunSonuYap both edit only the first BLL_GUN_ISLEMLERI record. GunBasiYap stamps today's date and
 * clears GUN_SONU, while GunSonuYap first moves orders in status 1 to status 3 and then sets
 * GUN_SONU. GunSonuIcinSiparisleriKontrolEt reports through Sonuc whether orders matching its
 * filters are still open, and every failure sets Sonuc 99 and Exception.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using DRANOREL.Entity.Getir;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.GunSonu
{
    public class GunSonuController : ApiController
    {
        /// <summary>
        /// One result object per controller instance, filled in by whichever action runs.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        [HttpGet]
        public IHttpActionResult GunBasiYap()
        {
            try
            {

                // Only the first row is used; on an empty table islem is null, the next line
                // throws and the catch returns 99.
                var islem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                // Formatting as a short date and parsing back strips the time, so 14:35 today
                // becomes today at 00:00; both steps use the current culture.
                islem.GUN_TARIHI = DateTime.Parse(DateTime.Now.ToShortDateString());
                islem.GUN_SONU = false;
                new BLL_GUN_ISLEMLERI().Update(islem);

                if (islem.GUN_SONU == false)
                {

                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    islemSonucu.Sonuc = 0;
                }
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult GunSonuYap()
        {
            /*
                Gün sonu almada aktif siparişlerin durumunu güncelliyoruz. 
             */
            try
            {
                // Each order in status 1 is saved as 3 by its own Update before the day record is
                // touched, so an exception partway returns 99 before GUN_SONU is set.
                var aktifSiparisler = new BLL_SIPARIS_BASLIK().GetAll(s => s.SIPARIS_DURUM_ID == 1).ToList();
                foreach (var siparis in aktifSiparisler)
                {
                    siparis.SIPARIS_DURUM_ID = 3;
                    new BLL_SIPARIS_BASLIK().Update(siparis);
                }

                var islem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                islem.GUN_SONU = true;
                new BLL_GUN_ISLEMLERI().Update(islem);

                if (islem.GUN_SONU == true)
                {
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    islemSonucu.Sonuc = 0;
                }

                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult GunSonuIcinSiparisleriKontrolEt()
        {
            try
            {

                // Sonuc 1 means open orders remain, and the first check is for detail rows of
                // SIPARIS_TIP 3 or 4 still in status 1.
                var getirSiparisleri = new BLL_VIEW_SIPARIS_DETAY().GetAll(g => (g.SIPARIS_TIP == 3 || g.SIPARIS_TIP == 4) && g.SIPARIS_DURUM_ID == 1).ToList();
                if (getirSiparisleri.Count > 0)
                {
                    islemSonucu.Sonuc = 1;
                }
                else
                {

                    // This runs only when the first query is empty, and Sonuc is 0 only when both
                    // queries find nothing.
                    var siparisler = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(g => (g.SIPARIS_DURUM_ID == 1 || g.SIPARIS_DURUM_ID == 2) && (g.KAYNAK_REF == -99 || g.KAYNAK_REF > 0)).ToList();
                    if (siparisler.Count > 0)
                    {
                        islemSonucu.Sonuc = 1;
                    }
                    else
                    {
                        islemSonucu.Sonuc = 0;
                    }
                }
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
