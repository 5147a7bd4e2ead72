/*
 * Exposes page-hosted web methods that read posted form fields, call BLL_* business classes and
 * write an IslemSonucu object as indented JSON straight into the response rather than returning a
 * value. Every method has the same shape: read inputs, query or change records, set Sonuc and
 * SonucObject, and on an exception inside the try write Sonuc 99 with an exception. Saving a
 * TBL_URUN_BIRIM also keeps its two TBL_URUN_FIYAT rows (FIYAT_TIP 1 and 2) and the single
 * ANA_BIRIM flag per URUN_ID in step. LG_001_BOMASTER masters are listed, fetched or created on
 * demand, checked and deleted together with their LG_001_BOMLINE rows, and YAZARKASA, KASA and
 * related lookup lists are returned. No state is kept between calls; each step creates its own BLL
 * instance.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Script.Services;
using VELRILOR.Business;
using DRANOREL;
using System;
using VELRILOR.View;
using DRANOREL.Entity;
using System.Web.UI;
using System.Globalization;
using VELRILOR.Business.Sabit;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : Page
    {
        #region Ürün Ve Birim İşlemleri

        /// <summary>
        /// Inserts or updates a TBL_URUN_BIRIM sent as JSON in urunbirim_json, then writes its
        /// FIYAT_TIP 1 price from alis_fiyati and its FIYAT_TIP 2 price from satis_fiyati, and
        /// finally clears ANA_BIRIM on the product's other units when this one is marked ANA_BIRIM.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBirimEkleGuncelle()
        {
            try
            {
                string sUrunBirim = Request.Form.Get("urunbirim_json");
                bool fiyatkontrol = true;
                decimal AlisFiyati = 0;

                // Only an empty alis_fiyati skips the type 1 price on update. A missing field
                // gives null, which is not equal to string.Empty, so decimal.Parse runs on it and
                // the catch returns 99.
                if (Request.Form.Get("alis_fiyati") != string.Empty)
                    AlisFiyati = decimal.Parse(Request.Form.Get("alis_fiyati"), CultureInfo.InvariantCulture);
                else
                    fiyatkontrol = false;

                // satis_fiyati is required. InvariantCulture means a dot is the decimal separator,
                // so "12.50" parses as 12.50 whatever the server culture is.
                decimal SatisFiyati = decimal.Parse(Request.Form.Get("satis_fiyati"), CultureInfo.InvariantCulture);
                TBL_URUN_BIRIM urunbirim = JsonConvert.DeserializeObject<TBL_URUN_BIRIM>(sUrunBirim);
                bool sonuc = false;

                // An ID of -1 marks a new unit; any other ID is treated as an existing row to
                // update.
                if (urunbirim.ID == -1)
                {
                    sonuc = new BLL_URUN_BIRIM().Add(urunbirim);
                    // A new unit always gets both price rows. With an empty alis_fiyati,
                    // AlisFiyati stays 0, so the type 1 row is stored with FIYAT 0. Both rows take
                    // urunbirim.ID as it stands after Add.
                    TBL_URUN_FIYAT urunfiyat = new TBL_URUN_FIYAT();
                    TBL_URUN_FIYAT urunfiyat2 = new TBL_URUN_FIYAT();
                    urunfiyat.AKTIF = true;
                    urunfiyat.BIRIM_ID = urunbirim.BIRIM_ID;
                    urunfiyat.URUN_BIRIM_ID = urunbirim.ID;
                    urunfiyat.FIYAT_TIP = 1;
                    urunfiyat.FIYAT = AlisFiyati;
                    urunfiyat2.AKTIF = true;
                    urunfiyat2.BIRIM_ID = urunbirim.BIRIM_ID;
                    urunfiyat2.URUN_BIRIM_ID = urunbirim.ID;
                    urunfiyat2.FIYAT_TIP = 2;
                    urunfiyat2.FIYAT = SatisFiyati;
                    // Each Add overwrites sonuc, so the reported result is the outcome of the type
                    // 2 price Add, not of the unit Add.
                    sonuc = new BLL_URUN_FIYAT().Add(urunfiyat);
                    sonuc = new BLL_URUN_FIYAT().Add(urunfiyat2);
                }
                else
                {
                    sonuc = new BLL_URUN_BIRIM().Update(urunbirim);


                    // On update, the type 1 price is only touched when alis_fiyati was sent. If it
                    // was sent, the existing row is changed, or a new active row is added if none
                    // exists.
                    if (fiyatkontrol)
                    {
                        // The query takes the first row matching the unit and FIYAT_TIP. If there
                        // are several, only that one is changed.
                        TBL_URUN_FIYAT urunFiyat = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirim.ID && a.FIYAT_TIP == 1).FirstOrDefault();
                        if (urunFiyat != null)
                        {
                            urunFiyat.BIRIM_ID = urunbirim.BIRIM_ID;
                            urunFiyat.URUN_BIRIM_ID = urunbirim.ID;
                            urunFiyat.FIYAT = AlisFiyati;
                            sonuc = new BLL_URUN_FIYAT().Update(urunFiyat);
                        }
                        else
                        {
                            TBL_URUN_FIYAT urunFiyatYeni = new TBL_URUN_FIYAT();
                            urunFiyatYeni.AKTIF = true;
                            urunFiyatYeni.BIRIM_ID = urunbirim.BIRIM_ID;
                            urunFiyatYeni.URUN_BIRIM_ID = urunbirim.ID;
                            urunFiyatYeni.FIYAT_TIP = 1;
                            urunFiyatYeni.FIYAT = AlisFiyati;
                            sonuc = new BLL_URUN_FIYAT().Add(urunFiyatYeni);
                        }
                    }

                    // The type 2 price is always upserted on update, because satis_fiyati is
                    // always parsed. sonuc ends up holding the result of this last call.
                    TBL_URUN_FIYAT urunFiyat2 = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirim.ID && a.FIYAT_TIP == 2).FirstOrDefault();
                    if (urunFiyat2 != null)
                    {
                        urunFiyat2.BIRIM_ID = urunbirim.BIRIM_ID;
                        urunFiyat2.URUN_BIRIM_ID = urunbirim.ID;
                        urunFiyat2.FIYAT = SatisFiyati;
                        sonuc = new BLL_URUN_FIYAT().Update(urunFiyat2);
                    }
                    else
                    {
                        TBL_URUN_FIYAT urunFiyatYeni = new TBL_URUN_FIYAT();
                        urunFiyatYeni.AKTIF = true;
                        urunFiyatYeni.BIRIM_ID = urunbirim.BIRIM_ID;
                        urunFiyatYeni.URUN_BIRIM_ID = urunbirim.ID;
                        urunFiyatYeni.FIYAT_TIP = 2;
                        urunFiyatYeni.FIYAT = SatisFiyati;
                        sonuc = new BLL_URUN_FIYAT().Add(urunFiyatYeni);
                    }
                }

                // Keeps at most one ANA_BIRIM unit per URUN_ID. For example, if units 5 and 7 of
                // one product are both flagged and unit 7 is saved as ANA_BIRIM, unit 5 is set to
                // false and updated.
                if (urunbirim.ANA_BIRIM == true)
                {
                    var urunBirimListesi = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urunbirim.URUN_ID).ToList();

                    if (urunBirimListesi.Count > 1)
                    {
                        foreach (var item in urunBirimListesi)
                        {
                            // The saved unit itself is skipped, and units already false are not
                            // updated again. The return values of these updates are not folded
                            // into sonuc.
                            if (item.ID != urunbirim.ID && item.ANA_BIRIM == true)
                            {
                                item.ANA_BIRIM = false;
                                new BLL_URUN_BIRIM().Update(item);
                            }
                        }
                    }
                }

                // Sonuc is 1 or 0 from sonuc, and the unit is echoed back so the caller receives
                // its ID.
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                islemSonucu.SonucObject = urunbirim;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                // Unlike the other methods, this catch sends a fixed message instead of the caught
                // exception.
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = new Exception("İşlem sırasında bir hata oluştu.");
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns the TBL_URUN_BIRIM with ID urun_birim_id. It is null when none matches, and
        /// Sonuc is still 1.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void UrunBirimGetirByIUrunBirimID()
        {
            try
            {
                int urunbirimID = int.Parse(Request.Form.Get("urun_birim_id"));
                TBL_URUN_BIRIM urunbirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == urunbirimID).FirstOrDefault();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urunbirim;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns every TBL_URUN_FIYAT row of unit urun_birim_id, both FIYAT_TIP values, as one
        /// list.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void urunFiyatGetirByUrunBirim()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                int urunbirimID = int.Parse(Request.Form.Get("urun_birim_id"));
                // ToList yields an empty list rather than null when no price matches, so a unit
                // without prices comes back with Sonuc 1 and an empty array.
                List<TBL_URUN_FIYAT> urunfiyat = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirimID).ToList();

                if (urunfiyat != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = urunfiyat;
                }
                else {
                    islemSonucu.Sonuc = 2;
                }

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns the first LG_001_BOMASTER whose MAINPRODREF is urun_id, creating and saving one
        /// first if none exists, so the caller always gets Sonuc 1 with a master.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReceteGetirByUrunID()
        {
            // urun_id is parsed before the try, so a missing or non-numeric value throws out of
            // the method instead of producing the 99 JSON reply.
            int urunID = int.Parse(Request.Form.Get("urun_id").ToString());
            try
            {
                LG_001_BOMASTER recete = new BLL_LG_001_BOMASTER().GetAll(a => a.MAINPRODREF == urunID).FirstOrDefault();
                IslemSonucu islemSonucu = new IslemSonucu();

                //eğer reçete daha önce eklenmediyse oluştur
                if (recete != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = recete;
                }
                else 
                {
                    // The new master gets its NAME only when the TBL_URUN row is found. Otherwise
                    // it is added with only MAINPRODREF set.
                    LG_001_BOMASTER rec = new LG_001_BOMASTER();
                    rec.MAINPRODREF = urunID;
                    TBL_URUN urun = new BLL_URUN().GetAll(a => a.ID == urunID).FirstOrDefault();
                    if (urun != null)
                    {
                        // Names over 40 characters are cut to 37 and given "...", so the prefix is
                        // exactly 40 before " Reçetesi" is appended. For example, a 52-character
                        // name becomes 37 + 3 = 40 characters, then 49 with the suffix. The change
                        // is made on the loaded urun object, which is not saved here.
                        if (urun.ADI.Length > 40)
                        {
                            urun.ADI = urun.ADI.Substring(0, 37);
                            urun.ADI = urun.ADI + "...";
                        }
                        rec.NAME = urun.ADI + " Reçetesi";
                    }
                    // The return value of Add is ignored. rec is sent back as it stands after Add.
                    new BLL_LG_001_BOMASTER().Add(rec);
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = rec;
                }
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));

            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Reports whether urun_id already appears as ITEMREF on an LG_001_BOMLINE with LINETYPE 4:
        /// Sonuc 1 with that line when found, Sonuc 2 with a null SonucObject when not.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReceteAnaUrunKontrol()
        {
            // As in ReceteGetirByUrunID, this parse sits outside the try, so a bad urun_id is not
            // turned into a 99 reply.
            int urunID = int.Parse(Request.Form.Get("urun_id").ToString());
            /*
             Eğer daha önce ana ürün olarak kayıt edileceyse uyarı ver !
             */
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                LG_001_BOMLINE bomline = new BLL_LG_001_BOMLINE().GetAll(a => a.ITEMREF == urunID && a.LINETYPE == 4).FirstOrDefault();
                if (bomline != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucMesaji = "Bu ürün ana ürün olarak daha önce kaydedilmiş.";
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucMesaji = "Bu ürün ana ürün olarak eklenebilir.";
                }
                islemSonucu.SonucObject = bomline;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Lists LG_001_BOMASTER records whose NAME contains aranan. The comparison lower-cases
        /// both sides, so "ABC" matches "xabcx". An empty aranan makes the condition true for every
        /// row and returns all of them.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReceteListesi()
        {
            try
            {
                string aranan = Request.Form.Get("aranan");
                List<LG_001_BOMASTER> recetelist = new BLL_LG_001_BOMASTER().GetAll(a => aranan == string.Empty ? (true) : (a.NAME.ToLower().Contains(aranan.ToLower()))).ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = recetelist;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));

            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns the VW_BOMLINE rows of master recete_id.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReceteDetayListesi()
        {
            try
            {
                int receteID = int.Parse(Request.Form.Get("recete_id").ToString());
                List<VW_BOMLINE> bomline = new BLL_VIEW_BOMLINE().GetAll(a => a.BOMMASTERREF == receteID).ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;
                // OrderBy is lazy and is only evaluated when SerializeObject enumerates it. The
                // JSON array is sorted by ascending LINETYPE, and rows with equal LINETYPE keep
                // their query order.
                islemSonucu.SonucObject = bomline.OrderBy(a => a.LINETYPE);
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Deletes master recete_id, matched on LOGICALREF, and then every LG_001_BOMLINE whose
        /// BOMMASTERREF equals that same ID.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReceteSil()
        {
            try
            {
                int receteID = int.Parse(Request.Form.Get("recete_id").ToString());
                bool sonuc = false;
                // The master is deleted before its lines are read. The line query uses receteID,
                // not the deleted object, so the order does not affect which lines are found.
                LG_001_BOMASTER recete = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteID).FirstOrDefault();
                sonuc = new BLL_LG_001_BOMASTER().Delete(recete);
                // Each Delete overwrites sonuc, so with lines present the reply reflects only the
                // last line's delete. With no lines, it reflects the master delete.
                List<LG_001_BOMLINE> bomline = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == receteID).ToList();
                foreach (var item in bomline)
                {
                    sonuc = new BLL_LG_001_BOMLINE().Delete(item);
                }


                IslemSonucu islemSonucu = new IslemSonucu();
                // The deleted master is echoed back in SonucObject.
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                islemSonucu.SonucObject = recete;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        #endregion



        #region Yazarkasa

        /// <summary>
        /// Returns every TBL_YAZARKASA row. Sonuc is not assigned on success, so it keeps whatever
        /// value IslemSonucu starts with; only the failure path sets it to 99.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void YazarKasaListele()
        {
            try
            {
                List<TBL_YAZARKASA> yazarkasaListe = new BLL_YAZARKASA().GetAll().ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucObject = yazarkasaListe;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }



        #endregion

        /// <summary>
        /// Returns every VW_KASA row unfiltered, with Sonuc left unassigned on success as in
        /// YazarKasaListele.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KasaListesi()
        {
            try
            {
                List<VW_KASA> KasaList = new BLL_VIEW_KASA().GetAll().ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucObject = KasaList;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns the TBL_KASA with ID kasa_id, or null in SonucObject when none matches. A
        /// missing or non-numeric kasa_id fails in int.Parse and yields 99.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KasaGetirByID()
        {
            try
            {
                int kasaID = int.Parse( Request.Form.Get("kasa_id"));
                TBL_KASA kasa = new BLL_KASA().GetAll(a => a.ID == kasaID).FirstOrDefault();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucObject = kasa;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns every TBL_YAZARKASA_MARKA row for a selection list.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void YazarkasaMarkaListesi()
        {
            try
            {
                List<TBL_YAZARKASA_MARKA> yazarkasaMarkaList = new BLL_YAZARKASA_MARKA().GetAll().ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucObject = yazarkasaMarkaList;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns the TBL_YAZARKASA_MODEL rows whose MARKA_ID equals marka_id. An unknown ID gives
        /// an empty list rather than an error.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void YazarkasaModelListesi()
        {
            try
            {
                int markaID = int.Parse(Request.Form.Get("marka_id"));
                List<TBL_YAZARKASA_MODEL> YazarkasaModelList = new BLL_YAZARKASA_MODEL().GetAll(a => a.MARKA_ID == markaID).ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucObject = YazarkasaModelList;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Returns every SBT_KASA_TIP row. As with the other lookups here, only the failure path
        /// sets Sonuc.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void KasaTuruListele()
        {
            try
            {
                List<SBT_KASA_TIP> kasaTipList = new BLL_SBT_KASA_TIP().GetAll().ToList();
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucObject = kasaTipList;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (Exception exp)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }
    }
}
