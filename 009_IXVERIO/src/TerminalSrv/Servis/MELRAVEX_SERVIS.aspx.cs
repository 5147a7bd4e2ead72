/*
 * An ASP.NET page exposes web methods that write an IslemSonucu object to the response as indented
 * JSON instead of returning a value. The automatic sales method loads order details with status 3
 * not yet posted to a sales receipt, merges them per unit, posts them as one retail receipt and
 * flags the source rows, all in one transaction. The other two methods deserialize an order detail
 * list from the form field siparis_detaylari_json and pass it to BLL_VIEW_SIPARIS_DETAY. Each call
 * creates its own business objects, so no state is shared between requests.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Transactions;
using System.Security.Cryptography;
using System.Web;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENLIB;
using EntityFramework.Utilities;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        #region OZEL SORGULAR

        #region SATIS FISI OLUSTUR

        #region OTOMATİK SATIS ISI
        /// <summary>
        /// Takes no input: the rows to post are chosen only by their stored flag and status, so
        /// repeated calls only pick up rows not yet flagged.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpPerakendeSatisFisiOlustur()
        {



            try
            {
                // A null flag counts the same as 0, so rows created before the flag was set still
                // qualify.
                List<VW_SIPARIS_DETAY> SATIS_FISINE_ISLENECEK_SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => (a.SATIS_FISINE_ISLENDI == null || a.SATIS_FISINE_ISLENDI == 0) && a.SIPARIS_DURUM_ID == 3).ToList();




                // Rows sharing URUN_BIRIM_ID, ANA_BIRIM_DEGER and BIRIM_DEGER become one line
                // whose MIKTAR is the group sum, e.g. quantities 2 and 3 give 5. Every other
                // field, TUTAR and ODENECEK_MIKTAR included, is copied from the group's first row
                // rather than totalled, and ID is left unset.
                List<VW_SIPARIS_DETAY> TOPLU_SATIS_FISINE_ISLENECEK_SIPARIS_DETAYLARI = SATIS_FISINE_ISLENECEK_SIPARIS_DETAYLARI.GroupBy(c => new { c.URUN_BIRIM_ID, c.ANA_BIRIM_DEGER, c.BIRIM_DEGER })
                    .Select(gcs => new VW_SIPARIS_DETAY
                    {
                        URUN_BIRIM_ID = gcs.Key.URUN_BIRIM_ID,
                           URUN_ID = gcs.FirstOrDefault().URUN_ID,
                            BIRIM_ID = gcs.FirstOrDefault().BIRIM_ID,
                             BIRIM_SET_ID = gcs.FirstOrDefault().BIRIM_SET_ID,
                        ANA_BIRIM_DEGER = gcs.Key.ANA_BIRIM_DEGER,
                        BIRIM_DEGER = gcs.Key.BIRIM_DEGER,
                        MIKTAR = gcs.Sum(a => a.MIKTAR),
                        ACIKLAMA= gcs.FirstOrDefault().ACIKLAMA,
                        ANA_BIRIM= gcs.FirstOrDefault().ANA_BIRIM,
                        BIRIM_ADI= gcs.FirstOrDefault().BIRIM_ADI,
                        BIRIM_BARKOD= gcs.FirstOrDefault().BIRIM_BARKOD,
                         BIRIM_FIYAT= gcs.FirstOrDefault().BIRIM_FIYAT,
                         BIRIM_KOD= gcs.FirstOrDefault().BIRIM_KOD,
                         BOLGE_ID= gcs.FirstOrDefault().BOLGE_ID,
                         BOLUM_ID= gcs.FirstOrDefault().BOLUM_ID,
                         DURUM_DEGISTIREN_KULLANICI_ID= gcs.FirstOrDefault().DURUM_DEGISTIREN_KULLANICI_ID,
                 DURUM_ID = gcs.FirstOrDefault().DURUM_ID,
                 GUNLUK_SIPARIS_NO = gcs.FirstOrDefault().GUNLUK_SIPARIS_NO,
                 GUN_TARIHI = gcs.FirstOrDefault().GUN_TARIHI,
                 HAZIR_SERVIS_DURUM = gcs.FirstOrDefault().HAZIR_SERVIS_DURUM,
                 ISLEMI_YAPAN_KULLANICI_ID = gcs.FirstOrDefault().ISLEMI_YAPAN_KULLANICI_ID,
                 KATEGORI_ID = gcs.FirstOrDefault().KATEGORI_ID,
                 KAYNAK_REF = gcs.FirstOrDefault().KAYNAK_REF,
                 KDV = gcs.FirstOrDefault().KDV,
                 MASA_ADI = gcs.FirstOrDefault().MASA_ADI,
                 ODENECEK_MIKTAR = gcs.FirstOrDefault().ODENECEK_MIKTAR,
                 ODENEN_MIKTAR = gcs.FirstOrDefault().ODENEN_MIKTAR,
                 PLU = gcs.FirstOrDefault().PLU,
                 SATIS_FISINE_ISLENDI = gcs.FirstOrDefault().SATIS_FISINE_ISLENDI,
                 SECENEKLI_URUN = gcs.FirstOrDefault().SECENEKLI_URUN,
                 SIPARIS_DURUM_ID = gcs.FirstOrDefault().SIPARIS_DURUM_ID,
                 SIPARIS_ID = gcs.FirstOrDefault().SIPARIS_ID,
                 SIPARIS_TIP = gcs.FirstOrDefault().SIPARIS_TIP,
                 SIPARS_DETAY_ISLEM_TARIHI = gcs.FirstOrDefault().SIPARS_DETAY_ISLEM_TARIHI,
                 TUTAR = gcs.FirstOrDefault().TUTAR,
                 URETIM_FISINE_ISLENDI = gcs.FirstOrDefault().URETIM_FISINE_ISLENDI,
                 URUN_ADI = gcs.FirstOrDefault().URUN_ADI,
                 URUN_BARKOD = gcs.FirstOrDefault().URUN_BARKOD,
                 URUN_BIRIM_FIYAT = gcs.FirstOrDefault().URUN_BIRIM_FIYAT,
                 URUN_BOLUM_ID = gcs.FirstOrDefault().URUN_BOLUM_ID,
                 URUN_ERP_ID = gcs.FirstOrDefault().URUN_ERP_ID,
                 URUN_KODU = gcs.FirstOrDefault().URUN_KODU,
                 URUN_OZELLIK_ID = gcs.FirstOrDefault().URUN_OZELLIK_ID,
                 URUN_RESIM = gcs.FirstOrDefault().URUN_RESIM,
                 URUN_SECENEGI = gcs.FirstOrDefault().URUN_SECENEGI,
                 URUN_SIRA = gcs.FirstOrDefault().URUN_SIRA,
                 URUN_TIP = gcs.FirstOrDefault().URUN_TIP,
                 YAZDIRMA_BILGISI = gcs.FirstOrDefault().YAZDIRMA_BILGISI
                    }).ToList();




                // The receipt insert and the flag update share one ambient transaction; if either
                // throws before Complete, the scope is disposed uncommitted, so neither change is
                // kept and the rows are picked up again next call.
                using (TransactionScope scope = new TransactionScope())
                {
                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(TOPLU_SATIS_FISINE_ISLENECEK_SIPARIS_DETAYLARI, false, 0);
                    // IDs are taken from the ungrouped list because the merged rows carry no ID.
                    List<long> durumuGuncellenecekSiparisIDList = SATIS_FISINE_ISLENECEK_SIPARIS_DETAYLARI.Select(a => a.ID).ToList();
                    List<TBL_SIPARIS_DETAY> durumuGuncellenecekSiparisList = new BLL_SIPARIS_DETAY().GetAll(a => durumuGuncellenecekSiparisIDList.Contains(a.ID)).ToList();
                    foreach (var item in durumuGuncellenecekSiparisList)
                    {
                        item.SATIS_FISINE_ISLENDI = 1;
                    }
                    // The batch update runs on a fresh context and writes only the
                    // SATIS_FISINE_ISLENDI column of the loaded entities, leaving their other
                    // columns untouched.
                    var dbcontext = new MELRAVEXEntities(BaseRepository.conStr);
                    EFBatchOperation.For(dbcontext, dbcontext.TBL_SIPARIS_DETAY).UpdateAll(durumuGuncellenecekSiparisList, x => x.ColumnsToUpdate(c => c.SATIS_FISINE_ISLENDI));
                    scope.Complete();
                }
                // Reached only after the transaction completes; an empty input still produces a
                // success result.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonuclari.Basarili;
                Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));



            }
            catch (Exception ex)
            {
                // Errors do not change the HTTP status: the client must read Sonuc, and the
                // exception object itself is serialized into the body.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonuclari.HataliIslem;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #endregion

        #endregion

        #region PARCALI ODEME JSON

        /// <summary>
        /// Reads odeme_tipi, odenecek_tutar and the detail list from the form; there is no catch
        /// here, so a missing or malformed field ends the request with an unhandled exception
        /// rather than a HataliIslem result.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpParcaliOdemeTutarBazli()
        {

            List<VW_SIPARIS_DETAY> siparisDetaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(Request.Form.Get("siparis_detaylari_json"));

            int odemeTipi = int.Parse(Request.Form.Get("odeme_tipi"));
            // Invariant culture makes "12.50" parse as twelve and a half whatever the server's
            // regional settings.
            decimal odenecekTutar = decimal.Parse(Request.Form.Get("odenecek_tutar"), System.Globalization.CultureInfo.InvariantCulture);
            IslemSonucu sonuc = new BLL_VIEW_SIPARIS_DETAY().ParcaliOdemeTutarBazli(siparisDetaylari, odemeTipi, odenecekTutar, 1);

            // Overwrites any message the business call set, echoing the requested amount back to
            // the caller.
            sonuc.SonucMesaji = odenecekTutar.ToString();
            Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
        }

        #endregion

        #region SIPARIS LISTEYI GUNCELLE
        /// <summary>
        /// Persists a client-edited detail list; the whole list is handed to ListeyiGuncelle in one
        /// call.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpSiparisDetaylariListeyiGuncelle()
        {
            try
            {
                List<VW_SIPARIS_DETAY> siparisDetaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(Request.Form.Get("siparis_detaylari_json"));
                new BLL_VIEW_SIPARIS_DETAY().ListeyiGuncelle(siparisDetaylari);

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonuclari.Basarili;
                Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                // Same error shape as the sales method, so clients can handle both endpoints
                // alike.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonuclari.HataliIslem;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));

            }

        }
        #endregion


        #endregion
    }
}
