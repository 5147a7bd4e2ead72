/*
 * Administrative Web API actions that read form fields or JSON from the current HTTP request, pass
 * them to business-layer classes and wrap the outcome in the shared IslemSonucu envelope. The
 * actions cover listing products with their unit rows for YS/GY id matching, listing rows that
 * already have external ids, listing, saving and deleting terminals, looking up an account by
 * code, listing product types and sending selected recipes to integration. Each action catches any
 * exception, writes an error code and the exception into the envelope and still answers through
 * Ok, so callers must read Sonuc rather than the HTTP status. TerminalEkleGuncelle and TerminalSil
 * replace the envelope with the object their business call returns.
 */
using VELRILOR;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using EntityFramework.Utilities;
using System.Net.Http;
using System.Data.Entity;
using ZEN_DAL;
using VELRILOR.Business;
using DRANOREL;
using System.Net.Http.Headers;
using System.Web.Security;
using System.Drawing.Imaging;
using System.Net.Mail;
using VELRILOR.View;
using VELRILOR.Business.Sabit;
using VELRILOR.Business.YemekSepeti;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Result envelope filled by each action; TerminalListesi sets only SonucObject on success,
        /// so its Sonuc keeps whatever value the envelope already has.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();
        List<GrupluSiparisPKIDEsitleme> esitlemeListesi = new List<GrupluSiparisPKIDEsitleme>();

        [HttpPost]
        public IHttpActionResult UrunBirimYSEsitlemeView()
        {
            try
            {
                // kategori_id must parse as an int, otherwise int.Parse throws and the catch
                // returns an error result; the value -1 turns off the category filter.
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                // An empty aranan turns off the name filter, otherwise the product name must
                // contain it, case-insensitively through ToLower. Take(50) limits unit rows before
                // grouping, so a product with several units uses several of the 50 and fewer than
                // 50 products can come back.
                List<DRANOREL.VW_URUN_BIRIM_BAZLI_YS_ESITLEME> UrunBirimYSEsitlemeList = new BLL_VW_URUN_BIRIM_BAZLI_YS_ESITLEME().GetAll(a => (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()))).Take(50).ToList();

                // Rows are grouped by product, category, image and both external ids; for example
                // three unit rows of one product with the same ids give one entry whose UrunBirim
                // is the first row and whose GruplananUrunIdList holds all three. URUN_ID.Value
                // throws on a null product id, and groups without a category are dropped after
                // projection.
                var urunGruplu = UrunBirimYSEsitlemeList.GroupBy(c => new { c.URUN_ID, c.URUN_ADI, c.KATEGORI_ID, c.URUN_RESIM, c.KATEGORI_ADI, c.YS_URUN_ID, c.GY_URUN_ID })
                                          .Select(gcs => new
                                          {
                                              URUN_ID = gcs.Key.URUN_ID.Value,
                                              URUN_ADI = gcs.Key.URUN_ADI,
                                              KATEGORI_ID = gcs.Key.KATEGORI_ID,
                                              URUN_RESIM = gcs.Key.URUN_RESIM,
                                              KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                                              YS_URUN_ID = gcs.Key.YS_URUN_ID,
                                              UrunBirim = gcs.ToList().FirstOrDefault(),
                                              GruplananUrunIdList = gcs.ToList(),
                                              GY_URUN_ID = gcs.Key.GY_URUN_ID,
                                          }).Where(a => a.KATEGORI_ID != null).ToList();

                islemSonucu.Sonuc = (int)Sonuclar.Islem_Basarili;
                islemSonucu.SonucObject = urunGruplu;
                return Ok(islemSonucu);

            }
            catch (Exception exc)
            {
                // Errors are reported inside the envelope with HTTP 200, the same pattern used by
                // every catch here.
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult YS_UrunEsitlemeUrunBirimIDListele()
        {
            try
            {
                // Only unit rows that already carry a YS or a GY product id are returned.
                List<DRANOREL.VW_URUN_BIRIM_BAZLI_YS_ESITLEME> urunkatEsitlemeList = new BLL_VW_URUN_BIRIM_BAZLI_YS_ESITLEME().GetAll(a => a.YS_URUN_ID != null || a.GY_URUN_ID != null).ToList();
                List<IDList> idList = new List<IDList>();
                foreach (var urunk in urunkatEsitlemeList)
                {
                    IDList id = new IDList();
                    id.YS_URUN_ID = urunk.YS_URUN_ID;
                    id.GY_URUN_ID = urunk.GY_URUN_ID;
                    // The view row's ID is exposed as the unit id, so the client can map each
                    // external id back to its product unit.
                    id.UrunBirimID = urunk.ID;
                    id.URUN_ADI = urunk.URUN_ADI;
                    idList.Add(id);
                }
                islemSonucu.Sonuc = (int)Sonuclar.Islem_Basarili;
                islemSonucu.SonucObject = idList;
                return Ok(islemSonucu);

            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Groups order detail rows under one date together with their order ids held as a single
        /// string.
        /// </summary>
        public class Ls_SiparisDetaytarihGruplu
        {
            public DateTime date { get; set; }
            public string SiparisIdArray { get; set; }

            public List<VW_SIPARIS_DETAY> detaylar { get; set; }
        }

        [HttpGet]
        public IHttpActionResult TerminalListesi()
        {
            try
            {
                // Only terminals whose AKTIF flag is true are listed.
                List<DRANOREL.TBL_TERMINAL> Liste = new BLL_TERMINAL().GetAll(a => a.AKTIF == true).ToList();
                islemSonucu.SonucObject = Liste;
                return Ok(islemSonucu);
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult TerminalEkleGuncelle()
        {
            try
            {
                var json = HttpContext.Current.Request.Form.Get("terminal_json");
                TBL_TERMINAL terminal = JsonConvert.DeserializeObject<TBL_TERMINAL>(json);

                // The save result becomes the envelope, and the ERP flag step below runs whatever
                // Sonuc the save reports.
                islemSonucu = new BLL_TERMINAL().TerminalEkleGuncelle(terminal);

                #region BIC Yerleri sadece 1 yapabilir.
                // At most one other terminal may keep ERP_SYNC_YETKI: when the saved terminal has
                // it, every other flagged terminal is cleared and updated one at a time. For
                // example, with terminals 2 and 5 flagged, saving terminal 9 with the flag sets 2
                // and 5 to false.
                if (terminal.ERP_SYNC_YETKI == true)
                {
                    var allTerminalDB = new BLL_TERMINAL().GetAll(c => c.ERP_SYNC_YETKI == true && c.ID != terminal.ID).ToList();
                    if (allTerminalDB != null && allTerminalDB.Count >= 1)
                    {
                        foreach (var drTerminal in allTerminalDB)
                        {
                            drTerminal.ERP_SYNC_YETKI = false;
                            new BLL_TERMINAL().Update(drTerminal);
                        }
                    }
                }
                #endregion

                return Ok(islemSonucu);
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult TerminalSil()
        {
            try
            {
                // terminal_id must parse as an int; otherwise the catch returns an error result.
                int terminalID = int.Parse(HttpContext.Current.Request.Form.Get("terminal_id"));

                islemSonucu = new BLL_TERMINAL().TerminalSil(terminalID);

                // Users are detached from the terminal only when deletion succeeded; each user
                // linked to it gets TERMINAL_ID set to null and is updated separately.
                if (islemSonucu.Sonuc == (int)Sonuclar.Islem_Basarili)
                {
                    var allUserOfTerminalId = new BLL_KULLANICI().GetAll(a => a.TERMINAL_ID == terminalID).ToList();
                    foreach (var dr in allUserOfTerminalId)
                    {
                        dr.TERMINAL_ID = null;
                        new BLL_KULLANICI().Update(dr);
                    }
                }

                return Ok(islemSonucu);

            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CariGetirKod()
        {
            try
            {
                string cari_kodu = HttpContext.Current.Request.Form.Get("cari_kodu");
                islemSonucu.Sonuc = (int)Sonuclar.Islem_Basarili;
                // The account lookup by cari_kodu is delegated entirely to the view business
                // class, and its return value is sent as is.
                islemSonucu.SonucObject = new BLL_VIEW_CARI_KART().CariGetirKod(cari_kodu);
                return Ok(islemSonucu);

            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult UrunTipListeGetir()
        {
            try
            {
                // All product types are returned without filtering.
                List<SBT_URUN_TIP> urunTipList = new BLL_SBT_URUN_TIP().GetAll().ToList();

                islemSonucu.Sonuc = (int)Sonuclar.Islem_Basarili;
                islemSonucu.SonucObject = urunTipList;
                return Ok(islemSonucu);
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult EntegrasyonReceteKaydet()
        {
            try
            {
                string jsonReceteVeDetaylari = HttpContext.Current.Request.Form.Get("secilenEntegrasyonReceteleri");
                // The selected recipes arrive as a JSON list of recipes with their details in the
                // secilenEntegrasyonReceteleri form field.
                List<DRANOREL.Entity.ReceteVeDetaylari> seciliReceteVeDetaylari = JsonConvert.DeserializeObject<List<DRANOREL.Entity.ReceteVeDetaylari>>(jsonReceteVeDetaylari);


                // Sonuc is set to success before the integration call; if ReceteEntegrasyonu
                // throws, the catch overwrites it with the error code, otherwise its return value
                // becomes SonucObject.
                islemSonucu.Sonuc = (int)Sonuclar.Islem_Basarili;
                islemSonucu.SonucObject = new BLL_LG_001_BOMASTER().ReceteEntegrasyonu(seciliReceteVeDetaylari);
                return Ok(islemSonucu);
            }
            catch (Exception exc)
            {
                islemSonucu.Sonuc = (int)Sonuclar.Hata_Olustu;
                islemSonucu.Exception = exc;
                return Ok(islemSonucu);
            }
        }

    }
}
