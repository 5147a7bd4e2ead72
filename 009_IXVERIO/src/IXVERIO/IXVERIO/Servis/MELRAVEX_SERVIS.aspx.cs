/*
 * Exposes order-line operations as script-callable web methods. Each method reads its inputs from
 * posted form fields, changes order detail, product, order header or stock-line rows through the
 * BLL_ classes, and writes an IslemSonucu object to the response as indented JSON. Every method
 * fetches a row by ID, edits or copies it, and saves it with Update or Add on a fresh BLL
 * instance, so calls share no state. Sonuc is 1 on success, and 99 with the caught exception
 * attached on failure, so parse errors, missing rows and data errors reach the client as that
 * JSON. Closing an account hands the closing to BLL_SIPARIS_BASLIK.HesabiKapat and then builds
 * production and retail sales slips from the closed orders.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using ZEN_DAL;
using ZEN_DAL.Model;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {

        /// <summary>
        /// Adds a batch of order lines posted as JSON in siparis_detaylari_json, raises the rating
        /// of each line's product, saves any chosen options per line, then stamps the order header;
        /// on success it echoes the deserialized input list back in SonucObject.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpPerakendeAraSatis()
        {
            // Saves are issued one by one inside the loop and nothing in this method undoes them,
            // so an exception on the third line leaves the first two lines, their rating changes
            // and options stored while the client receives Sonuc 99.
            try
            {
                MELRAVEXEntities ent = new MELRAVEXEntities(BaseRepository.conStr);
                IslemSonucu islemSonucu = new IslemSonucu();

                // Malformed JSON throws here and lands in the catch before anything is written to
                // the database.
                List<SiparisDetayVeSecenekleri> siparisDetayList = JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(Request.Form.Get("siparis_detaylari_json"));
                List<TBL_SIPARIS_DETAY> tBL_SIPARIS_DETAY_List = new List<TBL_SIPARIS_DETAY>();
                int ub_urunid = -1;
                // -1 means no line seen yet; after the loop siparisBaslikID holds the SIPARIS_ID
                // of the last line, and an empty list leaves it at -1 so the header update is
                // skipped.
                int siparisBaslikID = -1;
                foreach (SiparisDetayVeSecenekleri siparisDetayView in siparisDetayList)
                {
                    TBL_SIPARIS_DETAY tBL_SIPARIS_DETAY = new TBL_SIPARIS_DETAY();
                    // SIPARIS_ID.Value throws for a line without an order ID; only the last line's
                    // order ID reaches the header update, so lines for other orders leave their
                    // headers unstamped.
                    siparisBaslikID = siparisDetayView.SIPARIS_ID.Value;

                    tBL_SIPARIS_DETAY.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    tBL_SIPARIS_DETAY.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    tBL_SIPARIS_DETAY.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;
                    tBL_SIPARIS_DETAY.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    // New lines start with HAZIR_SERVIS_DURUM, DURUM_ID and BILDIRIM_DURUMU at 0
                    // and YAZDIRMA_BILGISI at 1, whatever the client sent for them.
                    tBL_SIPARIS_DETAY.HAZIR_SERVIS_DURUM = (byte)0;
                    tBL_SIPARIS_DETAY.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    tBL_SIPARIS_DETAY.KDV = siparisDetayView.KDV;
                    tBL_SIPARIS_DETAY.MIKTAR = siparisDetayView.MIKTAR;
                    tBL_SIPARIS_DETAY.SIPARIS_ID = siparisDetayView.SIPARIS_ID;
                    tBL_SIPARIS_DETAY.TUTAR = siparisDetayView.TUTAR;
                    tBL_SIPARIS_DETAY.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;

                    // The unit row is looked up only to reach its product; if no unit matches,
                    // FirstOrDefault returns null and the next line throws, ending the batch with
                    // Sonuc 99 and this line unsaved.
                    TBL_URUN_BIRIM tBL_URUN_BIRIM = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = tBL_URUN_BIRIM.URUN_ID.Value;

                    TBL_URUN tBL_URUN = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();

                    // A missing rating counts as 1, so the first sale stores 2, while a stored 5
                    // becomes 6; the product update happens before the line itself is added.
                    long tmp = tBL_URUN.RATING.HasValue ? tBL_URUN.RATING.Value : 1;
                    tBL_URUN.RATING = tmp + 1;
                    new BLL_URUN().Update(tBL_URUN);

                    tBL_SIPARIS_DETAY.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    tBL_SIPARIS_DETAY.YAZDIRMA_BILGISI = 1;
                    tBL_SIPARIS_DETAY.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    tBL_SIPARIS_DETAY.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    tBL_SIPARIS_DETAY.DURUM_ID = 0;

                    tBL_SIPARIS_DETAY.ISLEM_TARIHI = DateTime.Now;// Zaman sunucu gelebilir o yüzden burda gönderilmesi gerek

                    tBL_SIPARIS_DETAY.BILDIRIM_DURUMU = 0;

                    // The option rows below read tBL_SIPARIS_DETAY.ID right after this call, so
                    // they link to the new line only if Add fills in the generated key on the
                    // entity.
                    new BLL_SIPARIS_DETAY().Add(tBL_SIPARIS_DETAY);

                    // An empty string means no options; otherwise each option item becomes one
                    // TBL_SIPARIS_DETAY_SECENEK row carrying its own price and option ID.
                    if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                    {
                        List<SP_URUN_BIRIM_OZELLIK_Result> seceneklerList = JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);

                        foreach (SP_URUN_BIRIM_OZELLIK_Result item in seceneklerList)
                        {
                            TBL_SIPARIS_DETAY_SECENEK tBL_SIPARIS_DETAY_SECENEK = new TBL_SIPARIS_DETAY_SECENEK();
                            tBL_SIPARIS_DETAY_SECENEK.FIYAT = item.OZELLIK_SECENEK_FIYAT;
                            tBL_SIPARIS_DETAY_SECENEK.OZELLIK_SECENEK_ID = item.OZELLIK_SECENEK_ID;
                            tBL_SIPARIS_DETAY_SECENEK.SIPARIS_DETAY_ID = tBL_SIPARIS_DETAY.ID;

                            new BLL_SIPARIS_DETAY_SECENEK().Add(tBL_SIPARIS_DETAY_SECENEK);

                        }

                    }
                }
                // T_ISLEM_TARIHI is set once per batch, not per line; if the header ID matches no
                // row, sb_ is null and the update throws after all lines are already saved.
                if (siparisBaslikID != -1)
                {
                    TBL_SIPARIS_BASLIK sb_ = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                    sb_.T_ISLEM_TARIHI = DateTime.Now;
                    new BLL_SIPARIS_BASLIK().Update(sb_);
                }


                // The response carries the input objects as received, not the saved entities, so
                // keys generated by Add are not part of it.
                islemSonucu.SonucObject = siparisDetayList;
                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Sets a new unit price on one order line; only BIRIM_FIYAT is written and TUTAR keeps its
        /// stored value. The invariant culture makes "12.50" give 12.5 on any server, while "12,50"
        /// is read with the comma as a group separator and gives 1250.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetayBirimFiyatGuncelle()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                decimal siparisDetayBirimFiyat = decimal.Parse(Request.Form.Get("siparis_detay_yeni_birim_fiyat"), CultureInfo.InvariantCulture);


                IslemSonucu islemSonucu = new IslemSonucu();

                // An unknown ID makes FirstOrDefault return null and the assignment throw, which
                // is reported as Sonuc 99.
                TBL_SIPARIS_DETAY tBL_SIPARIS_DETAY = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                tBL_SIPARIS_DETAY.BIRIM_FIYAT = siparisDetayBirimFiyat;
                new BLL_SIPARIS_DETAY().Update(tBL_SIPARIS_DETAY);

                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Creates a copy of an existing order line under the order given in siparis_id with a new
        /// quantity, copying the other listed fields from the source; the source line itself is not
        /// changed here.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpAktarmaSonrasiSiparisDetayOlurstur()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                int siparisID = int.Parse(Request.Form.Get("siparis_id"));
                // Quantity is a double parsed with the invariant culture, so "1.5" means one and a
                // half regardless of server settings.
                double siparisDetayMiktar = double.Parse(Request.Form.Get("siparis_detay_yeni_miktar"), CultureInfo.InvariantCulture);

                IslemSonucu islemSonucu = new IslemSonucu();

                TBL_SIPARIS_DETAY tBL_SIPARIS_DETAY = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                // When no line has the given ID, neither this branch nor the catch writes to the
                // response, so the client gets an empty body rather than a Sonuc value.
                if (tBL_SIPARIS_DETAY != null)
                {

                    // ID is not copied, so Add creates a separate row; any field not assigned
                    // below keeps its default on the new entity.
                    TBL_SIPARIS_DETAY newTBL_SIPARIS_DETAY = new TBL_SIPARIS_DETAY();

                    newTBL_SIPARIS_DETAY.ACIKLAMA = tBL_SIPARIS_DETAY.ACIKLAMA;
                    newTBL_SIPARIS_DETAY.AKTIF = tBL_SIPARIS_DETAY.AKTIF;
                    newTBL_SIPARIS_DETAY.ANA_BIRIM_DEGER = tBL_SIPARIS_DETAY.ANA_BIRIM_DEGER;
                    newTBL_SIPARIS_DETAY.BILDIRIM_DURUMU = tBL_SIPARIS_DETAY.BILDIRIM_DURUMU;
                    newTBL_SIPARIS_DETAY.BIRIM_DEGER = tBL_SIPARIS_DETAY.BIRIM_DEGER;
                    newTBL_SIPARIS_DETAY.BIRIM_FIYAT = tBL_SIPARIS_DETAY.BIRIM_FIYAT;
                    newTBL_SIPARIS_DETAY.BOLGE_ID = tBL_SIPARIS_DETAY.BOLGE_ID;
                    newTBL_SIPARIS_DETAY.BOLUM_ID = tBL_SIPARIS_DETAY.BOLUM_ID;
                    newTBL_SIPARIS_DETAY.DURUM_DEGISTIREN_KULLANICI_ID = tBL_SIPARIS_DETAY.DURUM_DEGISTIREN_KULLANICI_ID;
                    newTBL_SIPARIS_DETAY.DURUM_ID = tBL_SIPARIS_DETAY.DURUM_ID;
                    newTBL_SIPARIS_DETAY.FIRMA_KODU = tBL_SIPARIS_DETAY.FIRMA_KODU;
                    newTBL_SIPARIS_DETAY.HAZIRLANMA_TARIHI = tBL_SIPARIS_DETAY.HAZIRLANMA_TARIHI;
                    newTBL_SIPARIS_DETAY.HAZIR_SERVIS_DURUM = tBL_SIPARIS_DETAY.HAZIR_SERVIS_DURUM;
                    newTBL_SIPARIS_DETAY.ISLEMI_YAPAN_KULLANICI_ID = tBL_SIPARIS_DETAY.ISLEMI_YAPAN_KULLANICI_ID;
                    newTBL_SIPARIS_DETAY.ISLEM_TARIHI = tBL_SIPARIS_DETAY.ISLEM_TARIHI;
                    newTBL_SIPARIS_DETAY.KDV = tBL_SIPARIS_DETAY.KDV;
                    newTBL_SIPARIS_DETAY.MIKTAR = siparisDetayMiktar;
                    newTBL_SIPARIS_DETAY.NFC_ID = tBL_SIPARIS_DETAY.NFC_ID;
                    newTBL_SIPARIS_DETAY.OZEL_ALAN_1 = tBL_SIPARIS_DETAY.OZEL_ALAN_1;
                    newTBL_SIPARIS_DETAY.OZEL_ALAN_2 = tBL_SIPARIS_DETAY.OZEL_ALAN_2;
                    newTBL_SIPARIS_DETAY.OZEL_ALAN_3 = tBL_SIPARIS_DETAY.OZEL_ALAN_3;
                    newTBL_SIPARIS_DETAY.OZEL_ALAN_4 = tBL_SIPARIS_DETAY.OZEL_ALAN_4;
                    newTBL_SIPARIS_DETAY.OZEL_ALAN_5 = tBL_SIPARIS_DETAY.OZEL_ALAN_5;
                    newTBL_SIPARIS_DETAY.RECETE_DURUMU = tBL_SIPARIS_DETAY.RECETE_DURUMU;
                    newTBL_SIPARIS_DETAY.RF_ID = tBL_SIPARIS_DETAY.RF_ID;
                    newTBL_SIPARIS_DETAY.SATIS_FISINE_ISLENDI = tBL_SIPARIS_DETAY.SATIS_FISINE_ISLENDI;
                    newTBL_SIPARIS_DETAY.SENK_DURUMU = tBL_SIPARIS_DETAY.SENK_DURUMU;
                    newTBL_SIPARIS_DETAY.SENK_KODU = tBL_SIPARIS_DETAY.SENK_KODU;
                    newTBL_SIPARIS_DETAY.SERVIS_TARIHI = tBL_SIPARIS_DETAY.SERVIS_TARIHI;
                    // Unlike the surrounding fields, SILINME_TARIHI is set to the current time
                    // rather than copied from the source.
                    newTBL_SIPARIS_DETAY.SILINME_TARIHI = DateTime.Now;
                    // SIPARIS_ID and MIKTAR are the only values taken from the request; the rest
                    // mirror the source row.
                    newTBL_SIPARIS_DETAY.SIPARIS_ID = siparisID;
                    newTBL_SIPARIS_DETAY.TUTAR = tBL_SIPARIS_DETAY.TUTAR;
                    newTBL_SIPARIS_DETAY.T_ISLEMI_YAPAN_KULLANICI_ID = tBL_SIPARIS_DETAY.T_ISLEMI_YAPAN_KULLANICI_ID;
                    newTBL_SIPARIS_DETAY.T_ISLEM_TARIHI = tBL_SIPARIS_DETAY.T_ISLEM_TARIHI;
                    newTBL_SIPARIS_DETAY.URETIM_FISINE_ISLENDI = tBL_SIPARIS_DETAY.URETIM_FISINE_ISLENDI;
                    newTBL_SIPARIS_DETAY.URUN_BIRIM_ID = tBL_SIPARIS_DETAY.URUN_BIRIM_ID;
                    newTBL_SIPARIS_DETAY.URUN_SECENEGI = tBL_SIPARIS_DETAY.URUN_SECENEGI;
                    newTBL_SIPARIS_DETAY.YAZDIRMA_BILGISI = tBL_SIPARIS_DETAY.YAZDIRMA_BILGISI;
                    new BLL_SIPARIS_DETAY().Add(newTBL_SIPARIS_DETAY);

                    islemSonucu.Sonuc = 1;
                    Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));

                }

            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Marks one order line as deleted by status only: the row stays, DURUM_ID becomes
        /// SIPARIS_DETAY_SILINDI, the acting user and note are recorded, and YAZDIRMA_BILGISI is
        /// set to SIPARIS_DETAY_RESTORANDA_YAZILMADI.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetaySil()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                // A missing kullanici_id makes int.Parse throw and yields Sonuc 99, while a
                // missing aciklama simply stores null in ACIKLAMA.
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                string aciklama = Request.Form.Get("aciklama");

                IslemSonucu islemSonucu = new IslemSonucu();

                // An unknown ID leaves this null and the next assignment throws, so nothing is
                // updated.
                TBL_SIPARIS_DETAY tBL_SIPARIS_DETAY = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                tBL_SIPARIS_DETAY.DURUM_ID = (byte)SiparisDetayDurum.SIPARIS_DETAY_SILINDI;
                tBL_SIPARIS_DETAY.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                tBL_SIPARIS_DETAY.ACIKLAMA = aciklama;
                tBL_SIPARIS_DETAY.YAZDIRMA_BILGISI = (byte)SiparisDetayYazilmaDurum.SIPARIS_DETAY_RESTORANDA_YAZILMADI;
                new BLL_SIPARIS_DETAY().Update(tBL_SIPARIS_DETAY);

                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Same flow as OpSiparisDetaySil, but the status becomes SIPARIS_DETAY_IKRAM_EDILDI; the
        /// previous status is overwritten without being checked.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetayIkramEt()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                string aciklama = Request.Form.Get("aciklama");

                IslemSonucu islemSonucu = new IslemSonucu();

                TBL_SIPARIS_DETAY tBL_SIPARIS_DETAY = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                tBL_SIPARIS_DETAY.DURUM_ID = (byte)SiparisDetayDurum.SIPARIS_DETAY_IKRAM_EDILDI;
                tBL_SIPARIS_DETAY.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                tBL_SIPARIS_DETAY.YAZDIRMA_BILGISI = (byte)SiparisDetayYazilmaDurum.SIPARIS_DETAY_RESTORANDA_YAZILMADI;
                tBL_SIPARIS_DETAY.ACIKLAMA = aciklama;
                new BLL_SIPARIS_DETAY().Update(tBL_SIPARIS_DETAY);

                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }
        /// <summary>
        /// Same flow again with status SIPARIS_DETAY_IADE_EDILDI; OpSiparisDetayIkramEtGeriAl
        /// checks for this status when it reverts a line.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetayIadeEt()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                string aciklama = Request.Form.Get("aciklama");

                IslemSonucu islemSonucu = new IslemSonucu();

                TBL_SIPARIS_DETAY tBL_SIPARIS_DETAY = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                tBL_SIPARIS_DETAY.DURUM_ID = (byte)SiparisDetayDurum.SIPARIS_DETAY_IADE_EDILDI;
                tBL_SIPARIS_DETAY.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                tBL_SIPARIS_DETAY.ACIKLAMA = aciklama;
                tBL_SIPARIS_DETAY.YAZDIRMA_BILGISI = (byte)SiparisDetayYazilmaDurum.SIPARIS_DETAY_RESTORANDA_YAZILMADI;
                new BLL_SIPARIS_DETAY().Update(tBL_SIPARIS_DETAY);

                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns an order line to SIPARIS_DETAY_NORMAL from whatever status it had; when that
        /// status was SIPARIS_DETAY_IADE_EDILDI and the product is MATERIAL, it first deletes the
        /// stock line whose SPECODE2 holds this line's ID as text.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetayIkramEtGeriAl()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                string aciklama = Request.Form.Get("aciklama");

                IslemSonucu islemSonucu = new IslemSonucu();

                // An unknown ID leaves siparisDetay null, and the status check below throws,
                // giving Sonuc 99.
                TBL_SIPARIS_DETAY siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();

                if (siparisDetay.DURUM_ID == (byte)SiparisDetayDurum.SIPARIS_DETAY_IADE_EDILDI)
                {
                    // SingleOrDefault throws if more than one row matches, which aborts the method
                    // before the status is reset.
                    TBL_URUN_BIRIM UrunBirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetay.URUN_BIRIM_ID).SingleOrDefault();
                    TBL_URUN Urun = new BLL_URUN().GetAll(a => a.ID == UrunBirim.URUN_ID).SingleOrDefault();

                    if (Urun.URUN_TIP == (byte)UrunTipiEnum.MATERIAL)
                    {
                        string detayID = siparisDetay.ID.ToString();

                        LG_001_01_STLINE stFisiSatiri = new BLL_LG_001_01_STLINE().GetAll(a => a.SPECODE2 == detayID).SingleOrDefault();

                        // A missing stock line is tolerated, and the status reset still follows.
                        if (stFisiSatiri != null)
                            new BLL_LG_001_01_STLINE().Delete(stFisiSatiri);

                    }

                }

                // YAZDIRMA_BILGISI is left as stored here, whereas the three status-setting
                // methods above reset it.
                siparisDetay.DURUM_ID = (byte)SiparisDetayDurum.SIPARIS_DETAY_NORMAL;
                siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciID;
                siparisDetay.ACIKLAMA = aciklama;

                new BLL_SIPARIS_DETAY().Update(siparisDetay);

                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Closes an order's account: HesabiKapat does the closing and returns the IDs of the
        /// closed orders, from which production and retail sales slips are then created.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpHesabiKapat()
        {
            try
            {
                int siparisID = int.Parse(Request.Form.Get("siparis_id"));
                int masaID = int.Parse(Request.Form.Get("masa_id"));
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                int odemeTipi = int.Parse(Request.Form.Get("odeme_tipi"));
                decimal toplamIskonto = decimal.Parse(Request.Form.Get("toplam_iskonto"), CultureInfo.InvariantCulture);
                byte siparisDurumID = byte.Parse(Request.Form.Get("siparis_baslik_durum_id"));

                // cari_id falls back to 1 and yazici_id to -1 when the field is absent; a present
                // but non-numeric value throws and yields Sonuc 99.
                int cariID = 1;
                if (Request.Form.Get("cari_id") != null)
                    cariID = int.Parse(Request.Form.Get("cari_id"));

                int yaziciID = -1;
                if (Request.Form.Get("yazici_id") != null)
                    yaziciID = int.Parse(Request.Form.Get("yazici_id"));

                // The IslemSonucu from HesabiKapat is what the client receives, including its own
                // Sonuc; its SonucObject must be a List<int> of closed order IDs for the cast
                // below.
                IslemSonucu islemSonucu = new BLL_SIPARIS_BASLIK().HesabiKapat(siparisID, masaID, kullaniciID, odemeTipi, toplamIskonto, siparisDurumID, cariID, cariID);

                // Slip creation is kept apart from the closing: a failure here is attached as
                // Exception but Sonuc stays as HesabiKapat set it, so the client can receive a
                // closed account together with an exception.
                try
                {
                    List<int> kapatilanSiparisIdList = (List<int>)islemSonucu.SonucObject;

                    // Lines of every closed order are fetched from the view, not only those of
                    // siparisID, and both slip builders receive that full list.
                    List<VW_SIPARIS_DETAY> siparisDetayList = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => kapatilanSiparisIdList.Contains((int)a.SIPARIS_ID)).ToList();

                    // The production slip is built before the retail sales slip; if
                    // UretimFisiOlustur throws, PerakendeSatisFisiEkle is not called.
                    new BLL_URETIM().UretimFisiOlustur(siparisDetayList, siparisID);
                    new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(siparisDetayList, false, siparisID);
                }
                catch (Exception fisEx)
                {
                    islemSonucu.Exception = fisEx;
                }

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99; //Hata Oluştu
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }
    }
}
