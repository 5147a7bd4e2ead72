/*
 * Serves form-driven Web API actions that read their inputs from HttpContext.Current.Request.Form,
 * load rows through the BLL_* classes' GetAll predicates and return one IslemSonucu wrapped in Ok,
 * so the HTTP status stays 200 and callers read Sonuc instead. Every action sets Sonuc 1 on its
 * normal path. Any exception lands in a catch that sets Sonuc 99 and Exception, including a
 * missing or non-numeric form field hitting int.Parse or short.Parse. The actions page through
 * tables, group priced product rows with their units, and list addresses, users for notifications
 * and a single cari card; one deletes an order header.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        /// <summary>
        /// The one result object every action in this partial class fills and returns. Fields set
        /// by one assignment are not cleared by the next, so each action sets Sonuc itself and only
        /// the catch blocks set Exception.
        /// </summary>
        DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();
        [HttpPost]
        public IHttpActionResult MasaListesi()
        {
            try
            {
                // Stays 0 unless butun_kayitlar says otherwise. Only the value 1 drops the ID > 0
                // condition, so by default rows with an ID of 0 or less are left out.
                short hepsi = 0;
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                // skip and take are required: a missing field gives int.Parse a null, which
                // throws, so the call answers 99. A request that carries only aranan fails this
                // way.
                int skipTake = int.Parse(HttpContext.Current.Request.Form.Get("skip"));
                int take = int.Parse(HttpContext.Current.Request.Form.Get("take"));

                // butun_kayitlar is optional. When present it must parse as a short, and any value
                // but 1 filters the same way as the default.
                if (HttpContext.Current.Request.Form.Get("butun_kayitlar") != null)
                {
                    short stle = short.Parse(HttpContext.Current.Request.Form.Get("butun_kayitlar"));
                    hepsi = stle;
                }

                // An empty aranan matches every row; otherwise ADI or KODU must contain it, with
                // both sides lowered by ToLower so case is ignored. Rows are ordered by BOLGE_ID,
                // then ID, before Skip and Take, which keeps pages stable: skip 10 and take 10
                // give the 11th to 20th rows of that order.
                List<TBL_MASA> masaListesi = new BLL_MASA().GetAll(a => (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()) || a.KODU.ToLower().Contains(aranan.ToLower()))
                && (hepsi == 1 ? true : a.ID > 0)).OrderBy(a => a.BOLGE_ID).ThenBy(a => a.ID).Skip(skipTake).Take(take).ToList();

                islemSonucu.Sonuc = 1;
                // The second OrderBy only re-sorts the page already taken. LINQ's OrderBy is
                // stable, so rows of one BOLGE_ID keep their ID order.
                islemSonucu.SonucObject = masaListesi.OrderBy(a => a.BOLGE_ID);
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult UrunYonetimListesi()
        {
            try
            {
                // kategori_id -1 means every category and an empty aranan means no name filter.
                // Both fields are read on every call.
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                // Only rows with FIYAT_TIP 2 are kept. Take(50) limits rows, not products: the 50
                // rows with the highest URUN_ID are taken before grouping. A product spread over
                // several rows therefore uses several of the 50, and fewer than 50 products can
                // come back.
                List<VW_URUN_BIRIM_BAZLI> lstUrunListesi = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.FIYAT_TIP == 2 && (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()))).OrderByDescending(a => a.URUN_ID).Take(50).ToList();

                // Rows are grouped by the product-level columns, so rows that differ only in other
                // columns, such as their unit values, fold into one entry with all of them in
                // lstBirimArama. Rows of one URUN_ID that differ in any key column,
                // ERP_STOK_MIKTARI for one, become separate entries. VarsiyonBirim is the first
                // row whose ANA_BIRIM_DEGER equals its BIRIM_DEGER, falling back to the group's
                // first row when none does.
                var gListeArama = from a in lstUrunListesi
                                  group a by new { a.URUN_ID, a.URUN_ADI, a.URUN_KODU, a.KATEGORI_ID, a.URUN_SIRA, a.BOLUM_ID, a.SECENEKLI_URUN, a.URUN_RESIM, a.URUN_TIP, a.PLU, a.KATEGORI_ADI, a.GIRIS, a.CIKIS, a.AKTIF, a.ERP_STOK_MIKTARI } into gcs
                                  select new
                                  {
                                      // URUN_ID is unwrapped with .Value, which throws for a row
                                      // without one. Stok is GIRIS minus CIKIS from the key: GIRIS
                                      // 12 and CIKIS 5 give 7.
                                      URUN_ID = gcs.Key.URUN_ID.Value,
                                      gcs.Key.URUN_ADI,
                                      gcs.Key.URUN_KODU,
                                      gcs.Key.KATEGORI_ID,
                                      gcs.Key.URUN_SIRA,
                                      gcs.Key.BOLUM_ID,
                                      gcs.Key.SECENEKLI_URUN,
                                      gcs.Key.URUN_RESIM,
                                      gcs.Key.URUN_TIP,
                                      gcs.Key.PLU,
                                      gcs.Key.GIRIS,
                                      gcs.Key.CIKIS,
                                      Stok = (gcs.Key.GIRIS - gcs.Key.CIKIS),
                                      gcs.Key.KATEGORI_ADI,
                                      gcs.Key.AKTIF,
                                      gcs.Key.ERP_STOK_MIKTARI,

                                      VarsiyonBirim = gcs.Where(a => a.ANA_BIRIM_DEGER == a.BIRIM_DEGER).ToList().FirstOrDefault() == null ?
                                                      gcs.ToList().FirstOrDefault() :
                                                      gcs.Where(a => a.ANA_BIRIM_DEGER == a.BIRIM_DEGER).ToList().FirstOrDefault(),
                                      lstBirimArama = gcs.ToList()
                                  };
                islemSonucu.Sonuc = 1;
                // gListeArama is a deferred query. The grouping and the ordering by URUN_SIRA run
                // when the result is enumerated, which happens after this method has returned.
                islemSonucu.SonucObject = gListeArama.OrderBy(a => a.URUN_SIRA);
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult VwUrunBirimGetirByUrunBirimID()
        {
            try
            {
                int urunID = int.Parse(HttpContext.Current.Request.Form.Get("urun_id"));
                // Rows are matched on URUN_ID taken from the urun_id field, not on a unit id, and
                // only the first row GetAll returns is sent. A product with no rows makes the [0]
                // index throw ArgumentOutOfRangeException, which answers 99.
                List<VW_URUN_BIRIM_BAZLI> lstUrunBirim = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.URUN_ID == urunID).ToList();
                VW_URUN_BIRIM_BAZLI tblUrunBirim = lstUrunBirim[0];

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = tblUrunBirim;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult CariAdresBilgisiGetir()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));

                int sonuc = 0;
                // All addresses of the cari come back. Sonuc stays 0 when the list is empty and
                // becomes 1 when it has any row; SonucObject holds the list, empty or not, in both
                // cases.
                List<TBL_ADRES> adresList = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cariID).ToList();

                if (adresList.Count > 0)
                {
                    sonuc = 1;
                }

                islemSonucu.Sonuc = sonuc;
                islemSonucu.SonucObject = adresList;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult siparisOlusturmaktanVazgec()
        {
            try
            {
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("silinecekBaslikID"));

                // silinecekBaslikID names the header, and only that header row is handed to
                // Delete. Sonuc becomes 1 only if Delete returns without throwing; what happens
                // for an ID with no row, where FirstOrDefault gives null, is decided inside
                // BLL_SIPARIS_BASLIK.Delete.
                TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();
                new BLL_SIPARIS_BASLIK().Delete(siparisBaslik);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpGet]
        public IHttpActionResult BildirimAlabilecekKullanicilariListele()
        {
            try
            {
                // The 0 set here is overwritten before any return: 1 on success, 99 in the catch.
                islemSonucu.Sonuc = 0;
                List<int> lstKullaniciID = new List<int>();
                // A user qualifies when TRAFIK_IZLEME is true or YETKI_GRUP is 1, with no check on
                // AKTIFLIK. Only their IDs are returned, in the order GetAll gives.
                List<TBL_KULLANICI> lstTBLKullanici = new BLL_KULLANICI().GetAll(a => a.TRAFIK_IZLEME == true || a.YETKI_GRUP == 1).ToList();

                foreach (TBL_KULLANICI tblKullanici in lstTBLKullanici)
                {
                    lstKullaniciID.Add(tblKullanici.ID);
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = lstKullaniciID;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult BildirimAlacakKullanicilariGetir()
        {
            try
            {
                // kullanici_tip_id -1 selects every user. Any other value selects users whose
                // YETKI_GRUP equals it, so 3 returns the IDs of group 3, and a group no one has
                // returns an empty list with Sonuc 1.
                int kullaniciTip = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_tip_id"));

                List<int> lstKullaniciID = new List<int>();
                // All users are loaded and filtered in memory in the loop below.
                List<TBL_KULLANICI> lstTBLKullanici = new BLL_KULLANICI().GetAll().ToList();
                foreach (TBL_KULLANICI tblKullanici in lstTBLKullanici)
                {
                    if (kullaniciTip == -1)
                    {
                        lstKullaniciID.Add(tblKullanici.ID);
                    }
                    else
                    {
                        if (tblKullanici.YETKI_GRUP == kullaniciTip)
                        {
                            lstKullaniciID.Add(tblKullanici.ID);
                        }
                    }
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = lstKullaniciID;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult UrunGetirByUrunIDBirimIDBolgeID()
        {
            try
            {
                int urunID = int.Parse(HttpContext.Current.Request.Form.Get("urun_id"));
                int birimID = int.Parse(HttpContext.Current.Request.Form.Get("birim_id"));
                int bolgeID = int.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));
                List<VW_URUN_BOLGE_BOLUM> lstUrunListesi = new List<VW_URUN_BOLGE_BOLUM>();
                MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);

                // Each of the three ids is optional through -1, and every other value adds one
                // equality clause. The fixed clause is always appended, so the WHERE is never
                // empty. For example, bolge_id 5, urun_id -1 and birim_id 7 give "BOLGE_ID=5 and
                // BIRIM_ID=7 and (URUN_TIP != 3 or URUN_TIP is null) and AKTIF='true' and
                // FIYAT_TIP=2". The values come from int.Parse, so only their integer text enters
                // the query.
                List<string> lstWhereQuery = new List<string>();

                if (bolgeID != -1)
                {
                    lstWhereQuery.Add("BOLGE_ID=" + bolgeID.ToString());
                }
                if (urunID != -1)
                {
                    lstWhereQuery.Add("URUN_ID=" + urunID.ToString());
                }
                if (birimID != -1)
                {
                    lstWhereQuery.Add("BIRIM_ID=" + birimID.ToString());
                }

                lstWhereQuery.Add("(URUN_TIP != 3 or URUN_TIP is null) and AKTIF='true' and FIYAT_TIP=2");

                // Database.SqlQuery maps the result columns by name onto VW_URUN_BOLGE_BOLUM and
                // runs when ToList is called.
                lstUrunListesi = db.Database.SqlQuery<VW_URUN_BOLGE_BOLUM>("select * from VW_URUN_BOLGE_BOLUM where " + string.Join(" and ", lstWhereQuery)).ToList();

                // Grouped on its own key, which includes RATING and the two KDV fields. Here
                // VarsiyonBirim is simply the group's first row, with no check on unit values.
                var gListeArama = from c in lstUrunListesi
                                  group c by new { c.URUN_ID, c.URUN_ADI, c.URUN_KODU, c.KATEGORI_ID, c.URUN_SIRA, c.BOLUM_ID, c.SECENEKLI_URUN, c.URUN_RESIM, c.URUN_TIP, c.PLU, c.KATEGORI_ADI, c.RATING, c.KDV__SATIS, c.KDV_SATINALMA } into gcs
                                  select new
                                  {
                                      URUN_ID = gcs.Key.URUN_ID.Value,
                                      gcs.Key.URUN_ADI,
                                      gcs.Key.URUN_KODU,
                                      gcs.Key.KATEGORI_ID,
                                      gcs.Key.URUN_SIRA,
                                      gcs.Key.BOLUM_ID,
                                      gcs.Key.SECENEKLI_URUN,
                                      gcs.Key.URUN_RESIM,
                                      gcs.Key.URUN_TIP,
                                      gcs.Key.PLU,
                                      gcs.Key.RATING,
                                      gcs.Key.KATEGORI_ADI,
                                      gcs.Key.KDV_SATINALMA,
                                      gcs.Key.KDV__SATIS,
                                      VarsiyonBirim = gcs.ToList().FirstOrDefault(),
                                      lstBirimArama = gcs.ToList()
                                  };

                islemSonucu.Sonuc = 1;
                // The grouped query is deferred and not ordered here. GroupBy keeps groups in the
                // order of their first rows, so entries come out in the order the SQL returned
                // them.
                islemSonucu.SonucObject = gListeArama;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult CariGetirWithCariID()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                // Sonuc 1 with the card when the ID exists; Sonuc 0 with a null SonucObject when
                // it does not.
                TBL_CARI_KART cariKart = new BLL_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                islemSonucu.Sonuc = cariKart != null ? 1 : 0;
                islemSonucu.SonucObject = cariKart != null ? cariKart : null;
                return Ok(islemSonucu);
            }
            catch (Exception er)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = er;
                return Ok(islemSonucu);
            }
        }
    }
}
