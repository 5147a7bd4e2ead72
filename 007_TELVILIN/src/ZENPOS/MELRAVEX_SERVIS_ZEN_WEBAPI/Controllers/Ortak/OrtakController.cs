/*
 * Web API POST actions read their inputs from the current request's form fields, read or change
 * order-detail and product-option data through the business-layer classes, and report back by
 * filling the controller's islemSonucu object. Every action returns it through Ok, so the HTTP
 * status is 200 and the outcome is carried in Sonuc, with 99 plus an Exception value on failure.
 * One action groups a product unit's option rows by option group. Two others copy an order-detail
 * row, either into another order or to split off part of its quantity under a new status. The last
 * lists an order's or a table's active details and can close the bill once nothing is left unpaid.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {
        /// <summary>
        /// Ürün Birim Bazlı Özellik Listesi
        /// </summary>
        /// <param name="urun_birim_id"> tbl_urun_birim tablosundaki urun_birim_id</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UrunBirimBazliOzellikListesi()
        {
            // Form parsing sits inside the try, so a missing or non-numeric urun_birim_id makes
            // int.Parse throw and the caller gets result 99 instead of an HTTP error.
            try
            {
                int urun_birim_id = int.Parse(HttpContext.Current.Request.Form.Get("urun_birim_id"));
                MELRAVEXEntities entity = new MELRAVEXEntities(BaseRepository.conStr);
                // The stored procedure returns one row per option choice of the product unit; all
                // grouping below is done in memory on this list.
                List<SP_URUN_BIRIM_OZELLIK_Result> list = entity.SP_URUN_BIRIM_OZELLIK(urun_birim_id).ToList();
                // The option ID comes from the first row only; with an empty list it stays -1, so
                // the lookup below searches for ID -1 and, when no row matches, ozellik is null
                // and zero limits are sent.
                int iOzellikID = -1;
                if (list.Count > 0)
                {
                    iOzellikID = int.Parse(list.FirstOrDefault().OZELLIK_ID.ToString());
                }
                TBL_OZELLIK ozellik = new BLL_OZELLIK().GetAll(a => a.ID == iOzellikID).FirstOrDefault();

                // Remembers one row per option group already emitted, so each group id produces
                // exactly one entry in returnList.
                List<SP_URUN_BIRIM_OZELLIK_Result> prmList = new List<SP_URUN_BIRIM_OZELLIK_Result>();
                List<UrunBirimOzellikEnt> returnList = new List<UrunBirimOzellikEnt>();
                // The first entry of returnList is always a pseudo group with ID -1 holding the
                // rows that have no group id; it is added even when that list is empty.
                UrunBirimOzellikEnt ubo = new UrunBirimOzellikEnt();
                OzellikGrupEnt gr = new OzellikGrupEnt();
                gr.ID = -1;
                gr.ADI = "Gruplanmamış Seçenekler";
                ubo.GrupListesi = gr;
                ubo.OzellikSecenekListesi = list.Where(a => !a.OZELLIK_GRUP_ID.HasValue).ToList();
                returnList.Add(ubo);

                List<SP_URUN_BIRIM_OZELLIK_Result> ListOzellikGrup = list.Where(a => a.OZELLIK_GRUP_ID.HasValue).ToList();
                foreach (var item in ListOzellikGrup)
                {
                    if (item.OZELLIK_GRUP_ID.HasValue)
                    {
                        // Linear scan of the groups seen so far; for rows with group ids 5, 7, 5
                        // the result gets groups 5 and 7 in first-seen order and the second 5 is
                        // skipped.
                        bool prmControl = false;
                        foreach (var itemPrm in prmList)
                        {
                            if (itemPrm.OZELLIK_GRUP_ID == item.OZELLIK_GRUP_ID)
                            {
                                prmControl = true;
                            }
                        }
                        if (!prmControl)
                        {
                            prmList.Add(item);
                            UrunBirimOzellikEnt returnItem = new UrunBirimOzellikEnt();
                            OzellikGrupEnt grp = new OzellikGrupEnt();
                            // The nullable group id is turned into an int through its string form;
                            // it is known to have a value because of the HasValue check above.
                            grp.ID = int.Parse(item.OZELLIK_GRUP_ID.ToString());
                            grp.ADI = item.OZELLIK_GRUP_ADI;
                            returnItem.GrupListesi = grp;
                            // Collects every row of the full list with this group id, in
                            // stored-procedure order, not just the row that first introduced the
                            // group.
                            returnItem.OzellikSecenekListesi = list.Where(a => a.OZELLIK_GRUP_ID == grp.ID).ToList();
                            returnList.Add(returnItem);
                        }
                    }
                }
                islemSonucu.Sonuc = 1;
                // The flat list is sorted by OZELLIK_SECENEK_SIRA; OrderBy is lazy, so the sort
                // runs when the result is serialized, while SonucObject_1 keeps the grouped
                // entries in the order built above.
                islemSonucu.SonucObject = list.OrderBy(a => a.OZELLIK_SECENEK_SIRA);
                islemSonucu.SonucObject_1 = returnList;
                // SonucMesaji_1 carries a JSON string, not an object, with SECENEK, MAX_SECENEK
                // and MIN_SECENEK; all three are 0 when no option record was found.
                if (ozellik != null)
                {
                    var model = new { SECENEK = ozellik.SECENEK, MAX_SECENEK = ozellik.MAX_SECENEK, MIN_SECENEK = ozellik.MIN_SECENEK };
                    islemSonucu.SonucMesaji_1 = JsonConvert.SerializeObject(model);
                }
                else
                {
                    var model = new { SECENEK = 0, MAX_SECENEK = 0, MIN_SECENEK = 0 };
                    islemSonucu.SonucMesaji_1 = JsonConvert.SerializeObject(model);
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // The exception object itself is stored, so whatever the serializer emits for it
                // is what the client sees.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// OPS Aktarma Sonrası Sipariş Detay Oluştur
        /// </summary>
        /// <param name="siparisDetayID"> tbl_siparis_detay tablosundaki id</param>
        /// <param name="siparisID"> tbl_siparis_baslik tablosundaki id</param>
        /// <param name="miktar"> miktar</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult OpAktarmaSonrasiSiparisDetayOlurstur()
        {
            try
            {
                // siparis_detay_id names the row to copy and siparis_id the order that receives
                // the copy.
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int siparisListesiId = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                // The amount is parsed with the invariant culture, so the client must send a dot
                // as decimal separator, e.g. "2.5" gives 2.5; "2,5" throws and ends as 99.
                double miktar = double.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_yeni_miktar"), System.Globalization.CultureInfo.InvariantCulture);
                // The source row is only read; this action never updates or deletes it.
                TBL_SIPARIS_DETAY siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                if (siparisDetay != null)
                {
                    // The copy is built field by field, so a column added to TBL_SIPARIS_DETAY is
                    // not carried over unless a line is added here.
                    TBL_SIPARIS_DETAY returnSiparisDetay = new TBL_SIPARIS_DETAY();
                    returnSiparisDetay.ACIKLAMA = siparisDetay.ACIKLAMA;
                    returnSiparisDetay.AKTIF = siparisDetay.AKTIF;
                    returnSiparisDetay.ANA_BIRIM_DEGER = siparisDetay.ANA_BIRIM_DEGER;
                    returnSiparisDetay.BILDIRIM_DURUMU = siparisDetay.BILDIRIM_DURUMU;
                    returnSiparisDetay.BIRIM_DEGER = siparisDetay.BIRIM_DEGER;
                    returnSiparisDetay.BIRIM_FIYAT = siparisDetay.BIRIM_FIYAT;
                    returnSiparisDetay.BOLGE_ID = siparisDetay.BOLGE_ID;
                    returnSiparisDetay.BOLUM_ID = siparisDetay.BOLUM_ID;
                    returnSiparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID;
                    returnSiparisDetay.DURUM_ID = siparisDetay.DURUM_ID;
                    returnSiparisDetay.FIRMA_KODU = siparisDetay.FIRMA_KODU;
                    returnSiparisDetay.HAZIRLANMA_TARIHI = siparisDetay.HAZIRLANMA_TARIHI;
                    returnSiparisDetay.HAZIR_SERVIS_DURUM = siparisDetay.HAZIR_SERVIS_DURUM;
                    returnSiparisDetay.ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.ISLEMI_YAPAN_KULLANICI_ID;
                    returnSiparisDetay.ISLEM_TARIHI = siparisDetay.ISLEM_TARIHI;
                    returnSiparisDetay.KDV = siparisDetay.KDV;
                    // MIKTAR comes from the request, not from the source row, so the copy can hold
                    // a different quantity.
                    returnSiparisDetay.MIKTAR = miktar;
                    returnSiparisDetay.NFC_ID = siparisDetay.NFC_ID;
                    returnSiparisDetay.SATIR_OZEL_ACIKLAMA = siparisDetay.SATIR_OZEL_ACIKLAMA;
                    returnSiparisDetay.OZEL_ALAN_1 = siparisDetay.OZEL_ALAN_1;
                    returnSiparisDetay.OZEL_ALAN_2 = siparisDetay.OZEL_ALAN_2;
                    returnSiparisDetay.OZEL_ALAN_3 = siparisDetay.OZEL_ALAN_3;
                    returnSiparisDetay.OZEL_ALAN_4 = siparisDetay.OZEL_ALAN_4;
                    returnSiparisDetay.OZEL_ALAN_5 = siparisDetay.OZEL_ALAN_5;
                    returnSiparisDetay.RECETE_DURUMU = siparisDetay.RECETE_DURUMU;
                    returnSiparisDetay.RF_ID = siparisDetay.RF_ID;
                    returnSiparisDetay.SATIS_FISINE_ISLENDI = siparisDetay.SATIS_FISINE_ISLENDI;
                    returnSiparisDetay.SENK_DURUMU = siparisDetay.SENK_DURUMU;
                    returnSiparisDetay.SENK_KODU = siparisDetay.SENK_KODU;
                    returnSiparisDetay.SERVIS_TARIHI = siparisDetay.SERVIS_TARIHI;
                    // SILINME_TARIHI is set to the current time instead of being copied.
                    returnSiparisDetay.SILINME_TARIHI = DateTime.Now;
                    // The copy is attached to the requested order, which is what moves the line to
                    // another order.
                    returnSiparisDetay.SIPARIS_ID = siparisListesiId;
                    returnSiparisDetay.TUTAR = siparisDetay.TUTAR;
                    returnSiparisDetay.T_ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.T_ISLEMI_YAPAN_KULLANICI_ID;
                    returnSiparisDetay.T_ISLEM_TARIHI = siparisDetay.T_ISLEM_TARIHI;
                    returnSiparisDetay.URETIM_FISINE_ISLENDI = siparisDetay.URETIM_FISINE_ISLENDI;
                    returnSiparisDetay.URUN_BIRIM_ID = siparisDetay.URUN_BIRIM_ID;
                    returnSiparisDetay.URUN_SECENEGI = siparisDetay.URUN_SECENEGI;
                    returnSiparisDetay.YAZDIRMA_BILGISI = siparisDetay.YAZDIRMA_BILGISI;
                    // Inserts the copy; nothing else is written by this action.
                    new BLL_SIPARIS_DETAY().Add(returnSiparisDetay);

                    islemSonucu.Sonuc = 1;
                    return Ok(islemSonucu);
                }
                else
                {
                    islemSonucu.Sonuc = 99;
                    // For an unknown detail id the Exception member gets a plain message string
                    // rather than an exception object.
                    islemSonucu.Exception = "İşlem Hatası";
                    return Ok(islemSonucu);
                }
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// OPS Sipariş detay durum değiştirme
        /// </summary>
        /// <param name="siparisDetayID"> tbl_siparis_detay tablosundaki id</param>
        /// <param name="kullaniciID"> tbl_kullanici tablosundaki id</param>
        /// <param name="miktar"> miktar</param>
        /// <param name="durumId"> sipariş durum id</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult OpSiparisDetayDurumDegistir()
        {
            try
            {
                long siparisDetayID = long.Parse(HttpContext.Current.Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");
                double miktar = double.Parse(HttpContext.Current.Request.Form.Get("girilen_miktar"), System.Globalization.CultureInfo.InvariantCulture);
                // The requested operation type doubles as the new DURUM_ID; a value over 255 fails
                // byte.Parse and is reported as 99.
                byte islemTipi = byte.Parse(HttpContext.Current.Request.Form.Get("yapilacak_islem_tipi"));
                TBL_SIPARIS_DETAY siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                if (siparisDetay != null)
                {
                    #region İptal ,ikram,fire
                    // Type 21 goes to the second region, which only changes print and note fields;
                    // every other type is applied as a status change on all or part of the
                    // quantity.
                    if (islemTipi != 21)
                    {
                        // Remaining quantity after the operation, e.g. stored 5 and entered 2
                        // gives 3; it is null when MIKTAR is null.
                        double? yeniMiktar = siparisDetay.MIKTAR - miktar;
                        //girilen miktar siparis detaydaki miktara eşitse sadece işlem yapıcak
                        if (miktar == siparisDetay.MIKTAR)
                        {
                            // When the whole quantity is affected the existing row changes status
                            // in place and is saved before the type-specific steps below.
                            siparisDetay.DURUM_ID = islemTipi;
                            siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                            siparisDetay.SATIR_OZEL_ACIKLAMA = aciklama;
                            new BLL_SIPARIS_DETAY().Update(siparisDetay);
                            islemSonucu.Sonuc = 1;
                            // For type 4, a row whose BOLGE_ID is -100 is deleted right after
                            // being updated; otherwise YAZDIRMA_BILGISI is reset to 0 unless
                            // HAZIR_SERVIS_DURUM is 2.
                            if (islemTipi == 4)
                            {
                                if (siparisDetay.BOLGE_ID != -100)
                                {
                                    if (siparisDetay.HAZIR_SERVIS_DURUM != 2)
                                    {
                                        siparisDetay.YAZDIRMA_BILGISI = 0;
                                        new BLL_SIPARIS_DETAY().Update(siparisDetay);
                                        islemSonucu.Sonuc = 1;
                                    }
                                }
                                else
                                {
                                    new BLL_SIPARIS_DETAY().Delete(siparisDetay);
                                    islemSonucu.Sonuc = 1;
                                }
                            }

                            if (islemTipi == 2)
                            {
                                // SingleOrDefault throws on more than one match, and a missing
                                // unit or product causes a null dereference; either ends as 99,
                                // but the status change saved above stays.
                                var urun_birim = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetay.URUN_BIRIM_ID).SingleOrDefault();
                                var urun = new BLL_URUN().GetAll(a => a.ID == urun_birim.URUN_ID).SingleOrDefault();
                                islemSonucu.Sonuc = 1;
                                // Only products with URUN_TIP 12 send this detail's view rows to
                                // PerakendeSatisFisiEkle.
                                if (urun.URUN_TIP == 12)
                                {
                                    List<VW_SIPARIS_DETAY> paket_detay = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetay.ID).ToList();
                                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(paket_detay, true, 0);
                                }
                            }
                        }
                        else if (miktar > 0 && miktar < siparisDetay.MIKTAR)
                        {
                            // Partial case, the entered amount strictly between 0 and the stored
                            // one, e.g. stored 5, entered 2: a new row with MIKTAR 2 gets the new
                            // status and the original keeps 3.
                            if (yeniMiktar > 0)
                            {
                                //işlem görecek miktar için sipariş detaydaki kaydı kopyalıyoruz
                                TBL_SIPARIS_DETAY islemGorenSiparis = new TBL_SIPARIS_DETAY();
                                islemGorenSiparis.ACIKLAMA = siparisDetay.ACIKLAMA;
                                islemGorenSiparis.AKTIF = siparisDetay.AKTIF;
                                islemGorenSiparis.ANA_BIRIM_DEGER = siparisDetay.ANA_BIRIM_DEGER;
                                islemGorenSiparis.BILDIRIM_DURUMU = siparisDetay.BILDIRIM_DURUMU;
                                islemGorenSiparis.BIRIM_DEGER = siparisDetay.BIRIM_DEGER;
                                islemGorenSiparis.BIRIM_FIYAT = siparisDetay.BIRIM_FIYAT;
                                islemGorenSiparis.BOLGE_ID = siparisDetay.BOLGE_ID;
                                islemGorenSiparis.BOLUM_ID = siparisDetay.BOLUM_ID;
                                // The split-off row takes the requesting user and the operation
                                // type, while every other copied field comes from the original.
                                islemGorenSiparis.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                                islemGorenSiparis.DURUM_ID = islemTipi;
                                islemGorenSiparis.FIRMA_KODU = siparisDetay.FIRMA_KODU;
                                islemGorenSiparis.HAZIRLANMA_TARIHI = siparisDetay.HAZIRLANMA_TARIHI;
                                islemGorenSiparis.HAZIR_SERVIS_DURUM = siparisDetay.HAZIR_SERVIS_DURUM;
                                islemGorenSiparis.ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.ISLEMI_YAPAN_KULLANICI_ID;
                                islemGorenSiparis.ISLEM_TARIHI = siparisDetay.ISLEM_TARIHI;
                                islemGorenSiparis.KDV = siparisDetay.KDV;
                                islemGorenSiparis.MIKTAR = miktar;
                                islemGorenSiparis.NFC_ID = siparisDetay.NFC_ID;
                                islemGorenSiparis.OZEL_ALAN_2 = siparisDetay.OZEL_ALAN_2;
                                islemGorenSiparis.OZEL_ALAN_3 = siparisDetay.OZEL_ALAN_3;
                                islemGorenSiparis.OZEL_ALAN_4 = siparisDetay.OZEL_ALAN_4;
                                islemGorenSiparis.OZEL_ALAN_5 = siparisDetay.OZEL_ALAN_5;
                                islemGorenSiparis.RECETE_DURUMU = siparisDetay.RECETE_DURUMU;
                                islemGorenSiparis.RF_ID = siparisDetay.RF_ID;
                                islemGorenSiparis.SATIS_FISINE_ISLENDI = siparisDetay.SATIS_FISINE_ISLENDI;
                                islemGorenSiparis.SENK_DURUMU = siparisDetay.SENK_DURUMU;
                                islemGorenSiparis.SENK_KODU = siparisDetay.SENK_KODU;
                                islemGorenSiparis.SERVIS_TARIHI = siparisDetay.SERVIS_TARIHI;
                                islemGorenSiparis.SILINME_TARIHI = DateTime.Now;
                                islemGorenSiparis.SIPARIS_ID = siparisDetay.SIPARIS_ID;
                                islemGorenSiparis.TUTAR = siparisDetay.TUTAR;
                                islemGorenSiparis.T_ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.T_ISLEMI_YAPAN_KULLANICI_ID;
                                islemGorenSiparis.T_ISLEM_TARIHI = siparisDetay.T_ISLEM_TARIHI;
                                islemGorenSiparis.URETIM_FISINE_ISLENDI = siparisDetay.URETIM_FISINE_ISLENDI;
                                islemGorenSiparis.URUN_BIRIM_ID = siparisDetay.URUN_BIRIM_ID;
                                islemGorenSiparis.URUN_SECENEGI = siparisDetay.URUN_SECENEGI;
                                islemGorenSiparis.UYGULANACAK_INDIRIM_TUTARI = siparisDetay.UYGULANACAK_INDIRIM_TUTARI;
                                // The request's note goes onto the split-off row only; the
                                // original keeps its own SATIR_OZEL_ACIKLAMA.
                                islemGorenSiparis.SATIR_OZEL_ACIKLAMA = aciklama;
                                // When HAZIR_SERVIS_DURUM is 2, neither YAZDIRMA_BILGISI nor
                                // OZEL_ALAN_1 is set on the new row; otherwise OZEL_ALAN_1 records
                                // both amounts, e.g. "Eski Miktar =5. Yeni Miktar = 3", formatted
                                // in the current culture.
                                if (siparisDetay.HAZIR_SERVIS_DURUM != 2)
                                {
                                    islemGorenSiparis.YAZDIRMA_BILGISI = 0;
                                    islemGorenSiparis.OZEL_ALAN_1 = "Eski Miktar =" + siparisDetay.MIKTAR.ToString() + ". Yeni Miktar = " + yeniMiktar.ToString();
                                }
                                // The row must be added before the view query below, because that
                                // query uses the ID the new row has after Add.
                                new BLL_SIPARIS_DETAY().Add(islemGorenSiparis);
                                if (islemTipi == 2)
                                {
                                    List<VW_SIPARIS_DETAY> paket_detay = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.ID == islemGorenSiparis.ID).ToList();

                                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(paket_detay, true, 0);
                                }
                                //siparis detaydaki miktarı kalan miktara düşürüyoruz
                                siparisDetay.MIKTAR = yeniMiktar;
                                // The original row is reduced to the remaining amount only after
                                // the new row is saved.
                                new BLL_SIPARIS_DETAY().Update(siparisDetay);
                                islemSonucu.Sonuc = 1;
                            }
                        }
                        // A negative amount sets result 2 only when the stored MIKTAR is even
                        // lower; an entered amount of zero, above the stored one, or negative but
                        // not below it writes nothing and leaves Sonuc unassigned here.
                        if (miktar < 0)
                        {
                            if (miktar > siparisDetay.MIKTAR)
                            {
                                islemSonucu.Sonuc = 2;
                            }
                        }
                    }
                    #endregion iptal,ikram,fire işlemleri
                    #region Adisyona İşlendi
                    else
                    {
                        // For type 21 the note is saved and YAZDIRMA_BILGISI is reset to 0 unless
                        // HAZIR_SERVIS_DURUM is 2, and only then is Sonuc set to 1.
                        if (siparisDetay.HAZIR_SERVIS_DURUM != 2)
                        {
                            siparisDetay.SATIR_OZEL_ACIKLAMA = aciklama;
                            siparisDetay.YAZDIRMA_BILGISI = 0;
                            new BLL_SIPARIS_DETAY().Update(siparisDetay);
                            islemSonucu.Sonuc = 1;
                        }
                        // This Update runs in both cases, so a row with HAZIR_SERVIS_DURUM 2 is
                        // saved unchanged and Sonuc is not assigned.
                        new BLL_SIPARIS_DETAY().Update(siparisDetay);
                    }
                    #endregion Adisyona işle
                }
                // When the detail id is not found nothing is written and Sonuc is not assigned
                // before returning.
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
        /// OPS Sipariş Id göre Sipariş Detay Listesi
        /// </summary>
        /// <param name="siparisID"> tbl_siparis_baslik tablosundaki id</param>
        /// <param name="kullaniciID"> tbl_kullanici tablosundaki id</param>
        /// <param name="masaID"> tbl_masalar tablosundaki id</param>
        /// <param name="siparisBaslikDurumID"> tbl_siparis_baslik tablosundaki durum id</param>
        /// <param name="siparisTip"> sipariş tipi</param>
        /// <param name="islemTip"> işlem tipi</param>
        /// <returns></returns>
        [HttpPost]

        public IHttpActionResult OpSiparisDetaySiparisBazli()
        {
            try
            {
                // siparis_id, masa_id and siparis_baslik_durum_id are required; kullanici_id,
                // siparis_tip and islem_tip fall back to -1, 1 and 1 when absent.
                int siparisID = int.Parse(HttpContext.Current.Request.Form.Get("siparis_id"));
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                }
                int masaID = int.Parse(HttpContext.Current.Request.Form.Get("masa_id"));
                byte siparisBaslikDurumID = byte.Parse(HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int siparisTip = 1;
                if (HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparisTip = int.Parse(HttpContext.Current.Request.Form.Get("siparis_tip"));
                }
                int islem_tip = 1; //1 == Sipariş Sorgula 2== hesap al
                if (HttpContext.Current.Request.Form.Get("islem_tip") != null)
                {
                    islem_tip = int.Parse(HttpContext.Current.Request.Form.Get("islem_tip"));
                }
                // Becomes the returned Sonuc; it stays 1 unless the unpaid total below is zero or
                // less.
                int hesapKapatmaDurum = 1;
                List<VW_SIPARIS_DETAY> siparisDetayView = new List<VW_SIPARIS_DETAY>();
                List<VW_SIPARIS_DETAY> siparisDetayViewIkramIade = new List<VW_SIPARIS_DETAY>();
                // An order id of -1 switches from order-based to table-based lookup by masaID, for
                // both the main list and the ikram/iade list.
                if (siparisID != -1)
                {
                    siparisDetayView = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);
                    siparisDetayViewIkramIade = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDIkramIade(siparisID);
                }
                else
                {
                    siparisDetayView = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                    siparisDetayViewIkramIade = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylariIkramIade(masaID);
                }
                // Unpaid quantity summed over the main list only, e.g. rows (MIKTAR 3, paid 1) and
                // (2, paid 2) give 2; an empty list gives 0, and a null MIKTAR throws and ends as
                // 99.
                double dLastMiktar = siparisDetayView.Select(a => a.MIKTAR.Value - a.ODENEN_MIKTAR).Sum();
                if (dLastMiktar <= 0)
                {
                    // With nothing left unpaid, order types 1, 3 and 4 close the bill only when
                    // islem_tip is 2; any other order type returns 2 without closing anything.
                    if (siparisTip == 1 || siparisTip == 3 || siparisTip == 4)
                    {
                        if (islem_tip == 2)
                        {
                            IslemSonucu sonuc = new BLL_SIPARIS_BASLIK().HesabiKapat(siparisID, masaID, kullaniciID, 1, 0, siparisBaslikDurumID, 1, -1);
                            // The closing result is shifted up by one, e.g. HesabiKapat returning
                            // 1 makes this action return 2.
                            hesapKapatmaDurum = sonuc.Sonuc + 1;
                        }
                        else
                        {
                            hesapKapatmaDurum = 1;
                        }
                    }
                    else
                    {
                        hesapKapatmaDurum = 2;
                    }
                }
                islemSonucu.Sonuc = hesapKapatmaDurum;
                // The unpaid total goes back as a string formatted in the current culture, next to
                // both detail lists.
                islemSonucu.SonucMesaji = dLastMiktar.ToString();
                islemSonucu.SonucObject = siparisDetayView;
                islemSonucu.SonucObject_1 = siparisDetayViewIkramIade;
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
