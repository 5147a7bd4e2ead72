/*
 * Drives two package-order steps on TBL_SIPARIS_BASLIK rows. KuryePaketTransferEt hands an order
 * to a courier user's cari or takes it back. mp_siparisOnayla turns a waiting order from the
 * *_TEMP tables into a permanent header with its detail and option rows, deleting each temp row
 * once it is copied, and mPaketTempSiparislerView lists those waiting orders. Each action reads
 * form fields, fills the shared islemSonucu and returns it through Ok; numbered Sonuc values tell
 * the caller which check stopped the action, and any exception gives 99.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Http;
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;

namespace TELVILIN.Controllers.PaketServis
{
    public partial class PaketServisController : ApiController
    {
        /// <summary>
        /// The result object every action here fills and returns. Each branch sets Sonuc,
        /// SonucObject and SonucMesaji itself.
        /// </summary>
        IslemSonucu islemSonucu = new IslemSonucu();

        #region HttpMethod
        [HttpPost]
        public IHttpActionResult KuryePaketTransferEt()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                // Only 0 runs the transfer branch; every other number, not just 1, runs the undo
                // branch.
                int iptalEt = int.Parse(HttpContext.Current.Request.Form.Get("iptal_et")); //0 TRANSFER İŞLEMİ ,1 GERİ ALMA İŞLEMİ

                islemSonucu.Sonuc = 0;

                // An order ID with no header answers 90 and changes nothing.
                TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();
                if (siparis != null)
                {
                    if (iptalEt == 0)
                    {
                        // An order that already holds a courier cari is refused with 91, so a
                        // second transfer has to follow an undo.
                        if (!siparis.TASIMAYI_ALAN_KURYE_CARI_ID.HasValue)
                        {
                            // The user is looked up by kullanici_id. A missing user answers 92 and
                            // leaves the order untouched.
                            TBL_KULLANICI kullanici =
                                new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID)
                                    .FirstOrDefault();
                            if (kullanici != null)
                            {
                                // The courier comes from the user's KURYE_CARIKART_ID, the handing
                                // user is recorded by ID, and the start time is the server's local
                                // DateTime.Now. The header is written only after all three are
                                // set.
                                siparis.TASIMAYI_ALAN_KURYE_CARI_ID = kullanici.KURYE_CARIKART_ID;
                                siparis.TASIMAYA_VEREN_KULLANICI_ID = kullanici.ID;
                                siparis.TASIMA_BASLAMA_SAATI = DateTime.Now;

                                new BLL_SIPARIS_BASLIK().Update(siparis);
                                islemSonucu.Sonuc = 1;
                                islemSonucu.SonucObject = null;
                                islemSonucu.SonucMesaji = "Transfer tamamlandı!";
                            }
                            else
                            {
                                islemSonucu.Sonuc = 92;
                                islemSonucu.SonucObject = null;
                                islemSonucu.SonucMesaji = "İşlem Tamamlanmadı! Aktarılacak kurye carisi bulunamadı. Lütfen tekrar deneyin.";
                            }
                        }
                        else
                        {
                            islemSonucu.Sonuc = 91;
                            islemSonucu.SonucObject = null;
                            islemSonucu.SonucMesaji = "İşlem Tamamlanmadı! Sipariş başka bir kuryeye aktarılmış olabilir. Lütfen tekrar deneyin.";
                        }
                    }
                    else
                    {
                        // The undo clears the same three fields without checking who made the
                        // transfer, or whether there was one, and still answers 1.
                        siparis.TASIMAYI_ALAN_KURYE_CARI_ID = null;
                        siparis.TASIMAYA_VEREN_KULLANICI_ID = null;
                        siparis.TASIMA_BASLAMA_SAATI = null;

                        new BLL_SIPARIS_BASLIK().Update(siparis);
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = null;
                        islemSonucu.SonucMesaji = "Transfer geri alındı!";
                    }

                }
                else
                {
                    islemSonucu.Sonuc = 90;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "İşlem Tamamlanmadı! Sipariş kapanmış olabilir. Lütfen tekrar deneyin.";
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

        [HttpGet]
        public IHttpActionResult mPaketTempSiparislerView()
        {
            try
            {
                islemSonucu.Sonuc = 1;
                // Takes no input: the list is whatever mPaketTempSiparisler returns.
                islemSonucu.SonucObject = new BLL_VIEW_SIPARIS_BASLIK_TEMP_MPAKET().mPaketTempSiparisler();

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult mp_siparisOnayla()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                int siparisBaslikTempID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_temp_id"));


                // The temp header is read before the transaction scope opens. A missing ID answers
                // 2. A second approval of the same temp ID gets 2 as well, because a successful
                // approval deletes the temp header.
                TBL_SIPARIS_BASLIK_TEMP tempSiparis = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == siparisBaslikTempID).FirstOrDefault();

                // Sipariş, satırları ve seçenekleri birlikte aktarılır; hata olursa hiçbiri kalmaz.
                using (TransactionScope scope = new TransactionScope())
                if (tempSiparis != null)
                {
                    // The new header copies the temp header's fields but fixes SIPARIS_DURUM_ID,
                    // SIPARIS_TIP and PAKET_SIPARIS_TURU. ACILIS_SAATI is the temp order's, while
                    // T_ISLEM_TARIHI is set to the approval time.
                    TBL_SIPARIS_BASLIK yeniSiparis = new TBL_SIPARIS_BASLIK();
                    yeniSiparis.ACILIS_SAATI = tempSiparis.ACILIS_SAATI;
                    yeniSiparis.AKTIF = tempSiparis.AKTIF;
                    yeniSiparis.ADRES_ID = tempSiparis.ADRES_ID;
                    yeniSiparis.BASLATAN_PERSONEL_ID = tempSiparis.BASLATAN_PERSONEL_ID;
                    yeniSiparis.CARI_ID = tempSiparis.CARI_ID;
                    yeniSiparis.GUN_TARIHI = tempSiparis.GUN_TARIHI;
                    yeniSiparis.KAYNAK_REF = tempSiparis.KAYNAK_REF;
                    yeniSiparis.KISI_SAYISI = tempSiparis.KISI_SAYISI;
                    yeniSiparis.SIPARIS_DURUM_ID = 1; //Onaylandı
                    yeniSiparis.SIPARIS_TIP = 2; //Paket
                    yeniSiparis.YS_ORDER_ID = tempSiparis.YS_ORDER_ID;
                    yeniSiparis.PAKET_ODEME_TIPI = tempSiparis.PAKET_ODEME_TIPI;
                    yeniSiparis.PAKET_SIPARIS_TURU = 1;
                    yeniSiparis.SIPARIS_ACIKLAMASI = tempSiparis.SIPARIS_ACIKLAMASI;

                    TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();

                    // The approving user is recorded when kullanici_id names an existing user;
                    // otherwise the user already on the temp header is kept.
                    if (kullanici != null)
                        yeniSiparis.T_ISLEMI_YAPAN_KULLANICI_ID = kullanici.ID;
                    else
                        yeniSiparis.T_ISLEMI_YAPAN_KULLANICI_ID = tempSiparis.T_ISLEMI_YAPAN_KULLANICI_ID;

                    yeniSiparis.T_ISLEM_TARIHI = DateTime.Now;

                    // The detail rows below read yeniSiparis.ID after this Add, so the header must
                    // be added first and Add must leave the new ID on the object.
                    new BLL_SIPARIS_BASLIK().Add(yeniSiparis);

                    // Detail rows are found by the temp header's ID. When there are none, the
                    // header is approved with no lines.
                    List<TBL_SIPARIS_DETAY_TEMP> tempDetayList = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == tempSiparis.ID).ToList();
                    if (tempDetayList.Count > 0)
                    {
                        foreach (TBL_SIPARIS_DETAY_TEMP tempDetay in tempDetayList)
                        {
                            TBL_SIPARIS_DETAY yeniDetay = new TBL_SIPARIS_DETAY();
                            // Each detail row is copied field by field under the new header. Its
                            // own ID is not copied, so the new row gets a fresh one.
                            yeniDetay.SIPARIS_ID = yeniSiparis.ID;
                            yeniDetay.ACIKLAMA = tempDetay.ACIKLAMA;
                            yeniDetay.AKTIF = tempDetay.AKTIF;
                            yeniDetay.ANA_BIRIM_DEGER = tempDetay.ANA_BIRIM_DEGER;
                            yeniDetay.BILDIRIM_DURUMU = tempDetay.BILDIRIM_DURUMU;
                            yeniDetay.BIRIM_DEGER = tempDetay.BIRIM_DEGER;
                            yeniDetay.BIRIM_FIYAT = tempDetay.BIRIM_FIYAT;
                            yeniDetay.BOLGE_ID = tempDetay.BOLGE_ID;
                            yeniDetay.BOLUM_ID = tempDetay.BOLUM_ID;
                            yeniDetay.CARI_ID = tempDetay.CARI_ID;
                            yeniDetay.DURUM_DEGISTIREN_KULLANICI_ID = tempDetay.DURUM_DEGISTIREN_KULLANICI_ID;
                            yeniDetay.DURUM_ID = tempDetay.DURUM_ID;
                            yeniDetay.HAZIRLANMA_TARIHI = tempDetay.HAZIRLANMA_TARIHI;
                            yeniDetay.HAZIR_SERVIS_DURUM = tempDetay.HAZIR_SERVIS_DURUM;
                            yeniDetay.ISLEMI_YAPAN_KULLANICI_ID = tempDetay.ISLEMI_YAPAN_KULLANICI_ID;
                            yeniDetay.ISLEM_TARIHI = tempDetay.ISLEM_TARIHI;
                            yeniDetay.KDV = tempDetay.KDV;
                            yeniDetay.MIKTAR = tempDetay.MIKTAR;
                            yeniDetay.RECETE_DURUMU = tempDetay.RECETE_DURUMU;
                            yeniDetay.SIPERIS_DETAY_TUR_ID = tempDetay.SIPERIS_DETAY_TUR_ID;
                            yeniDetay.TANIMLANAN_SURE = tempDetay.TANIMLANAN_SURE;
                            yeniDetay.TUTAR = tempDetay.TUTAR;
                            yeniDetay.URUN_BIRIM_ID = tempDetay.URUN_BIRIM_ID;
                            yeniDetay.URUN_SECENEGI = tempDetay.URUN_SECENEGI;
                            yeniDetay.YAZDIRMA_BILGISI = tempDetay.YAZDIRMA_BILGISI;

                            new BLL_SIPARIS_DETAY().Add(yeniDetay);

                            // Options are fetched by the temp detail's ID, and this must happen
                            // before that detail is deleted further down.
                            List<TBL_SIPARIS_DETAY_SECENEK_TEMP> tempSecenekList = new BLL_SIPARIS_DETAY_SECENEK_TEMP().GetAll(a => a.SIPARIS_DETAY_ID == tempDetay.ID).ToList();
                            if (tempSecenekList.Count > 0)
                            {
                                foreach (TBL_SIPARIS_DETAY_SECENEK_TEMP tempSecenek in tempSecenekList)
                                {
                                    TBL_SIPARIS_DETAY_SECENEK yeniSecenek = new TBL_SIPARIS_DETAY_SECENEK();
                                    // yeniDetay.ID comes from the Add of the detail row above, so
                                    // each option is added after its row.
                                    yeniSecenek.SIPARIS_DETAY_ID = yeniDetay.ID;
                                    yeniSecenek.AKTIF = tempSecenek.AKTIF;
                                    yeniSecenek.FIYAT = tempSecenek.FIYAT;
                                    yeniSecenek.OZELLIK_SECENEK_ID = tempSecenek.OZELLIK_SECENEK_ID;

                                    new BLL_SIPARIS_DETAY_SECENEK().Add(yeniSecenek);
                                    // Temp rows are removed child first: each option after its
                                    // copy is added, each detail after its options, and the header
                                    // last. A temp row is therefore deleted only after the rows
                                    // that point at it.
                                    new BLL_SIPARIS_DETAY_SECENEK_TEMP().Delete(tempSecenek);
                                }
                            }
                            new BLL_SIPARIS_DETAY_TEMP().Delete(tempDetay);
                        }
                    }

                    new BLL_SIPARIS_BASLIK_TEMP().Delete(tempSiparis);
                    // Complete is reached only after every copy and delete has succeeded. The
                    // scope is disposed when the if/else ends, so an exception thrown anywhere
                    // before this line leaves Complete uncalled, and the catch answers 99.
                    scope.Complete();

                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Sipariş İşleme Alındı !";
                }
                else
                {
                    // Sonuc 2 means no temp header has that ID.
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Sipariş kayıt edilemedi. Tekrar Deneyin.";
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
        #endregion
    }
}
