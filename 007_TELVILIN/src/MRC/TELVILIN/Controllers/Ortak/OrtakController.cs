/*
 * Exposes Web API actions over day-end state, system settings, tables, cari (account) records,
 * cash registers, terminals, permissions, pages and active orders. Each action reads its inputs
 * from posted form fields, or takes none, and calls a business-layer class created just for that
 * call. It then fills the class's islemSonucu object with a status code in Sonuc and data in
 * SonucObject; the settings action also uses SonucObject_1 and SonucObject_2. Every action returns
 * HTTP 200 through Ok, even on failure: the full error goes to the trace log, and the client gets
 * Sonuc 99 with a generic message. GunSonuKontrol reports the day-end state that
 * GunSonuYapMevcutSiparisleriGuncelle sets, and each uses its own Sonuc codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using DRANOREL;
using VELRILOR.Business;
using DRANOREL.Entity;
using VELRILOR.View;
using System.Data.Entity;
using VELRILOR.Business.Sabit;
using Newtonsoft.Json;
using System.Web.Hosting;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        #region Warning

        /// <summary>
        /// Returns the Smart orders awaiting approval, as built by
        /// BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS, with no input read.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SmartOnaylanacakSiparisler()
        {
            try
            {
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS().OnaylanacakSmartSiparisleri();
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // The client only sees Sonuc 99 and a generic message, while the full exception
                // text goes to the trace listeners, so the trace log is where any failure in these
                // actions has to be diagnosed.
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        #endregion
        #region Islem

        /// <summary>
        /// Compares the day-operations row with today and puts the result in Sonuc: 0 means day-end
        /// is done, 1 means it is not done for today, 2 means it is not done for an earlier day,
        /// and 99 means the stored day is in the future. For example, GUN_SONU false with
        /// GUN_TARIHI yesterday sets 1 first and then 2, while GUN_TARIHI tomorrow gives 99
        /// whatever GUN_SONU holds. The stored day is returned in SonucObject.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GunSonuKontrol()
        {
            try
            {
                // Only the first row is used. With no row, gunIslemi is null and the next member
                // access lands in the catch, which also yields 99, so 99 covers both a future date
                // and a failure.
                TBL_GUN_ISLEMLERI gunIslemi = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                DateTime suAnkiTarih = DateTime.Now;
                // Round-trips through the short date string to drop the time of day, so the
                // comparisons below work on whole days; both formatting and parsing use the
                // current culture.
                suAnkiTarih=DateTime.Parse(suAnkiTarih.ToShortDateString());
                islemSonucu.SonucObject = gunIslemi.GUN_TARIHI;
                if (gunIslemi.GUN_SONU == true && gunIslemi.GUN_TARIHI <= suAnkiTarih)
                {
                    islemSonucu.Sonuc = 0;//Gun Sonu Yapilmis Gun Sonu Tarihinden Buyuk Esit;
                }
                if (gunIslemi.GUN_SONU == false && gunIslemi.GUN_TARIHI <= suAnkiTarih)
                {
                    islemSonucu.Sonuc = 1;//Gun Sonu Yapilmemis Gun Sonu Tarihi Kucuk Esit
                    if (gunIslemi.GUN_TARIHI < suAnkiTarih)
                    {
                        islemSonucu.Sonuc = 2;//Gun Sonu Yapilmemis Gun Sonu Tarihi Küçük
                    }
                }
                // Checked last, so it overrides any code set above.
                if (gunIslemi.GUN_TARIHI > suAnkiTarih)
                {
                    islemSonucu.Sonuc = 99;//Gun Sonu Tarihi Sistem Tarihinden Buyuk
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Closes the day by moving every active order onto today with a fresh daily number and
        /// then flagging day-end as done.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GunSonuYapMevcutSiparisleriGuncelle()
        {
            try
            {
                int sipID = -1;
                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().GetAll().ToList();
                if (aktifSiparisler != null)
                {
                    int sipNo = 0;
                    // Orders are numbered in the order the view returns them: the first gets
                    // GUNLUK_SIPARIS_NO 1, the second 2, and so on, and each gets today's date
                    // without time.
                    foreach (var item in aktifSiparisler)
                    {
                        sipID = item.ID;
                        // If no header exists for a view ID, the next line throws. The loop stops
                        // there, GUN_SONU is not set and the call returns 99.
                        TBL_SIPARIS_BASLIK tblSipariBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == sipID).FirstOrDefault();
                        tblSipariBaslik.GUN_TARIHI = DateTime.Parse(DateTime.Now.ToShortDateString());
                        tblSipariBaslik.GUNLUK_SIPARIS_NO = sipNo + 1;
                        // Each header is saved by its own Update call, one per loop pass.
                        new BLL_SIPARIS_BASLIK().Update(tblSipariBaslik);
                        sipNo++;
                    }
                }
                // The day-operations row is flagged only after every order has been renumbered.
                TBL_GUN_ISLEMLERI gunIslemi = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                gunIslemi.GUN_SONU = true;
                new BLL_GUN_ISLEMLERI().Update(gunIslemi);
                // GUN_SONU was set to true just above, so a call that gets here without an
                // exception returns 1.
                if (gunIslemi.GUN_SONU == true)
                {
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    islemSonucu.Sonuc = 0;
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }
        #endregion

        #region Ayarlar
        /// <summary>
        /// Returns the AnlikBilgi snapshot from BLL_ANLIK_BILGI unchanged.
        /// </summary>
        [HttpGet]
        public IHttpActionResult AnlikBilgiler()
        {
            try
            {
                AnlikBilgi anlikBilgi = new BLL_ANLIK_BILGI().AnlikBilgiler();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = anlikBilgi;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Returns the first system-settings row. When the table is empty, it first inserts a row
        /// with the fixed values below, so later calls read that stored row instead of creating
        /// another.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SistemAyariGetir()
        {
            try
            {

                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem == null)
                {
                    sistem = new SBT_SISTEM();
                    sistem.FIRMAKODU = 3362;
                    sistem.FIRMAADI = "Örnek Firma A.Ş.";
                    sistem.FIRMAADRESI = "ORNEK SEHIR";
                    sistem.FIRMATELEFON = "0000 000 00 00";
                    sistem.FIRMAYETKILIKISI = "Örnek Yetkili";
                    sistem.SUNUCUADRESI = "smart.server.example";
                    // Changing these values later only affects databases that still have no
                    // settings row.
                    new BLL_SISTEM().Add(sistem);
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = sistem;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Unpacks three JSON columns of the first settings row: AYAR_JSON into SonucObject,
        /// LINK_JSON into SonucObject_1 and SOSYAL_JSON into SonucObject_2.
        /// </summary>
        [HttpGet]
        public IHttpActionResult AyarJSONGetir()
        {
            try
            {
                // With no settings row, ayarlar is null and the next line throws, so the call
                // returns 99; SistemAyariGetir is the action that seeds that row.
                SBT_SISTEM ayarlar = new BLL_SISTEM().GetAll().FirstOrDefault();

                string ayarJson = ayarlar.AYAR_JSON;
                string linkJson = ayarlar.LINK_JSON;
                string sosyalJson = ayarlar.SOSYAL_JSON;

                // AYAR_JSON is required, since a null value makes JsonConvert throw and the call
                // returns 99. The two columns below are optional.
                Ayarlar ayarlarData = JsonConvert.DeserializeObject<Ayarlar>(ayarJson);

                // When LINK_JSON or SOSYAL_JSON is null, its result slot is not assigned by this
                // call.
                if (linkJson != null)
                {
                    Link linkData = JsonConvert.DeserializeObject<Link>(linkJson);
                    islemSonucu.SonucObject_1 = linkData;
                }
                if (sosyalJson != null)
                {
                    Sosyal sosyalData = JsonConvert.DeserializeObject<Sosyal>(sosyalJson);
                    islemSonucu.SonucObject_2 = sosyalData;
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = ayarlarData;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }
        #endregion

        #region Masa

        /// <summary>
        /// Filters tables by name, region, status list and user, then sorts them by MASA_SIRA.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasalarView()
        {
            try
            {
                string masaAdi = HttpContext.Current.Request.Form["masa_adi"];
                // A missing or non-numeric bolge_id makes int.Parse throw, and the call returns
                // 99.
                int bolgeID = int.Parse(HttpContext.Current.Request.Form["bolge_id"]);
                // Stays -1 when kullanici_id is absent, and MasaAra receives that value as is.
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form["kullanici_id"] != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form["kullanici_id"]);
                }
                string durumlar = HttpContext.Current.Request.Form["durumlar"];//0,1,2,3

                // durumlar is a comma list of byte status codes, and empty entries are skipped, so
                // "0,,2," becomes [0, 2] and "" gives an empty list. A missing field makes Split
                // throw, and a non-numeric value or one above 255 makes byte.Parse throw; both
                // return 99.
                List<byte> durumID = new List<byte>();
                foreach (var item in durumlar.Split(','))
                {
                    if (item!=string.Empty)
                    {
                        var itemDbyte = byte.Parse(item);
                        durumID.Add(itemDbyte);
                    }
                }
                List<VW_TBL_MASA> view = new BLL_VIEW_MASA().MasaAra(masaAdi, bolgeID, durumID, kullaniciID).OrderBy(a => a.MASA_SIRA).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = view;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Looks up one table view by the required masaID field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MasaGetirID()
        {
            try
            {
                int masaID = int.Parse(HttpContext.Current.Request.Form["masaID"]);
                VW_TBL_MASA view = new BLL_VIEW_MASA().MasaGetirID(masaID);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = view;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }
        #endregion

        #region Cari
        /// <summary>
        /// Lists the active cari cards whose PARENT_CARI_ID equals veliCariID. An unknown ID yields
        /// an empty list with Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult VeliyeBagliCocukListesi()
        {
            try
            {
                int veliCariID = int.Parse(HttpContext.Current.Request.Form["veliCariID"]);
                List<TBL_CARI_KART> veriler = new BLL_CARI_KART().GetAll(a => a.PARENT_CARI_ID == veliCariID && a.AKTIF == true).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = veriler;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// cari_id is parsed even when erp_cari_id is sent, so it must always be numeric. When
        /// erp_cari_id is present it takes precedence and the lookup is by ERP_ID; otherwise it is
        /// by ID. No match leaves SonucObject null with Sonuc still 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariViewGetirByCariID()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form["cari_id"]);
                string erpCariID = null;
                if (HttpContext.Current.Request.Form["erp_cari_id"] != null)
                {
                    erpCariID = HttpContext.Current.Request.Form["erp_cari_id"];
                }
                // This empty instance is replaced in both branches below.
                VW_CARIKART view = new VW_CARIKART();
                if (erpCariID != null)
                {
                    view = new BLL_VIEW_CARI_KART().GetAll(a => a.ERP_ID == erpCariID).FirstOrDefault();
                }
                else
                {
                    view = new BLL_VIEW_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = view;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Pages through active cari cards, newest first, and falls back to a search by address
        /// text.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariListesi()
        {
            try
            {
                // An empty aranan turns the text filter off. UNVAN and YETKILI_KISI are matched
                // case-insensitively by lowercasing both sides, while the phone and e-mail fields
                // are matched as stored against the lowercased text.
                string aranan = HttpContext.Current.Request.Form["aranan"];
                int skip = int.Parse(HttpContext.Current.Request.Form["skip"]);
                int take = int.Parse(HttpContext.Current.Request.Form["take"]);
                // An absent cari_tip means -1, which lists every type except Tip.Insan, while a
                // given value lists only that type. A nonzero erp_listele keeps only cards that
                // have an ERP_ID.
                int cariTip;
                int erpListele = 0;
                if (HttpContext.Current.Request.Form["cari_tip"]==null)
                {
                    cariTip = -1;
                }
                else
                {
                    cariTip = int.Parse(HttpContext.Current.Request.Form["cari_tip"]);
                }
                if (HttpContext.Current.Request.Form["erp_listele"] == null)
                {
                    erpListele = 0;
                }
                else
                {
                    erpListele = int.Parse(HttpContext.Current.Request.Form["erp_listele"]);
                }


                List<VW_CARIKART> view = new List<VW_CARIKART>();
                // ID 1 is always excluded. Paging runs after the newest-first sort, so skip 20
                // with take 10 returns the 21st to 30th newest matches.
                view = new BLL_VIEW_CARI_KART().GetAll(a => (aranan == string.Empty ? (true) : (a.UNVAN.ToLower().Contains(aranan.ToLower()) ||
                                                    a.YETKILI_KISI.ToLower().Contains(aranan.ToLower()) ||
                                                    a.TELEFON.Contains(aranan.ToLower()) ||
                                                    a.TELEFON2.Contains(aranan.ToLower()) ||
                                                    a.E_POSTA.Contains(aranan.ToLower()))) &&
                                                    a.ID != 1 &&
                                                    (erpListele == 0 ? (true) : (a.ERP_ID != null)) &&
                                                    (cariTip == -1 ? (a.CARI_TIP != (int)Tip.Insan) : (a.CARI_TIP == cariTip)) &&
                                                    a.AKTIF == true).OrderByDescending(a => a.ID).Skip(skip).Take(take).ToList();
                // An empty page triggers a second search by address text. Its result is not paged
                // and not filtered by AKTIF, ID 1, type or ERP. It also runs when the page is
                // empty only because skip passed the end, and an empty aranan then matches every
                // address.
                if (view.Count == 0)
                {
                    List<TBL_ADRES> adres = new BLL_ADRES().GetAll(a => a.ADRES.ToLower().Contains(aranan.ToLower())).ToList();
                    // An address row with a null CARIKART_ID makes .Value throw, and the call
                    // returns 99.
                    List<int> cariList = adres.Select(a => a.CARIKART_ID.Value).ToList();

                    view = new BLL_VIEW_CARI_KART().GetAll(a => cariList.Contains(a.ID)).ToList();

                }
                islemSonucu.Sonuc = 1;
                // Sorts newest first again because the fallback query has no ordering of its own.
                islemSonucu.SonucObject = view.OrderByDescending(a => a.ID);
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Soft delete: sets AKTIF to false instead of removing the row. Sonuc is 1 only when
        /// Update reports success. An unknown ID gives 0, as does ID 1, which the query never
        /// matches.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariSil()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form["cari_id"]);
                bool sonuc = false;
                TBL_CARI_KART cari = new BLL_CARI_KART().GetAll(a => a.ID == cariID && cariID != 1).FirstOrDefault();
                if (cari != null)
                {
                    cari.AKTIF = false;
                    sonuc = new BLL_CARI_KART().Update(cari);
                }
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Returns every notification-view cari except ID 1, newest first, with no paging.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CariListesiBildirimFiltre()
        {
            try
            {

                List<VW_CARIKART_BILDIRIM> view = new BLL_VIEW_CARIKART_BILDIRIM().GetAll(a => a.ID != 1).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = view.OrderByDescending(a => a.ID);
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }
        }

        #endregion
        #region Kasa

        /// <summary>
        /// On success only SonucObject is filled, and Sonuc is not assigned in this method.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KasaListesi()
        {
            try
            {
                List<VW_KASA> kasalar = new BLL_VIEW_KASA().GetAll().ToList();
                islemSonucu.SonucObject = kasalar;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }
        #endregion

        #region Terminal
        /// <summary>
        /// As with KasaListesi, success fills only SonucObject and leaves Sonuc unassigned here.
        /// </summary>
        [HttpGet]
        public IHttpActionResult TerminalListesi()
        {
            try
            {
                List<TBL_TERMINAL> terminaller = new BLL_TERMINAL().GetAll().ToList();
                islemSonucu.SonucObject = terminaller;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Yetki

        /// <summary>
        /// Returns the permission rows of the group given in yetki_grup_id, ordered by SIRA.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkiDurumuGetir()
        {
            try
            {
                int yetki_grup_id = int.Parse(HttpContext.Current.Request.Form["yetki_grup_id"]);
                List<VW_YETKI> yetkiDurumu = new BLL_VIEW_YETKI().GetAll(a => a.YETKI_GRUP_ID == yetki_grup_id).OrderBy(a => a.SIRA).ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yetkiDurumu;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Sayfa

        /// <summary>
        /// culture is passed on as read, which is null when the field is absent; kullanici_yetki_id
        /// is required and must be numeric.
        /// </summary>
        [HttpPost]
        public IHttpActionResult Sayfalar()
        {
            try
            {
                string culture = HttpContext.Current.Request.Form["culture"];
                int kullanici_yetki_id = int.Parse(HttpContext.Current.Request.Form["kullanici_yetki_id"]);

                List<VW_KULLANICI_SAYFA_YETKI> sayfalar = new BLL_VIEW_KULLANICI_SAYFA_YETKI().SayfaListesi(kullanici_yetki_id, culture);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = sayfalar;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the page view for the required sayfaID field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaGetirID()
        {
            try
            {
                int sayfaID = int.Parse(HttpContext.Current.Request.Form["sayfaID"]);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new BLL_VIEW_SAYFA().SayfaGetirID(sayfaID);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        #endregion

        /// <summary>
        /// Returns the orders from AktifSiparislerPaketServis, highest ID first.
        /// </summary>
        [HttpGet]
        public IHttpActionResult AktifSiparislerPaketServisView()
        {
            try
            {
                List<VW_SIPARIS_BASLIK_AKTIF> view = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparislerPaketServis();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = view.OrderByDescending(a => a.ID);
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                return Ok(islemSonucu);
            }

        }
    }
}
