/*
 * Exposes notification endpoints: a connectivity probe, listings of operation types and
 * notification types, and fetch, add-or-update and delete of a single notification. Each action
 * delegates to a business-layer class and wraps the outcome in an IslemSonucu. The probe and the
 * listings report Sonuc 1. The fetch and change actions catch exceptions and report Sonuc -99,
 * attaching the exception object in every case except add-or-update. POST actions read their input
 * from the request form.
 */
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using VELRILOR.Business.Sabit;


namespace TELVILIN.Controllers.Giris
{
    public class BildirimController : ApiController
    {
        private IslemSonucu islemSonucu = new IslemSonucu();

        [HttpGet]
        public IHttpActionResult ServisBaglantiDenemesi()
        {
            IslemSonucu islem = new IslemSonucu();

            // Reading one user record exercises the database. The record is discarded, and any
            // exception propagates because there is no catch.
            TBL_KULLANICI kul = new BLL_KULLANICI().GetAll().FirstOrDefault();
            islem.Sonuc = 1;
            islem.SonucMesaji = "ServisKontrolu Basarılı";
            return Ok(islem);

        }

        #region BildirimOperasyonTip
        [HttpGet]
        public IHttpActionResult BildirimOperasyonTipListele()
        {
            IslemSonucu islem = new IslemSonucu();
            // The listing actions have no try/catch, so a failure leaves the action as an
            // exception instead of becoming an IslemSonucu.
            List<SBT_OPERASYON_TIP> operasyonTipList = new BLL_SBT_OPERASYON_TIP().GetAll().ToList();
            islem.Sonuc = 1;
            islem.SonucObject = operasyonTipList;
            islem.SonucMesaji = "Operasyon tipleri listelendi.";
            return Ok(islem);
        }
        #endregion BildirimOperasyonTip

        #region BildirimTur
        [HttpGet]
        public IHttpActionResult BildirimTurListele()
        {
            IslemSonucu islem = new IslemSonucu();
            List<SBT_BILDIRIM_TUR> tur = new BLL_SBT_BILDIRIM_TUR().GetAll().ToList();
            islem.Sonuc = 1;
            islem.SonucObject = tur;
            islem.SonucMesaji = "Bildirim türleri listelendi.";
            return Ok(islem);
        }
        #endregion BildirimTur

        #region BildirimIslemleri
        [HttpPost]
        public IHttpActionResult BildirimGetir()
        {
            IslemSonucu islem = new IslemSonucu();
            try
            {
                // A missing bildirimID leaves -1 as the id passed to the business layer. A
                // non-numeric value makes int.Parse throw, which gives Sonuc -99 with the
                // exception attached.
                int bildirimID = -1;
                if (HttpContext.Current.Request.Form.Get("bildirimID") != null)
                {
                    bildirimID = int.Parse(HttpContext.Current.Request.Form.Get("bildirimID"));
                }
                islem.Sonuc = 1;
                islem.SonucObject = new BLL_VIEW_BILDIRIM().BildirimGetir(bildirimID);
                islem.SonucMesaji = "Başarılı Islem";
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = -99;
                islem.SonucObject = ex;
                return Ok(islem);
            }
        }



        [HttpPost]
        public IHttpActionResult BildirimEkleGuncelle()
        {
            IslemSonucu islem = new IslemSonucu();
            try
            {

                // A missing bildirimJson field or invalid JSON throws during deserialization and
                // yields Sonuc -99, with no message or exception attached.
                TBL_BILDIRIM item = JsonConvert.DeserializeObject<TBL_BILDIRIM>(HttpContext.Current.Request.Form.Get("bildirimJson"));

                new BLL_BILDIRIM().BildirimEkleGuncelle(item);
                islem.Sonuc = 1;
                islem.SonucMesaji = "Başarılı Islem";
                return Ok(islem);
            }
            catch (Exception)
            {
                islem.Sonuc = -99;
                return Ok(islem);
            }
        }

        

        [HttpPost]
        public IHttpActionResult BildirimSil()
        {
            IslemSonucu islem = new IslemSonucu();
            try
            {
                // The id is parsed the same way as in the fetch action: when the field is absent,
                // -1 is passed to BildirimSil.
                int bildirimID = -1;
                if (HttpContext.Current.Request.Form.Get("bildirimID") != null)
                {
                    bildirimID = int.Parse(HttpContext.Current.Request.Form.Get("bildirimID"));
                }
                new BLL_BILDIRIM().BildirimSil(bildirimID);
                islem.Sonuc = 1;
                islem.SonucMesaji = "Başarılı Islem";
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = -99;
                islem.SonucObject = ex;
                return Ok(islem);
            }
        }

        #endregion BildirimIslemleri


    }
}
