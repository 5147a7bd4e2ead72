/*
 * Web API controller for mobile ordering clients. Each action reads its inputs from the current
 * HTTP request (form fields for the POST actions, none for the GET), calls business-layer classes,
 * and fills in the shared IslemSonucu result. Every action answers HTTP 200 through Ok. Errors are
 * reported inside the body as Sonuc 99 with the caught exception, not as a status code. The
 * actions look up bill printers, list the regions a user may see, total what is still unpaid on an
 * order or table (optionally closing the bill), and return products grouped per product.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.MobilServis
{
    /// <summary>
    /// MOBİL SİPARİŞ SERVİSİ MOBİL
    /// </summary>
    public class MobilServisController : ApiController
    {
        #region Mobil Fonksiyonlar
        /// <summary>
        /// Result object held by the controller instance; each action sets only the fields it needs
        /// on it and returns it.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        /// <summary>
        /// Returns printers of TIPI 2, 6 or 7 in SonucObject, even when the list is empty, and
        /// encodes the count in Sonuc: 0 for none, 1 for exactly one, 2 for more than one (three
        /// printers give 2).
        /// </summary>
        [HttpGet]
        public IHttpActionResult HesapFisiYazicilariGetir()
        {
            try
            {
                List<TBL_YAZICI> yaziciListesi = new BLL_YAZICI().GetAll(a => a.TIPI == 2 || a.TIPI == 6 || a.TIPI == 7).ToList();

                islemSonucu.SonucObject = yaziciListesi;
                if (yaziciListesi.Count > 1)
                {
                    islemSonucu.Sonuc = 2;//coklu
                }
                else if (yaziciListesi.Count == 1)
                {
                    islemSonucu.Sonuc = 1;//tek
                }
                else if (yaziciListesi.Count == 0)
                {
                    islemSonucu.Sonuc = 0;//bulunamadı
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
        /// Missing or non-numeric kullaniciID or kullaniciYetkiID makes int.Parse throw, which ends
        /// in the catch with Sonuc 99. An unknown user still gets Sonuc 1 with an empty list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkiliBolgeListesi()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciID"));

                int kullaniciYetkiID = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciYetkiID"));

                List<TBL_BOLGE> yetkiliBolgeListesi = new List<TBL_BOLGE>();

                var kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                if (kullanici != null)
                {
                    // The posted kullaniciYetkiID is replaced here, so the group stored on the
                    // user record decides which branch runs.
                    kullaniciYetkiID = Convert.ToInt32(kullanici.YETKI_GRUP);
                    // Users in these five groups see every region with a positive ID, with no
                    // per-user filtering.
                    if (kullaniciYetkiID == (int)DRANOREL.Enum.Enums.eKullaniciYetki.Yönetici || kullaniciYetkiID == (int)DRANOREL.Enum.Enums.eKullaniciYetki.Şef || kullaniciYetkiID == (int)DRANOREL.Enum.Enums.eKullaniciYetki.İşletmeci || kullaniciYetkiID == (int)DRANOREL.Enum.Enums.eKullaniciYetki.GarsonÖzelPos || kullaniciYetkiID == (int)DRANOREL.Enum.Enums.eKullaniciYetki.GarsonPlus)
                    {
                        yetkiliBolgeListesi = new BLL_BOLGE().GetAll(a => a.ID > 0).ToList();
                    }
                    else
                    {
                        // User-type (or untyped) permission rows are read as region IDs directly.
                        // Each region found is appended with no duplicate check, and IDs that
                        // match no region are skipped.
                        if (kullanici.REFERANS_TIP == 1 || kullanici.REFERANS_TIP == null)
                        {
                            var kullaniciYetkiListesi = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullanici.ID && (a.REFERANS_TIP == (int)DRANOREL.Enum.Enums.eKullaniciYetkiTip.Kullanici || a.REFERANS_TIP == null)).ToList();

                            if (kullaniciYetkiListesi != null)
                            {

                                foreach (var ky in kullaniciYetkiListesi)
                                {
                                    var bolge = new BLL_BOLGE().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0).FirstOrDefault();
                                    if (bolge != null)
                                    {
                                        yetkiliBolgeListesi.Add(bolge);
                                    }
                                }
                            }
                        }

                        // Role-type permission rows are read as table IDs, and each table
                        // contributes its region. If no table matches a REFERANS_ID, reading
                        // masa.BOLGE_ID throws and the call returns Sonuc 99.
                        if (kullanici.REFERANS_TIP == 2)
                        {
                            var kullaniciYetkiListesi = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kullaniciID && a.REFERANS_TIP == (int)DRANOREL.Enum.Enums.eKullaniciYetkiTip.Rol).ToList();

                            if (kullaniciYetkiListesi != null)
                            {
                                foreach (var ky in kullaniciYetkiListesi)
                                {
                                    var masa = new BLL_VIEW_MASA().GetAll(a => a.ID == ky.REFERANS_ID && a.ID > 0).FirstOrDefault();

                                    var bolge1 = new BLL_BOLGE().GetAll(a => a.ID == masa.BOLGE_ID).FirstOrDefault();
                                    if (bolge1 != null)
                                    {
                                        // Linear scan by ID keeps each region once; two tables in
                                        // region 4 add region 4 a single time.
                                        bool bolgeVarMi = false;
                                        foreach (var item in yetkiliBolgeListesi)
                                        {
                                            if (bolge1.ID == item.ID)
                                            {
                                                bolgeVarMi = true;
                                            }
                                        }
                                        if (!bolgeVarMi)
                                        {
                                            yetkiliBolgeListesi.Add(bolge1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = yetkiliBolgeListesi;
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
        /// siparis_id, masa_id and siparis_baslik_durum_id are required. siparis_id -1 switches to
        /// table-wide lookups by masa_id, and kullanici_id is optional with a default of -1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazli()
        {
            try
            {
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                }
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                byte siparis_baslik_durum_id = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));

                // siparis_tip and islem_tip are optional and default to 1 when absent.
                int siparisTip = 1; //1 ödenecek sipariş list 2 ikram/iade list
                if (HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparisTip = int.Parse(HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                int islemTip = 1; //1 hesap kapatmadan başlık durumunu ödendi yapma 2 hesap kapatıyor
                if (HttpContext.Current.Request.Form.Get("islem_tip") != null)
                {
                    islemTip = int.Parse(HttpContext.Current.Request.Form.Get("islem_tip"));
                }
                int sonuc = 1;//hesap halen devam ediyor
                List<VW_SIPARIS_DETAY> aktifDetayListesi = new List<VW_SIPARIS_DETAY>();
                List<VW_SIPARIS_DETAY> aktifDetayListesiTemp = new List<VW_SIPARIS_DETAY>();
                // Each branch loads two lists: the payable details, and the complimentary/returned
                // details that are passed back untouched in SonucObject_1.
                if (siparisID != -1)
                {
                    aktifDetayListesi = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);

                    aktifDetayListesiTemp = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDIkramIade(siparisID);
                }
                else
                {
                    aktifDetayListesi = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                    aktifDetayListesiTemp = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylariIkramIade(masaID);
                }

                // Unpaid quantity summed over payable details, e.g. (3 − 1) + (2 − 2) = 2, so the
                // bill stays open with Sonuc 1. An empty list sums to 0 and counts as fully paid.
                // A null MIKTAR makes .Value throw, giving Sonuc 99.
                double kalanAdet = aktifDetayListesi.Select(a => a.MIKTAR.Value - a.ODENEN_MIKTAR).Sum();
                // Only a fully paid list reaches the closing logic; any positive remainder leaves
                // sonuc at 1.
                if (kalanAdet <= 0)
                {
                    if (siparisTip == 1)
                    {
                        if (islemTip == 2)
                        {
                            // Closing happens only for siparis_tip 1 with islem_tip 2. Sonuc is
                            // shifted up by one, so a closing result of 1 is reported as 2.
                            IslemSonucu isl = new BLL_SIPARIS_BASLIK().HesabiKapat(siparisID, masaID, kullaniciID, 1, 0, siparis_baslik_durum_id, 1, -1);
                            sonuc = isl.Sonuc + 1;//ödeme başarılı kesin
                        }
                        else
                        {
                            // Fully paid but not closed also yields 1, the same code as an open
                            // bill; SonucMesaji, which carries the remainder, is what tells the
                            // two apart.
                            sonuc = 1; //ödeme başarılı ama hesap kapatma bizde
                        }
                    }
                    else
                    {
                        sonuc = 2; //iade ikram olduğu için
                    }

                }

                islemSonucu.Sonuc = sonuc;
                // Remaining quantity is sent as text, e.g. "2" or "0".
                islemSonucu.SonucMesaji = kalanAdet.ToString();
                islemSonucu.SonucObject = aktifDetayListesi;
                islemSonucu.SonucObject_1 = aktifDetayListesiTemp;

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
        /// kategori_id and bolge_id are required, and -1 disables that filter. aranan is matched as
        /// a case-insensitive substring of the product name, and an empty string disables it. take
        /// is optional and defaults to 50.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBolgeBolumSiparisListesiMobilServis()
        {
            try
            {
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));

                int bolgeID = int.Parse(HttpContext.Current.Request.Form.Get("bolge_id"));

                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                int take = 50; //maks adet default hep 50

                if (HttpContext.Current.Request.Form.Get("take") != null)
                {
                    take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                }

                var kategori = new BLL_KATEGORI().GetAll(a => a.ID == kategoriID).FirstOrDefault();

                List<VW_URUN_BOLGE_BOLUM> view_list = new List<VW_URUN_BOLGE_BOLUM>();

                // With a specific category every match is returned and take is ignored; the row
                // limit applies only when kategori_id is -1.
                if (kategoriID != -1)
                {
                    view_list = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                        (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                        (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                        (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()))
                        ).OrderByDescending(a => a.RATING).ToList();
                }
                else
                {
                    view_list = new BLL_VW_URUN_BOLGE_BOLUM().GetAll(a =>
                        (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) &&
                        (bolgeID == -1 ? true : a.BOLGE_ID == bolgeID) &&
                        (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()))
                        ).OrderByDescending(a => a.RATING).Take(take).ToList();
                }

                // Rows are grouped per product together with its section, rating and order fields,
                // so the same product in two regions with the same section becomes one entry. A
                // different BOLUM_ID makes a separate entry.
                var result = from c in view_list
                             group c by new { c.URUN_ID, c.URUN_ADI, c.SECENEKLI_URUN, c.URUN_RESIM, c.KATEGORI_ADI, c.RATING, c.BOLUM_ID, c.URUN_SIRA } into gcs
                             select new
                             {
                                 // A null URUN_ID makes .Value throw and the call ends with Sonuc
                                 // 99.
                                 URUN_ID = gcs.Key.URUN_ID.Value,
                                 URUN_ADI = gcs.Key.URUN_ADI,
                                 SECENEKLI_URUN = gcs.Key.SECENEKLI_URUN,
                                 URUN_RESIM = gcs.Key.URUN_RESIM,
                                 KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                                 RATING = gcs.Key.RATING,
                                 BOLUM_ID = gcs.Key.BOLUM_ID,
                                 URUN_SIRA = gcs.Key.URUN_SIRA,
                                 BOLGE_BILGI = gcs.ToList().FirstOrDefault(),
                                 BOLUM_LIST = gcs.ToList()
                             };

                islemSonucu.Sonuc = 1;
                // Groups are reordered by URUN_SIRA. OrderBy is stable, so products with equal
                // URUN_SIRA keep their rating-descending order.
                islemSonucu.SonucObject = result.OrderBy(a => a.URUN_SIRA).ToList();

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        #endregion
    }
}
