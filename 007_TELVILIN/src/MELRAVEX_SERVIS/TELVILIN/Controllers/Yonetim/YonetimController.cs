/*
 * Web API actions for admin screens: they list and delete product categories, look up users,
 * return a user's permission reference IDs, and read or replace a user's printer assignments. Each
 * action reads its input from the posted form or the query, queries through the BLL_* classes and
 * fills the shared islemSonucu object. Every action returns that object with Ok, even when an
 * exception is caught, so callers must check Sonuc (Basarili, Basarisiz or Hata) instead of the
 * HTTP status. On Hata the caught exception travels back in islemSonucu.Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Data;
using DRANOREL;
using Newtonsoft.Json;
using VELRILOR;
using VELRILOR.Business;
using DRANOREL.Entity;
using System.Data.Entity;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        #region Kategoriler

        [HttpGet]
        public IHttpActionResult KategorilerYonetim()
        {
            try
            {
                List<KategoriEnt> kategoriEntList = new List<KategoriEnt>();

                // All categories are loaded once and grouped in memory, so the tree is built from
                // a single query instead of one query per parent.
                List<TBL_URUN_KATEGORI> kategoriList = new BLL_KATEGORI().GetAll().ToList();

                // Roots are the rows with no parent, ordered by SIRA. The result has only two
                // levels: a row whose parent is itself a child is neither a root nor listed under
                // a root, so it does not appear.
                List<TBL_URUN_KATEGORI> parentKategoriler = kategoriList.Where(a => a.PARENT_ID == null).OrderBy(a => a.SIRA).ToList();

                foreach (TBL_URUN_KATEGORI parentKategoriDB in parentKategoriler)
                {
                    KategoriEnt kategoriEnt = new KategoriEnt();
                    // For example, roots A(SIRA 2) and B(SIRA 1) with children B1(SIRA 5) and
                    // B2(SIRA 3) under B give [B:{B2,B1}, A:{}].
                    List<TBL_URUN_KATEGORI> altKategoriler = kategoriList.Where(a => a.PARENT_ID == parentKategoriDB.ID).OrderBy(a => a.SIRA).ToList();

                    kategoriEnt.PARENT_KATEGORI = parentKategoriDB;
                    kategoriEnt.ALT_KATEGORILER = altKategoriler;
                    kategoriEntList.Add(kategoriEnt);
                }

                islemSonucu.Sonuc = Sonuc.Basarili;
                islemSonucu.SonucObject = kategoriEntList;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        [HttpGet, HttpPost]
        public IHttpActionResult KategoriSil()
        {
            try
            {
                // A missing or non-numeric kategori_id makes int.Parse throw, which ends in the
                // Hata branch.
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));

                List<TBL_URUN_KATEGORI> altKategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kategoriID).ToList();

                bool sonuc = false;

                // A category is deleted only when it has no direct children. Otherwise the call
                // reports Basarisiz and nothing changes, so a tree must be removed from the leaves
                // upward.
                if (altKategoriler.Count == 0)
                {
                    // The entity passed to Delete carries only the ID of the row to remove.
                    sonuc = new BLL_KATEGORI().Delete(new TBL_URUN_KATEGORI { ID = kategoriID });
                }
                else
                {
                    sonuc = false;
                }

                islemSonucu.Sonuc = sonuc == true ? Sonuc.Basarili : Sonuc.Basarisiz;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Yetkilendirme

        [HttpPost]
        public IHttpActionResult KullaniciGetirByID()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));

                // FirstOrDefault yields null when no user has this ID, and the call still reports
                // Basarili with a null SonucObject.
                TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                islemSonucu.SonucObject = kullanici;
                islemSonucu.Sonuc = Sonuc.Basarili;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        [HttpPost]
        public IHttpActionResult KullaniciGetirByKuryeCariID()
        {
            try
            {
                int kuryeCariID = int.Parse(HttpContext.Current.Request.Form.Get("kurye_cari_id"));

                // If several users share the courier account ID, only the first one the query
                // returns is sent back.
                TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.KURYE_CARIKART_ID == kuryeCariID).FirstOrDefault();

                islemSonucu.SonucObject = kullanici;
                islemSonucu.Sonuc = Sonuc.Basarili;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        [HttpPost]
        public IHttpActionResult KullaniciYetkiGetir()
        {
            try
            {
                string kullaniciJson = HttpContext.Current.Request.Form.Get("kullanici_json");

                // The user arrives as posted JSON and is not reloaded from the database, so the ID
                // and REFERANS_TIP in the JSON decide which permissions are read.
                TBL_KULLANICI kullanici = JsonConvert.DeserializeObject<TBL_KULLANICI>(kullaniciJson);

                int yetkiGrupTipi = 0;

                // The text of YETKI_GRUP must parse as an int. Otherwise the call ends in the Hata
                // branch before any permissions are read.
                yetkiGrupTipi = int.Parse(kullanici.YETKI_GRUP.ToString());

                List<TBL_KULLANICI_YETKI> kullaniciYetkileri = new List<TBL_KULLANICI_YETKI>();

                // A null REFERANS_TIP is treated like type 1. Any value other than 1, 2 or null
                // leaves the list empty.
                if (kullanici.REFERANS_TIP == 1 || kullanici.REFERANS_TIP == null)
                {
                    kullaniciYetkileri = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullanici.ID && a.REFERANS_TIP == 1).ToList();
                }

                if (kullanici.REFERANS_TIP == 2)
                {
                    kullaniciYetkileri = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullanici.ID && a.REFERANS_TIP == 2).ToList();
                }

                islemSonucu.Sonuc = Sonuc.Basarili;
                // Only the REFERANS_ID values of the matching permission rows are returned, not
                // the rows themselves.
                islemSonucu.SonucObject = kullaniciYetkileri.Select(a => a.REFERANS_ID).ToList();

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        [HttpPost]
        public IHttpActionResult KullaniciYaziciGetir()
        {
            try
            {
                int kullaniciID = -1;

                kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_ID"));

                TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                List<TBL_KULLANICI_YAZICI> tanimliYazicilar = new List<TBL_KULLANICI_YAZICI>();

                tanimliYazicilar = new BLL_KULLANICI_YAZICI().GetAll(a => a.KULLANICI_ID == kullaniciID).ToList();

                List<int> tanimliYaziciListesi = new List<int>();

                // Every assignment row must have a YAZICI_ID. A null value makes Value throw and
                // the call reports Hata.
                tanimliYaziciListesi = tanimliYazicilar.Select(a => a.YAZICI_ID.Value).ToList();

                List<TBL_YAZICI> yaziciListesi = new List<TBL_YAZICI>();

                yaziciListesi = new BLL_YAZICI().GetAll(a => tanimliYaziciListesi.Contains(a.ID)).ToList();

                // When none of the assigned IDs match an existing printer, all printers with TIPI
                // 2 are returned instead. For example, a user with no assignments gets an empty
                // SonucObject and every type-2 printer in SonucObject_1.
                if (yaziciListesi.Count == 0)
                {
                    yaziciListesi = new BLL_YAZICI().GetAll(a => a.TIPI == 2).ToList();
                }

                islemSonucu.Sonuc = Sonuc.Basarili;
                // SonucObject always holds the assigned IDs, even when SonucObject_1 holds the
                // fallback list, so the two lists may not match.
                islemSonucu.SonucObject = tanimliYaziciListesi;
                islemSonucu.SonucObject_1 = yaziciListesi;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        [HttpPost]
        public IHttpActionResult KullaniciYaziciEkleGuncelle()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));

                TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                string yaziciIDler = HttpContext.Current.Request.Form.Get("yazici_id_listesi");

                List<int> yaziciIDler_ = new List<int>();

                // Empty entries from the comma split are skipped, so "3,,5," becomes [3, 5]. A
                // missing yazici_id_listesi makes Split throw and the call reports Hata.
                foreach (string str in yaziciIDler.Split(','))
                {
                    if (str != string.Empty)
                    {
                        yaziciIDler_.Add(int.Parse(str));
                    }
                }

                // An empty list leaves the current assignments untouched, yet the call still
                // reports Basarili with SonucObject 1.
                if (yaziciIDler_.Count > 0)
                {
                    // Replacement is delete-all then add: every existing assignment of the user is
                    // removed before the posted IDs are inserted.
                    List<TBL_KULLANICI_YAZICI> tanimliYazicilar = new BLL_KULLANICI_YAZICI().GetAll(a => a.KULLANICI_ID == kullaniciID).ToList();

                    foreach (TBL_KULLANICI_YAZICI kullaniciYazici in tanimliYazicilar)
                    {
                        new BLL_KULLANICI_YAZICI().Delete(kullaniciYazici);
                    }

                    // Add is called once per parsed entry, duplicates included, and each new row
                    // is marked active.
                    foreach (int yaziciID in yaziciIDler_)
                    {
                        TBL_KULLANICI_YAZICI kullaniciYazici = new TBL_KULLANICI_YAZICI();

                        kullaniciYazici.KULLANICI_ID = kullaniciID;
                        kullaniciYazici.YAZICI_ID = yaziciID;
                        kullaniciYazici.AKTIF = true;

                        new BLL_KULLANICI_YAZICI().Add(kullaniciYazici);
                    }
                }

                islemSonucu.Sonuc = Sonuc.Basarili;
                islemSonucu.SonucObject = 1;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        [HttpGet]
        public IHttpActionResult YetkiListesi()
        {
            try
            {
                List<SBT_YETKI_GRUP> yetkiGrupListesi = new List<SBT_YETKI_GRUP>();

                // Every permission group is returned unfiltered.
                yetkiGrupListesi = new BLL_YETKI_GRUP().GetAll().ToList();

                islemSonucu.Sonuc = Sonuc.Basarili;
                islemSonucu.SonucObject = yetkiGrupListesi;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = Sonuc.Hata;
                islemSonucu.Exception = ex;

                return Ok(islemSonucu);
            }
        }


        #endregion
    }
}
