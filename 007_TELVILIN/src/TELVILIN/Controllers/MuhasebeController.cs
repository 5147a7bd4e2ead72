/*
 * Exposes POST endpoints for stock slips, order-line payment and cancellation, retail sales slips
 * and stock lists. Each action reads its inputs from the request form fields and hands them to a
 * business-layer class. The result is wrapped in the shared islemSonucu field. Every action
 * catches its own exceptions and still answers through Ok, so a failure reaches the caller as an
 * HTTP 200 with Sonuc 99; callers must inspect Sonuc rather than the status code. Only
 * OpPerakendeSatisFisiOlustur groups its writes inside a TransactionScope.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Muhasebe
{
    public class MuhasebeController : ApiController
    {
        /// <summary>
        /// Result envelope filled and returned by whichever action runs. Sonuc is 1 on success and
        /// 99 in every catch block, and 2 in some branches of the order-detail actions.
        /// SonucObject, SonucObject_1 and SonucMesaji carry payloads.
        /// </summary>
        private IslemSonucu islemSonucu = new IslemSonucu();

        /// <summary>
        /// Creates a purchase slip from a JSON list of order details plus an account ID and user
        /// ID, via SatinAlmaFisiEkle. A missing or non-numeric cari_id or islemi_yapan_kullanici_id
        /// makes int.Parse throw, which lands in the catch.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SatinAlmaFisi()
        {
            try
            {
                var siparisDetaylari = HttpContext.Current.Request.Form.Get("siparis_detaylari_json");
                List<VW_SIPARIS_DETAY> _siparisDetaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(siparisDetaylari);
                int _cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int _islemiYapanKullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("islemi_yapan_kullanici_id"));

                BLL_LG_001_01_STFICHE bll_LG_001_01_STFICHE = new BLL_LG_001_01_STFICHE();
                bll_LG_001_01_STFICHE.SatinAlmaFisiEkle(_siparisDetaylari, _cariID, _islemiYapanKullaniciID);

                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                // Unlike the other actions, this catch writes the full exception to the trace log
                // and returns only a generic message, not the raw exception.
                islemSonucu.Sonuc = 99;
                System.Diagnostics.Trace.TraceError(ex.ToString());
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same flow as SatinAlmaFisi, with one difference: the stok_fis field is parsed as the
        /// slip type and passed as the last argument to StokSiparisFisiEkle. On failure, the
        /// exception object itself is returned to the caller.
        /// </summary>
        [HttpPost]
        public IHttpActionResult StokSiparisFisiKaydet()
        {
            try
            {
                var siparisDetaylari = HttpContext.Current.Request.Form.Get("siparis_detaylari_json");
                List<VW_SIPARIS_DETAY> _siparisDetaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(siparisDetaylari);
                int _fisTipi = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis"));
                int _cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int _islemiYapanKullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("islemi_yapan_kullanici_id"));

                BLL_LG_001_01_STFICHE bll_LG_001_01_STFICHE = new BLL_LG_001_01_STFICHE();
                bll_LG_001_01_STFICHE.StokSiparisFisiEkle(_siparisDetaylari, _cariID, _islemiYapanKullaniciID, _fisTipi);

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
        /// Loads the active order lines and the ikram/iade lines for one order or one table. It
        /// then totals the quantity still unpaid and, when nothing is left to pay, may close the
        /// account.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazli()
        {
            try
            {
                int _siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                // kullanici_id, siparis_tip and islem_tip are optional. They default to -1, 1 and
                // 1 when the field is absent. masa_id and siparis_baslik_durum_id are required.
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                }
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                // byte.Parse rejects values outside 0..255, so such a status ID ends in the catch
                // with Sonuc 99.
                byte siparisBaslikDurumID = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int siparisTip = 1;
                if (HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparisTip = int.Parse(HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                int islemTip = 1;
                if (HttpContext.Current.Request.Form.Get("islem_tip") != null)
                {
                    islemTip = int.Parse(HttpContext.Current.Request.Form.Get("islem_tip"));
                }


                int sonuc = 1;
                List<VW_SIPARIS_DETAY> _siparisDetaylari = new List<VW_SIPARIS_DETAY>();
                List<VW_SIPARIS_DETAY> _siparisDetaylariIkramIade = new List<VW_SIPARIS_DETAY>();
                // A siparis_id of -1 switches to the table-based lookup keyed by masaID instead of
                // a single order.
                if (_siparisID != -1)
                {
                    _siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(_siparisID);
                    _siparisDetaylariIkramIade = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDIkramIade(_siparisID);
                }
                else
                {
                    _siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                    _siparisDetaylariIkramIade = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylariIkramIade(masaID);
                }

                // Unpaid total is the sum of MIKTAR minus ODENEN_MIKTAR over the active lines.
                // Example: lines (3 ordered, 1 paid) and (2 ordered, 2 paid) give 2 + 0 = 2, so
                // Sonuc stays 1. An empty list sums to 0 and enters the branch below. A null
                // MIKTAR makes .Value throw.
                var odenebilecekMiktar = _siparisDetaylari.Select(a => (a.MIKTAR.Value - a.ODENEN_MIKTAR)).Sum();

                // Nothing left to pay. If siparisTip is 1 and islemTip is 2, the account is
                // closed. If siparisTip is 1 with any other islemTip, sonuc is 1. Any other
                // siparisTip gives sonuc 2.
                if (odenebilecekMiktar <= 0)
                {
                    if (siparisTip == 1)
                    {
                        if (islemTip == 2)
                        {
                            // _siparisID is passed as received, so in the table-based path it is
                            // -1 alongside masaID. Sonuc is shifted up by one, so a HesabiKapat
                            // result of 1 becomes 2.
                            IslemSonucu sonucHesapKapat = new BLL_SIPARIS_BASLIK().HesabiKapat(_siparisID, masaID, kullaniciID, 1, 0, (byte)siparisBaslikDurumID, 1, -1);
                            sonuc = sonucHesapKapat.Sonuc + 1;
                        }
                        else
                        {
                            sonuc = 1;
                        }
                    }
                    else
                    {
                        sonuc = 2;
                    }
                }

                islemSonucu.Sonuc = sonuc;
                // The unpaid total travels back as text in SonucMesaji. The two detail lists go in
                // SonucObject and SonucObject_1.
                islemSonucu.SonucMesaji = odenebilecekMiktar.ToString();
                islemSonucu.SonucObject = _siparisDetaylari;
                islemSonucu.SonucObject_1 = _siparisDetaylariIkramIade;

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
        /// Marks some or all of one order line with DURUM_ID 3, recording the requesting user and
        /// note. A partial quantity is split off into its own row.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySilmeOnayiIste()
        {
            try
            {
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");
                int silinecekMiktar = int.Parse(HttpContext.Current.Request.Form.Get("silinecek_miktar"));
                int yapilacakIslem = int.Parse(HttpContext.Current.Request.Form.Get("yapilacak_islem_tipi"));



                // If no line matches the ID, none of the branches run. The envelope is returned
                // without Sonuc being set by this action.
                TBL_SIPARIS_DETAY siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                if (siparisDetay != null)
                {
                    var miktar1 = siparisDetay.MIKTAR - silinecekMiktar;

                    // Partial case. Example: MIKTAR 5, silinecek_miktar 2. A new row is added with
                    // MIKTAR 2 and DURUM_ID 3, and the original is updated to MIKTAR 3. A quantity
                    // of 0, or one above MIKTAR, matches neither this branch nor the equality
                    // branch, so nothing changes.
                    if (silinecekMiktar > 0 && silinecekMiktar < siparisDetay.MIKTAR && miktar1 > 0)
                    {
                        // The new row copies the original's columns. Only ACIKLAMA,
                        // DURUM_DEGISTIREN_KULLANICI_ID, DURUM_ID, MIKTAR and SILINME_TARIHI are
                        // set from the request or the current time. SIPARIS_ID ties the split row
                        // to the same order.
                        TBL_SIPARIS_DETAY yeniSiparisDetay = new TBL_SIPARIS_DETAY();
                        yeniSiparisDetay.ACIKLAMA = aciklama;
                        yeniSiparisDetay.AKTIF = siparisDetay.AKTIF;
                        yeniSiparisDetay.ANA_BIRIM_DEGER = siparisDetay.ANA_BIRIM_DEGER;
                        yeniSiparisDetay.BILDIRIM_DURUMU = siparisDetay.BILDIRIM_DURUMU;
                        yeniSiparisDetay.BIRIM_DEGER = siparisDetay.BIRIM_DEGER;
                        yeniSiparisDetay.BIRIM_FIYAT = siparisDetay.BIRIM_FIYAT;
                        yeniSiparisDetay.BOLGE_ID = siparisDetay.BOLGE_ID;
                        yeniSiparisDetay.BOLUM_ID = siparisDetay.BOLUM_ID;
                        yeniSiparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                        yeniSiparisDetay.DURUM_ID = 3;
                        yeniSiparisDetay.FIRMA_KODU = siparisDetay.FIRMA_KODU;
                        yeniSiparisDetay.HAZIRLANMA_TARIHI = siparisDetay.HAZIRLANMA_TARIHI;
                        yeniSiparisDetay.HAZIR_SERVIS_DURUM = siparisDetay.HAZIR_SERVIS_DURUM;
                        yeniSiparisDetay.ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.ISLEMI_YAPAN_KULLANICI_ID;
                        yeniSiparisDetay.ISLEM_TARIHI = siparisDetay.ISLEM_TARIHI;
                        yeniSiparisDetay.KDV = siparisDetay.KDV;
                        yeniSiparisDetay.MIKTAR = silinecekMiktar;
                        yeniSiparisDetay.NFC_ID = siparisDetay.NFC_ID;
                        yeniSiparisDetay.SATIR_OZEL_ACIKLAMA = siparisDetay.SATIR_OZEL_ACIKLAMA;
                        yeniSiparisDetay.OZEL_ALAN_1 = siparisDetay.OZEL_ALAN_1;
                        yeniSiparisDetay.OZEL_ALAN_2 = siparisDetay.OZEL_ALAN_2;
                        yeniSiparisDetay.OZEL_ALAN_3 = siparisDetay.OZEL_ALAN_3;
                        yeniSiparisDetay.OZEL_ALAN_4 = siparisDetay.OZEL_ALAN_4;
                        yeniSiparisDetay.OZEL_ALAN_5 = siparisDetay.OZEL_ALAN_5;
                        yeniSiparisDetay.RECETE_DURUMU = siparisDetay.RECETE_DURUMU;
                        yeniSiparisDetay.RF_ID = siparisDetay.RF_ID;
                        yeniSiparisDetay.SATIS_FISINE_ISLENDI = siparisDetay.SATIS_FISINE_ISLENDI;
                        yeniSiparisDetay.SENK_DURUMU = siparisDetay.SENK_DURUMU;
                        yeniSiparisDetay.SENK_KODU = siparisDetay.SENK_KODU;
                        yeniSiparisDetay.SERVIS_TARIHI = siparisDetay.SERVIS_TARIHI;
                        yeniSiparisDetay.SILINME_TARIHI = DateTime.Now;
                        yeniSiparisDetay.SIPARIS_ID = siparisDetay.SIPARIS_ID;
                        yeniSiparisDetay.TUTAR = siparisDetay.TUTAR;
                        yeniSiparisDetay.T_ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.T_ISLEMI_YAPAN_KULLANICI_ID;
                        yeniSiparisDetay.T_ISLEM_TARIHI = siparisDetay.T_ISLEM_TARIHI;
                        yeniSiparisDetay.URETIM_FISINE_ISLENDI = siparisDetay.URETIM_FISINE_ISLENDI;
                        yeniSiparisDetay.URUN_BIRIM_ID = siparisDetay.URUN_BIRIM_ID;
                        yeniSiparisDetay.URUN_SECENEGI = siparisDetay.URUN_SECENEGI;
                        yeniSiparisDetay.YAZDIRMA_BILGISI = siparisDetay.YAZDIRMA_BILGISI;


                        // The split row is added first, and only then is the original's quantity
                        // reduced and saved. The two calls are separate, with no transaction scope
                        // in this method.
                        new BLL_SIPARIS_DETAY().Add(yeniSiparisDetay);

                        siparisDetay.MIKTAR = miktar1;
                        new BLL_SIPARIS_DETAY().Update(siparisDetay);
                        islemSonucu.Sonuc = 1;
                    }
                    else if (silinecekMiktar == siparisDetay.MIKTAR)
                    {
                        siparisDetay.DURUM_ID = 3;
                        siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                        siparisDetay.ACIKLAMA = aciklama;
                        new BLL_SIPARIS_DETAY().Update(siparisDetay);
                        islemSonucu.Sonuc = 1;
                    }
                    else if (silinecekMiktar < 0)
                    {
                        if (silinecekMiktar > siparisDetay.MIKTAR)
                        {
                            islemSonucu.Sonuc = 2;
                        }
                    }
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
        /// Deletes a stock slip by its LOGICALREF. It then deletes the slip's stock lines and the
        /// account movements with ISLEM_TURU_ID 4 whose KAYNAK_REF is the slip ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult StokFisSil()
        {
            try
            {
                int stokFisID = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis_id"));

                // Delete receives a fresh entity carrying only the key, so no prior load of the
                // slip is made.
                new BLL_LG_001_01_STFICHE().Delete(new LG_001_01_STFICHE() { LOGICALREF = stokFisID });

                // Both lists are materialized with ToList before the delete loops, so deleting
                // rows does not disturb the sequences being enumerated. The queries filter on
                // stokFisID alone and do not depend on the header deleted above.
                var stokSatirlari = new BLL_LG_001_01_STLINE().GetAll(a => a.STFICHEREF == stokFisID).ToList();

                var cariHareketleri = new BLL_CARIHAREKET().GetAll(a => a.ISLEM_TURU_ID == 4 && a.KAYNAK_REF == stokFisID).ToList();

                // Each row is deleted through its own business-layer call, one per line and then
                // one per movement.
                foreach (var stokSatiri in stokSatirlari)
                {
                    new BLL_LG_001_01_STLINE().Delete(stokSatiri);
                }

                foreach (var cariHareket in cariHareketleri)
                {
                    new BLL_CARIHAREKET().Delete(cariHareket);
                }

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
        /// Collects every order line from orders with SIPARIS_DURUM_ID 3 that is not yet on a sales
        /// slip, meaning SATIS_FISINE_ISLENDI is null or 0. It merges the lines per product unit,
        /// books them as one retail sales slip, then flags each source line as processed.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OpPerakendeSatisFisiOlustur()
        {
            try
            {
                var siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => (a.SATIS_FISINE_ISLENDI == null || a.SATIS_FISINE_ISLENDI == 0) && a.SIPARIS_DURUM_ID == 3).ToList();

                // Groups on URUN_BIRIM_ID, ANA_BIRIM_DEGER and BIRIM_DEGER, summing MIKTAR.
                // Example: three lines of the same unit with quantities 1, 2 and 1 become one line
                // with MIKTAR 4. Every other field, including TUTAR, ODENEN_MIKTAR and SIPARIS_ID,
                // is taken from the group's first row, not aggregated.
                var guncellenmisSiparisDetaylari = siparisDetaylari.GroupBy(
                    c => new
                    {
                        c.URUN_BIRIM_ID,
                        c.ANA_BIRIM_DEGER,
                        c.BIRIM_DEGER
                    })
                    .Select(
                    gcs => new VW_SIPARIS_DETAY()
                    {
                        URUN_BIRIM_ID = gcs.Key.URUN_BIRIM_ID,
                        URUN_ID = gcs.FirstOrDefault().URUN_ID,
                        BIRIM_ID = gcs.FirstOrDefault().BIRIM_ID,
                        BIRIM_SET_ID = gcs.FirstOrDefault().BIRIM_SET_ID,
                        ANA_BIRIM_DEGER = gcs.Key.ANA_BIRIM_DEGER,
                        BIRIM_DEGER = gcs.Key.BIRIM_DEGER,
                        MIKTAR = gcs.Sum(a => a.MIKTAR),
                        ACIKLAMA = gcs.FirstOrDefault().ACIKLAMA,
                        ANA_BIRIM = gcs.FirstOrDefault().ANA_BIRIM,
                        BIRIM_ADI = gcs.FirstOrDefault().BIRIM_ADI,
                        BIRIM_BARKOD = gcs.FirstOrDefault().BIRIM_BARKOD,
                        BIRIM_FIYAT = gcs.FirstOrDefault().BIRIM_FIYAT,
                        BIRIM_KOD = gcs.FirstOrDefault().BIRIM_KOD,
                        BOLGE_ID = gcs.FirstOrDefault().BOLGE_ID,
                        BOLUM_ID = gcs.FirstOrDefault().BOLUM_ID,
                        DURUM_DEGISTIREN_KULLANICI_ID = gcs.FirstOrDefault().DURUM_DEGISTIREN_KULLANICI_ID,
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



                // scope.Complete is reached only if the slip insert and the flag update both
                // finish without throwing. On an exception the scope is disposed uncompleted, so
                // work enlisted in the ambient transaction rolls back.
                using (TransactionScope scope = new TransactionScope())
                {
                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(guncellenmisSiparisDetaylari, false, 0);


                    // IDs come from the ungrouped view rows, so every merged source line is
                    // flagged, not one per group.
                    var durumuGuncellenecekSiparisIDList = siparisDetaylari.Select(a => a.ID).ToList();

                    // Reloads the lines as TBL_SIPARIS_DETAY entities, since the batch update
                    // below targets that table rather than the view.
                    var durumuGuncellenecekSiparisDetaylari = new BLL_SIPARIS_DETAY().GetAll(a => durumuGuncellenecekSiparisIDList.Contains(a.ID)).ToList();

                    foreach (var durumuGuncellenecekSiparisDetay in durumuGuncellenecekSiparisDetaylari)
                    {

                        durumuGuncellenecekSiparisDetay.SATIS_FISINE_ISLENDI = 1;

                    }

                    // A separate context is built from BaseRepository.conStr because the batch
                    // operation needs the entities object and its TBL_SIPARIS_DETAY set directly.
                    MELRAVEXEntities entities = new MELRAVEXEntities(BaseRepository.conStr);

                    // UpdateAll writes only the SATIS_FISINE_ISLENDI column for the listed rows,
                    // in one batch instead of one update per entity.
                    EntityFramework.Utilities.EFBatchOperation.For(entities, entities.TBL_SIPARIS_DETAY).UpdateAll(durumuGuncellenecekSiparisDetaylari, x => x.ColumnsToUpdate(c => c.SATIS_FISINE_ISLENDI));
                    scope.Complete();
                }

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
        /// Lists product units filtered by category, where kategori_id -1 means all categories, and
        /// by search text, where an empty aranan means no text filter. Text matches the name or
        /// code case-insensitively as a substring, or the unit barcode exactly.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunStokDurumlistesi()
        {
            try
            {
                int kategoriID = int.Parse(HttpContext.Current.Request.Form.Get("kategori_id"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                var urunBirimList = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => (kategoriID == -1 ? true : a.KATEGORI_ID == kategoriID) && ((aranan == "" ? true : (a.URUN_ADI.ToLower().Contains(aranan.ToLower()) || a.URUN_KODU.ToLower().Contains(aranan.ToLower()) || a.BIRIM_BARKOD == aranan)))).ToList();


                islemSonucu.Sonuc = 1;
                // The FIYAT_TIP 2 filter and the name ordering run in memory after ToList. They
                // are assigned as a deferred query, so they are evaluated when the response is
                // serialized.
                islemSonucu.SonucObject = urunBirimList.Where(a => a.FIYAT_TIP == 2).OrderBy(a => a.URUN_ADI);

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
        /// Returns stock order slips for a date range, account, search text, trcode and slip type,
        /// sorted newest LOGICALREF first. All six form fields are required. DateTime.Parse reads
        /// the dates with the server's current culture.
        /// </summary>
        [HttpPost]
        public IHttpActionResult StokSiparisFisleri()
        {
            try
            {
                DateTime _tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime _tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int _seciliCariID = int.Parse(HttpContext.Current.Request.Form.Get("secilen_cari"));
                string _aranan = HttpContext.Current.Request.Form.Get("aranan");
                // short.Parse accepts only -32768..32767; anything else ends in the catch with
                // Sonuc 99.
                short _trcode = short.Parse(HttpContext.Current.Request.Form.Get("trcode"));
                int stokFis = int.Parse(HttpContext.Current.Request.Form.Get("stokFis"));

                var stokSiparisFisList = new BLL_VIEW_STOK_SIPARIS_FIS().StokSiparisFisleri(_aranan, _trcode, _tarih1, _tarih2,
                    _seciliCariID, stokFis).OrderByDescending(a => a.LOGICALREF).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = stokSiparisFisList;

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
        /// Returns stock order movements for a slip and a stock item, passed to
        /// StokSiparisHareketleri with the movement type. stok_fis_siparis_id and stok_id are
        /// optional and default to -1 when absent, while stok_hareket is required and throws if
        /// missing.
        /// </summary>
        [HttpPost]
        public IHttpActionResult StokSiparisHareketleri()
        {
            try
            {
                int _stokFisSiparisID = -1;
                int _stokID = -1;

                if (HttpContext.Current.Request.Form.Get("stok_fis_siparis_id") != null)
                {
                    _stokFisSiparisID = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis_siparis_id"));
                }

                if (HttpContext.Current.Request.Form.Get("stok_id") != null)
                {
                    _stokID = int.Parse(HttpContext.Current.Request.Form.Get("stok_id"));
                }

                int _stokHareketID = int.Parse(HttpContext.Current.Request.Form.Get("stok_hareket"));



                // The business call's result is returned as-is in SonucObject, without further
                // filtering or ordering here.
                var stokSiparisHareketleri = new BLL_VIEW_STOK_SIPARIS_HAREKET().StokSiparisHareketleri(_stokFisSiparisID, _stokID,
                    _stokHareketID);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = stokSiparisHareketleri;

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
