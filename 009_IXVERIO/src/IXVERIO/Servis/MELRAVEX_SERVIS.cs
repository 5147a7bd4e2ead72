/*
 * Exposes the page's web methods for current accounts, units, discounts, tables and regions. Each
 * method reads its inputs from Request.Form and calls a BLL or view class to query or change
 * records. It then writes an IslemSonucu object straight to the response as indented JSON instead
 * of returning a value. Sonuc is 1 on success, 0 when the Add/Update/Delete call returned false or
 * no record was found, and 99 when an exception was caught, with the exception attached. In the
 * save methods an ID of -1 means insert and any other ID means update. List methods apply their
 * filter first and only then page with skip and take.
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
using System.Web.Script.Services;
using System.Web.UI;

namespace IXVERIO.Servis

{
    public partial class MELRAVEX_SERVIS : Page
    {
        #region Cari Hareket Ekstre-Ozet

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariEkstreOzeti()
        {
            try
            {
                // Request.Form.Get returns null for an absent field, so a missing cariID, tarih1
                // or tarih2 makes int.Parse or DateTime.Parse throw. The dates are parsed with the
                // server's current culture.
                int cariID = int.Parse(Request.Form.Get("cariID"));
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));

                // Both date bounds are inclusive. A movement stamped exactly at tarih2 is kept,
                // but if tarih2 has no time part, later moments of that day fall outside the
                // range. Rows are ordered newest first.
                List<VW_CARIHAREKET> cariHareketList = new BLL_VIEW_CARI_HAREKET().GetAll(a => a.CARIKART_ID == cariID &&
                                                                                               a.TARIH >= tarih1 &&
                                                                                               a.TARIH <= tarih2).OrderByDescending(a => a.TARIH).ToList();
                // Unlike the other methods, a failure here is caught with no handler, so the
                // client gets an empty body rather than a Sonuc 99 object.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = cariHareketList;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch { }

        }
        #endregion

        #region Cari Islemleri
        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariListesi()
        {
            try
            {
                // An empty aranan disables the text filter in the queries below. Any other value
                // is lowercased and matched as a substring against the name, contact, phones,
                // address and e-mail fields.
                string aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));
                // cari_tip is optional. When it is absent, the value -1 selects every account type
                // except 6; otherwise only the requested type is returned.
                int cariTip;
                if (Request.Form.Get("cari_tip") == null) cariTip = -1;
                else
                    cariTip = int.Parse(Request.Form.Get("cari_tip"));
                List<VW_CARIKART> cariList = new List<VW_CARIKART>();
                // The two queries differ only in the type condition. Both keep just active cards
                // (AKTIF true) and page after ordering by descending ID. For example, skip=20 and
                // take=10 yield the 21st to 30th newest matching cards.
                if (cariTip == -1)
                {
                    cariList = new BLL_VIEW_CARI_KART().GetAll(a => (aranan == string.Empty ? true : a.UNVAN.ToLower().Contains(aranan.ToLower()) ||
                                                                                                     a.YETKILI_KISI.ToLower().Contains(aranan.ToLower()) ||
                                                                                                     a.TELEFON.Contains(aranan.ToLower()) ||
                                                                                                     a.TELEFON2.Contains(aranan.ToLower()) ||
                                                                                                     a.ADRES.Contains(aranan.ToLower()) ||
                                                                                                     a.E_POSTA.Contains(aranan.ToLower())) && a.CARI_TIP != 6 && a.AKTIF == true).OrderByDescending(a => a.ID).Skip(skip).Take(take).ToList();
                }
                if (cariTip != -1)
                {
                    cariList = new BLL_VIEW_CARI_KART().GetAll(a => (aranan == string.Empty ? true : a.UNVAN.ToLower().Contains(aranan.ToLower()) ||
                                                                                                     a.YETKILI_KISI.ToLower().Contains(aranan.ToLower()) ||
                                                                                                     a.TELEFON.Contains(aranan.ToLower()) ||
                                                                                                     a.TELEFON2.Contains(aranan.ToLower()) ||
                                                                                                     a.ADRES.Contains(aranan.ToLower()) ||
                                                                                                     a.E_POSTA.Contains(aranan.ToLower())) && a.CARI_TIP == cariTip && a.AKTIF == true).OrderByDescending(a => a.ID).Skip(skip).Take(take).ToList();
                }
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                // The page is already in descending ID order, so this ordering keeps the same
                // sequence for the JSON output.
                sonuc.SonucObject = cariList.OrderByDescending(a => a.ID);
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                // Any parse or query error, including a missing skip or take, is reported as Sonuc
                // 99 with the exception serialized into the response.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }


        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariGetirByID()
        {
            try
            {
                int cariID = int.Parse(Request.Form.Get("cari_id"));
                // Reads the raw table entity rather than the view. If no card matches, SonucObject
                // is null while Sonuc is still 1.
                TBL_CARI_KART sonucModel = new BLL_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = sonucModel;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariViewGetirByID()
        {
            try
            {
                int cariID = int.Parse(Request.Form.Get("cari_id"));
                // Same lookup as CariGetirByID, but it returns the VW_CARIKART view row. It
                // likewise reports Sonuc 1 with a null object when the ID is unknown.
                VW_CARIKART sonucModel = new BLL_VIEW_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = sonucModel;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariEkleGuncelle()
        {
            try
            {
                string cariJson = Request.Form.Get("cari_json");
                // The whole card arrives as JSON in cari_json. Its ID decides the branch below: -1
                // adds a new card, any other value updates the card with that ID.
                TBL_CARI_KART cariKart = JsonConvert.DeserializeObject<TBL_CARI_KART>(cariJson);
                bool islemSonucu = false;
                if (cariKart.ID == -1)
                {

                    // New cards are forced active so they appear in CariListesi, which filters on
                    // AKTIF.
                    cariKart.AKTIF = true;
                    islemSonucu = new BLL_CARI_KART().Add(cariKart);
                    //Cari Eklenirken Cagri Gecmisindeki eslesen numaralarda guncellnecek
                    List<TBL_CAGRI_GECMISI> cagriGecList = new BLL_CAGRI_GECMISI().GetAll(a => a.ARAYAN_NO != null && a.ARAYAN_NO != "" && (a.ARAYAN_NO == cariKart.TELEFON || a.ARAYAN_NO == cariKart.TELEFON2)).ToList();
                    if (cagriGecList.Count > 0)
                    {
                        foreach (TBL_CAGRI_GECMISI cag in cagriGecList)
                        {
                            cag.ARAYAN_CARI_ID = cariKart.ID;
                            new BLL_CAGRI_GECMISI().Update(cag);
                        }
                    }
                }
                else
                {
                    // On update the same phone matching runs again. Calls matching a changed phone
                    // number are therefore re-linked to this card, while calls linked earlier by
                    // an old number are left as they were.
                    islemSonucu = new BLL_CARI_KART().Update(cariKart);

                    List<TBL_CAGRI_GECMISI> cagriGecList = new BLL_CAGRI_GECMISI().GetAll(a => a.ARAYAN_NO != null && a.ARAYAN_NO != "" && (a.ARAYAN_NO == cariKart.TELEFON || a.ARAYAN_NO == cariKart.TELEFON2)).ToList();
                    if (cagriGecList.Count > 0)
                    {
                        foreach (TBL_CAGRI_GECMISI cag in cagriGecList)
                        {
                            cag.ARAYAN_CARI_ID = cariKart.ID;
                            new BLL_CAGRI_GECMISI().Update(cag);
                        }
                    }
                }

                IslemSonucu sonuc = new IslemSonucu();
                // Sonuc reflects only the Add or Update result. It does not report how many
                // call-history rows were updated.
                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariHizliGuncelle()
        {
            try
            {
                // Only four fields are changed in place on the stored card; all its other columns
                // keep their current values.
                int cariID = int.Parse(Request.Form.Get("cari_id"));
                string cariAdi = Request.Form.Get("cari_adi");
                string cariAdresi = Request.Form.Get("cari_adresi");
                string telefon = Request.Form.Get("cari_telefon");
                string telefon2 = Request.Form.Get("cari_telefon2");
               
                bool islemSonucu = false;
                IslemSonucu sonuc = new IslemSonucu();
                // The card is loaded first so the partial update keeps the rest of the record. An
                // unknown ID skips the update and answers Sonuc 0.
                TBL_CARI_KART cariKart = new BLL_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();
                if (cariKart != null)
                {
                    // A form field that was not sent comes back as null and overwrites the stored
                    // value with null.
                    cariKart.ADRES = cariAdresi;
                    cariKart.UNVAN = cariAdi;
                    cariKart.TELEFON = telefon;
                    cariKart.TELEFON2 = telefon2;

                    islemSonucu = new BLL_CARI_KART().Update(cariKart);
                }

                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariSil()
        {
            try
            {
                int cariID = int.Parse(Request.Form.Get("cari_id"));
                bool islemSonucu = false;
                // Deletion is soft: the card is kept but marked inactive. The cariID != 1
                // condition means the card with ID 1 is never found here, so it can't be
                // deactivated and the call answers 0.
                TBL_CARI_KART cari = new BLL_CARI_KART().GetAll(a => a.ID == cariID && cariID != 1).FirstOrDefault();
                if (cari != null)
                {
                    cari.AKTIF = false;
                    islemSonucu = new BLL_CARI_KART().Update(cari);
                }
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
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

        #region Birim Islemleri

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BirimListesi()
        {
            try
            {
                string aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));
                // Search is a case-insensitive substring match on the unit name. There is no
                // ordering before Skip/Take, so page order is whatever GetAll yields.
                List<TBL_BIRIM> urununBirimList = new BLL_BIRIM().GetAll(a => aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower())).Skip(skip).Take(take).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = urununBirimList;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BirimSil()
        {
            try
            {
                int birimID = int.Parse(Request.Form.Get("birim_id"));
                bool islemSonucu = false;
                // If no unit has this ID, birim is null and reading birim.ID on the next line
                // throws. The catch then answers 99 instead of 0.
                TBL_BIRIM birim = new BLL_BIRIM().GetAll(a => a.ID == birimID).FirstOrDefault();
                List<TBL_URUN_BIRIM> urunBirim = new BLL_URUN_BIRIM().GetAll(a => a.BIRIM_ID == birim.ID).ToList();
                // A unit is only deleted when no product-unit row refers to it. A unit still in
                // use returns Sonuc 0 and stays in place.
                if (urunBirim.Count == 0)
                    islemSonucu = new BLL_BIRIM().Delete(birim);
                else
                    islemSonucu = false;
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BirimEkleGuncelle()
        {
            try
            {
                string birimJson = Request.Form.Get("birim_json");
                TBL_BIRIM birim = JsonConvert.DeserializeObject<TBL_BIRIM>(birimJson);
                bool islemSonucu = false;
                // ID -1 inserts a new unit; any other ID updates the unit with that ID using every
                // field from the JSON.
                if (birim.ID == -1)
                {
                    islemSonucu = new BLL_BIRIM().Add(birim);
                }
                else
                {
                    islemSonucu = new BLL_BIRIM().Update(birim);
                }


                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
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
        
       
        #region Indirim
        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void IndirimListesi()
        {
            try
            {
                string aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));
                // A discount matches when its name or its rate, rendered as text, contains the
                // search term. For example, aranan "10" matches a rate of 10 as well as a name
                // containing "10".
                List<TBL_INDIRIM> indirimList = new BLL_INDIRIM().GetAll(a => aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()) || a.ORAN.ToString().ToLower().Contains(aranan.ToLower())).Skip(skip).Take(take).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = indirimList;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void MasayaIndirimUygula()
        {
            try
            {
                int masaID = int.Parse(Request.Form.Get("masa_id"));
                
                // indirim_turu must fit in a byte (0–255), or byte.Parse throws and the call
                // answers 99.
                byte indirimTuru = byte.Parse(Request.Form.Get("indirim_turu"));
                // The value is parsed with the invariant culture, so "7.5" always means seven and
                // a half, whatever the server's locale is.
                decimal indirimDegeri = decimal.Parse(Request.Form.Get("indirim_degeri"), CultureInfo.InvariantCulture);
                // An unknown masa_id leaves masa null, and the assignments below throw, which is
                // reported as 99.
                TBL_MASA masa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
                
                masa.INDIRIM_DEGERI = indirimDegeri;
                masa.INDIRIM_TURU = indirimTuru;

                // The Update result is not checked: Sonuc is 1 and the table is echoed back with
                // its new discount values whenever no exception occurs.
                new BLL_MASA().Update(masa);
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = masa;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void IndirimSil()
        {
            try
            {
                int indirimID = int.Parse(Request.Form.Get("indirim_id"));
                bool islemSonucu = false;
                // The discount is deleted through a new entity that carries only the ID, without
                // loading the stored row first. Whether an unknown ID yields false or an exception
                // depends on BLL_INDIRIM.Delete.
                TBL_INDIRIM indirim = new TBL_INDIRIM();
                indirim.ID = indirimID;
                islemSonucu = new BLL_INDIRIM().Delete(indirim);
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void IndirimEkleGuncelle()
        {
            try
            {
                string indirimJson = Request.Form.Get("indirim_json");
                TBL_INDIRIM indirim = JsonConvert.DeserializeObject<TBL_INDIRIM>(indirimJson);
                bool islemSonucu = false;
                // Same -1 convention as the other save methods: -1 adds a new discount, any other
                // ID updates an existing one.
                if (indirim.ID == -1)
                {
                    islemSonucu = new BLL_INDIRIM().Add(indirim);
                }
                else
                {
                    islemSonucu = new BLL_INDIRIM().Update(indirim);
                }
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = islemSonucu == true ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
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

        #region Bolge
        [System.Web.Services.WebMethod, ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BolgeListesi()
        {
            try
            {
                // By default only regions with ID > 0 are listed. Sending butun_kayitlar=1 also
                // includes regions with ID 0 or below, and any other number behaves like the
                // default.
                short hepsi = 0;
                string aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));
                if (Request.Form.Get("butun_kayitlar") != null)
                {
                    hepsi = short.Parse(Request.Form.Get("butun_kayitlar"));
                }
                // The text filter matches the region name or code case-insensitively. The ID
                // condition is applied together with it before paging.
                List<TBL_BOLGE> bolgeListesi = new BLL_BOLGE().GetAll(a => (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()) || a.KODU.ToLower().Contains(aranan.ToLower())) && (hepsi == 1 ? true : a.ID > 0)).Skip(skip).Take(take).ToList();
                IslemSonucu sonuc = new IslemSonucu();

                sonuc.Sonuc = 1;
                sonuc.SonucObject = bolgeListesi;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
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
    }
}
