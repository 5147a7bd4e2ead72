/*
 * Web API endpoints that manage dynamic pages, the users linked to each page, each page's queries
 * and each query's parameters. Every action reads its inputs from posted form fields, calls a
 * business-layer class and wraps the outcome in IslemSonucu. Success sets Sonuc to 1; any
 * exception is caught and returned in the same envelope with Sonuc 99 and the exception object as
 * SonucObject. The HTTP status is always 200, so callers must check Sonuc. Deleting a page or a
 * query removes the child rows in this controller, level by level.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using static DRANOREL.Entity.DinamikSayfaModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using EntityFramework.Utilities;
using System.Data.Entity;

namespace TELVILIN.Controllers
{
    public class DinamikSayfaController : ApiController
    {
        #region DİNAMİK SAYFALAR
        /// <summary>
        /// Returns the page view rows for one user, chosen inside
        /// BLL_VW_DINAMIK_SAYFA.DinamikSayfalar. If kullaniciID is missing or not numeric,
        /// int.Parse throws and the catch returns Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfalar()
        {
            try
            {
                int kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullaniciID"));

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = new BLL_VW_DINAMIK_SAYFA().DinamikSayfalar(kullaniciID);
                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                // The caught exception is serialized as the payload, and Ok keeps the status at
                // 200; the other actions handle errors the same way.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Packs one page row and its user-view rows into a DinamikSayfaEnt. If no page has the ID,
        /// FirstOrDefault leaves DinamikSayfa null, yet the result still reports Sonuc 1, usually
        /// with an empty user list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaGetirSayfaID()
        {
            try
            {
                DinamikSayfaEnt dinamikSayfaEnt = new DinamikSayfaEnt();
                int sayfaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("sayfa_id"));

                dinamikSayfaEnt.DinamikSayfa = new BLL_DINAMIK_SAYFA().GetAll(a => a.ID == sayfaID).FirstOrDefault();
                dinamikSayfaEnt.DinamikSayfaKullanicilar =
                    new BLL_VW_DINAMIK_SAYFA_KULLANICI().GetAll(a => a.SAYFA_ID == sayfaID).ToList();

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = dinamikSayfaEnt;
                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Lists the page view rows whose PARENT_ID matches the posted parentID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaGetirParentSayfaID()
        {
            try
            {
                int? parentSayfaID = null;
                DinamikSayfaEnt dinamikSayfaEnt = new DinamikSayfaEnt();

                // If the parentID field is absent, parentSayfaID stays null and the filter
                // compares PARENT_ID against null instead of a number. A value that is present but
                // not numeric throws and gives Sonuc 99.
                if (System.Web.HttpContext.Current.Request.Form.Get("parentID") != null)
                    parentSayfaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("parentID"));

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject =
                    new BLL_VW_DINAMIK_SAYFA().GetAll(a => a.PARENT_ID == parentSayfaID).ToList();
                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Saves a page, then bulk-inserts one user link per posted client. Only KULLANICI_ID is
        /// taken from each posted view row. Existing links for the page are not removed here;
        /// SayfaKullaniciSil deletes them one at a time. On success only Sonuc is set, so the saved
        /// page is not returned.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaEkleGuncelle()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                TBL_DINAMIK_SAYFA dinamikSayfa = JsonConvert.DeserializeObject<TBL_DINAMIK_SAYFA>(System.Web.HttpContext.Current.Request.Form.Get("dyn_page_json"));
                List<VW_DINAMIK_SAYFA_KULLANICI> dyn_page_clients = JsonConvert.DeserializeObject<List<VW_DINAMIK_SAYFA_KULLANICI>>(System.Web.HttpContext.Current.Request.Form.Get("dyn_page_clients_json"));

                // The page must be saved before the links are built, because the ID returned by
                // EkleGuncelle becomes SAYFA_ID on every link. If the client JSON is the literal
                // null, the loop below throws after this save, and the caller gets Sonuc 99 even
                // though the page was stored.
                dinamikSayfa = new BLL_DINAMIK_SAYFA().EkleGuncelle(dinamikSayfa);

                List<TBL_DINAMIK_SAYFA_KULLANICI> sayfaKullanicilari = new List<TBL_DINAMIK_SAYFA_KULLANICI>();

                foreach (VW_DINAMIK_SAYFA_KULLANICI user in dyn_page_clients)
                {
                    TBL_DINAMIK_SAYFA_KULLANICI ekle = new TBL_DINAMIK_SAYFA_KULLANICI();
                    ekle.KULLANICI_ID = user.KULLANICI_ID;
                    ekle.SAYFA_ID = dinamikSayfa.ID;

                    sayfaKullanicilari.Add(ekle);
                }

                // The link insert skips the business classes and goes through a new context built
                // from BaseRepository.conStr. EFBatchOperation inserts the whole list in one bulk
                // operation, and an empty list adds nothing.
                MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);
                EFBatchOperation.For(db, db.TBL_DINAMIK_SAYFA_KULLANICI).InsertAll(sayfaKullanicilari);

                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deletes a page and then its dependants in this order: the page, its user links, and each
        /// query followed by that query's parameters. Every delete uses a new business object. The
        /// page itself is deleted from a stub entity that carries only the ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaSil()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int sayfaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("sayfa_id"));

                new BLL_DINAMIK_SAYFA().Delete(new TBL_DINAMIK_SAYFA { ID = sayfaID });

                List<TBL_DINAMIK_SAYFA_KULLANICI> sayfaKullanicilari = new BLL_DINAMIK_SAYFA_KULLANICI().GetAll(a => a.SAYFA_ID == sayfaID).ToList();

                foreach (TBL_DINAMIK_SAYFA_KULLANICI user in sayfaKullanicilari)
                {
                    new BLL_DINAMIK_SAYFA_KULLANICI().Delete(user);
                }

                List<TBL_DINAMIK_SAYFA_SORGU> sayfaSorgular = new BLL_DINAMIK_SAYFA_SORGU().GetAll(a => a.SAYFA_ID == sayfaID).ToList();

                foreach (TBL_DINAMIK_SAYFA_SORGU sorgu in sayfaSorgular)
                {
                    // Each query's parameters are found through sorgu.ID, which was already loaded
                    // into memory. Deleting the query row first therefore does not stop the
                    // lookup, since the parameter rows still hold SORGU_ID.
                    new BLL_DINAMIK_SAYFA_SORGU().Delete(sorgu);

                    List<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE> sorguParametreleri = new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().GetAll(a => a.SORGU_ID == sorgu.ID).ToList();

                    foreach (TBL_DINAMIK_SAYFA_SORGU_PARAMETRE parametre in sorguParametreleri)
                    {
                        new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().Delete(parametre);
                    }
                }


                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns the raw query rows of one page, read from the sayfa_id form field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguListesi()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int sayfaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("sayfa_id"));

                sonuc.SonucObject = new BLL_DINAMIK_SAYFA_SORGU().GetAll(a => a.SAYFA_ID == sayfaID).ToList();
                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deserializes one query from dyn_page_query_json. SayfaSorguEkleGuncelle decides whether
        /// to insert or update it, and the saved row is not sent back.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguEkleGuncelle()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                TBL_DINAMIK_SAYFA_SORGU sorgu = JsonConvert.DeserializeObject<TBL_DINAMIK_SAYFA_SORGU>(System.Web.HttpContext.Current.Request.Form.Get("dyn_page_query_json"));

                new BLL_DINAMIK_SAYFA_SORGU().SayfaSorguEkleGuncelle(sorgu);

                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deletes a query by ID through a stub entity, then deletes each parameter row whose
        /// SORGU_ID matches that ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguSil()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int sorguID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("sorgu_id"));

                new BLL_DINAMIK_SAYFA_SORGU().Delete(new TBL_DINAMIK_SAYFA_SORGU { ID = sorguID });

                List<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE> sorguParametreleri = new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().GetAll(a => a.SORGU_ID == sorguID).ToList();

                foreach (TBL_DINAMIK_SAYFA_SORGU_PARAMETRE parametre in sorguParametreleri)
                {
                    new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().Delete(parametre);
                }

                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns the parameter rows of one query, read from the sayfa_sorgu_id form field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguParametreListesi()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int sayfaSorguID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("sayfa_sorgu_id"));

                sonuc.SonucObject = new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().GetAll(a => a.SORGU_ID == sayfaSorguID).ToList();
                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deserializes one parameter from dyn_page_query_parametre_json and hands it to
        /// ParametreEkleGuncelle to insert or update. Only Sonuc is returned.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguParametreEkleGuncelle()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                TBL_DINAMIK_SAYFA_SORGU_PARAMETRE sorgu = JsonConvert.DeserializeObject<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE>(System.Web.HttpContext.Current.Request.Form.Get("dyn_page_query_parametre_json"));

                new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().ParametreEkleGuncelle(sorgu);

                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deletes a single parameter through a stub entity that carries only its ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguParametreSil()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int parametreID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("query_parametre_id"));

                new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().Delete(new TBL_DINAMIK_SAYFA_SORGU_PARAMETRE { ID = parametreID });

                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deletes one page-user link by the link row's own ID from the id field, not by user or
        /// page ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaKullaniciSil()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int sayfaKullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("id"));

                new BLL_DINAMIK_SAYFA_KULLANICI().Delete(new TBL_DINAMIK_SAYFA_KULLANICI { ID = sayfaKullaniciID });

                sonuc.Sonuc = 1;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = ex;
                sonuc.Sonuc = 99;

                return Ok(sonuc);
            }
        }
        #endregion
    }
}
