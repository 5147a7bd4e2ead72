/*
 * Serves JSON responses for a web client through a single page, choosing the handler by reflection
 * from the query string. Page_Load checks the "key" query value, fills the repository connection
 * settings, then compares the primary disk serial with BaseRepository.firmaConfig.HddSeri before
 * invoking the public method named by "t". Each handler reads Request.Form fields and calls a
 * business or view class. It wraps the outcome in IslemSonucu, with Sonuc 1 on success or 99 plus
 * the caught Exception, and writes it to the response as indented JSON. Handlers return void, so
 * Response.Write is their only output channel.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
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
        /// <summary>
        /// Gate and dispatcher for every call. A request whose key does not match writes nothing at
        /// all. A matching key with a wrong disk serial gets the 9999 result, and only a request
        /// that passes both checks reaches a handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string key = Request.QueryString.Get("key");

            // Plain case-sensitive string equality, so a missing key (null) fails the check and
            // the response body stays empty.
            if (key == "YOUR_SERVICE_KEY")
            {
                // Runs before firmaConfig is read and before any handler touches a repository, so
                // both see the settings it fills.
                BaseRepository.conStrDoldur();

                string HddSeriNo = new ZENLIB.HddIslemleri().GetPrimaryHddInfo();
                // The dispatch below runs only when the stored serial equals the serial read from
                // this machine's primary disk.
                if (BaseRepository.firmaConfig.HddSeri == HddSeriNo)
                {
                    string type = Request.QueryString.Get("t");
                    System.Type thisType = this.GetType();
                    // GetMethod(string) matches public members by exact, case-sensitive name, so
                    // "t" must be spelled like a handler, e.g. t=Bolgeler.
                    System.Reflection.MethodInfo theMethod = thisType.GetMethod(type);
                    // Invoke passes a null argument array, so only parameterless methods can be
                    // targets; every handler in this class takes no parameters and reads its input
                    // from Request.Form itself.
                    theMethod.Invoke(this, null);
                }
                else
                {
                    IslemSonucu islemSonucu = new IslemSonucu();
                    // 9999 marks the disk-serial mismatch, kept apart from 99, which the handlers
                    // use for caught exceptions.
                    islemSonucu.Sonuc = 9999;
                    islemSonucu.SonucObject = "";
                    islemSonucu.SonucMesaji = "Lisans bilgilerinizi kontrol ediniz.";
                    Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
                }
            }
        }


        /// <summary>
        /// Returns the page list for an authorization id in a given culture. Input comes from
        /// Request.Form, so it must arrive as body form fields; when kullanici_yetki_id is missing
        /// or not numeric, int.Parse throws and the client gets Sonuc 99.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void Sayfalar()
        {
            try
            {
                int kullanici_yetki_id = int.Parse(Request.Form.Get("kullanici_yetki_id"));



                IslemSonucu islemSonucu = new IslemSonucu();
                var list = new VELRILOR.View.BLL_VIEW_KULLANICI_SAYFA_YETKI().SayfaListesi(kullanici_yetki_id, Request.Form.Get("culture"));

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = list;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                // The whole Exception object is put on the result, so its serialized members go to
                // the client in the JSON.
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }


        }



        /// <summary>
        /// Saves page permissions for an authorization id. The tree arrives as a JSON string in the
        /// sayfalar_json form field and is deserialized into SayfaTree objects before the business
        /// call.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SayfaYetkiKaydet()
        {
            try
            {
                int kullanici_yetki_id = int.Parse(Request.Form.Get("kullanici_yetki_id"));
                // Malformed JSON makes Json.NET throw, which lands in the catch as Sonuc 99; a
                // literal "null" deserializes to a null list that is passed on unchanged.
                List<SayfaTree> sayfalar = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SayfaTree>>(Request.Form.Get("sayfalar_json"));

                IslemSonucu islemSonucu = new IslemSonucu();
                new VELRILOR.Business.BLL_KULLANICI_SAYFA_YETKI().KullaniciSayfaYetkiKaydet(kullanici_yetki_id, sayfalar);

                // Success carries no SonucObject; Sonuc 1 alone signals that the save call
                // returned without throwing.
                islemSonucu.Sonuc = 1;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Lists all regions in ascending SIRA order without any request input.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void Bolgeler()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // ToList runs the query inside the try, so data-access errors become Sonuc 99
                // instead of surfacing during serialization.
                var list = new VELRILOR.Business.BLL_BOLGE().GetAll().OrderBy(a => a.SIRA).ToList();
                

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = list;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }




        /// <summary>
        /// Passes the business layer's AnlikBilgiler result through unchanged as SonucObject.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AnlikBilgiler()
        {
            try
            {
                var anlikBilgi = new BLL_ANLIK_BILGI().AnlikBilgiler();

                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = anlikBilgi;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }





        /// <summary>
        /// Searches tables by name, region and a set of status codes, with an optional user id.
        /// Results are sorted by MASA_SIRA ascending.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void MasalarView()
        {


            try
            {
                string masaAdi = Request.Form.Get("masa_adi");
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                // -1 is used when the kullanici_id field is absent. A field that is present but
                // empty still reaches int.Parse and throws, giving Sonuc 99.
                int kullanici_id = -1;
                if (Request.Form.Get("kullanici_id") != null)
                    kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                string durumlar = Request.Form.Get("durumlar");

                // durumlar is a comma-separated list of byte status codes. Empty pieces are
                // skipped, so "1,,3," yields [1, 3]. A value outside 0–255 such as "300" throws
                // OverflowException, and a missing field fails on Split; both give Sonuc 99.
                List<byte> liste = new List<byte>();
                foreach (var item in durumlar.Split(','))
                {
                    if (item != string.Empty)
                    {
                        byte r = byte.Parse(item);
                        liste.Add(r);
                    }
                }


                IslemSonucu islemSonucu = new IslemSonucu();
                List<VW_TBL_MASA> masalar = new BLL_VIEW_MASA().MasaAra(masaAdi, bolgeID, liste, kullanici_id).OrderBy(a => a.MASA_SIRA).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = masalar;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }





        /// <summary>
        /// Returns the single table view row whose BOLGE_ID is -120.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void PerakendeMasasiGetir()
        {


            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // SingleOrDefault yields null when no row matches, serialized as a null
                // SonucObject. It throws when more than one matches, which the catch turns into
                // Sonuc 99.
                var masalar = new BLL_VIEW_MASA().GetAll(a=> a.BOLGE_ID == -120).SingleOrDefault();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = masalar;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }





        /// <summary>
        /// Active orders filtered by table name, region and status codes. The durumlar parsing
        /// matches MasalarView, with no user id here.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AktifSiparislerView()
        {
            try
            {
                string masaAdi = Request.Form.Get("masa_adi");
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                string durumlar = Request.Form.Get("durumlar");

                List<byte> liste = new List<byte>();
                foreach (var item in durumlar.Split(','))
                {
                    if (item != string.Empty)
                    {
                        byte r = byte.Parse(item);
                        liste.Add(r);
                    }
                }


                IslemSonucu islemSonucu = new IslemSonucu();
                // Sorts by status id descending, then by table order ascending. For example, rows
                // with SIPARIS_DURUM_ID 2 come before rows with 1, and within each status lower
                // MASA_SIRA comes first.
                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisler(masaAdi, bolgeID, liste).OrderByDescending(a => a.SIPARIS_DURUM_ID).ThenBy(a => a.MASA_SIRA).ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = aktifSiparisler;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Active delivery orders with the highest ID first.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AktifSiparislerPaketServisView()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                var aktifSiparisler = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparislerPaketServis().ToList();

                islemSonucu.Sonuc = 1;
                // OrderByDescending is deferred, so the sort actually runs while SerializeObject
                // enumerates it, still inside the try.
                islemSonucu.SonucObject = aktifSiparisler.OrderByDescending(a => a.ID);
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }


        /// <summary>
        /// Closed delivery orders, highest ID first, capped at 200 entries.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KapaliSiparislerPaketServisView()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                var aktifSiparisler = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().KapaliSiparislerPaketServis().ToList();

                islemSonucu.Sonuc = 1;
                // The full list is loaded by ToList before Take(200), so the cap limits only the
                // response, not the amount read.
                islemSonucu.SonucObject = aktifSiparisler.OrderByDescending(a => a.ID).Take(200);
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Puts an order detail row back to status 0 with the user who made the change, and sets
        /// YAZDIRMA_BILGISI to 1 and a fixed explanation text. When no row has the given id,
        /// FirstOrDefault returns null and the first assignment throws, giving Sonuc 99.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpSiparisDetaySilmektenVazgec()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));

                IslemSonucu islemSonucu = new IslemSonucu();
                var sp = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                sp.DURUM_ID = 0;
                sp.DURUM_DEGISTIREN_KULLANICI_ID = kullanici_id;
                sp.YAZDIRMA_BILGISI = 1;
                sp.ACIKLAMA = "Silme onayı reddedildi.";
                new BLL_SIPARIS_DETAY().Update(sp);


                islemSonucu.Sonuc = 1;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }





        /// <summary>
        /// Moves some or all of an order detail's quantity to status 3, recording the requesting
        /// user and explanation. A partial quantity splits the row in two. The full quantity
        /// changes the existing row. A quantity below zero or above MIKTAR returns Sonuc 2.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpSiparisDetaySilmeOnayiIste()
        {
            try
            {
                long siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                string aciklama = Request.Form.Get("aciklama");
                int silinecek_miktar = int.Parse(Request.Form.Get("silinecek_miktar"));
                int yapilacak_islem_tipi = int.Parse(Request.Form.Get("yapilacak_islem_tipi"));

                IslemSonucu islemSonucu = new IslemSonucu();
                var sp = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                // If no row matches, nothing is written to the database and Sonuc keeps the value
                // IslemSonucu starts with. The same happens when silinecek_miktar is 0 and MIKTAR
                // is not 0, since no branch below matches.
                if (sp != null)
                {
                    // MIKTAR is nullable, so kalanMiktar is null when MIKTAR is null. Every lifted
                    // comparison below is then false and no branch runs.
                    double? kalanMiktar = sp.MIKTAR - silinecek_miktar;
                    // Partial case: for example MIKTAR 5 and silinecek_miktar 2 give kalanMiktar
                    // 3, so a new row holding 2 is added and the original is cut to 3.
                    if (silinecek_miktar > 0 && silinecek_miktar < sp.MIKTAR && kalanMiktar > 0)
                    {
                        #region split
                        // The new row copies the original's fields, except that it takes the
                        // request's explanation and user, DURUM_ID 3, the split quantity and the
                        // current time as SILINME_TARIHI. ID is not copied.
                        TBL_SIPARIS_DETAY yeniSipDetay = new TBL_SIPARIS_DETAY();
                        yeniSipDetay.ACIKLAMA = aciklama;
                        yeniSipDetay.AKTIF = sp.AKTIF;
                        yeniSipDetay.ANA_BIRIM_DEGER = sp.ANA_BIRIM_DEGER;
                        yeniSipDetay.BILDIRIM_DURUMU = sp.BILDIRIM_DURUMU;
                        yeniSipDetay.BIRIM_DEGER = sp.BIRIM_DEGER;
                        yeniSipDetay.BIRIM_FIYAT = sp.BIRIM_FIYAT;
                        yeniSipDetay.BOLGE_ID = sp.BOLGE_ID;
                        yeniSipDetay.BOLUM_ID = sp.BOLUM_ID;
                        yeniSipDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullanici_id;
                        yeniSipDetay.DURUM_ID = 3;
                        yeniSipDetay.FIRMA_KODU = sp.FIRMA_KODU;
                        yeniSipDetay.HAZIRLANMA_TARIHI = sp.HAZIRLANMA_TARIHI;
                        yeniSipDetay.HAZIR_SERVIS_DURUM = sp.HAZIR_SERVIS_DURUM;
                        yeniSipDetay.ISLEMI_YAPAN_KULLANICI_ID = sp.ISLEMI_YAPAN_KULLANICI_ID;
                        yeniSipDetay.ISLEM_TARIHI = sp.ISLEM_TARIHI;
                        yeniSipDetay.KDV = sp.KDV;
                        yeniSipDetay.MIKTAR = silinecek_miktar;
                        yeniSipDetay.NFC_ID = sp.NFC_ID;
                        yeniSipDetay.OZEL_ALAN_1 = sp.OZEL_ALAN_1;
                        yeniSipDetay.OZEL_ALAN_2 = sp.OZEL_ALAN_2;
                        yeniSipDetay.OZEL_ALAN_3 = sp.OZEL_ALAN_3;
                        yeniSipDetay.OZEL_ALAN_4 = sp.OZEL_ALAN_4;
                        yeniSipDetay.OZEL_ALAN_5 = sp.OZEL_ALAN_5;
                        yeniSipDetay.RECETE_DURUMU = sp.RECETE_DURUMU;
                        yeniSipDetay.RF_ID = sp.RF_ID;
                        yeniSipDetay.SATIS_FISINE_ISLENDI = sp.SATIS_FISINE_ISLENDI;
                        yeniSipDetay.SENK_DURUMU = sp.SENK_DURUMU;
                        yeniSipDetay.SENK_KODU = sp.SENK_KODU;
                        yeniSipDetay.SERVIS_TARIHI = sp.SERVIS_TARIHI;
                        yeniSipDetay.SILINME_TARIHI = DateTime.Now;
                        yeniSipDetay.SIPARIS_ID = sp.SIPARIS_ID;
                        yeniSipDetay.TUTAR = sp.TUTAR;
                        yeniSipDetay.T_ISLEMI_YAPAN_KULLANICI_ID = sp.T_ISLEMI_YAPAN_KULLANICI_ID;
                        yeniSipDetay.T_ISLEM_TARIHI = sp.T_ISLEM_TARIHI;
                        yeniSipDetay.URETIM_FISINE_ISLENDI = sp.URETIM_FISINE_ISLENDI;
                        yeniSipDetay.URUN_BIRIM_ID = sp.URUN_BIRIM_ID;
                        yeniSipDetay.URUN_SECENEGI = sp.URUN_SECENEGI;
                        yeniSipDetay.YAZDIRMA_BILGISI = sp.YAZDIRMA_BILGISI;


                        // Add runs before the Update that lowers the original quantity; they are
                        // two separate business-layer calls.
                        new BLL_SIPARIS_DETAY().Add(yeniSipDetay);


                        sp.MIKTAR = kalanMiktar;
                        new BLL_SIPARIS_DETAY().Update(sp);
                        islemSonucu.Sonuc = 1;
                        #endregion
                    }
                    else if (silinecek_miktar == sp.MIKTAR)
                    {
                        sp.DURUM_ID = 3;
                        sp.DURUM_DEGISTIREN_KULLANICI_ID = kullanici_id;
                        sp.ACIKLAMA = aciklama;
                        new BLL_SIPARIS_DETAY().Update(sp);
                        islemSonucu.Sonuc = 1;
                    }
                    else if (silinecek_miktar < 0 || silinecek_miktar > sp.MIKTAR)
                    {
                        islemSonucu.Sonuc = 2;
                    }
                }
                // A single write covers the split, full, rejected and not-found outcomes, so each
                // of them produces one JSON object.
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }


    }
}
