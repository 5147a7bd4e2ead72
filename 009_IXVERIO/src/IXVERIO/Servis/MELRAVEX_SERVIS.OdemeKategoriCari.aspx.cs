/*
 * Exposes JSON endpoints on an ASP.NET page that maintain products, order details, payments,
 * product categories and current-account movements through the business-layer classes. Each
 * endpoint reads its inputs from Request.Form fields, creates a new business object for each query
 * or write, and writes an IslemSonucu serialized as indented JSON straight to the response instead
 * of returning a value. A Sonuc of 1 or 0 comes from a boolean change flag, and any exception is
 * caught and reported with Sonuc set to EnumCozum.Hata along with the exception. The endpoints
 * share no state, so they can be called in any order.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Web;
using System.Web.Services;
using System.Web.UI;
namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : Page
    {
        /// <summary>
        /// Gives every product unit a purchase-type price row if it has none yet, inserting an
        /// active row with price 0 stamped with the current time. Running it again adds nothing for
        /// units already covered, so it can be repeated.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void AlisFiyatiTanimla()
        {
            try
            {
                var changes = false;
                // Loads every unit in one query, then runs a separate price lookup for each unit,
                // so the number of queries grows with the number of units.
                var urunBirimlist = new BLL_URUN_BIRIM().GetAll().ToList();

                foreach (var ub in urunBirimlist)
                {
                    // Matches both the unit id and the Alis price type, so sale or other price
                    // types on the same unit do not count as an existing purchase price.
                    var alisFyt = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == ub.ID && a.FIYAT_TIP == (short)EnumUrunFiyatTip.Alis).FirstOrDefault();
                    if(alisFyt==null)
                    {
                        var ufiyat = new TBL_URUN_FIYAT { AKTIF = true, FIYAT_TIP = (short)EnumUrunFiyatTip.Alis,FIYAT= 0,URUN_BIRIM_ID=ub.ID, T_ISLEM_TARIHI=DateTime.Now };
                        // The flag is overwritten on each insert, so it ends up holding the result
                        // of the last Add only.
                        changes = new BLL_URUN_FIYAT().Add(ufiyat);
                    }
                }

                // Sonuc is 0 when no unit needed a price, even though nothing failed. For example,
                // with three units that all already have purchase prices, no Add runs and the flag
                // stays false.
                IslemSonucu iss = new IslemSonucu { Sonuc = changes ? 1 : 0 };

                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                // Every endpoint in this class uses this same catch shape, so the client must tell
                // an error apart from a plain 0 by checking for the Hata value and the serialized
                // Exception.
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Deactivates a product sent as JSON and removes all its region and section links. An id
        /// of -1 skips all work and reports Sonuc 0.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunPasif()
        {
            try
            {
                var postedjson = Request.Form.Get("urun_json");
                // The whole client-sent product is deserialized and later passed to Update, so
                // every field it carries is written back, not only AKTIF.
                var urun = JsonConvert.DeserializeObject<TBL_URUN>(postedjson);
                var urunid = urun.ID;
                var changes = false;
                if (urun.ID != -1)
                {
                    urun.AKTIF = false;

                    changes = new BLL_URUN().Update(urun);

                    // The id is captured before the update so the link lookup uses the id that was
                    // posted.
                    var urunListBolgeBolum = new BLL_URUN_BOLGE_BOLUM().GetAll(a=>a.URUN_ID==urunid).ToList();

                    foreach (var bolge in urunListBolgeBolum)
                    {
                        // Each delete overwrites the flag, so when links exist Sonuc reflects the
                        // last delete, and when none exist it reflects the Update.
                        changes = new BLL_URUN_BOLGE_BOLUM().Delete(bolge);
                    }

                }

                // The modified product, with AKTIF now false, is echoed back as SonucObject.
                IslemSonucu pss = new IslemSonucu { Sonuc = changes ? 1 : 0, SonucObject = urun };
                Response.Write(JsonConvert.SerializeObject(pss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Reactivates a product posted as JSON. Unlike the deactivation endpoint, it does not
        /// recreate any region or section links that were removed.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunAktif()
        {
            try
            {
                var postedjson = Request.Form.Get("urun_json");
                var urun = JsonConvert.DeserializeObject<TBL_URUN>(postedjson);
                var urunid = urun.ID;
                var changes = false;
                if (urun.ID != -1)
                {
                    urun.AKTIF = true;
                    changes = new BLL_URUN().Update(urun);
                }

                IslemSonucu pss = new IslemSonucu { Sonuc = changes ? 1 : 0, SonucObject = urun };
                Response.Write(JsonConvert.SerializeObject(pss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }


        /// <summary>
        /// Removes every payment-detail row tied to any detail line of the given order. A missing
        /// or non-numeric siparis_id makes int.Parse throw, which ends in the error response.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpOdemeGeriAl()
        {
            
            try
            {
                IslemSonucu iss = new IslemSonucu();
                var changes = false;
                var siparisid = int.Parse(Request.Form.Get("siparis_id"));

                // Payments are gathered across all detail lines first and deleted in a second
                // pass, so no deletion starts until every lookup has finished.
                var detaylar = new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisid).ToList();
                var odemelistesi = new List<TBL_ODEME_DETAY>();

                foreach (var detay in detaylar)
                {
                    var odemelerim = new BLL_ODEME_DETAY().GetAll(a => a.SIPARISDETAY_ID==detay.ID).ToList();
                    foreach (var item in odemelerim)
                    {
                        odemelistesi.Add(item);
                    }
                }

                // With no payments, the loop is skipped and the flag stays false.
                if (odemelistesi.Count>0)
                {
                    foreach(var od in odemelistesi)
                    {
                        changes = new BLL_ODEME_DETAY().Delete(od);
                    }
                }

                iss.Sonuc = changes ? 1 : 0;
                iss.SonucObject = odemelistesi;
                // The response body is the bare serialized boolean flag, not the IslemSonucu built
                // above, so the client receives true or false rather than a Sonuc object.
                Response.Write(JsonConvert.SerializeObject(changes, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Clears the printed flag on the order's active detail lines so they can be printed again.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SiparisleriTekrarYazdir()
        {

            try
            {
                IslemSonucu iss = new IslemSonucu();
                var changes = false;
                var siparisid = int.Parse(Request.Form.Get("siparis_id"));

                var detaylar = new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisid).ToList();

                foreach (var detay in detaylar)
                {
                    // Lines in any other status are left untouched. For example, an order with two
                    // Aktif lines and one in another status has two updates, and Sonuc mirrors the
                    // second.
                    if(detay.DURUM_ID==(int)EnumDurum.Aktif)
                    {
                        detay.YAZDIRMA_BILGISI = (byte)EnumTrueFalse.False;
                        changes = new BLL_SIPARIS_DETAY().Update(detay);
                    }
                }

                iss.Sonuc = changes ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Marks as complimentary every detail line of the order that has no payment recorded, and
        /// stores which user changed the status.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SiparislerinTumunuIkramEt()
        {

            try
            {
                IslemSonucu iss = new IslemSonucu();
                var changes = false;
                var siparisid = int.Parse(Request.Form.Get("siparis_id"));
                var durumdegistirenKullaniciID = int.Parse(Request.Form.Get("durum_degistiren"));
                var detaylar = new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisid).ToList();
                foreach (var detay in detaylar)
                {
                    // A single payment row for a line is enough to leave that line unchanged, so
                    // partly paid orders are only partly marked.
                    var odemeAlinmisMi = new BLL_ODEME_DETAY().GetAll(a => a.SIPARISDETAY_ID == detay.ID).FirstOrDefault();
                    if (odemeAlinmisMi == null)
                    {
                        detay.DURUM_ID = (int)SiparisDetayDurum.SIPARIS_DETAY_IKRAM_EDILDI;
                        detay.DURUM_DEGISTIREN_KULLANICI_ID = durumdegistirenKullaniciID;
                        // The flag ends up holding the last update's result. If every line already
                        // has a payment, it stays false and Sonuc is 0.
                        changes = new BLL_SIPARIS_DETAY().Update(detay);
                    }
                }
                iss.Sonuc = changes ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Clears the printed flag on one detail line chosen by detay_id.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SiparisiTekrarYazdir()
        {

            try
            {
                IslemSonucu iss = new IslemSonucu();
                var changes = false;
                var siparisDetayID = int.Parse(Request.Form.Get("detay_id"));
                var detay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID==siparisDetayID).FirstOrDefault();
                // When no line has that id, detay is null and this assignment throws, which
                // produces the error response.
                detay.YAZDIRMA_BILGISI = (byte)EnumTrueFalse.False;
                changes = new BLL_SIPARIS_DETAY().Update(detay);

                iss.Sonuc = changes ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Does the same as the order-wide payment reversal, but only for the single detail line
        /// given by detay_id. The list holds at most the one matching line, and the response is
        /// again the bare boolean flag.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpOdemeGeriAlDetayBazli()
        {

            try
            {
                IslemSonucu iss = new IslemSonucu();
                var changes = false;
                var detayID = int.Parse(Request.Form.Get("detay_id"));

                var detaylar = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == detayID).ToList();
                var odemelistesi = new List<TBL_ODEME_DETAY>();

                foreach (var detay in detaylar)
                {
                    var odemelerim = new BLL_ODEME_DETAY().GetAll(a => a.SIPARISDETAY_ID == detay.ID).ToList();
                    foreach (var item in odemelerim)
                    {
                        odemelistesi.Add(item);
                    }
                }

                if (odemelistesi.Count > 0)
                {
                    foreach (var od in odemelistesi)
                    {
                        changes = new BLL_ODEME_DETAY().Delete(od);
                    }
                }

                iss.Sonuc = changes ? 1 : 0;
                iss.SonucObject = odemelistesi;
                Response.Write(JsonConvert.SerializeObject(changes, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns the category with the given id. Sonuc is Basarili even when no row matches, in
        /// which case SonucObject is null.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KategoriGetirByID()
        {
            try
            {
                var katid = int.Parse(Request.Form.Get("kategori_id"));

                var kat = new BLL_KATEGORI().GetAll(a => a.ID == katid).FirstOrDefault();


                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Basarili, SonucObject = kat };

                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss2 = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss2, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Inserts or updates a category posted as JSON, optionally storing an uploaded image first
        /// so its path is saved in the same write.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KategoriEkleGuncelle()
        {
            try
            {
                var postedjson = Request.Form.Get("kategori_json");

                var kategori = JsonConvert.DeserializeObject<TBL_URUN_KATEGORI>(postedjson);
                var katid = kategori.ID;


                var kateimage64 = Request.Form.Get("base64");
                // The image is optional, and when the base64 field is absent the RESIM value from
                // the posted JSON is kept.
                if (kateimage64 != null)
                {
                    Byte[] bitmapData1 = Convert.FromBase64String(kateimage64.ToString());
                    System.IO.MemoryStream streamBitmap1 = new System.IO.MemoryStream(bitmapData1, 0, bitmapData1.Length);

                    streamBitmap1.Write(bitmapData1, 0, bitmapData1.Length);

                    System.Drawing.Image image = System.Drawing.Image.FromStream(streamBitmap1, true);

                    String name = Guid.NewGuid().ToString();
                    // Images go in a folder named after the category id and get a new GUID file
                    // name, so earlier images stay on disk. For a new category the id is still -1
                    // here, so the folder is named -1.
                    var personelayolu = Server.MapPath("/resimler/kategoriler/" + katid.ToString());
                    var personelklasoru = new DirectoryInfo(personelayolu);
                    if (!personelklasoru.Exists) personelklasoru.Create();
                    var path = personelayolu + "/" + name + ".jpg";

                    int width = 460;

                    // The image is scaled to a fixed width of 460 pixels while keeping its aspect
                    // ratio. For example, a 1920x1080 image gives a ratio of about 1.778, so
                    // 460/1.778 is about 258.75, which rounds to a height of 259.
                    float ratio = (float)image.Size.Width / (float)image.Size.Height;

                    int NewHeight = System.Convert.ToInt32(width / ratio);

                    Bitmap newImage = new Bitmap(width, NewHeight);

                    Graphics g = Graphics.FromImage(newImage);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, width, NewHeight);
                    g.DrawImage(image, rectangle);
                    // The output is always saved as JPEG, whatever format was uploaded, which
                    // matches the .jpg extension used in the stored path.
                    newImage.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);

                    g.Dispose();
                    newImage.Dispose();
                    image.Dispose();

                    // A site-relative URL is stored rather than the physical path returned by
                    // MapPath.
                    kategori.RESIM = "/resimler/kategoriler/" + katid.ToString() + "/" + name + ".jpg";

                }

                // A parent id equal to the ANA_KATEGORI value marks a top-level category and is
                // stored as null.
                if (kategori.PARENT_ID == (int)EnumUrunKategoriTipi.ANA_KATEGORI)
                {
                    kategori.PARENT_ID = null;
                }


                var changes = false;
                // An id of -1 means a new category, and any other id updates the existing row.
                if (kategori.ID == -1)
                {
                    changes = new BLL_KATEGORI().Add(kategori);
                }
                else
                {
                    changes = new BLL_KATEGORI().Update(kategori);
                }


                IslemSonucu iss = new IslemSonucu();
                iss.Sonuc = changes ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Deletes a category only if no other category names it as its parent, and otherwise
        /// reports Sonuc 0 without deleting.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KategoriSil()
        {
            try
            {
                var katid = int.Parse(Request.Form.Get("kategori_id"));

                var altkategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == katid).ToList();

                var changes = false;
                if (altkategoriler.Count == 0)
                    changes = new BLL_KATEGORI().Delete(new TBL_URUN_KATEGORI { ID = katid });
                else
                    changes = false;

                IslemSonucu iss = new IslemSonucu();
                iss.Sonuc = changes ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Records a current-account movement from posted fields and responds with the full list of
        /// movements for that account.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void CariHareketIslemi()
        {
            try
            {
                var cariKartID = int.Parse(Request.Form.Get("cari_id"));
                var islemTuru = short.Parse(Request.Form.Get("islem_turu"));
                // The amount is parsed with the invariant culture, so the decimal separator must
                // be a dot. For example, "12.50" parses as twelve and a half whatever the server's
                // culture is.
                var tutar = decimal.Parse(Request.Form.Get("tutar"),CultureInfo.InvariantCulture);
                var aciklama = Request.Form.Get("aciklama");
                var girisCikis = short.Parse(Request.Form.Get("giris_cikis"));
                var islemiYapanKullanici = int.Parse(Request.Form.Get("islemi_yapan_kullanici_id"));
                var odemeTuru = int.Parse(Request.Form.Get("odeme_turu"));
                var kaynak = int.Parse(Request.Form.Get("kaynak_ref"));
                var kaynakcari = int.Parse(Request.Form.Get("kaynak_cari_ref"));

                // Any value returned by CariHareketEkle is not used, so only an exception makes
                // this endpoint report an error.
                new BLL_CARIHAREKET().CariHareketEkle(cariKartID, islemTuru, tutar, aciklama, girisCikis, islemiYapanKullanici, odemeTuru, kaynak, kaynakcari);

                // The list is read after the insert so it includes the new movement, and it is not
                // filtered by type or date.
                var carilist = new BLL_CARIHAREKET().GetAll(a => a.CARIKART_ID == cariKartID).ToList();

                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Basarili, SonucObject = carilist };

                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu iss = new IslemSonucu { Sonuc = (int)EnumCozum.Hata, Exception = ex };
                Response.Write(JsonConvert.SerializeObject(iss, Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
