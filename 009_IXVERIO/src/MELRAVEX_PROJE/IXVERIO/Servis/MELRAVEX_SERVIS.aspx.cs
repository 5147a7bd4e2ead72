/*
 * Exposes JSON endpoints for couriers, regions, tables, features, feature options and timed
 * products, each reading its inputs from posted form fields and writing an IslemSonucu envelope
 * straight into the response body. Every endpoint follows the same path: parse the form values,
 * call one or two business-layer classes (BLL_*) to query or change rows, then serialize the
 * envelope with indented Json.NET formatting. The Sonuc field carries the outcome the client must
 * check: 1 for success, 0 when an add, update or delete reports false or a region delete is
 * refused, and 99 when any exception escapes. Add-or-update endpoints share one rule: a posted
 * entity whose ID is -1 is inserted, and any other ID is treated as an update of that row. The
 * endpoints keep no state between calls; each builds fresh BLL objects per request.
 */
using System;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using VELRILOR.Business;
using System.Linq.Expressions;
using System.Collections.Generic;
using ZENLIB;
using Newtonsoft.Json;
using System.Linq;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web;
using System.Web.UI;
namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        #region KURYE
        /// <summary>
        /// Returns the active card records whose CARI_TIP is 4; unlike the other endpoints, the
        /// catch block puts a fixed generic exception in the envelope instead of the caught one, so
        /// no error details reach the client.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KuryeCariListesi()
        {
            try
            {
                List<VW_CARIKART> liste = new BLL_VIEW_CARI_KART().GetAll(a => a.CARI_TIP == 4 && a.AKTIF == true).ToList();
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = liste;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        /// <summary>
        /// Returns every user row whose YETKI_GRUP equals 10, with no active-status filter; a
        /// caught exception is serialized as is into the envelope.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KuryeListesi()
        {
            try
            {
                List<TBL_KULLANICI> liste = new BLL_KULLANICI().GetAll(a => a.YETKI_GRUP == 10).ToList();
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = liste;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        #endregion

        #region SIPARIŞ-BOLGE
        /// <summary>
        /// Resolves the caller's permission group from kullaniciID and hands both values to
        /// BolgeListe, which decides which regions the user may see.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SiparisMobilBolgeListesi()
        {
            try
            {
                int kullaniciID = int.Parse(Request.Form.Get("kullaniciID"));
                // If no user has this ID, FirstOrDefault yields the default value and
                // Convert.ToInt32 turns it into 0, so BolgeListe is still called with group 0
                // instead of failing here.
                int kullaniciYetkiID = Convert.ToInt32(new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).Select(a => a.YETKI_GRUP).FirstOrDefault());
                List<VW_BOLGE> bolgeListesi = new BLL_VIEW_BOLGE().BolgeListe(kullaniciID, kullaniciYetkiID).ToList();
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = bolgeListesi;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }

        #endregion

        #region BÖLGE
        /// <summary>
        /// Deletes a region only when no table rows point at it; otherwise it answers Sonuc 0 and
        /// leaves the region in place, so the client must move or delete its tables first.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BolgeSil()
        {
            try
            {
                int bolgeID = int.Parse(Request.Form.Get("bolge_id"));
                bool sonuc = false;

                IslemSonucu obj = new IslemSonucu();

                // Any table with this BOLGE_ID blocks the delete; for example, a region holding
                // two tables gives Count 2 and the Sonuc 0 branch.
                List<TBL_MASA> masalar = new BLL_MASA().GetAll(a => a.BOLGE_ID == bolgeID).ToList();

                if (masalar != null && masalar.Count > 0)
                {
                    obj.Sonuc = 0;
                }
                else
                {
                    // The delete is keyed on a stub entity carrying only the ID, so no other field
                    // of the region is read before removal.
                    TBL_BOLGE bolgeSil = new TBL_BOLGE();
                    bolgeSil.ID = bolgeID;
                    sonuc = new BLL_BOLGE().Delete(bolgeSil);
                    // Sonuc is set to 1 once Delete returns without throwing; the boolean it
                    // returns is stored in sonuc but does not change the envelope.
                    obj.Sonuc = 1;
                }

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        /// <summary>
        /// Inserts or updates a region from the JSON in bolge_json, choosing the path by the posted
        /// ID and reporting the business layer's boolean as Sonuc 1 or 0.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BolgeEkleGuncelle()
        {
            try
            {
                string bolgeJSON = Request.Form.Get("bolge_json");
                // Missing or malformed JSON makes deserialization throw or yield null, and either
                // case ends in the catch block with Sonuc 99.
                TBL_BOLGE bolgeEkleGuncelle = JsonConvert.DeserializeObject<TBL_BOLGE>(bolgeJSON);

                bool sonuc = false;

                if (bolgeEkleGuncelle.ID == -1)
                {
                    sonuc = new BLL_BOLGE().Add(bolgeEkleGuncelle);
                }
                else
                {
                    sonuc = new BLL_BOLGE().Update(bolgeEkleGuncelle);
                }

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        #endregion

        #region MASA
        /// <summary>
        /// Returns one page of tables filtered by a search text, paged by skip and take, with
        /// butun_kayitlar widening the ID filter.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void MasaListesi()
        {
            try
            {
                // hepsi stays 0 unless butun_kayitlar is posted, which keeps the ID > 0 condition
                // in force by default.
                short hepsi = 0;
                string aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));
                if (Request.Form.Get("butun_kayitlar") != null)
                {
                    hepsi = short.Parse(Request.Form.Get("butun_kayitlar"));
                }
               

                // An empty aranan matches every row; otherwise a row matches when its ADI or KODU
                // contains the text, compared in lower case. The sort by BOLGE_ID then ID runs
                // before Skip and Take, so pages are cut from one fixed order: with skip 20 and
                // take 10 the client gets rows 21 to 30 of that order.
                List<TBL_MASA> liste = new BLL_MASA().GetAll(a => (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()) || a.KODU.ToLower().Contains(aranan.ToLower())) && (hepsi == 1 ? true : a.ID > 0)).OrderBy(a => a.BOLGE_ID).ThenBy(a => a.ID).Skip(skip).Take(take).ToList();
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                // LINQ OrderBy is stable, so re-sorting the page by BOLGE_ID keeps the ID order
                // inside each region; the sequence is enumerated only when Json.NET serializes it.
                obj.SonucObject = liste.OrderBy(a => a.BOLGE_ID);
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        /// <summary>
        /// Deletes a table by ID through a stub entity and reports Delete's boolean directly as
        /// Sonuc 1 or 0, with no check for rows that refer to the table.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void MasaSil()
        {
            try
            {
                int masaID = int.Parse(Request.Form.Get("masa_id"));
                bool sonuc = false;

                TBL_MASA masaSil = new TBL_MASA();
                masaSil.ID = masaID;
                sonuc = new BLL_MASA().Delete(masaSil);

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        /// <summary>
        /// Inserts or updates a table from the JSON in masa_json; new tables get fixed starting
        /// values, while updates store the posted fields as sent.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void MasaEkleGuncelle()
        {
            try
            {
                string masaJSON = Request.Form.Get("masa_json");
                TBL_MASA masaEkleGuncelle = JsonConvert.DeserializeObject<TBL_MASA>(masaJSON);

                bool sonuc = false;

                if (masaEkleGuncelle.ID == -1)
                {
                    // Only the insert path forces AKTIF true and sets DURUM_ID and MASA_TIP_ID to
                    // 1, overriding whatever the client sent for these three fields.
                    masaEkleGuncelle.AKTIF = true;
                    masaEkleGuncelle.DURUM_ID = 1;
                    masaEkleGuncelle.MASA_TIP_ID = 1;
                    sonuc = new BLL_MASA().Add(masaEkleGuncelle);
                }
                else
                {
                    sonuc = new BLL_MASA().Update(masaEkleGuncelle);
                }

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        #endregion

        #region ÖZELLİK
        /// <summary>
        /// Returns a page of features whose ADI contains the search text, compared in lower case,
        /// or all features when aranan is empty.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikListesi()
        {
            try
            {
                string aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));

                // Skip and Take apply to the order in which GetAll yields the rows, since no
                // OrderBy comes before them here.
                List<TBL_OZELLIK> liste = new BLL_OZELLIK().GetAll(a =>
                aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower())).Skip(skip).Take(take).ToList();


                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = liste;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        /// <summary>
        /// Deletes a feature by ID through a stub entity and passes Delete's boolean through as
        /// Sonuc 1 or 0.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikSil()
        {
            try
            {
                int ozellikID = int.Parse(Request.Form.Get("ozellik_id"));
                bool sonuc = false;

                TBL_OZELLIK ozellikSil = new TBL_OZELLIK();
                ozellikSil.ID = ozellikID;
                sonuc = new BLL_OZELLIK().Delete(ozellikSil);

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        /// <summary>
        /// Inserts or updates a feature from ozellik_json and, unlike the other add-or-update
        /// endpoints, also returns the entity in SonucObject.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikEkleGuncelle()
        {
            try
            {
                string ozellikJSON = Request.Form.Get("ozellik_json");
                TBL_OZELLIK ozellikEkleGuncelle = JsonConvert.DeserializeObject<TBL_OZELLIK>(ozellikJSON);

                bool sonuc = false;

                if (ozellikEkleGuncelle.ID == -1)
                {
                    sonuc = new BLL_OZELLIK().Add(ozellikEkleGuncelle);
                }
                else
                {
                    sonuc = new BLL_OZELLIK().Update(ozellikEkleGuncelle);
                }

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;
                // The echoed object is the deserialized instance as it stands after Add or Update,
                // so any field those calls set on it reaches the client too.
                obj.SonucObject = ozellikEkleGuncelle;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        /// <summary>
        /// Lists the feature links stored for one product unit, selected by URUN_BIRIM_ID, without
        /// sorting.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikGetirByUrunBirimID()
        {
            try
            {
                int urunBirimID = int.Parse(Request.Form.Get("urunBirimID"));

                List<TBL_URUN_BIRIM_OZELLIK> urunBirimOzellik = new BLL_URUN_BIRIM_OZELLIK().GetAll(a => a.URUN_BIRIM_ID == urunBirimID).ToList();

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = urunBirimOzellik;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        #endregion

        #region ÖZELLİK SEÇENEK
        /// <summary>
        /// Lists the options of one feature, chosen by parentozellikID, sorted by SIRA so the
        /// client receives them in their display order.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikSecenekListesi()
        {
            try
            {
                int parentozellikID = int.Parse(Request.Form.Get("parentozellikID"));

                List<TBL_OZELLIK_SECENEK> ozellikSecenek = new BLL_OZELLIK_SECENEK().GetAll(a =>
                a.OZELLIK_ID == parentozellikID).ToList();


                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                // The sort is deferred and runs when the envelope is serialized; options with
                // equal SIRA keep the order GetAll returned.
                obj.SonucObject = ozellikSecenek.OrderBy(a=>a.SIRA);
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        /// <summary>
        /// Deletes a feature option by ID through a stub entity and reports Delete's boolean as
        /// Sonuc 1 or 0.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikSecenekSil()
        {
            try
            {
                int ozelliksecenegID = int.Parse(Request.Form.Get("ozelliksecenek_id"));
                bool sonuc = false;

                TBL_OZELLIK_SECENEK ozellikSecenegiSil = new TBL_OZELLIK_SECENEK();
                ozellikSecenegiSil.ID = ozelliksecenegID;
                sonuc = new BLL_OZELLIK_SECENEK().Delete(ozellikSecenegiSil);

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        /// <summary>
        /// Inserts or updates a feature option from ozelliksecenek_json, using the same -1 ID rule
        /// as the other add-or-update endpoints and returning only the status.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OzellikSecenekEkleGuncelle()
        {
            try
            {
                string ozellikSecenekJSON = Request.Form.Get("ozelliksecenek_json");
                TBL_OZELLIK_SECENEK ozellikSecenekEkleGuncelle = JsonConvert.DeserializeObject<TBL_OZELLIK_SECENEK>(ozellikSecenekJSON);

                bool sonuc = false;

                if (ozellikSecenekEkleGuncelle.ID == -1)
                {
                    sonuc = new BLL_OZELLIK_SECENEK().Add(ozellikSecenekEkleGuncelle);
                }
                else
                {
                    sonuc = new BLL_OZELLIK_SECENEK().Update(ozellikSecenekEkleGuncelle);
                }

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = sonuc ? 1 : 0;

                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }
        #endregion

        #region SÜRELİ ÜRÜNLER
        /// <summary>
        /// Lists the timed price rows defined for one product unit, chosen by URUN_BIRIM_ID, in the
        /// order GetAll yields them.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SureTanimiListesi()
        {
            try
            {
                int urunBirimID = int.Parse(Request.Form.Get("urunBirimID"));

                List<TBL_SURELI_URUN_FIYAT> sureTanimi = new BLL_SURELI_URUN_FIYAT().GetAll(a =>
                a.URUN_BIRIM_ID == urunBirimID).ToList();


                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = sureTanimi;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        /// <summary>
        /// Finds the timed product units whose interval from ILK_DEGER to SON_DEGER contains the
        /// posted duration, so the client can pick the matching price band.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SureliOyunlariListele()
        {
            try
            {
                // double.Parse uses the server's current culture, so the decimal separator the
                // client sends has to match that culture or parsing throws and the call ends with
                // Sonuc 99.
                double sure = double.Parse(Request.Form.Get("sure"));

                List<VW_URUN_BIRIM_SURELI> surelioyunlar = new List<VW_URUN_BIRIM_SURELI>();

                // Intervals are closed at the top, so a value on a boundary belongs to the lower
                // band: with bands 0–30 and 30–60, a sure of 30 matches only 0–30 (0 < 30 ≤ 30). A
                // zero duration would then match no band starting at 0, so it gets its own branch
                // closed at the bottom: 0 ≤ 0 < 30 selects the 0–30 band.
                if (sure == 0)
                    surelioyunlar = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a =>
                         a.ILK_DEGER <= sure && a.SON_DEGER > sure).ToList();
                else
                    surelioyunlar = new BLL_VW_URUN_BIRIM_SURELI().GetAll(a =>
                         a.ILK_DEGER < sure && a.SON_DEGER >= sure).ToList();

                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 1;
                obj.SonucObject = surelioyunlar;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu obj = new IslemSonucu();
                obj.Sonuc = 99;
                obj.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
        }
        #endregion

    }
}
