/*
 * Exposes Web API actions that create, update, delete and list TBL_BIRIM, TBL_BOLGE, TBL_PUAN,
 * TBL_BOLUM, TBL_BOLUM_TIP, TBL_CALLERID and TBL_KULLANICI_CALLER_ID records, plus read-only lists
 * of TBL_YAZICI rows. No action takes method parameters: each reads
 * HttpContext.Current.Request.Form, either a JSON string deserialized with Newtonsoft.Json into an
 * entity or plain id, search, skip and take fields, and then calls a newly created BLL_ object.
 * Every outcome is written into the shared islemSonucu object and returned through Ok, so the HTTP
 * status is 200 even when the work fails. Callers must read Sonuc: 1 means success, 0 a refused or
 * failed operation, 2 a failed bulk product save, and 99 an exception, which is then attached as
 * Exception.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using static VELRILOR.Business.BLL_URUN;

namespace TELVILIN.Controllers.Yonetim
{

    public partial class YonetimController : ApiController
    {

        #region Birim

        //Birim ekle 
        [HttpPost]
        public IHttpActionResult BirimEkleGuncelle()
        {
            try
            {
                // The form field birim_json carries the whole TBL_BIRIM as JSON. Malformed JSON
                // throws inside the try and comes back as Sonuc 99.
                string birim_Json = System.Web.HttpContext.Current.Request.Form.Get("birim_json");

                TBL_BIRIM _birim = JsonConvert.DeserializeObject<TBL_BIRIM>(birim_Json);

                bool result = false;
                // ID -1 marks a new record. Any other value, including 0, is treated as an
                // existing row and sent to Update.
                if (_birim.ID == -1)
                {
                    result = new BLL_BIRIM().Add(_birim);
                }
                else
                {
                    result = new BLL_BIRIM().Update(_birim);
                }
                // The bool returned by Add or Update becomes Sonuc 1 or 0. SonucObject is not set
                // in this action.
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);

            }
            catch (Exception exp)
            {
                // Parsing and business-layer exceptions alike are answered with HTTP 200. Sonuc 99
                // and the attached exception are the only failure signal the client gets.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        //Birim sil
        [HttpPost]
        public IHttpActionResult BirimSil()
        {
            try
            {
                // int.Parse throws when birim_id is missing or not numeric, which ends the request
                // with Sonuc 99.
                int _birimID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("birim_id"));
                bool result = false;
                TBL_BIRIM _birim = new BLL_BIRIM().GetAll(a => a.ID == _birimID).FirstOrDefault();
                // Deletion is refused while any TBL_URUN_BIRIM row still uses this unit's ID. For
                // example, a unit linked to 3 products gives Count 3, nothing is deleted and Sonuc
                // is 0.
                List<TBL_URUN_BIRIM> _urunl = new BLL_URUN_BIRIM().GetAll(a => a.BIRIM_ID == _birim.ID).ToList();

                if (_urunl.Count == 0)
                {
                    result = new BLL_BIRIM().Delete(_birim);
                }
                else
                {
                    result = false;
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);

            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult TopluUrunEkle()
        {
            try
            {

                // The form field urunler holds a JSON array of MODEL_HIZLI_URUN items. All of them
                // are passed to BLL_URUN in a single TopluUrunKaydet call.
                string _urunJson = System.Web.HttpContext.Current.Request.Form.Get("urunler");

                List<MODEL_HIZLI_URUN> _urunler = JsonConvert.DeserializeObject<List<MODEL_HIZLI_URUN>>(_urunJson);
                bool result = new BLL_URUN().TopluUrunKaydet(_urunler);
                // Failure here is reported as 2, not the 0 used by the other save actions, so
                // clients must test for this value separately.
                if (result)
                {
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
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

        //Birim listesi 
        [HttpPost]
        public IHttpActionResult BirimListesi()
        {
            try
            {
                // An empty aranan matches every unit. Otherwise ADI is compared as a lowercase
                // substring, so "ab" matches both "AB" and "xAby".
                string _aranan = System.Web.HttpContext.Current.Request.Form.Get("aranan");
                int _skip = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("skip"));
                int _take = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("take"));
                // Filtering runs before paging. With skip 20 and take 10, the response holds at
                // most the 21st to 30th matching units.
                List<TBL_BIRIM> birimList = new BLL_BIRIM().GetAll(a =>
                (_aranan == string.Empty ? true : a.ADI.ToLower().Contains(_aranan.ToLower())))
                .Skip(_skip).Take(_take).ToList();

                islemSonucu.Sonuc = 1;

                // The matching page of units travels back in SonucObject, next to Sonuc 1.
                islemSonucu.SonucObject = birimList;

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Bölge

        //Bölge ekle 
        [HttpPost]
        public IHttpActionResult BolgeEkleGuncelle()
        {
            try
            {
                // bolge_json carries a full TBL_BOLGE, which is handled exactly like units: ID -1
                // goes to Add, anything else to Update.
                string bolge_Json = System.Web.HttpContext.Current.Request.Form.Get("bolge_json");

                TBL_BOLGE _bolge = JsonConvert.DeserializeObject<TBL_BOLGE>(bolge_Json);

                bool result = false;
                if (_bolge.ID == -1)
                {
                    result = new BLL_BOLGE().Add(_bolge);
                }
                else
                {
                    result = new BLL_BOLGE().Update(_bolge);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);

            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        //Bölge sil
        [HttpPost]
        public IHttpActionResult BolgeSil()
        {
            try
            {
                // An id that is missing or not numeric throws in int.Parse, which reports Sonuc
                // 99.
                int bolgeID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolge_id"));
                bool result = false;
                // A region that still has TBL_MASA rows with this BOLGE_ID is kept and answered
                // with Sonuc 0. For example, a region holding 5 tables cannot be deleted until
                // those rows are moved or removed.
                List<TBL_MASA> _masa = new BLL_MASA().GetAll(a => a.BOLGE_ID == bolgeID).ToList();
                if (_masa != null && _masa.Count > 0)
                {
                    islemSonucu.Sonuc = 0;
                }
                else
                {
                    // The region is not loaded first. A new TBL_BOLGE holding only the posted ID
                    // is handed to Delete, so no other field is available to the business layer.
                    TBL_BOLGE _bolge = new TBL_BOLGE();
                    _bolge.ID = bolgeID;
                    result = new BLL_BOLGE().Delete(_bolge);
                    islemSonucu.Sonuc = 1;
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

        //Bölge listesi 
        [HttpPost]
        public IHttpActionResult BolgeListesi()
        {
            try
            {
                // _hepsi stays 0 unless butun_kayitlar is posted. A posted value that does not
                // parse as a short throws and reports 99.
                short _hepsi = 0;
                string _aranan = System.Web.HttpContext.Current.Request.Form.Get("aranan");
                int _skip = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("skip"));
                int _take = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("take"));
                if (System.Web.HttpContext.Current.Request.Form.Get("butun_kayitlar") != null)
                {
                    _hepsi = short.Parse(System.Web.HttpContext.Current.Request.Form.Get("butun_kayitlar"));
                }
                //_aranan 'a göre like sorgusu yapar eğer boş yollanırsa tüm kayıtları getirir.
                List<TBL_BOLGE> bolgeList = new BLL_BOLGE().GetAll(a =>
            (_aranan == string.Empty ? true : a.ADI.ToLower().Contains(_aranan.ToLower()) || a.KODU.ToLower().Contains(_aranan.ToLower())) // like sorgusu
            && (_hepsi == 1 ? true : a.ID > 0))
            .Skip(_skip).Take(_take).ToList();

                islemSonucu.Sonuc = 1;

                islemSonucu.SonucObject = bolgeList;

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region PUAN
        [HttpGet]
        public IHttpActionResult PuanListesi()
        {
            try
            {
                // Every TBL_PUAN row is returned, active and inactive alike, with no search or
                // paging.
                List<TBL_PUAN> puanListesi = new BLL_PUAN().GetAll().ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = puanListesi;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult PuanEkleGuncelle()
        {
            try
            {
                string puan_Json = System.Web.HttpContext.Current.Request.Form.Get("puan_json");
                TBL_PUAN _puan = JsonConvert.DeserializeObject<TBL_PUAN>(puan_Json);
                bool result = false;
                // A new point is always stored with AKTIF true, whatever the client posted. An
                // update keeps the AKTIF value sent in the JSON.
                if (_puan.ID == -1)
                {
                    _puan.AKTIF = true;
                    result = new BLL_PUAN().Add(_puan);
                }
                else
                {
                    result = new BLL_PUAN().Update(_puan);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult PuanGetirByPuanID()
        {
            try
            {
                int puanID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("puan_id"));

                // FirstOrDefault yields null when no point has this ID. The response is still
                // Sonuc 1, with a null SonucObject, so clients must check the object itself.
                TBL_PUAN _puan = new BLL_PUAN().GetAll(a => a.ID == puanID).FirstOrDefault();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = _puan;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult PuanSil()
        {
            try
            {
                int puanID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("puan_id"));
                // Deleting is two-stage. The first call on an active point only sets AKTIF to
                // false through Update; a second call on the now inactive row removes it with
                // Delete. If no row has the ID, _puan is null, reading AKTIF throws, and the
                // result is Sonuc 99.
                TBL_PUAN _puan = new BLL_PUAN().GetAll(a => a.ID == puanID).FirstOrDefault();
                if (_puan.AKTIF == true)
                {
                    _puan.AKTIF = false;
                    islemSonucu.Sonuc = new BLL_PUAN().Update(_puan) ? 1 : 0;
                }
                else
                {
                    islemSonucu.Sonuc = new BLL_PUAN().Delete(_puan) ? 1 : 0;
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

        [HttpGet]
        public IHttpActionResult YaziciListesi()
        {
            try
            {
                // All TBL_YAZICI rows are returned unfiltered and unpaged. This region offers no
                // action that changes them.
                List<TBL_YAZICI> yaziciListesi = new BLL_YAZICI().GetAll().ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yaziciListesi;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        #endregion PUAN

        #region Bölüm

        [HttpGet]
        public IHttpActionResult BolumTipListesi()
        {
            try
            {
                // All TBL_BOLUM_TIP rows are returned, with no search, so clients can offer the
                // full set of types.
                List<TBL_BOLUM_TIP> bolumTipListesi = new BLL_BOLUM_TIP().GetAll().ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = bolumTipListesi;
                return Ok(islemSonucu);

            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult BolumEkleGuncelle()
        {
            try
            {
                string bolum_Json = System.Web.HttpContext.Current.Request.Form.Get("bolum_json");
                TBL_BOLUM _bolum = JsonConvert.DeserializeObject<TBL_BOLUM>(bolum_Json);
                bool result = false;
                // As with units and regions, ID -1 selects Add and every other ID selects Update.
                if (_bolum.ID == -1)
                {
                    result = new BLL_BOLUM().Add(_bolum);
                }
                else
                {
                    result = new BLL_BOLUM().Update(_bolum);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult BolumSil()
        {
            try
            {
                int bolumID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolum_id"));
                bool result = false;
                // The section is loaded by ID and passed directly to Delete. No dependent rows are
                // checked here, and the business layer's bool becomes Sonuc 1 or 0.
                TBL_BOLUM _bolum = new BLL_BOLUM().GetAll(a => a.ID == bolumID).FirstOrDefault();
                result = new BLL_BOLUM().Delete(_bolum);
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult BolumTipiEkleGuncelle()
        {
            try
            {
                string bolumTipi_Json = System.Web.HttpContext.Current.Request.Form.Get("bolumtipi_json");
                TBL_BOLUM_TIP _bolumTip = JsonConvert.DeserializeObject<TBL_BOLUM_TIP>(bolumTipi_Json);
                bool result = false;
                // Section types use ID 0, not -1, as the new-record marker. A client that posts -1
                // here therefore reaches Update, not Add.
                if (_bolumTip.ID == 0)
                {
                    result = new BLL_BOLUM_TIP().Add(_bolumTip);
                }
                else
                {
                    result = new BLL_BOLUM_TIP().Update(_bolumTip);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Caller ID Tanımlama

        [HttpPost]
        public IHttpActionResult CallerIDEkleGuncelle()
        {
            try
            {
                string bolge_Json = System.Web.HttpContext.Current.Request.Form.Get("caller_id_json");

                // The JSON in caller_id_json is read as a TBL_CALLERID, and ID -1 selects Add.
                TBL_CALLERID _bolge = JsonConvert.DeserializeObject<TBL_CALLERID>(bolge_Json);

                bool result = false;
                if (_bolge.ID == -1)
                {
                    result = new BLL_CALLER_ID().Add(_bolge);
                }
                else
                {
                    result = new BLL_CALLER_ID().Update(_bolge);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);

            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CallerIDSil()
        {
            try
            {
                int callerid_ID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("callerID_id"));
                bool result = false;

                // The TBL_CALLERID row is looked up by the posted callerID_id and handed to
                // Delete. The bool returned becomes Sonuc 1 or 0.
                TBL_CALLERID _bolge = new BLL_CALLER_ID().GetAll(a => a.ID == callerid_ID).FirstOrDefault();

                result = new BLL_CALLER_ID().Delete(_bolge);
                islemSonucu.Sonuc = result ? 1 : 0;

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CallerIDKullaniciGetirByID()
        {
            try
            {
                int cID_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cID_id"));


                // Looks up one TBL_KULLANICI_CALLER_ID row by its own ID. No match still gives
                // Sonuc 1, with SonucObject null.
                TBL_KULLANICI_CALLER_ID _allKullanici = new BLL_KULLANICI_CALLER_ID().GetAll(a => a.ID == cID_id).FirstOrDefault();

                islemSonucu.SonucObject = _allKullanici;
                islemSonucu.Sonuc = 1; ;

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
        /// Caller ID atamak için kullanılan kullanıcı listesi
        /// </summary>
        [HttpPost]
        public IHttpActionResult KullaniciListesi()
        {
            try
            {
                string _aranan = System.Web.HttpContext.Current.Request.Form.Get("aranan");
                int _skip = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("skip"));
                int _take = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("take"));



                // Only users whose AKTIFLIK is true are returned. The search text matches
                // KULLANICI_ADI or ADI_SOYADI as a lowercase substring, and rows are ordered by
                // YETKI_GRUP before skip and take, so each page is cut from that order.
                List<VW_KULLANICI> _allKullanici = new BLL_VIEW_KULLANICI().GetAll(a =>
                (_aranan == string.Empty ? true :
                (a.KULLANICI_ADI.ToLower().Contains(_aranan.ToLower()) || //like sorgusu
                a.ADI_SOYADI.ToLower().Contains(_aranan.ToLower()))) &&
                a.AKTIFLIK == true)
                  .OrderBy(a => a.YETKI_GRUP).Skip(_skip).Take(_take).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = _allKullanici;
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CallerIDKullaniciSil()
        {
            try
            {
                int callerid_ID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cid_kullanici_id"));
                bool result = false;

                // cid_kullanici_id identifies the TBL_KULLANICI_CALLER_ID row itself, not a user
                // or a caller ID. That row is loaded and passed to Delete.
                TBL_KULLANICI_CALLER_ID _kullaniciCallerID = new BLL_KULLANICI_CALLER_ID().GetAll(a => a.ID == callerid_ID).FirstOrDefault();
                result = new BLL_KULLANICI_CALLER_ID().Delete(_kullaniciCallerID);

                islemSonucu.Sonuc = result ? 1 : 0;

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult CallerIDListesi()
        {
            try
            {
                // Every TBL_CALLERID record is returned at once, with no search or paging.
                List<TBL_CALLERID> _caller_ı_d = new BLL_CALLER_ID().GetAll().ToList();

                islemSonucu.Sonuc = 1;

                islemSonucu.SonucObject = _caller_ı_d;


                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CallerIDKullaniciEkleGuncelle()
        {
            try
            {
                string bolge_Json = System.Web.HttpContext.Current.Request.Form.Get("cid_kullanici_json");

                TBL_KULLANICI_CALLER_ID _callerKullanici = JsonConvert.DeserializeObject<TBL_KULLANICI_CALLER_ID>(bolge_Json);

                bool result = false;
                // ID -1 marks a new assignment for Add. Any other ID updates the existing
                // TBL_KULLANICI_CALLER_ID row through Update.
                if (_callerKullanici.ID == -1)
                {
                    result = new BLL_KULLANICI_CALLER_ID().Add(_callerKullanici);
                }
                else
                {
                    result = new BLL_KULLANICI_CALLER_ID().Update(_callerKullanici);
                }
                islemSonucu.Sonuc = result ? 1 : 0;
                return Ok(islemSonucu);

            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        #endregion
    }
}
