/*
 * A Web API controller whose actions read form or query-free inputs, query business-layer (BLL_*)
 * classes, and return an IslemSonucu wrapper with HTTP 200 even on error. One action lists the
 * regions a user may see, resolved from the user's group, department and permission rows. Another
 * returns notification-ready order details plus, for permitted users, the order-detail rows in
 * DURUM_ID 3, 5 and 6 under SIPARIS_DURUM_ID 1. Three GET checks build Turkish notification
 * messages for those same filters. Three POST operations rewrite one order detail's DURUM_ID (to
 * 1, 2 or 0) along with its changer, print flag and description. Every action reports an exception
 * by setting Sonuc to 99 and attaching it, rather than by returning an error status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

using DRANOREL;
using DRANOREL.Entity;
using VELRILOR.Business;
using VELRILOR.View;

namespace TELVILIN.Controllers.Trafik
{
    /// <summary>
    /// Actions take no bound parameters and read Request.Form through HttpContext.Current, so
    /// callers must post form-encoded fields with exactly these names. A missing field makes
    /// Form.Get return null, and the Parse call on it then throws, which ends in the catch block
    /// with Sonuc 99.
    /// </summary>
    public class TrafikController : ApiController
    {

        /// <summary>
        /// Result object shared by every action on this controller instance. Each action sets only
        /// some of its members (Sonuc, SonucObject, SonucObject_1..3, SonucMesaji, Exception), so
        /// anything it does not touch keeps whatever value it already held.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        /// <summary>
        /// Region list for a user. The posted kullaniciYetkiID must still parse, but when the user
        /// row exists it is replaced by the stored YETKI_GRUP. An unknown user id yields an empty
        /// list with Sonuc 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkiliBolgeListesi()
        {
            try
            {
                int kullaniciID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullaniciID"));
                int kullaniciYetkiID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullaniciYetkiID"));

                List<TBL_BOLGE> liste = new List<TBL_BOLGE>();

                TBL_KULLANICI kul = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                if (kul != null)
                {
                    kullaniciYetkiID = Convert.ToInt32(kul.YETKI_GRUP);
                    // Groups 1, 2, 4, 9 and 11 bypass per-user permissions and receive every
                    // region with ID greater than 0.
                    if (kullaniciYetkiID == 1 || kullaniciYetkiID == 2 || kullaniciYetkiID == 4 || kullaniciYetkiID == 9 || kullaniciYetkiID == 11)
                    {
                        liste = new BLL_BOLGE().GetAll(a => a.ID > 0).ToList();
                    }
                    else
                    {
                        // Department 1, or no department, is handled through permission rows whose
                        // REFERANS_TIP is null or 1. Their REFERANS_ID is treated as a region id.
                        // Regions are appended in permission order with no duplicate check, and
                        // ids that match no region are skipped.
                        if (kul.DEPARTMAN_ID == 1 || kul.DEPARTMAN_ID == null)
                        {
                            List<TBL_KULLANICI_YETKI> kulyet = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID && (a.REFERANS_TIP == null || a.REFERANS_TIP == 1)).ToList();

                            if (kulyet != null)
                            {
                                foreach (TBL_KULLANICI_YETKI ky in kulyet)
                                {
                                    TBL_BOLGE bolge = new BLL_BOLGE().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0).FirstOrDefault();

                                    if (bolge != null)
                                    {
                                        liste.Add(bolge);
                                    }
                                }
                            }
                        }

                        // Department 2 permissions (REFERANS_TIP 2) point at tables in
                        // VW_TBL_MASA, and the region is reached through the table's BOLGE_ID.
                        // This branch and the one above test different DEPARTMAN_ID values, so at
                        // most one of them runs.
                        if (kul.DEPARTMAN_ID == 2)
                        {
                            List<TBL_KULLANICI_YETKI> kulyet = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID && a.REFERANS_TIP == 2).ToList();

                            if (kulyet != null)
                            {
                                foreach (TBL_KULLANICI_YETKI ky in kulyet)
                                {
                                    VW_TBL_MASA masa = new BLL_VIEW_MASA().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0).FirstOrDefault();

                                    // If the referenced table is not found, masa is null and
                                    // reading BOLGE_ID throws. The whole call then returns Sonuc
                                    // 99 instead of a partial list.
                                    TBL_BOLGE bolge = new BLL_BOLGE().GetAll(a => a.ID == masa.BOLGE_ID).FirstOrDefault();

                                    if (bolge != null)
                                    {
                                        // A linear scan keeps each region only once when several
                                        // tables share it. For example, tables 12 and 15 both in
                                        // region 3 add region 3 on the first pass; on the second
                                        // pass kontrol becomes true and the add is skipped.
                                        bool kontrol = false;

                                        foreach (TBL_BOLGE ll in liste)
                                        {
                                            if (bolge.ID == ll.ID)
                                            {
                                                kontrol = true;
                                            }
                                        }

                                        if (kontrol == false)
                                        {
                                            liste.Add(bolge);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Sonuc is 1 here whether or not any region was found.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste;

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
        /// Combines the notification query with three status lists. The lists use the same filters
        /// as the three GET check actions below: DURUM_ID 3, 5 and 6, each with SIPARIS_DURUM_ID 1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TrafikDurumlariniGoruntule()
        {
            try
            {
                int siparisVerenKullaniciID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_veren_kullanici_id"));
                // hazir_servis_durum must fit a byte (0 to 255) and bildirim_durumu an Int16
                // (-32768 to 32767). Out-of-range text throws OverflowException and returns Sonuc
                // 99.
                Byte hazirServisDurum = Byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("hazir_servis_durum"));
                Int16 bildirimDurumu = Int16.Parse(System.Web.HttpContext.Current.Request.Form.Get("bildirim_durumu"));
                int bolgeId = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolge_id"));

                var bildirimIcinHazirSiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().BildirimIcinHazirSiparisDetaylari(siparisVerenKullaniciID, hazirServisDurum, bildirimDurumu, bolgeId);

                // All three lists are loaded before the permission check below, even for users who
                // will not receive them.
                List<VW_SIPARIS_DETAY> SipID = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == 3 && a.SIPARIS_DURUM_ID == 1).ToList();
                List<VW_SIPARIS_DETAY> SipIK = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == 5 && a.SIPARIS_DURUM_ID == 1).ToList();
                List<VW_SIPARIS_DETAY> SipIA = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == 6 && a.SIPARIS_DURUM_ID == 1).ToList();

                // If no user has this id, kul is null and the TRAFIK_IZLEME check throws. The
                // caller then gets Sonuc 99, although SonucObject has already been filled.
                TBL_KULLANICI kul = new BLL_KULLANICI().GetAll(a => a.ID == siparisVerenKullaniciID).FirstOrDefault();

                islemSonucu.SonucObject = bildirimIcinHazirSiparisDetaylari;

                // Only users with TRAFIK_IZLEME true or YETKI_GRUP 1 receive the three lists and
                // Sonuc 1. Other users get only SonucObject, and this action leaves Sonuc
                // unchanged.
                if (kul.TRAFIK_IZLEME == true || kul.YETKI_GRUP == 1)
                {
                    islemSonucu.SonucObject_1 = SipID;
                    islemSonucu.SonucObject_2 = SipIK;
                    islemSonucu.SonucObject_3 = SipIA;
                    islemSonucu.Sonuc = 1;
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
        /// Same four form fields and the same business call as the previous action, but with no
        /// user lookup or permission gate. Sonuc is always 1 on success.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BildirimIcinHazirSiparisDetaylari()
        {
            try
            {
                int siparisVerenKullaniciID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_veren_kullanici_id"));
                Byte hazirServisDurum = Byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("hazir_servis_durum"));
                Int16 bildirimDurumu = Int16.Parse(System.Web.HttpContext.Current.Request.Form.Get("bildirim_durumu"));
                int bolgeId = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("bolge_id"));

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = new BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().BildirimIcinHazirSiparisDetaylari(siparisVerenKullaniciID, hazirServisDurum, bildirimDurumu, bolgeId);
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
        /// Polling check for order details with DURUM_ID 3 under an open order (SIPARIS_DURUM_ID
        /// 1). Sonuc 0 means none, 1 means exactly one, 2 means several, and each case has a
        /// matching message.
        /// </summary>
        [HttpGet]
        public IHttpActionResult BildirimIcinSilinecekSiparisKontrolu()
        {
            try
            {
                // Resetting to 0 first means an empty result reports 0 with an empty message,
                // instead of a value left on the shared field.
                islemSonucu.Sonuc = 0;

                String mesaj = "";

                List<VW_SIPARIS_DETAY> SipSilinecekDetaylar = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == 3 && a.SIPARIS_DURUM_ID == 1).ToList();

                if (SipSilinecekDetaylar.Count == 1)
                {
                    // The fallback name is used when no changer id is stored or the id matches no
                    // user. Its trailing space produces a double space before the next word of the
                    // message.
                    String SilmeIslemiIsteyenKullaniciParcalanacak = "Sistem ";

                    if (SipSilinecekDetaylar[0].DURUM_DEGISTIREN_KULLANICI_ID != null)
                    {
                        int SilmeIslemiIsteyenKullanici = (int)SipSilinecekDetaylar[0].DURUM_DEGISTIREN_KULLANICI_ID;

                        TBL_KULLANICI k = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();

                        if (k != null)
                        {
                            SilmeIslemiIsteyenKullaniciParcalanacak = k.ADI_SOYADI;
                        }
                    }
                    mesaj = SilmeIslemiIsteyenKullaniciParcalanacak + " kullanıcısı, " + SipSilinecekDetaylar[0].MASA_ADI + " numaralı masadan bir sipariş silme isteği gönderdi.";
                    islemSonucu.Sonuc = 1;
                }
                else if (SipSilinecekDetaylar.Count > 1)
                {
                    // Each row appends "<name> kullanıcısı, <table> numaralı masadan," with no
                    // space after the comma, and one closing phrase follows the loop. For example,
                    // rows for tables 4 and 9, changed by a known user and by no one, give "<name>
                    // kullanıcısı, 4 numaralı masadan,Sistem  kullanıcısı, 9 numaralı
                    // masadan,sipariş silme istekleri gönderdi."
                    foreach (VW_SIPARIS_DETAY sipariserinIlgiliDetayı in SipSilinecekDetaylar)
                    {
                        String SilmeIslemiIsteyenKullaniciParcalanacak = "Sistem ";

                        if (sipariserinIlgiliDetayı.DURUM_DEGISTIREN_KULLANICI_ID != null)
                        {
                            int SilmeIslemiIsteyenKullanici = (int)sipariserinIlgiliDetayı.DURUM_DEGISTIREN_KULLANICI_ID;

                            // Users are looked up once per row, so a user who changed several rows
                            // is queried once for each of them.
                            TBL_KULLANICI k = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();

                            if (k != null)
                            {
                                SilmeIslemiIsteyenKullaniciParcalanacak = k.ADI_SOYADI;
                            }
                        }

                        mesaj = mesaj + SilmeIslemiIsteyenKullaniciParcalanacak + " kullanıcısı, " + sipariserinIlgiliDetayı.MASA_ADI + " numaralı masadan,";
                        islemSonucu.Sonuc = 2;
                    }
                    mesaj = mesaj + "sipariş silme istekleri gönderdi.";
                }

                // The same list goes into all four result slots. The treat and return checks below
                // set only SonucObject.
                islemSonucu.SonucObject = SipSilinecekDetaylar;
                islemSonucu.SonucObject_1 = SipSilinecekDetaylar;
                islemSonucu.SonucObject_2 = SipSilinecekDetaylar;
                islemSonucu.SonucObject_3 = SipSilinecekDetaylar;
                islemSonucu.SonucMesaji = mesaj;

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
        /// Same structure and Sonuc codes as the deletion check, applied to DURUM_ID 5 rows, with
        /// different message wording.
        /// </summary>
        [HttpGet]
        public IHttpActionResult BildirimIcinIkramSiparisKontrolu()
        {
            try
            {
                islemSonucu.Sonuc = 0;

                String mesaj = "";

                List<VW_SIPARIS_DETAY> SipSilinecekDetaylar = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == 5 && a.SIPARIS_DURUM_ID == 1).ToList();

                if (SipSilinecekDetaylar.Count == 1)
                {
                    String SilmeIslemiIsteyenKullaniciParcalanacak = "Sistem ";

                    if (SipSilinecekDetaylar[0].DURUM_DEGISTIREN_KULLANICI_ID != null)
                    {
                        int SilmeIslemiIsteyenKullanici = (int)SipSilinecekDetaylar[0].DURUM_DEGISTIREN_KULLANICI_ID;

                        TBL_KULLANICI k = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();

                        if (k != null)
                        {
                            SilmeIslemiIsteyenKullaniciParcalanacak = k.ADI_SOYADI;
                        }
                    }
                    mesaj = SilmeIslemiIsteyenKullaniciParcalanacak + " kullanıcısı, " + SipSilinecekDetaylar[0].MASA_ADI + " numaralı masadan bir sipariş ikramı isteği gönderdi.";
                    islemSonucu.Sonuc = 1;
                }
                else if (SipSilinecekDetaylar.Count > 1)
                {
                    foreach (VW_SIPARIS_DETAY sipariserinIlgiliDetayı in SipSilinecekDetaylar)
                    {
                        String SilmeIslemiIsteyenKullaniciParcalanacak = "Sistem ";

                        if (sipariserinIlgiliDetayı.DURUM_DEGISTIREN_KULLANICI_ID != null)
                        {
                            int SilmeIslemiIsteyenKullanici = (int)sipariserinIlgiliDetayı.DURUM_DEGISTIREN_KULLANICI_ID;

                            TBL_KULLANICI k = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();

                            if (k != null)
                            {
                                SilmeIslemiIsteyenKullaniciParcalanacak = k.ADI_SOYADI;
                            }
                        }

                        mesaj = mesaj + SilmeIslemiIsteyenKullaniciParcalanacak + " kullanıcısı, " + sipariserinIlgiliDetayı.MASA_ADI + " numaralı masadan,";
                        islemSonucu.Sonuc = 2;
                    }
                    mesaj = mesaj + "sipariş ikram etme istekleri gönderdi.";
                }                

                // SonucObject_1 to SonucObject_3 are not assigned here and keep whatever the
                // shared result object already held.
                islemSonucu.SonucObject = SipSilinecekDetaylar;
                islemSonucu.SonucMesaji = mesaj;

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
        /// Same structure as the previous two checks, applied to DURUM_ID 6 rows.
        /// </summary>
        [HttpGet]
        public IHttpActionResult BildirimIcinIadeSiparisKontrolu()
        {
            try
            {
                islemSonucu.Sonuc = 0;

                String mesaj = "";

                List<VW_SIPARIS_DETAY> SipSilinecekDetaylar = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == 6 && a.SIPARIS_DURUM_ID == 1).ToList();

                if (SipSilinecekDetaylar.Count == 1)
                {
                    String SilmeIslemiIsteyenKullaniciParcalanacak = "Sistem ";

                    if (SipSilinecekDetaylar[0].DURUM_DEGISTIREN_KULLANICI_ID != null)
                    {
                        int SilmeIslemiIsteyenKullanici = (int)SipSilinecekDetaylar[0].DURUM_DEGISTIREN_KULLANICI_ID;

                        TBL_KULLANICI k = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();

                        if (k != null)
                        {
                            SilmeIslemiIsteyenKullaniciParcalanacak = k.ADI_SOYADI;
                        }
                    }
                    mesaj = SilmeIslemiIsteyenKullaniciParcalanacak + " kullanıcısı, " + SipSilinecekDetaylar[0].MASA_ADI + " numaralı masadan bir sipariş iade isteği gönderdi.";
                    islemSonucu.Sonuc = 1;
                }
                else if (SipSilinecekDetaylar.Count > 1)
                {
                    foreach (VW_SIPARIS_DETAY sipariserinIlgiliDetayı in SipSilinecekDetaylar)
                    {
                        String SilmeIslemiIsteyenKullaniciParcalanacak = "Sistem ";

                        if (sipariserinIlgiliDetayı.DURUM_DEGISTIREN_KULLANICI_ID != null)
                        {
                            int SilmeIslemiIsteyenKullanici = (int)sipariserinIlgiliDetayı.DURUM_DEGISTIREN_KULLANICI_ID;

                            TBL_KULLANICI k = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();

                            if (k != null)
                            {
                                SilmeIslemiIsteyenKullaniciParcalanacak = k.ADI_SOYADI;
                            }
                        }

                        mesaj = mesaj + SilmeIslemiIsteyenKullaniciParcalanacak + " kullanıcısı, " + sipariserinIlgiliDetayı.MASA_ADI + " numaralı masadan,";
                        islemSonucu.Sonuc = 2;
                    }
                    mesaj = mesaj + "sipariş iade istekleri gönderdi.";
                }
                // As in the treat check, only SonucObject and SonucMesaji are written on success.
                islemSonucu.SonucObject = SipSilinecekDetaylar;
                islemSonucu.SonucMesaji = mesaj;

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
        /// Sets one order detail to DURUM_ID 1. A row that was DURUM_ID 5 therefore drops out of
        /// BildirimIcinIkramSiparisKontrolu and out of TrafikDurumlariniGoruntule's second list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetayIkramEt()
        {
            try
            {
                long siparisDetayID = Int64.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                // aciklama is not parsed, so a missing field is stored as null rather than causing
                // an error.
                String aciklama = System.Web.HttpContext.Current.Request.Form.Get("aciklama");

                // An id that matches no detail leaves d null, so the next assignment throws and
                // the action returns Sonuc 99 without updating anything.
                TBL_SIPARIS_DETAY d = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                d.DURUM_ID = 1;
                d.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                // The print flag is reset to 0 alongside the status change, while the rejection
                // action below sets it to 1.
                d.YAZDIRMA_BILGISI = 0;
                d.ACIKLAMA = aciklama;

                // The update goes through a separate BLL_SIPARIS_DETAY instance from the one that
                // read the row.
                new BLL_SIPARIS_DETAY().Update(d);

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
        /// Mirrors the action above but sets DURUM_ID 2. A row that was DURUM_ID 6 therefore no
        /// longer appears in the return check.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetayIadeEt()
        {
            try
            {
                long siparisDetayID = Int64.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                String aciklama = System.Web.HttpContext.Current.Request.Form.Get("aciklama");

                TBL_SIPARIS_DETAY d = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                d.DURUM_ID = 2;
                d.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                d.ACIKLAMA = aciklama;
                d.YAZDIRMA_BILGISI = 0;

                new BLL_SIPARIS_DETAY().Update(d);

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
        /// Puts a detail back to DURUM_ID 0, so a row awaiting deletion (DURUM_ID 3) leaves the
        /// deletion check's results. This action does not read aciklama.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySilmektenVazgec()
        {
            try
            {
                long siparisDetayID = Int64.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = Int32.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));

                TBL_SIPARIS_DETAY d = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                d.DURUM_ID = 0;
                d.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                // Unlike the other two operations, this one sets the print flag to 1 and writes a
                // fixed Turkish description recording the rejected deletion.
                d.YAZDIRMA_BILGISI = 1;
                d.ACIKLAMA = "Silme onayı reddedildi.";

                new BLL_SIPARIS_DETAY().Update(d);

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
    }
}
