/*
 * Serves POST actions for a sync cycle between cash movements and an ERP. One action returns
 * unsent movements in a date window, grouped and summed according to settings stored as JSON in
 * the system table, together with the IDs of the raw movements behind them. Two others take a
 * comma-separated ID list and set SENK_DURUMU to 1 on payment-detail or cash-movement rows in one
 * batch update. Each action reports through the shared islemSonucu member, with Sonuc 1 on success
 * or 99 plus the exception, and always returns it with Ok. A private helper builds a voucher
 * number from the same JSON settings.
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
using System.Data.Entity;
using EntityFramework.Utilities;
using System.Data.Entity.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELRILOR.Business.Sabit;
using System.Net.Mail;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        [HttpPost]
        public IHttpActionResult ERPGonderilecekTahsilatlarV2()
        {
            try
            {
                // A missing or non-numeric odemeTipi makes int.Parse throw, so the catch block
                // answers with Sonuc 99.
                int odemeTurId = int.Parse(HttpContext.Current.Request.Form.Get("odemeTipi"));

                // When either bound is absent, the window falls back to everything from the start
                // of 2000 up to now.
                DateTime t1 = new DateTime(2000, 1, 1);
                DateTime t2 = DateTime.Now;

                if (HttpContext.Current.Request.Form.Get("t1") != null && HttpContext.Current.Request.Form.Get("t2") != null)
                {
                    t1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("t1"));
                    t2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("t2"));
                    // Adding one day and comparing with < below makes the end date inclusive. An
                    // end date D keeps rows up to, but not including, midnight after D.
                    t2 = t2.AddDays(1);
                }

                List<int> kasaIDOdemeTurList = new BLL_KASA().GetAll(a => a.TUR_ID == odemeTurId).Select(a => a.ID).ToList();
                // An odemeTurId of 0 or less turns off the type filter. A SENK_DURUMU of null or 0
                // both count as not yet sent.
                List<VW_KASA_HAREKET> gonderilecekTahsilatlarList = new BLL_VIEW_KASA_HAREKET().GetAll
                (a =>
                    (odemeTurId > 0 ? a.KASA_TUR_ID == odemeTurId : true) &&
                    (a.SENK_DURUMU == null || a.SENK_DURUMU == 0) &&
                    (a.TARIH >= t1 && a.TARIH < t2)
                )
                .ToList();
                
                #region ERP AYARLARINA GÖRE SADECE NAKDİ VEYA KREDİ KARTI GÖN.
                // Without an SBT_SISTEM row, a fresh Ayarlar is used, so every flag keeps its
                // default value.
                Ayarlar ayarlar = new Ayarlar();

                SBT_SISTEM sistemAyarlari = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistemAyarlari != null)
                {
                    ayarlar = JsonConvert.DeserializeObject<Ayarlar>(sistemAyarlari.AYAR_JSON);
                }

                // Only types 1, 2 and 3 can be switched off, each by its own SYNC flag. Any other
                // odemeTurId, including 0, always goes through to grouping.
                bool isIftaSalamaSendDisabled = false;
                if (odemeTurId == 1 && !ayarlar.SYNC_NAKIT)
                {
                    isIftaSalamaSendDisabled = true;
                }

                if (odemeTurId == 2 && !ayarlar.SYNC_KREDI)
                {
                    isIftaSalamaSendDisabled = true;
                }

                if (odemeTurId == 3 && !ayarlar.SYNC_TICKET)
                {
                    isIftaSalamaSendDisabled = true;
                }
                #endregion

                #region ERP AYARLARINA GÖRE HAREKETLERİ GRUPLA
                GonderilecekTahsilatlarV2 gonderilecekTahsilatlar = new GonderilecekTahsilatlarV2();
                gonderilecekTahsilatlar.tahsilatlar = new List<VW_KASA_HAREKET>();

                // When sending is switched off, tahsilatlar stays an empty list, yet IDList below
                // is still filled from the raw rows.
                if (!isIftaSalamaSendDisabled)
                {
                    List<VW_KASA_HAREKET> grouppedTahsilatlar = new List<VW_KASA_HAREKET> { };
                    // The bulk key leaves out ACIKLAMA, so movements that differ only in
                    // description merge. Two rows with the same key and TUTAR 100 and 50 become
                    // one row of 150. Fields outside the key and TUTAR, such as ID, TARIH and
                    // ACIKLAMA, keep their defaults in the grouped rows.
                    if (ayarlar.ERP_TOPLU_TAHSILAT)
                    {
                        grouppedTahsilatlar = gonderilecekTahsilatlarList
                        .GroupBy(c => new { c.KASA_TUR_ID, c.CARI_ERP_ID, c.GIRIS_CIKIS_DURUMU, c.KASA_ID, c.KASA_ADI, c.ISLEM_YAPAN_KULLANICI, c.ISLEMI_YAPAN_PERSONEL_ID, c.YS_ORDER_ID, c.GY_ORDER_ID })
                        .Select(gcs => new VW_KASA_HAREKET
                        {
                            KASA_TUR_ID = gcs.Key.KASA_TUR_ID,
                            CARI_ERP_ID = gcs.Key.CARI_ERP_ID,
                            GIRIS_CIKIS_DURUMU = gcs.Key.GIRIS_CIKIS_DURUMU,
                            KASA_ID = gcs.Key.KASA_ID,
                            KASA_ADI = gcs.Key.KASA_ADI,
                            ISLEM_YAPAN_KULLANICI = gcs.Key.ISLEM_YAPAN_KULLANICI,
                            ISLEMI_YAPAN_PERSONEL_ID = gcs.Key.ISLEMI_YAPAN_PERSONEL_ID,
                            TUTAR = gcs.Sum(a => a.TUTAR),
                            YS_ORDER_ID = gcs.Key.YS_ORDER_ID,
                            GY_ORDER_ID = gcs.Key.GY_ORDER_ID,
                        })
                        .ToList();
                    }
                    else
                    {
                        // Here ACIKLAMA is part of the key. The same two rows stay apart when
                        // their descriptions differ, and each keeps its own description.
                        grouppedTahsilatlar = gonderilecekTahsilatlarList
                        .GroupBy(c => new { c.KASA_TUR_ID, c.CARI_ERP_ID, c.GIRIS_CIKIS_DURUMU, c.KASA_ID, c.KASA_ADI, c.ISLEM_YAPAN_KULLANICI, c.ISLEMI_YAPAN_PERSONEL_ID, c.ACIKLAMA, c.YS_ORDER_ID, c.GY_ORDER_ID })
                        .Select(gcs => new VW_KASA_HAREKET
                        {
                            KASA_TUR_ID = gcs.Key.KASA_TUR_ID,
                            CARI_ERP_ID = gcs.Key.CARI_ERP_ID,
                            GIRIS_CIKIS_DURUMU = gcs.Key.GIRIS_CIKIS_DURUMU,
                            KASA_ID = gcs.Key.KASA_ID,
                            KASA_ADI = gcs.Key.KASA_ADI,
                            ISLEM_YAPAN_KULLANICI = gcs.Key.ISLEM_YAPAN_KULLANICI,
                            ISLEMI_YAPAN_PERSONEL_ID = gcs.Key.ISLEMI_YAPAN_PERSONEL_ID,
                            ACIKLAMA = gcs.Key.ACIKLAMA,
                            TUTAR = gcs.Sum(a => a.TUTAR),
                            YS_ORDER_ID = gcs.Key.YS_ORDER_ID,
                            GY_ORDER_ID = gcs.Key.GY_ORDER_ID,
                        })
                        .ToList();
                    }

                    gonderilecekTahsilatlar.tahsilatlar = grouppedTahsilatlar;
                }

                // IDList carries the ID of every raw movement that passed the query filter,
                // whether or not it was grouped or suppressed.
                gonderilecekTahsilatlar.IDList = gonderilecekTahsilatlarList.Select(a => a.ID).ToList();

                #endregion

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = gonderilecekTahsilatlar;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Errors still come back through Ok, so callers must check Sonuc rather than the
                // HTTP status.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Parses guncellenecek_odeme_detay_id_list, loads the matching TBL_ODEME_DETAY rows, sets
        /// SENK_DURUMU to 1 and writes only that column in one batch. IDs that match no row are
        /// simply not updated.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GonderilenTahsilatlarinSenkGuncelle()
        {
            try
            {
                MELRAVEXEntities entities = new MELRAVEXEntities(BaseRepository.conStr);
                // The batch operation is bound to its own context built from
                // BaseRepository.conStr, separate from the one BLL_ODEME_DETAY uses to load the
                // rows.
                IEFBatchOperationBase<MELRAVEXEntities, TBL_ODEME_DETAY> batch_entities = EFBatchOperation.For(entities, entities.TBL_ODEME_DETAY);

                List<int> odemeDetayIDList = new List<int>();
                // A missing form field makes Split fail on null, and a non-numeric entry makes
                // int.Parse fail. Both end in Sonuc 99.
                string[] odemeDetayIDListString = HttpContext.Current.Request.Form.Get("guncellenecek_odeme_detay_id_list").Split(',');
                foreach (string pid in odemeDetayIDListString)
                {
                    // Empty entries are skipped, so "3,7," or an empty string parse to [3,7] or to
                    // nothing.
                    if (pid != "")
                        odemeDetayIDList.Add(int.Parse(pid));
                }

                List<TBL_ODEME_DETAY> kasaHareketleriToUpdate = new BLL_ODEME_DETAY().GetAll(a => odemeDetayIDList.Contains(a.ID)).ToList();
                foreach (var kasaHareketi in kasaHareketleriToUpdate)
                {
                    kasaHareketi.SENK_DURUMU = 1;
                }
                // ColumnsToUpdate limits the write to SENK_DURUMU, so other columns of the loaded
                // rows are not written back.
                batch_entities.UpdateAll(kasaHareketleriToUpdate, x => x.ColumnsToUpdate(c => c.SENK_DURUMU));
               
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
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
        /// Follows the same steps as GonderilenTahsilatlarinSenkGuncelle, but reads
        /// guncellenecek_hareket_id_list and updates TBL_KASA_HAREKET rows.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GonderilenTahsilatlarinSenkGuncelleV2()
        {
            try
            {
                MELRAVEXEntities entities = new MELRAVEXEntities(BaseRepository.conStr);
                IEFBatchOperationBase<MELRAVEXEntities, TBL_KASA_HAREKET> batch_entities = EFBatchOperation.For(entities, entities.TBL_KASA_HAREKET);

                List<int> hareketIDList = new List<int>();
                string[] hareketIDListString = HttpContext.Current.Request.Form.Get("guncellenecek_hareket_id_list").Split(',');
                foreach (string pid in hareketIDListString)
                {
                    if (pid != "")
                        hareketIDList.Add(int.Parse(pid));
                }

                List<TBL_KASA_HAREKET> kasaHareketleriToUpdate = new BLL_KASA_HAREKET().GetAll(a => hareketIDList.Contains(a.ID)).ToList();
                foreach (var kasaHareketi in kasaHareketleriToUpdate)
                {
                    kasaHareketi.SENK_DURUMU = 1;
                }
                batch_entities.UpdateAll(kasaHareketleriToUpdate, x => x.ColumnsToUpdate(c => c.SENK_DURUMU));

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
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
        /// Builds a voucher number from ERP_FIS_NUMARALANDIRMA_TURU. Type 1 gives "~". Type 3 gives
        /// the order ID, prefixed by the firm code and "-" when one is set, so code "AB" and order
        /// 123 give "AB-123". Type 2 gives a random 16-character value, and any other type gives an
        /// empty string. Throws if sistemAyarlari is null.
        /// </summary>
        private string FaturafisNoOlustur(SBT_SISTEM sistemAyarlari, int siparisID)
        {
            string faturaEvrakNo = "";
            Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(sistemAyarlari.AYAR_JSON);
            string firmaKodu = sistemAyarlari.FIRMA_KODU;

            if (ayarlar.ERP_FIS_NUMARALANDIRMA_TURU == 1)
            {
                faturaEvrakNo = "~";
            }
            else
            {
                if (ayarlar.ERP_FIS_NUMARALANDIRMA_TURU == 3)
                {
                    faturaEvrakNo = siparisID.ToString();
                    if (firmaKodu != null)
                        faturaEvrakNo = firmaKodu + "-" + faturaEvrakNo;
                }

                // The 17-character limit applies only to the type 3 result. A 10-character firm
                // code with a 7-digit order makes 18 characters, which is replaced by a random
                // value.
                if (faturaEvrakNo.Length > 17 || ayarlar.ERP_FIS_NUMARALANDIRMA_TURU == 2)
                {
                    // A GUID without its dashes has 32 hex digits, and the first 16 of them are
                    // kept.
                    faturaEvrakNo = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);
                }
            }
            return faturaEvrakNo;
        }
    }
}
