/*
 * Serves JSON endpoints for quick price edits of a product unit, price lists grouped by product,
 * product types, product reviews with an approval toggle, raw material listings and product unit
 * deletion. Each method reads its inputs from posted form fields, calls the BLL_* business classes
 * to query or write, and writes an IslemSonucu envelope as indented JSON straight into the
 * response. Sonuc is 1 on success and 99 when an exception was caught, and the price update and
 * unit deletion also use 0 for an action that was refused or failed. SonucObject carries the data
 * and SonucMesaji a reason for the user. No state is kept between calls, and each method creates
 * fresh BLL instances.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.UI;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : Page
    {
        #region HIZLI FİYAT GÜNCELLEME İŞLEMLERİ

        /// <summary>
        /// Updates the stored purchase and/or sales price of one product unit and replies with the
        /// unit record. An empty price field leaves that price untouched, so a client can change
        /// just one. Example: urunbirim_id=7, alis_fiyati="12.50", satis_fiyati="" updates only the
        /// FIYAT_TIP 1 row of unit 7, setting it to 12.50.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void HizliFiyatGuncelle()
        {
            try
            {
                int urunbirimID = int.Parse(Request.Form.Get("urunbirim_id"));
                bool isFiyatGuncelleAlis = true;
                bool isFiyatGuncelleSatis = true;

                decimal alisFiyatDecimal = 0;
                decimal satisFiyatDecimal = 0;

                // Prices are parsed with the invariant culture, so the client must use a dot as
                // the decimal separator. "12.50" gives 12.50 whatever the server's culture is,
                // while "12,50" gives 1250 because the comma is read as a group separator.
                if (Request.Form.Get("alis_fiyati") != string.Empty)
                    alisFiyatDecimal = decimal.Parse(Request.Form.Get("alis_fiyati"), System.Globalization.CultureInfo.InvariantCulture);
                else
                    isFiyatGuncelleAlis = false;

                if (Request.Form.Get("satis_fiyati") != string.Empty)
                    satisFiyatDecimal = decimal.Parse(Request.Form.Get("satis_fiyati"), System.Globalization.CultureInfo.InvariantCulture);
                else
                    isFiyatGuncelleSatis = false;

                TBL_URUN_BIRIM urunbirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == urunbirimID).FirstOrDefault();
                bool islemSonuc = false;

                if (isFiyatGuncelleAlis)
                {
                    // Only an existing price row is changed. If the unit has no FIYAT_TIP 1 row,
                    // nothing is written and islemSonuc stays false. BIRIM_ID is copied again from
                    // the unit so the price row matches the unit's current BIRIM_ID.
                    TBL_URUN_FIYAT alisUI = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirim.ID && a.FIYAT_TIP == (short)1).FirstOrDefault();
                    if (alisUI != null)
                    {
                        alisUI.BIRIM_ID = urunbirim.BIRIM_ID;
                        alisUI.URUN_BIRIM_ID = urunbirim.ID;
                        alisUI.FIYAT = alisFiyatDecimal;

                        islemSonuc = new BLL_URUN_FIYAT().Update(alisUI);
                    }
                }


                if (isFiyatGuncelleSatis)
                {
                    // Works like the purchase branch, for the FIYAT_TIP 2 row. Because it assigns
                    // islemSonuc last, when both prices are sent, Sonuc reflects only this update.
                    TBL_URUN_FIYAT satisUI = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == urunbirim.ID && a.FIYAT_TIP == (short)2).FirstOrDefault();
                    if (satisUI != null)
                    {
                        satisUI.BIRIM_ID = urunbirim.BIRIM_ID;
                        satisUI.URUN_BIRIM_ID = urunbirim.ID;
                        satisUI.FIYAT = satisFiyatDecimal;

                        islemSonuc = new BLL_URUN_FIYAT().Update(satisUI);
                    }
                }



                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = islemSonuc ? 1 : 0;
                // The unit row is returned as it was read at the start; the updated prices are not
                // included.
                sonuc.SonucObject = urunbirim;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {

                IslemSonucu sonucenOSON = new IslemSonucu();
                sonucenOSON.Sonuc = 99;
                // Here the caught exception is replaced by a fixed message, so the underlying
                // error text is not sent, unlike the other endpoints, which serialize ex itself.
                sonucenOSON.Exception = new Exception("İşlem sırasında bir hata oluştu.");

                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
        }

        /// <summary>
        /// Lists the price rows of every unit of the matched products, grouped per product.
        /// kayit_tipi picks what arama_id is matched against: 1 a product ID, 2 a category ID, 3 a
        /// main category ID. Any other value leaves the list empty and still replies with Sonuc 1
        /// and an empty array.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBirimHizliFiyatListesi()
        {
            try
            {
                int aramaID = int.Parse(Request.Form.Get("arama_id"));
                int tip = int.Parse(Request.Form.Get("kayit_tipi"));
                List<VW_URUN_BIRIM_BAZLI> urunBirimBazliList = new List<VW_URUN_BIRIM_BAZLI>();

                if (tip == 1)
                    urunBirimBazliList = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.URUN_ID == aramaID).ToList();
                if (tip == 2)
                    urunBirimBazliList = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.KATEGORI_ID == aramaID).ToList();
                if (tip == 3)
                    urunBirimBazliList = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.ANA_KATEGORI_ID == aramaID).ToList();

                // Grouping on the anonymous {URUN_ID, URUN_ADI} pair compares by value, so the
                // rows of one product fold into one entry whose ITEMS are ordered by FIYAT_TIP.
                // The query is deferred and only runs while JsonConvert serializes it, which is
                // still inside the try block.
                var groupByMyType = urunBirimBazliList.GroupBy(c => new { c.URUN_ID, c.URUN_ADI })
                                    .Select(gcs => new
                                    {
                                        URUN_ADI = gcs.Key.URUN_ADI,
                                        URUN_ID = gcs.Key.URUN_ID,
                                        ITEMS = gcs.ToList().OrderBy(a => a.FIYAT_TIP),
                                    });

                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 1;
                // The outer list is ordered by product name for display.
                islemSonuc.SonucObject = groupByMyType.OrderBy(a => a.URUN_ADI);
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {

                IslemSonucu sonucenOSON = new IslemSonucu();
                sonucenOSON.Sonuc = 99;
                sonucenOSON.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
        }
        #endregion

        #region ÜRÜN TİP İŞLEMLERİ
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunTipListesi()
        {
            try
            {
                List<SBT_URUN_TIP> list = new BLL_URUN_TIP().GetAll().ToList();

                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 1;
                islemSonuc.SonucObject = list;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {

                IslemSonucu sonucenOSON = new IslemSonucu();
                sonucenOSON.Sonuc = 99;
                sonucenOSON.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
        }
        #endregion

        #region ÜRÜN YORUM İŞLEMLERİ
        /// <summary>
        /// Returns reviews newest first by ISLEM_TARIHI. urun_birim_id -1 returns the reviews of
        /// all units, and any other value returns only those of that unit.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunYorumlariniGetirView()
        {
            try
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                int urun_birim_id = int.Parse(Request.Form.Get("urun_birim_id"));

                List<VW_URUN_YORUM> vwUrunYorumList = new List<VW_URUN_YORUM>();
                if (urun_birim_id == -1)
                    vwUrunYorumList = new BLL_VIEW_URUN_YORUM().GetAll().ToList();
                else
                    vwUrunYorumList = new BLL_VIEW_URUN_YORUM().GetAll(a => a.URUN_BIRIM_ID == urun_birim_id).ToList();


                islemSonuc.Sonuc = 1;
                islemSonuc.SonucObject = vwUrunYorumList.OrderByDescending(a => a.ISLEM_TARIHI);
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {

                IslemSonucu sonucenOSON = new IslemSonucu();
                sonucenOSON.Sonuc = 99;
                sonucenOSON.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
        }

        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunYorumOnayDurumuDegistir()
        {
            try
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                int yorum_id = int.Parse(Request.Form.Get("yorum_id"));
                // SingleOrDefault throws if more than one row has this ID, and the catch turns
                // that into Sonuc 99.
                TBL_URUN_YORUM urunYorumModel = new BLL_URUN_YORUM().GetAll(a => a.ID == yorum_id).SingleOrDefault() as TBL_URUN_YORUM;

                // Flips the approval flag and saves it, so two calls restore the original state.
                // The Update result is not checked, so Sonuc is 1 whenever no exception occurs.
                if (urunYorumModel.ONAYLANDI == false)
                {
                    urunYorumModel.ONAYLANDI = true;
                    new BLL_URUN_YORUM().Update(urunYorumModel);
                }
                else
                {
                    urunYorumModel.ONAYLANDI = false;
                    new BLL_URUN_YORUM().Update(urunYorumModel);
                }

                islemSonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {

                IslemSonucu sonucenOSON = new IslemSonucu();
                sonucenOSON.Sonuc = 99;
                sonucenOSON.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
        }
        #endregion

        #region ÜRÜN BİRİM İŞLEMLERİ
        #region HAMMADDE İŞLEMLERİ 

        /// <summary>
        /// Lists the unit-based product rows whose URUN_TIP is 3, with no other filter.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunHammaddeListesi()
        {
            try
            {
                List<VW_URUN_BIRIM_BAZLI> list = new BLL_VIEW_URUN_BIRIM_BAZLI().GetAll(a => a.URUN_TIP == (short)3).ToList();

                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 1;
                islemSonuc.SonucObject = list;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {

                IslemSonucu sonucenOSON = new IslemSonucu();
                sonucenOSON.Sonuc = 99;
                sonucenOSON.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
        }

        #endregion
        /// <summary>
        /// Deletes a product unit together with its price rows. It refuses when order details
        /// reference the unit or when the unit is the product's only unit, and then replies with
        /// Sonuc 0 and the reason in SonucMesaji.
        /// </summary>
        [WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UrunBirimSil()
        {
            // Created before the try so the refusal branches can set SonucMesaji on the same
            // envelope that is written at the end.
            IslemSonucu sonucenOSON = new IslemSonucu();
            try
            {
                int urunbirimID = int.Parse(Request.Form.Get("urunbirim_id"));
                bool islemSonuc = false;

                TBL_URUN_BIRIM urunbirim = new BLL_URUN_BIRIM().GetAll(a => a.ID == urunbirimID).FirstOrDefault();

                List<TBL_SIPARIS_DETAY> siparisDetaylarList = new BLL_SIPARIS_DETAY().GetAll(a => a.URUN_BIRIM_ID == urunbirimID).ToList();

                // A single order detail row that references this unit is enough to refuse the
                // deletion.
                if (siparisDetaylarList.Count == 0)
                {
                    List<TBL_URUN_BIRIM> silinecekUrunBirimleriList = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urunbirim.URUN_ID).ToList();

                    // The count includes the unit being deleted, so more than 1 means at least one
                    // other unit will remain. Example: a product with units 7 and 9 may lose unit
                    // 7, but a product with only unit 7 is refused.
                    if (silinecekUrunBirimleriList.Count > 1)
                    {
                        bool isAnabirimFalseYap = false;

                        if (urunbirim.ANA_BIRIM == true)
                            isAnabirimFalseYap = true;

                        int SilinecekUrunBirimID = urunbirim.ID;

                        islemSonuc = new BLL_URUN_BIRIM().Delete(urunbirim);

                        // Price rows are removed only after the unit delete reports success. Each
                        // row is deleted by its own call, and the results of those calls are
                        // ignored.
                        if (islemSonuc)
                        {
                            List<TBL_URUN_FIYAT> urunBirimFiyatList = new BLL_URUN_FIYAT().GetAll(a => a.URUN_BIRIM_ID == SilinecekUrunBirimID).ToList();

                            foreach (TBL_URUN_FIYAT urunBirimFiyat in urunBirimFiyatList)
                                new BLL_URUN_FIYAT().Delete(urunBirimFiyat);

                        }

                        // If the deleted unit was the main unit, the first remaining unit of the
                        // product is promoted to main. No ordering is applied, so the promoted
                        // unit is whichever row the query returns first.
                        if (isAnabirimFalseYap)
                        {
                            TBL_URUN_BIRIM urunBirimAnaBirimBilgiDuzenle = new BLL_URUN_BIRIM().GetAll(a => a.URUN_ID == urunbirim.URUN_ID).FirstOrDefault();
                            urunBirimAnaBirimBilgiDuzenle.ANA_BIRIM = true;
                            new BLL_URUN_BIRIM().Update(urunBirimAnaBirimBilgiDuzenle);
                        }
                    }
                    else if (silinecekUrunBirimleriList.Count == 1)
                    {
                        islemSonuc = false;
                        sonucenOSON.SonucMesaji = "Bir ürünün en az 1 tane ürün birimi olmalıdır. Silme işlemi gerçekleştirilemez.";
                    }
                }
                else
                {
                    islemSonuc = false;
                    sonucenOSON.SonucMesaji = "Ürün birimi daha önce işlem gördüğü için silinemez.";
                }

                // Sonuc is 0 both for the refusals and for a failed delete, but only the refusals
                // set a message.
                sonucenOSON.Sonuc = islemSonuc ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonucenOSON, Formatting.Indented));
            }
            catch (Exception ex)
            {
                // A new envelope is used so that a message set before the exception is not carried
                // into the error reply.
                IslemSonucu _sonucenOSON = new IslemSonucu();
                _sonucenOSON.Sonuc = 99;
                _sonucenOSON.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonucenOSON, Formatting.Indented));
            }
        }
        #endregion
    }
}
