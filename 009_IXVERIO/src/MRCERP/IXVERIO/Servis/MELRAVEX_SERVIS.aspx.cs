/*
 * Exposes JSON endpoints as public void methods on a Page. Each method reads its inputs from
 * posted form fields and calls a BLL class or an entity context. It then writes an IslemSonucu
 * object, serialized as indented JSON, straight to the response instead of returning a value. Each
 * method wraps its whole body in try/catch, so parse errors, missing records and data-layer
 * exceptions become a SISTEM_HATASI reply rather than an HTTP error. The class has no fields, so
 * calls share no state here and need no particular order.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using VELRILOR;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : Page
    {
        #region Rapor

        /// <summary>
        /// Deletes the URUN_BOLGE_BOLUM rows of products under the posted kategori_id. A category
        /// with no child categories has its own products cleared; otherwise the products of each
        /// direct child are cleared. The reply is BASARILI only when the last Delete call returned
        /// true. With nothing to delete, sonuc stays false and the reply is BASARISIZ.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]


        public void KategoriBolgeBolumTemizle()
        {
            try
            {
                // A missing kategori_id makes Form.Get return null and int.Parse throw, which ends
                // in the catch as SISTEM_HATASI.
                var kategori_id = int.Parse(Request.Form.Get("kategori_id"));
                bool sonuc = false;
                //İlgili kategorinin en üstte olup olmadığına bakalım.
                var ustKategoriMi = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == kategori_id).FirstOrDefault();

                // ustKategoriMi is any one child of kategori_id. Null means the category has no
                // children, so the products filed directly under it are the ones cleared.
                if (ustKategoriMi == null)
                {
                    var altkategoriUrunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kategori_id).ToList();
                    foreach (var urun in altkategoriUrunler)
                    {
                        var uruneAitTumBolgeBolumlerList = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID).ToList();
                        foreach (var item in uruneAitTumBolgeBolumlerList)
                        {
                            // sonuc is overwritten on every delete, so only the outcome of the
                            // final row reaches the reply.
                            sonuc = new BLL_URUN_BOLGE_BOLUM().Delete(item);
                        }
                    }
                }
                else
                {
                    // The child was found by PARENT_ID == kategori_id, so ustkategori equals
                    // kategori_id. For example, category 4 with children 7 and 9 gives 4 here, and
                    // the next query returns 7 and 9.
                    var ustkategori = ustKategoriMi.PARENT_ID.Value;
                    // Only one level down is read. In this branch, grandchildren's products and
                    // products placed directly in kategori_id are not visited.
                    var altKategoriler = new BLL_KATEGORI().GetAll(a => a.PARENT_ID == ustkategori).ToList();

                    foreach (var kategori in altKategoriler)
                    {
                        var altkategoriUrunler = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kategori.ID).ToList();
                        foreach (var urun in altkategoriUrunler)
                        {
                            var uruneAitTumBolgeBolumlerList = new BLL_URUN_BOLGE_BOLUM().GetAll(a => a.URUN_ID == urun.ID).ToList();

                            foreach (var item in uruneAitTumBolgeBolumlerList)
                            {
                                sonuc = new BLL_URUN_BOLGE_BOLUM().Delete(item);
                            }
                        }

                    }
                }
                var dd = new IslemSonucu();
                dd.Sonuc = sonuc == true ? (int)IslemSonucu.IslemDurumu.BASARILI : (int)IslemSonucu.IslemDurumu.BASARISIZ;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception exc)
            {
                var dd = new IslemSonucu();
                dd.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                // The caught exception object is assigned whole and serialized into the JSON reply
                // next to Sonuc.
                dd.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));
            }

        }

        /// <summary>
        /// Returns every TBL_URUN_BIRIM_OZELLIK row that belongs to any unit of the posted urun_id.
        /// A product with no units gives an empty ID list and an empty result, still reported as
        /// BASARILI.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunOzellikListesi()
        {
            try
            {
                var urun_id = int.Parse(Request.Form.Get("urun_id"));

                // The options of the product's units, as OzellikGetirByUrunBirimID lists those of one unit.
                List<int> urunBirimIDleri = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urun_id).Select(a => a.ID).ToList();
                List<TBL_URUN_BIRIM_OZELLIK> ozellikler = new BLL_URUN_BIRIM_OZELLIK().GetAll(a => urunBirimIDleri.Contains(a.URUN_BIRIM_ID.Value)).ToList();

                var dd = new IslemSonucu();
                dd.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                dd.SonucObject = ozellikler;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception exc)
            {
                var dd = new IslemSonucu();
                dd.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                dd.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));
            }

        }
        #endregion

        /// <summary>
        /// Looks up the user's YETKI_GRUP, then passes it with the user ID to the business layer,
        /// which builds the order list returned in SonucObject.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void HazirlanacakServiseSunuculacakSiparisler()
        {
            try
            {
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                // An unknown kullanici_id makes FirstOrDefault return the default value.
                // Convert.ToInt32 turns that into 0, so the call below runs with authority 0
                // rather than failing.
                int kullaniciYetki = Convert.ToInt32(new BLL_KULLANICI().GetAll(a => a.ID == kullanici_id).Select(a => a.YETKI_GRUP).FirstOrDefault());

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                islem.SonucObject = new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS().HazirlanacakServiseSunuculacakSiparisler(kullanici_id, kullaniciYetki);

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Same flow as HazirlanacakServiseSunuculacakSiparisler, differing only in the business
        /// method called for the list.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void HazirlanacakServiseSunuculacakSiparislerUruneGore()
        {
            try
            {
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                int kullaniciYetki = Convert.ToInt32(new BLL_KULLANICI().GetAll(a => a.ID == kullanici_id).Select(a => a.YETKI_GRUP).FirstOrDefault());

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                islem.SonucObject = new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS().HazirlanacakServiseSunuculacakSiparislerUruneGore(kullanici_id, kullaniciYetki);

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #region Akıllı Masa Siparişi

        /// <summary>
        /// Takes no form input and returns two lists. SonucObject comes from
        /// OnaylanacakSmartSiparisleri, and SonucObject_2 holds the BLL_VIEW_MSMART_ONAY rows whose
        /// AKTIFLIK is true.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SmartOnaylanacakSiparisler()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                islem.SonucObject = new BLL_SIPARIS_GORME_HAZIRLAMA_SERVIS().OnaylanacakSmartSiparisleri();
                islem.SonucObject_2 = new BLL_VIEW_MSMART_ONAY().GetAll(a=>a.AKTIFLIK==true).ToList();
                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }
        /// <summary>
        /// Approves either one order detail or a whole order header, depending on siparis_id.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SmartSiparisOnayla()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                // Setting BASARILI before the work is harmless: nothing is written until the end,
                // and a throw replaces the whole object in the catch.
                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                int baslik_id = int.Parse(Request.Form.Get("siparis_id"));
                int detayID = int.Parse(Request.Form.Get("temp_siparis_detay_id"));

                // A siparis_id of -1 selects detail mode, approving only temp_siparis_detay_id;
                // any other value approves that header and ignores the detail ID. Both fields must
                // still parse. For example, siparis_id=-1 with temp_siparis_detay_id=15 approves
                // detail 15, while siparis_id=8 approves header 8.
                if (baslik_id == -1)
                    new BLL_AKILLI_MASA().SiparisDetayOnayla(detayID);
                else
                    new BLL_AKILLI_MASA().SiparisBaslikOnayla(baslik_id);

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }
        /// <summary>
        /// Mirrors SmartSiparisOnayla but calls the cancel methods, with the same -1 rule on
        /// siparis_id choosing detail or header.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SmartSiparisIptalEt()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                int baslik_id = int.Parse(Request.Form.Get("siparis_id"));
                int detayID = int.Parse(Request.Form.Get("temp_siparis_detay_id"));

                if (baslik_id == -1)
                    new BLL_AKILLI_MASA().SiparisDetayIptalEt(detayID);
                else
                    new BLL_AKILLI_MASA().SiparisBaslikIptalEt(baslik_id);

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }
        /// <summary>
        /// Sets ONAYLANDI and AKTIFLIK on one BLL_MSMART_ONAY record chosen by oturum_id.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SmartOturumGuncelle()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                // The flags arrive as integers: exactly 1 becomes true, and every other value,
                // such as 0 or 2, becomes false.
                int onaylandi = int.Parse(Request.Form.Get("onaylandi"));
                int aktif = int.Parse(Request.Form.Get("aktiflik"));
                int oturum_id = int.Parse(Request.Form.Get("oturum_id"));

                // With no match, oturum is null and the next assignment throws, answered as
                // SISTEM_HATASI. More than one match makes SingleOrDefault throw as well.
                var oturum = new BLL_MSMART_ONAY().GetAll(a => a.ID == oturum_id).SingleOrDefault();
                oturum.ONAYLANDI = onaylandi == 1 ? true : false;
                oturum.AKTIFLIK = aktif == 1 ? true : false;

                new BLL_MSMART_ONAY().Update(oturum);


                // Repeats the value set at the start; the reply is BASARILI whenever Update
                // returns without throwing, and its return value is not examined.
                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #endregion

        /// <summary>
        /// Sets a status byte on a batch of order detail rows for the acting user. The boolean from
        /// SiparisHazirServis decides between BASARILI and BASARISIZ.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SiparisHazirServis()
        {
            try
            {
                List<long> detayIDs = new List<long>();
                var detayIDList = Request.Form.Get("siparis_detay_id_list");
                // byte.Parse accepts 0 to 255, and a larger value throws OverflowException and
                // becomes SISTEM_HATASI. Because this is parsed before the ID list, a bad status
                // fails even when the list is valid.
                var hazirServis = byte.Parse(Request.Form.Get("hazir_servis_durum"));

                // Empty pieces are skipped, so stray commas are tolerated: "12,15,,20," yields 12,
                // 15 and 20. An absent siparis_detay_id_list is null, and Split then throws.
                foreach (var item in detayIDList.Split(','))
                {
                    if (item != "")
                        detayIDs.Add(long.Parse(item));
                }

                // kullanici_id is parsed only here, after the ID list has been built.
                var sonuc = new BLL_SIPARIS_DETAY().SiparisHazirServis(detayIDs, hazirServis, int.Parse(Request.Form.Get("kullanici_id")));

                var islem = new IslemSonucu();
                islem.Sonuc = sonuc == true ? (int)IslemSonucu.IslemDurumu.BASARILI : (int)IslemSonucu.IslemDurumu.BASARISIZ;
                // SonucMesaji echoes the raw list string exactly as posted, including any empty
                // pieces.
                islem.SonucMesaji = detayIDList;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception exc)
            {
                var dd = new IslemSonucu();
                dd.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                dd.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));
            }

        }

        #region Satınalma
        /// <summary>
        /// Creates a purchase slip from order details posted as a JSON array of VW_SIPARIS_DETAY,
        /// for the given cari and acting user.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SatinAlmaFisi()
        {
            try
            {
                // An absent or malformed JSON field makes DeserializeObject throw. The literal
                // JSON null yields a null list, which is passed on as is.
                var siparisDetaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(Request.Form.Get("siparis_detaylari_json"));
                var cariVisibleID = int.Parse(Request.Form.Get("cari_id"));
                var islemiYapanKullaniciID = int.Parse(Request.Form.Get("islemi_yapan_kullanici_id"));

                new BLL_LG_001_01_STFICHE().SatinAlmaFisiEkle(siparisDetaylari, cariVisibleID, islemiYapanKullaniciID);

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {
                var basarisizIslem = new IslemSonucu();
                basarisizIslem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                // Every other handler in this class puts the caught exception in the reply. This
                // one writes it only to the trace listeners and sends a fixed generic message to
                // the client.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                basarisizIslem.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                Response.Write(JsonConvert.SerializeObject(basarisizIslem, Newtonsoft.Json.Formatting.Indented));
            }

        }

        /// <summary>
        /// Lists stock slips filtered by search text, transaction code, date range and cari,
        /// ordered with the highest LOGICALREF first.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SatinAlmaFisleri()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                // DateTime.Parse uses the current thread culture, so the posted dates must be in a
                // format that culture reads.
                var tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                var cariVisibleID = int.Parse(Request.Form.Get("secilen_cari"));
                // aranan is not parsed and is null when the field is absent; StokSiparisFisleri
                // receives it unchanged.
                var aranan = Request.Form.Get("aranan");
                // trcode must fit a short (-32768 to 32767), or Parse throws OverflowException.
                var trcode = short.Parse(Request.Form.Get("trcode"));

                List<VW_STOK_FIS> list = new BLL_VIEW_STOK_FIS().StokSiparisFisleri(aranan, trcode, tarih1, tarih2, cariVisibleID).OrderByDescending(a => a.LOGICALREF).ToList();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                islem.SonucObject = list;
                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns stock movement rows, optionally narrowed by slip, by stock, or by both.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void StokHareketleri()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                // -1 stands for no filter: an absent field keeps -1, and its condition becomes
                // true. With neither field posted, all rows are returned; with both, rows must
                // match both. A field posted empty is not null, so int.Parse("") throws.
                var stokFisID = -1;
                var stokID = -1;
                if (Request.Form.Get("stok_fis_id") != null)
                    stokFisID = int.Parse(Request.Form.Get("stok_fis_id"));
                if (Request.Form.Get("stok_id") != null)
                    stokID = int.Parse(Request.Form.Get("stok_id"));

                var list = new BLL_VIEW_STOK_HAREKET().GetAll(a =>
                    (stokFisID == -1 ? true : a.STOK_FIS_ID == stokFisID) &&
                    (stokID == -1 ? true : a.STOK_ID == stokID)).ToList();


                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                islem.SonucObject = list;
                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }


        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void StokFisSil()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                // The header delete below passes a new entity that carries only LOGICALREF, so
                // that delete works from the key alone.
                var stokFisID = int.Parse(Request.Form.Get("stok_fis_id"));

                //Stok fisi silelim
                new BLL_LG_001_01_STFICHE().Delete(new LG_001_01_STFICHE() { LOGICALREF = stokFisID });
                //Artik bu stok fisiyle alakali satirlari ve carileri silelim.
                List<LG_001_01_STLINE> stokSatirlari = new BLL_LG_001_01_STLINE().GetAll(a => a.STFICHEREF == stokFisID).ToList();
                // Cari movements must match both ISLEM_TURU_ID == SATINALMA and KAYNAK_REF.
                // Movements of other types that share the same reference number are kept.
                List<TBL_CARI_HAREKET> cariHareketleri = new BLL_CARIHAREKET().GetAll(a => a.ISLEM_TURU_ID == (byte)IslemTuru.SATINALMA && a.KAYNAK_REF == stokFisID).ToList();

                // Both lists were materialized with ToList before any delete runs, so the loops
                // iterate fixed lists rather than live queries.
                foreach (var stokSatiri in stokSatirlari)
                {
                    new BLL_LG_001_01_STLINE().Delete(stokSatiri);
                }

                foreach (var cariHareketi in cariHareketleri)
                {
                    new BLL_CARIHAREKET().Delete(cariHareketi);
                }



                // BASARILI is reported whenever no call throws; the Delete results are not
                // checked.
                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }

        }
        #endregion

        #region Özellik Paneli

        /// <summary>
        /// Keeps one option link per product unit through this path. It updates OZELLIK_ID on the
        /// unit's first existing row, or inserts a new row when the unit has none.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBirimOzellikEkleGuncelle()
        {
            try
            {
                int secilenOzellikID = int.Parse(Request.Form.Get("secilen_ozellik_id"));
                int urunBirimID = int.Parse(Request.Form.Get("urun_birimID"));


                bool sonuc = false;

                // If several rows already exist for the unit, only the first one returned is
                // changed; the others stay as they are.
                var ozellikVarmi = new BLL_URUN_BIRIM_OZELLIK().GetAll(a => a.URUN_BIRIM_ID == urunBirimID).FirstOrDefault();

                if (ozellikVarmi != null)
                {
                    ozellikVarmi.OZELLIK_ID = secilenOzellikID;
                    sonuc = new BLL_URUN_BIRIM_OZELLIK().Update(ozellikVarmi);
                }
                else
                {
                    ozellikVarmi = new TBL_URUN_BIRIM_OZELLIK();
                    ozellikVarmi.URUN_BIRIM_ID = urunBirimID;
                    ozellikVarmi.OZELLIK_ID = secilenOzellikID;
                    sonuc = new BLL_URUN_BIRIM_OZELLIK().Add(ozellikVarmi);
                }

                var dd = new IslemSonucu();
                dd.Sonuc = sonuc == true ? (int)IslemSonucu.IslemDurumu.BASARILI : (int)IslemSonucu.IslemDurumu.BASARISIZ;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception exc)
            {
                var dd = new IslemSonucu();
                dd.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                dd.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(dd, Newtonsoft.Json.Formatting.Indented));
            }

        }
        /// <summary>
        /// Reads a unit's option data through the SP_URUN_BIRIM_OZELLIK stored procedure function.
        /// It uses a new entity context built from BaseRepository.conStr, not a BLL class.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBirimBazliOzellikListesi()
        {
            try
            {
                int urunBirimID = int.Parse(Request.Form.Get("urun_birim_id"));

                var db = new MELRAVEXEntities(BaseRepository.conStr);
                var list = db.SP_URUN_BIRIM_OZELLIK(urunBirimID).ToList();

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = (int)IslemSonucu.IslemDurumu.BASARILI;
                // OrderBy is deferred, so the ascending sort by OZELLIK_SECENEK_SIRA runs on the
                // in-memory list when JsonConvert enumerates SonucObject.
                islem.SonucObject = list.OrderBy(a=>a.OZELLIK_SECENEK_SIRA);

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = (int)IslemSonucu.IslemDurumu.SISTEM_HATASI;
                islem.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #endregion
    }
}
