/*
 * Five web methods of this partial page read posted form fields, call business-layer classes to
 * create or read order headers and their detail lines, and write an IslemSonucu serialized as
 * indented JSON straight to the response. The two creating methods turn a posted JSON list into
 * TBL_SIPARIS_DETAY rows, raise the linked product's RATING once per line, and add option rows
 * that point at the saved detail's ID. The three reading methods fetch active detail views either
 * by order ID or, when the order ID is -1, by table ID. One of them also sums unpaid quantity and
 * may close the account. Each method wraps its work in a try block whose catch writes Sonuc 99
 * together with the exception.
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

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Creates a new header through SiparisOlustur, adds the posted detail lines to it, and
        /// then closes it with HesabiKapat, passing the same -120 value to both calls. On success
        /// it returns Sonuc 1 and puts the new header ID in SonucMesaji.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpPerakendeSiparisOlustur()
        {
            try
            {
                // int.Parse, short.Parse and decimal.Parse throw on a missing or non-numeric
                // field, which leads to Sonuc 99 before any row is written. The decimal is parsed
                // with the server's current culture.
                var cari_id = int.Parse(Request.Form.Get("cari_id"));
                var olusturan_personel = int.Parse(Request.Form.Get("olusturan_personel"));
                var odeme_tipi = short.Parse(Request.Form.Get("odeme_tipi"));
                var toplam_iskonto = decimal.Parse(Request.Form.Get("toplam_iskonto"));

                var islemSonucu = new IslemSonucu();
                var SiparisDetaylari = new List<SiparisVeDetaylariEnt>();
                // The header exists from this point on, and its ID is stamped on every detail line
                // below. Rows added before a later exception are not removed by the catch block.
                var SIPARIS_BASLIK = new BLL_SIPARIS_BASLIK().SiparisOlustur(-120, (byte)4, 1, olusturan_personel, cari_id, null);

                MELRAVEXEntities MELRAVEX = new MELRAVEXEntities(BaseRepository.conStr);
                var SipDetJson = Request.Form.Get("siparis_detaylari_json");
                // A missing field or a value that does not deserialize to a list ends in the catch
                // block with Sonuc 99.
                var siparisDetaylari = JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(SipDetJson);

                var SIPARIS_DETAYLARI = new List<TBL_SIPARIS_DETAY>();
                int ub_urunid = -1;
                // Each posted view becomes one detail row. HAZIR_SERVIS_DURUM, YAZDIRMA_BILGISI,
                // DURUM_ID and BILDIRIM_DURUMU all start at 0, and ISLEM_TARIHI takes the server's
                // local time.
                foreach (var siparisDetayView in siparisDetaylari)
                {
                    var ss = new TBL_SIPARIS_DETAY();
                    ss.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    ss.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    ss.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;

                    ss.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    ss.HAZIR_SERVIS_DURUM = 0;
                    ss.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    ss.KDV = siparisDetayView.KDV;
                    ss.MIKTAR = siparisDetayView.MIKTAR;
                    ss.SIPARIS_ID = SIPARIS_BASLIK.ID;
                    ss.TUTAR = siparisDetayView.TUTAR;
                    ss.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;
                    // The product is reached through the unit row's URUN_ID. A unit ID with no
                    // match, or a null URUN_ID, throws and ends in Sonuc 99.
                    var UB_LIST = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = UB_LIST.URUN_ID.Value;
                    var URUN = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    // A null RATING counts as 1, so the first order sets it to 2, and a rating of
                    // 5 becomes 6. The rating goes up by one per line, whatever MIKTAR is.
                    var rating_deger = URUN.RATING.HasValue ? URUN.RATING.Value : 1;
                    URUN.RATING = rating_deger + 1;
                    new BLL_URUN().Update(URUN);
                    ss.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    ss.YAZDIRMA_BILGISI = 0;
                    ss.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    ss.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    ss.DURUM_ID = 0;
                    ss.ISLEM_TARIHI = DateTime.Now;
                    ss.BILDIRIM_DURUMU = 0;
                    // The detail is added before its options because each option row copies ss.ID
                    // as its SIPARIS_DETAY_ID.
                    new BLL_SIPARIS_DETAY().Add(ss);

                    // Only an empty string skips the options. A null value passes this test and
                    // reaches the deserializer.
                    if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                    {
                        var SiparisDetaySecenekleri = JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);
                        foreach (var ozellik_secenek in SiparisDetaySecenekleri)
                        {
                            var SiparisDetaySecenek = new TBL_SIPARIS_DETAY_SECENEK();
                            // Each selected option is stored as its own row carrying that option's
                            // price.
                            SiparisDetaySecenek.FIYAT = ozellik_secenek.OZELLIK_SECENEK_FIYAT;
                            SiparisDetaySecenek.OZELLIK_SECENEK_ID = ozellik_secenek.OZELLIK_SECENEK_ID;
                            SiparisDetaySecenek.SIPARIS_DETAY_ID = ss.ID;
                            new BLL_SIPARIS_DETAY_SECENEK().Add(SiparisDetaySecenek);
                        }
                    }

                }

                // The return value of HesabiKapat is not read, so the response reports Sonuc 1
                // whatever the call returns, as long as it does not throw.
                new BLL_SIPARIS_BASLIK().HesabiKapat(SIPARIS_BASLIK.ID, -120, olusturan_personel, odeme_tipi, toplam_iskonto, (byte)1, cari_id, cari_id);
                
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = SiparisDetaylari;
                islemSonucu.SonucMesaji = SIPARIS_BASLIK == null ? "-1" : SIPARIS_BASLIK.ID.ToString();
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetayMasaBazli()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                var SiparisDetaylari = new List<SiparisVeDetaylariEnt>();


                // Active headers are looked up by this reference. The detail query runs once per
                // header, and when no header matches the response carries an empty list with Sonuc
                // 1.
                var kaynak_ref = int.Parse(Request.Form.Get("kaynak_ref"));
                var SIPARIS_BASLIK_LIST = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(kaynak_ref);
                foreach (var SIPARIS_BASLIK in SIPARIS_BASLIK_LIST)
                {
                    var ss = new SiparisVeDetaylariEnt();
                    ss.SIPARIS_BASLIK = SIPARIS_BASLIK;
                    ss.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(SIPARIS_BASLIK.ID);
                    SiparisDetaylari.Add(ss);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = SiparisDetaylari;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns active detail lines and gift or return lines for one order, or for a whole table
        /// when siparis_id is -1. It then decides a result code from the unpaid quantity and, for
        /// one combination of flags, closes the account.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetaySiparisBazli()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // siparis_id, masa_id and siparis_baslik_durum_id are required and must parse even
                // when the chosen path does not use them. kullanici_id defaults to -1, and
                // siparis_tip and islem_tip default to 1.
                int siparis_id = int.Parse(Request.Form.Get("siparis_id"));
                int kullanici_id = -1;
                if (Request.Form.Get("kullanici_id") != null)
                    kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));

                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                byte siparis_baslik_durum_id = byte.Parse(Request.Form.Get("siparis_baslik_durum_id"));
                int siparis_tipi = 1;
                if (Request.Form.Get("siparis_tip") != null)
                {
                    siparis_tipi = int.Parse(Request.Form.Get("siparis_tip"));
                }
                //1 - Anlık Siparişlerde alınan ürünleri çekmesi için
                //2 - Masa Hesabına Toplu atılacaksa gidecek olan işlerin çekilmesi için
                int islem_tipi = 1;
                if (Request.Form.Get("islem_tip") != null)
                {
                    islem_tipi = int.Parse(Request.Form.Get("islem_tip"));
                }
                var SiparisDetaylari = new List<VW_SIPARIS_DETAY>();
                var SiparisDetayIadeIkram = new List<VW_SIPARIS_DETAY>();
                // A value of -1 switches both queries to table-based lookups by masa_id.
                if (siparis_id != -1)
                {
                    SiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparis_id);
                    SiparisDetayIadeIkram = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDIkramIade(siparis_id);
                }
                else
                {
                    SiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masa_id);
                    SiparisDetayIadeIkram = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylariIkramIade(masa_id);
                }

                // The sum is ordered minus paid quantity over the active lines. Lines of 2 ordered
                // with 2 paid and 3 ordered with 1 paid give 0 + 2 = 2, which counts as unpaid. An
                // empty list sums to 0 and counts as fully paid. A null MIKTAR throws.
                var odenmemis_urun_var_mi = SiparisDetaylari.Select(a => a.MIKTAR.Value  - a.ODENEN_MIKTAR).Sum();
                var crct = 1;
                // When the sum is above 0, Sonuc stays 1. When it is at most 0, a siparis_tip
                // other than 1 gives 2, islem_tip 2 closes the account, and any other islem_tip
                // gives 1.
                if (odenmemis_urun_var_mi <= 0)
                {
                    if (siparis_tipi == 1)
                    {
                        if (islem_tipi == 2)
                        {
                            // siparis_id is passed as received, so on the table path it is -1.
                            // Sonuc becomes the closing call's Sonuc plus one, so a returned 1
                            // gives 2.
                            var OdemeCL_Islem = new BLL_SIPARIS_BASLIK().HesabiKapat(siparis_id, masa_id, kullanici_id, 1, 0,siparis_baslik_durum_id, 1, -1);
                            crct = OdemeCL_Islem.Sonuc + 1;
                        }
                        else
                            crct = 1;
                    }
                    else
                        crct = 2;
                }

                islemSonucu.Sonuc = crct;
                // The unpaid sum goes back as text so the caller can show or test it directly.
                islemSonucu.SonucMesaji = odenmemis_urun_var_mi.ToString();
                islemSonucu.SonucObject = SiparisDetaylari;
                // Gift and return lines are sent separately from the active lines in
                // SonucObject_1.
                islemSonucu.SonucObject_1 = SiparisDetayIadeIkram;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Reads detail lines through the TEMP view classes, by order ID or by table when
        /// siparis_id is -1. It makes no unpaid-quantity check and closes no account, leaves
        /// SonucObject_1 unset, and returns Sonuc 1 on success. siparis_baslik_durum_id,
        /// siparis_tip and islem_tip must still parse when present.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisDetaySiparisBazli_TEMP()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                int siparis_id = int.Parse(Request.Form.Get("siparis_id"));
                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                byte siparis_baslik_durum_id = byte.Parse(Request.Form.Get("siparis_baslik_durum_id"));
                int siparis_tipi = 1;
                if (Request.Form.Get("siparis_tip") != null)
                {
                    siparis_tipi = int.Parse(Request.Form.Get("siparis_tip"));
                }
                int islem_tipi = 1;
                if (Request.Form.Get("islem_tip") != null)
                {
                    islem_tipi = int.Parse(Request.Form.Get("islem_tip"));
                }
                var crct = 1;
                var SiparisDetaylari = new List<VW_SIPARIS_DETAY_TEMP>();
                var SiparisDetayIadeIkram = new List<VW_SIPARIS_DETAY_TEMP>();
                if (siparis_id != -1)
                {
                    SiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparis_id);
                }
                else
                {
                    SiparisDetaylari = new BLL_VIEW_SIPARIS_DETAY_TEMP().AktifMasaBazliSiparisDetaylari(masa_id);
                }

                islemSonucu.Sonuc = crct;
                islemSonucu.SonucObject = SiparisDetaylari;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Adds posted detail lines to existing orders named by each line's SIPARIS_ID. It then
        /// stamps the last line's header and, when that header has a KAYNAK_REF, the matching
        /// table.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisiOnayla()
        {
            try
            {
                MELRAVEXEntities MELRAVEX = new MELRAVEXEntities(BaseRepository.conStr);

                IslemSonucu islemSonucu = new IslemSonucu();

                var SipDetJson = Request.Form.Get("siparis_detaylari_json");
                var siparisDetaylari = JsonConvert.DeserializeObject<List<SiparisDetayVeSecenekleri>>(SipDetJson);

                var paket_aciklamalari = new PaketServisOnAciklama();
                if (Request.Form.Get("paket_aciklamalari_json") != null)
                {
                    var paket_aciklamalari_json = Request.Form.Get("paket_aciklamalari_json");
                    paket_aciklamalari = JsonConvert.DeserializeObject<PaketServisOnAciklama>(paket_aciklamalari_json);
                }
                var SIPARIS_DETAYLARI = new List<TBL_SIPARIS_DETAY>();
                int ub_urunid = -1;
                int siparisBaslikID = -1;
                // Only the exact string "1" marks the lines. A missing field or any other value
                // stores false in OZEL_ALAN_3.
                string sipariste_fiyat_yazdir = Request.Form.Get("sipariste_fiyat_yazdir");
                foreach (var siparisDetayView in siparisDetaylari)
                {

                    var ss = new TBL_SIPARIS_DETAY();
                    // A null SIPARIS_ID throws. Each pass overwrites siparisBaslikID, so after the
                    // loop it holds the last line's order. If lines span several orders, only that
                    // last header and its table are stamped.
                    siparisBaslikID = siparisDetayView.SIPARIS_ID.Value;
                    ss.ACIKLAMA = siparisDetayView.ACIKLAMA;
                    ss.ANA_BIRIM_DEGER = siparisDetayView.ANA_BIRIM_DEGER;
                    ss.BIRIM_DEGER = siparisDetayView.BIRIM_DEGER;

                    ss.BIRIM_FIYAT = siparisDetayView.BIRIM_FIYAT;
                    ss.HAZIR_SERVIS_DURUM = 0;
                    ss.ISLEMI_YAPAN_KULLANICI_ID = siparisDetayView.ISLEMI_YAPAN_KULLANICI_ID;
                    ss.KDV = siparisDetayView.KDV;
                    ss.MIKTAR = siparisDetayView.MIKTAR;
                    ss.SIPARIS_ID = siparisDetayView.SIPARIS_ID;
                    ss.TUTAR = siparisDetayView.TUTAR;
                    ss.URUN_BIRIM_ID = siparisDetayView.URUN_BIRIM_ID;
                    ss.OZEL_ALAN_3 = sipariste_fiyat_yazdir == "1" ? true : false;//Kullanıcı Sipariş Ekranından Alındı olarak vereceği işareti aktar(ALINDI -> YAZICI) 
                    // Same rating rule as in retail order creation: a null RATING counts as 1 and
                    // each line adds one.
                    var UB_LIST = new BLL_URUN_BIRIM().GetAll(a => a.ID == siparisDetayView.URUN_BIRIM_ID).FirstOrDefault();
                    ub_urunid = UB_LIST.URUN_ID.Value;
                    var URUN = new BLL_URUN().GetAll(a => a.ID == ub_urunid).FirstOrDefault();
                    var rating_deger = URUN.RATING.HasValue ? URUN.RATING.Value : 1;
                    URUN.RATING = rating_deger + 1;
                    new BLL_URUN().Update(URUN);
                    ss.URUN_SECENEGI = siparisDetayView.URUN_SECENEGI;
                    ss.YAZDIRMA_BILGISI = 0;
                    ss.BOLGE_ID = siparisDetayView.BOLGE_ID;
                    ss.BOLUM_ID = siparisDetayView.BOLUM_ID;
                    ss.DURUM_ID = 0;
                    ss.ISLEM_TARIHI = DateTime.Now;
                    ss.BILDIRIM_DURUMU = 0;
                    // The detail must be added first because the option rows below take ss.ID.
                    new BLL_SIPARIS_DETAY().Add(ss);

                    // An empty string skips the options, while a null value goes on to the
                    // deserializer.
                    if (siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON != "")
                    {
                        var SiparisDetaySecenekleri = JsonConvert.DeserializeObject<List<SP_URUN_BIRIM_OZELLIK_Result>>(siparisDetayView.SIPARIS_DETAY_SECENEKLERI_JSON);
                        foreach (var ozellik_secenek in SiparisDetaySecenekleri)
                        {
                            var SiparisDetaySecenek = new TBL_SIPARIS_DETAY_SECENEK();
                            SiparisDetaySecenek.FIYAT = ozellik_secenek.OZELLIK_SECENEK_FIYAT;
                            SiparisDetaySecenek.OZELLIK_SECENEK_ID = ozellik_secenek.OZELLIK_SECENEK_ID;
                            SiparisDetaySecenek.SIPARIS_DETAY_ID = ss.ID;
                            new BLL_SIPARIS_DETAY_SECENEK().Add(SiparisDetaySecenek);
                        }
                    }

                }

                // A value of -1 here means the posted list was empty, so no header or table is
                // touched.
                if (siparisBaslikID != -1)
                {
                    // A missing header makes the next line throw, which ends in Sonuc 99 after the
                    // detail rows are already saved.
                    var SIPARIS_BASLIK = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                    SIPARIS_BASLIK.T_ISLEM_TARIHI = DateTime.Now;
                    // KAYNAK_REF is used as the table ID. The table's time is stamped and its
                    // OZEL_ALAN_3 cleared before the header itself is updated.
                    if (SIPARIS_BASLIK.KAYNAK_REF.HasValue)
                    {
                        var masaID = SIPARIS_BASLIK.KAYNAK_REF.Value;
                        var MASA = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
                        MASA.T_ISLEM_TARIHI = DateTime.Now;
                        MASA.OZEL_ALAN_3 = null;
                        new BLL_MASA().Update(MASA);
                    }

                    new BLL_SIPARIS_BASLIK().Update(SIPARIS_BASLIK);
                }


                // The response echoes the posted list as deserialized. It does not contain the
                // saved rows' new IDs.
                islemSonucu.SonucObject = siparisDetaylari;
                islemSonucu.Sonuc = 1;
                // SonucMesaji holds the last line's order ID, or "-1" when no lines were posted.
                islemSonucu.SonucMesaji = siparisBaslikID.ToString();
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
