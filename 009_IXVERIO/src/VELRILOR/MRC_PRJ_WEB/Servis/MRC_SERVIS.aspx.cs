/*
 * Exposes page web methods that write a JSON-serialized IslemSonucu envelope straight into the
 * response instead of returning a value. Inputs are read from Request.Form. Two methods build a
 * two-level category tree, one lists closed orders, and one groups unit-based product rows per
 * product. Three open or load orders for a table, for the first table with MASA_TIP_ID 2, or for
 * the first with MASA_TIP_ID 3. Every method writes Sonuc 1 with its data on success; on any
 * exception it traces the error and writes Sonuc 99 with a fixed message.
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
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
        #region Kategoriler

        /// <summary>
        /// Builds the category tree from active categories only. Roots are rows with no PARENT_ID,
        /// and children are rows whose PARENT_ID equals a root's ID. A child of an inactive parent
        /// is therefore never emitted, and a row whose parent is itself a child is not attached to
        /// anything.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KategorilerMobilServis()
        {

            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                List<DRANOREL.Entity.KategoriEnt> kategorilerEnt = new List<DRANOREL.Entity.KategoriEnt>();

                // One query loads every active row, and the grouping below runs in memory on this
                // list, so there is a single database round trip.
                var kategorilerDB = new BLL_KATEGORI().GetAll(a => a.AKTIF == true).ToList();


                // Roots are ordered by SIRA, so roots with SIRA 3 and 1 come out as 1, then 3.
                var parentKategorilerDB = kategorilerDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                foreach (var parentKategoriDB in parentKategorilerDB)
                {
                    DRANOREL.Entity.KategoriEnt kategoriEnt = new DRANOREL.Entity.KategoriEnt();

                    // Scans the whole list once per root, so the cost grows with roots times
                    // categories. A root without children gets an empty list rather than null.
                    var altKategorilerDB = kategorilerDB.Where(a => a.PARENT_ID == parentKategoriDB.ID).OrderBy(a => a.SIRA).ToList();

                    kategoriEnt.PARENT_KATEGORI = parentKategoriDB;
                    kategoriEnt.ALT_KATEGORILER = altKategorilerDB;

                    kategorilerEnt.Add(kategoriEnt);
                }



                // Clients tell success from failure by this code: 1 here, 99 in the catch block.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = kategorilerEnt;


                // The method is void, so the text written to the response is the only output the
                // caller receives.
                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                // A fresh envelope is needed because the one in the try block is out of scope, so
                // no partial data from the failed attempt is sent.
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                // The full exception text goes only to the trace; the client receives the fixed
                // message below.
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }

        }

        /// <summary>
        /// Same tree as KategorilerMobilServis, but built from all categories, so inactive roots
        /// and the children of inactive parents are included.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KategorilerYonetim()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                List<DRANOREL.Entity.KategoriEnt> kategorilerEnt = new List<DRANOREL.Entity.KategoriEnt>();

                // GetAll without a predicate loads every category row regardless of AKTIF.
                var kategorilerDB = new BLL_KATEGORI().GetAll().ToList();


                var parentKategorilerDB = kategorilerDB.Where(a => !a.PARENT_ID.HasValue).OrderBy(a => a.SIRA).ToList();

                foreach (var parentKategoriDB in parentKategorilerDB)
                {
                    DRANOREL.Entity.KategoriEnt kategoriEnt = new DRANOREL.Entity.KategoriEnt();

                    var altKategorilerDB = kategorilerDB.Where(a => a.PARENT_ID == parentKategoriDB.ID).OrderBy(a => a.SIRA).ToList();

                    kategoriEnt.PARENT_KATEGORI = parentKategoriDB;
                    kategoriEnt.ALT_KATEGORILER = altKategorilerDB;

                    kategorilerEnt.Add(kategoriEnt);
                }



                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = kategorilerEnt;


                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }

        }

        #endregion

        #region Siparisler

        /// <summary>
        /// Returns closed orders for a date range, optionally narrowed to one order ID or one
        /// account ID.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KapaliSiparisler()
        {
            try
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                // tarih1 and tarih2 are required; a missing or unparsable value makes
                // DateTime.Parse throw, which lands in the catch block with Sonuc 99.
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                // The flag becomes true only when the field is exactly "1"; any other value, or a
                // missing field, leaves it false.
                bool tarihEsGec = false;

                if (Request.Form.Get("tarih_es_gec") == "1")
                    tarihEsGec = true;

                // -1 is passed to the business layer when the field is absent or empty.
                int siparisID = -1;
                int cariID = -1;

                // Both null and empty are treated as "not given"; non-numeric text makes int.Parse
                // throw and yields Sonuc 99.
                if (Request.Form.Get("siparis_id") != null && Request.Form.Get("siparis_id") != string.Empty)
                    siparisID = int.Parse(Request.Form.Get("siparis_id"));

                if (Request.Form.Get("cari_id") != null && Request.Form.Get("cari_id") != string.Empty)
                    cariID = int.Parse(Request.Form.Get("cari_id"));

                // The last three arguments are fixed constants here, so callers of this endpoint
                // cannot change them.
                var kapaliSiparislerEnt = new BLL_VIEW_AKTIF_SIPARISLER().KapaliSiparisler(siparisID, tarih1, tarih2, tarihEsGec, cariID, 0, 0, -1).ToList();


                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = kapaliSiparislerEnt;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Lists unit-based products with FIYAT_TIP 2, filtered by category and search text, and
        /// returns one entry per product with all of its unit rows.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunlerBirimBazliView()
        {
            try
            {
                // kategori_id is required; -1 switches the category filter off.
                var kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                // aranan must be present in the form; an empty string switches the text filter
                // off.
                var aranan = Request.Form.Get("aranan");


                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                // A row matches when the name or code contains the text, ignoring case, or when
                // the unit barcode equals it exactly. ToList runs the query before GroupBy, so
                // grouping happens in memory on the key fields. For example, a product with two
                // barcode rows yields one entry whose BIRIM_BARKODLAR holds both rows and whose
                // URUN_FIYAT is the first of them. The output's BIRIM_BARKOD field carries
                // URUN_ID.Value.
                var urunlerBirimBazli = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a=> a.FIYAT_TIP == 2 && (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && (aranan == "" ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)).ToList().GroupBy(c => new
                {
                    c.URUN_ID,
                    c.URUN_ADI,
                    c.URUN_KODU,
                    c.KATEGORI_ID,
                    c.URUN_SIRA,
                    c.BOLUM_ID,
                    c.SECENEKLI_URUN,
                    c.URUN_RESIM,
                    c.URUN_TIP,
                    c.PLU,
                    c.KATEGORI_ADI
                }).Select(gcs => new
                {
                    BIRIM_BARKOD = gcs.Key.URUN_ID.Value,
                    URUN_ADI = gcs.Key.URUN_ADI,
                    URUN_KODU = gcs.Key.URUN_KODU,
                    KATEGORI_ID = gcs.Key.KATEGORI_ID,
                    URUN_SIRA = gcs.Key.URUN_SIRA,
                    BOLUM_ID = gcs.Key.BOLUM_ID,
                    SECENEKLI_URUN = gcs.Key.SECENEKLI_URUN,
                    URUN_RESIM = gcs.Key.URUN_RESIM,
                    URUN_TIP = gcs.Key.URUN_TIP,
                    PLU = gcs.Key.PLU,
                    KATEGORI_ADI = gcs.Key.KATEGORI_ADI,
                    URUN_FIYAT = gcs.ToList().FirstOrDefault(),
                    BIRIM_BARKODLAR = gcs.ToList()
                });


                // The Select above is deferred, so grouping and projection run during
                // serialization at the Response.Write call, which is still inside the try block.
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urunlerBirimBazli;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// For one table, either records a reservation, opens a new order, or returns the table's
        /// active orders with their detail lines. Every form field except rezerve_eden is parsed as
        /// a number, so a missing one throws and yields Sonuc 99.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpMasaDetay()
        {
            try
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu();

                List<DRANOREL.Entity.SiparisVeDetaylariEnt> siparisVeDetaylariEnt = new List<SiparisVeDetaylariEnt>();

                var kaynakRef = int.Parse(Request.Form.Get("kaynak_ref"));
                var siparisTip = byte.Parse(Request.Form.Get("siparis_tip"));
                var kisiSayisi = byte.Parse(Request.Form.Get("kisi_sayisi"));
                var olusturanPersonel = int.Parse(Request.Form.Get("olusturan_personel"));
                var rezerveDurum = byte.Parse(Request.Form.Get("rezerve_durum"));
                var rezerveEden = (Request.Form.Get("rezerve_eden"));
                var siparisBaslikDurumID = byte.Parse(Request.Form.Get("siparis_baslik_durum_id"));

                // If no table has this ID, masaDB is null, and reading DURUM_ID throws, which ends
                // in the catch block.
                var masaDB = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();

                // The open path runs only when the table status is 1, 2 or 5 and
                // siparis_baslik_durum_id is 1. Any other combination falls through to loading the
                // active orders.
                if ((masaDB.DURUM_ID == 1 || masaDB.DURUM_ID == 2 || masaDB.DURUM_ID == 5)
                     && siparisBaslikDurumID == 1)
                {

                    // With rezerve_durum 1, only the table row is updated and no order is created,
                    // so the response list stays empty while Sonuc is still 1.
                    if (rezerveDurum == 1)
                    {
                        masaDB.DURUM_ID = 2;
                        masaDB.REZERVE_EDEN = rezerveEden;
                        masaDB.AKTIF_KISI_SAYISI = kisiSayisi;
                        // Stores local server time as the opening time.
                        masaDB.ACILIS_ZAMANI = System.DateTime.Now;

                        new BLL_MASA().Update(masaDB);
                    }
                    else
                    {
                        // Creates the order with fixed arguments 1 and null. The response holds
                        // that header with an empty detail list, and no detail query is made for a
                        // newly created order.
                        var siparisOlusturulanVWDB = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, null);

                        DRANOREL.Entity.SiparisVeDetaylariEnt siparisVeDetaylariOlusturulanEnt = new DRANOREL.Entity.SiparisVeDetaylariEnt();

                        siparisVeDetaylariOlusturulanEnt.SIPARIS_BASLIK = siparisOlusturulanVWDB;
                        siparisVeDetaylariOlusturulanEnt.SIPARIS_DETAYLARI = new List<DRANOREL.VW_SIPARIS_DETAY>();

                        siparisVeDetaylariEnt.Add(siparisVeDetaylariOlusturulanEnt);
                    }
                }
                else
                {
                    // Reached when the status check fails; active order headers are loaded for
                    // this table.
                    var masaAktifSiparisVWList = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(kaynakRef);


                    // Each active header costs one extra detail query, so a table with three open
                    // orders triggers four queries in total.
                    if (masaAktifSiparisVWList.Count > 0)
                    {
                        //Aktif Siparişler ve Aktif SiparişDetayları
                        foreach (var masaSiparisVW in masaAktifSiparisVWList)
                        {
                            DRANOREL.Entity.SiparisVeDetaylariEnt siparisVeDetaylariEnt_item = new DRANOREL.Entity.SiparisVeDetaylariEnt();

                            siparisVeDetaylariEnt_item.SIPARIS_BASLIK = masaSiparisVW;

                            siparisVeDetaylariEnt_item.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(masaSiparisVW.ID);

                            siparisVeDetaylariEnt.Add(siparisVeDetaylariEnt_item);
                        }
                    }
                    else
                    {
                        // When a table fails the status check but has no active order, a new order
                        // is still created, just as on the open path.
                        var siparisOlusturulanVWDB = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, null);

                        DRANOREL.Entity.SiparisVeDetaylariEnt siparisVeDetaylariOlusturulanEnt = new DRANOREL.Entity.SiparisVeDetaylariEnt();

                        siparisVeDetaylariOlusturulanEnt.SIPARIS_BASLIK = siparisOlusturulanVWDB;
                        siparisVeDetaylariOlusturulanEnt.SIPARIS_DETAYLARI = new List<DRANOREL.VW_SIPARIS_DETAY>();

                        siparisVeDetaylariEnt.Add(siparisVeDetaylariOlusturulanEnt);
                    }
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisVeDetaylariEnt;

                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }
        /// <summary>
        /// Handles delivery orders on the first table with MASA_TIP_ID 2. Setting siparis_id to -1
        /// creates a new order; the method then returns all active orders of that table with their
        /// details.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpMasaDetayPaketServis()
        {
            try
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu();

                List<DRANOREL.Entity.SiparisVeDetaylariEnt> siparisVeDetaylariEnt = new List<SiparisVeDetaylariEnt>();

                var cariID = int.Parse(Request.Form.Get("cari_id"));
                var kullaniciID = int.Parse(Request.Form.Get("olusturan_personel"));

                int siparisID = int.Parse(Request.Form.Get("siparis_id"));

                // If no table of this type exists, masaDB is null and the next access throws,
                // which yields Sonuc 99.
                var masaDB = new BLL_MASA().GetAll(a => a.MASA_TIP_ID == 2).FirstOrDefault();


                DRANOREL.VW_SIPARIS_BASLIK_AKTIF siparisOlusturulanVWDB = null;

                // Any siparis_id other than -1 skips creation, and the response still lists every
                // active order on the table, not only the requested one.
                if (siparisID == -1)// Yeni sipariş oluştur
                {
                    // Creates the order with order type 2 and person count 0, and passes cari_id
                    // through.
                    siparisOlusturulanVWDB = new BLL_SIPARIS_BASLIK().SiparisOlustur(masaDB.ID, 2, 0, kullaniciID, cariID, null);
                }

                //Aktif Siparişler ve Aktif SiparişDetayları
                var siparisler = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaDB.ID);

                // The list is read after the optional creation above, and each header costs one
                // detail query.
                foreach (var siparis in siparisler)
                {
                    DRANOREL.Entity.SiparisVeDetaylariEnt siparisVeDetaylariEnt_item = new DRANOREL.Entity.SiparisVeDetaylariEnt();

                    siparisVeDetaylariEnt_item.SIPARIS_BASLIK = siparis;

                    siparisVeDetaylariEnt_item.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparis.ID);

                    siparisVeDetaylariEnt.Add(siparisVeDetaylariEnt_item);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisVeDetaylariEnt;

                // The new order's ID is returned as text in SonucMesaji, or "-1" when nothing was
                // created.
                islemSonucu.SonucMesaji = siparisOlusturulanVWDB == null ? "-1" : siparisOlusturulanVWDB.ID.ToString();


                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }
        /// <summary>
        /// Same flow as OpMasaDetayPaketServis, but it uses the first table with MASA_TIP_ID 3 and
        /// creates orders with order type 3.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpMasaDetaySelfServis()
        {
            try
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu();

                List<DRANOREL.Entity.SiparisVeDetaylariEnt> siparisVeDetaylariEnt = new List<SiparisVeDetaylariEnt>();

                var cariID = int.Parse(Request.Form.Get("cari_id"));
                var kullaniciID = int.Parse(Request.Form.Get("olusturan_personel"));

                int siparisID = int.Parse(Request.Form.Get("siparis_id"));

                var masaDB = new BLL_MASA().GetAll(a => a.MASA_TIP_ID == 3).FirstOrDefault();


                DRANOREL.VW_SIPARIS_BASLIK_AKTIF siparisOlusturulanVWDB = null;

                if (siparisID == -1)// Yeni sipariş oluştur
                {
                    // cari_id goes to the new order as in the delivery case; person count is fixed
                    // at 0.
                    siparisOlusturulanVWDB = new BLL_SIPARIS_BASLIK().SiparisOlustur(masaDB.ID, 3, 0, kullaniciID, cariID, null);
                }

                //Aktif Siparişler ve Aktif SiparişDetayları
                var siparisler = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaDB.ID);

                foreach (var siparis in siparisler)
                {
                    DRANOREL.Entity.SiparisVeDetaylariEnt siparisVeDetaylariEnt_item = new DRANOREL.Entity.SiparisVeDetaylariEnt();

                    siparisVeDetaylariEnt_item.SIPARIS_BASLIK = siparis;

                    siparisVeDetaylariEnt_item.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparis.ID);

                    siparisVeDetaylariEnt.Add(siparisVeDetaylariEnt_item);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = siparisVeDetaylariEnt;

                // Clients read the created order's ID from this string; "-1" means the call only
                // listed existing orders.
                islemSonucu.SonucMesaji = siparisOlusturulanVWDB == null ? "-1" : siparisOlusturulanVWDB.ID.ToString();


                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                DRANOREL.Entity.IslemSonucu islemSonucu = new DRANOREL.Entity.IslemSonucu();

                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(hata.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                System.Web.HttpContext.Current.Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }
        #endregion

    }
}
