/*
 * Creates product–region–section link rows (TBL_URUN_BOLGE_BOLUM) from four posted form fields,
 * for one product, for the active products of a category, or for the active products of its direct
 * child categories, depending on kayit_tipi. A bolge_id of -1 widens the target from one region to
 * every region returned by BLL_BOLGE. Before each insert it looks for a row with the same product
 * and region and skips the pair when one is found. The outcome is written to the response as
 * indented JSON in an IslemSonucu: Sonuc is 1 or 0, or 99 when any exception is thrown.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

using System.Linq;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// The method returns nothing: its JSON is written straight to Response, and its inputs
        /// come from Request.Form rather than from parameters.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBolgeBolumEkleGuncelle()
        {
            try
            {
                // int.Parse throws on a missing or non-numeric field, and the catch block then
                // answers with Sonuc 99.
                int kayitID = int.Parse(Request.Form.Get("kayit_id"));
                // The branches below treat 1 as a single product, 2 as a category and 3 as a
                // parent category. Any other value inserts nothing and yields Sonuc 0 with no
                // message.
                int seciliVeri = int.Parse(Request.Form.Get("kayit_tipi"));//nereden yapılacagını gösteriyor
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                int bolumID = int.Parse(Request.Form.Get("bolum_id"));
                // Holds only the result of the latest Add. In the loops, earlier results are
                // overwritten, so if the first of three adds succeeds and the last fails, Sonuc is
                // 0. If every pair already exists, no Add runs and Sonuc is 0 with no message.
                bool islem = false;
                IslemSonucu sonuc = new IslemSonucu();
                // -1 means every region. Any other value is used as a single region ID without
                // checking that it exists.
                if (bolgeID != -1)
                {
                    // The duplicate check runs before the active check, so an inactive product
                    // that already has a row for this region gets the duplicate message.
                    if (seciliVeri == 1)
                    {
                        var eskiKayit = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolgeID).FirstOrDefault();
                        if (eskiKayit == null)
                        {
                            var urun = new BLL_URUN().GetAll(a => a.ID == kayitID && a.AKTIF == true).FirstOrDefault();
                            if (urun != null)
                            {
                                TBL_URUN_BOLGE_BOLUM ubb = new TBL_URUN_BOLGE_BOLUM();
                                ubb.URUN_ID = kayitID;
                                ubb.BOLGE_ID = bolgeID;
                                ubb.BOLUM_ID = bolumID;
                                // bolumID is stored as received and is not validated here.
                                islem = new BLL_URUN_BOLGE_BOLUM().Add(ubb);
                            }
                            else
                            {
                                islem = false;
                                sonuc.SonucMesaji = "Bu ürün şuanda deaktif durumda. Aktif olmayan ürün için rota tanımlanamaz.";
                            }
                        }
                        else
                        {
                            islem = false;
                            sonuc.SonucMesaji = "Belirtilen bölge için mevcut bir rota belirtilmiş. Bölgenin birden fazla rotası olamaz.";
                        }
                    }
                    // Only active products of the category are linked. Products that already have
                    // a row for this region are skipped silently.
                    if (seciliVeri == 2)//Kategori
                    {
                        var urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kayitID && a.AKTIF == true).ToList();
                        // The message is set only when the category has no active products at all,
                        // not when every product was already linked.
                        if (urunler.Count > 0)
                        {
                            foreach (var urun in urunler)
                            {
                                var eskiKayit = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID).FirstOrDefault();
                                if (eskiKayit == null)
                                {
                                    TBL_URUN_BOLGE_BOLUM ubb = new TBL_URUN_BOLGE_BOLUM();
                                    ubb.URUN_ID = urun.ID;
                                    ubb.BOLGE_ID = bolgeID;
                                    ubb.BOLUM_ID = bolumID;
                                    islem = new BLL_URUN_BOLGE_BOLUM().Add(ubb);
                                }
                            }
                        }
                        else
                        {
                            islem = false;
                            sonuc.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";

                        }
                    }
                    // Only direct children (PARENT_ID == kayitID) are walked. Products filed
                    // directly under kayitID, and deeper descendants, are not included.
                    if (seciliVeri == 3)//Alt Kategori
                    {
                        var kategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kayitID).ToList();
                        List<TBL_URUN> urunler = new List<TBL_URUN>();
                        foreach (var kat in kategoriler)
                        {
                            // The list is replaced for each child category, so it only ever holds
                            // that child's active products.
                            urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kat.ID && a.AKTIF == true).ToList();
                            if (urunler.Count > 0)
                            {
                                foreach (var urun in urunler)
                                {
                                    var eskiKayit = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolgeID).FirstOrDefault();
                                    if (eskiKayit == null)
                                    {
                                        TBL_URUN_BOLGE_BOLUM ubb = new TBL_URUN_BOLGE_BOLUM();
                                        ubb.URUN_ID = urun.ID;
                                        ubb.BOLGE_ID = bolgeID;
                                        ubb.BOLUM_ID = bolumID;
                                        islem = new BLL_URUN_BOLGE_BOLUM().Add(ubb);
                                    }
                                }
                            }
                            else
                            {
                                // Set whenever any child category has no active products, even if
                                // other children received rows. islem is left unchanged. A parent
                                // with no children sets no message and gives Sonuc 0.
                                sonuc.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";
                            }
                        }
                    }
                }
                else
                {
                    // The region list is loaded once and reused by every loop in this branch.
                    var bolgeler = new BLL_BOLGE().GetAll().ToList();
                    // Unlike the single-region path, an inactive or missing product here produces
                    // no message, only Sonuc 0.
                    if (seciliVeri == 1)
                    {
                        var urun = new BLL_URUN().GetAll(a => a.ID == kayitID && a.AKTIF == true).FirstOrDefault();
                        if (urun != null)
                        {
                            foreach (var bolge in bolgeler)
                            {
                                // Checked per region, so regions that already have a row keep
                                // their existing BOLUM_ID. For example, a product with rows in 2
                                // of 5 regions gets 3 new rows, all with bolumID.
                                var eskiKayit = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == kayitID && a.BOLGE_ID == bolge.ID).FirstOrDefault();
                                if (eskiKayit == null)
                                {
                                    TBL_URUN_BOLGE_BOLUM ubb = new TBL_URUN_BOLGE_BOLUM();
                                    ubb.URUN_ID = kayitID;
                                    ubb.BOLGE_ID = bolge.ID;
                                    ubb.BOLUM_ID = bolumID;
                                    islem = new BLL_URUN_BOLGE_BOLUM().Add(ubb);
                                }
                            }
                        }
                    }
                    if (seciliVeri == 2)
                    {
                        var urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kayitID && a.AKTIF == true).ToList();
                        if (urunler.Count > 0)
                        {
                            foreach (var urun in urunler)
                            {
                                // One lookup is made for each product–region pair. For example, 10
                                // products and 4 regions give 40 existence queries, plus an insert
                                // for each missing pair.
                                foreach (var bolge in bolgeler)
                                {
                                    var eskiKayit = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolge.ID).FirstOrDefault();
                                    if (eskiKayit == null)
                                    {
                                        TBL_URUN_BOLGE_BOLUM ubb = new TBL_URUN_BOLGE_BOLUM();
                                        ubb.URUN_ID = urun.ID;
                                        ubb.BOLGE_ID = bolge.ID;
                                        ubb.BOLUM_ID = bolumID;
                                        islem = new BLL_URUN_BOLGE_BOLUM().Add(ubb);
                                    }
                                }
                            }
                        }
                        else
                        {
                            islem = false;
                            sonuc.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";

                        }
                    }
                    // Same direct-child walk as the single-region case, crossed with every region.
                    if (seciliVeri == 3)
                    {
                        var kategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kayitID).ToList();
                        List<TBL_URUN> urunler = new List<TBL_URUN>();
                        foreach (var kat in kategoriler)
                        {
                            urunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kat.ID && a.AKTIF == true).ToList();
                            if (urunler.Count > 0)
                            {
                                foreach (var urun in urunler)
                                {
                                    foreach (var bolge in bolgeler)
                                    {
                                        var eskiKayit = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID && a.BOLGE_ID == bolge.ID).FirstOrDefault();
                                        if (eskiKayit == null)
                                        {
                                            TBL_URUN_BOLGE_BOLUM ubb = new TBL_URUN_BOLGE_BOLUM();
                                            ubb.URUN_ID = urun.ID;
                                            ubb.BOLGE_ID = bolge.ID;
                                            ubb.BOLUM_ID = bolumID;
                                            islem = new BLL_URUN_BOLGE_BOLUM().Add(ubb);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // As with the single-region case, this is set for any child
                                // without active products and does not change islem.
                                sonuc.SonucMesaji = "Kategoriye ait rota uygulanacak ürün bulunamadı veya ürün deaktif !";
                            }
                        }

                    }
                }

                // Maps the last insert result to 1 or 0. The message, if any, was set by whichever
                // branch ran.
                sonuc.Sonuc = islem == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                // The client receives a fixed message and code 99, not the text of the caught
                // exception.
                IslemSonucu hataSonuc = new IslemSonucu();
                hataSonuc.Sonuc = 99;
                hataSonuc.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                Response.Write(JsonConvert.SerializeObject(hataSonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
