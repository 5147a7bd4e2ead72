/*
 * Serves a set of JSON endpoints on an ASP.NET WebForms page for order handling: bill printing,
 * printer lookups by type, product-type assignment for a category, notification checks for pending
 * order-line requests, and bulk customer insert. Each public method reads its inputs from
 * Request.Form, the posted form fields, rather than from method parameters. It calls a
 * business-layer class or an Entity Framework context and writes one IslemSonucu object,
 * serialized as indented JSON, straight into the Response. No state is shared between the methods:
 * each creates its own BLL or context instances. On any exception the method writes a fresh
 * IslemSonucu with Sonuc 99 and the exception attached.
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
using System.Web;

using System.Web.Script.Serialization;
using ZENLIB;
using System.Linq.Expressions;
using System.Web.UI;
using System.Web.Services.Description;
using EntityFramework.Utilities;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {

        /// <summary>
        /// Prints a bill. It parses six form fields (order, table, order status, discount amount,
        /// discount rate and printer), then passes the order, printer and table ids to
        /// BLL_YAZICI.HesapFisiYazdir with false as the last argument. A missing field makes Parse
        /// receive null and throw, and non-numeric text throws FormatException; both end in the
        /// catch with Sonuc 99.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void HesapFisiYazdirma()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                int siparis_id = int.Parse(Request.Form.Get("siparis_id"));
                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int siparis_durum_id = int.Parse(Request.Form.Get("siparis_durum_id"));
                decimal indirim_degeri = 0;
                decimal indirim_orani = 0;

                // decimal.Parse uses the server's current culture, so whether "12.5" or "12,5"
                // parses as twelve and a half depends on that culture setting.
                indirim_degeri = decimal.Parse(Request.Form.Get("indirim_degeri"));
                indirim_orani = decimal.Parse(Request.Form.Get("indirim_orani"));
                int yazici_id = int.Parse(Request.Form.Get("yazici_id"));


                BLL_YAZICI bLL_YAZICI = new BLL_YAZICI();
                bLL_YAZICI.HesapFisiYazdir(siparis_id, yazici_id, masa_id, false);



                // Sonuc 1 is reached only if HesapFisiYazdir returned without throwing; any
                // failure inside printing skips this and goes to the catch.
                islemSonucu.Sonuc = 1;

                islemSonucu.SonucObject = "";
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                // The try block's islemSonucu is out of scope here, so a new one is built;
                // Json.NET serializes the whole Exception object into the response body.
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }


        /// <summary>
        /// Takes an order id, a JSON array of order-detail rows and a printer id from the form, and
        /// returns the deserialized rows to the caller with Sonuc 1.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ParcaliHesapFisiYazdirma()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                int siparis_id = int.Parse(Request.Form.Get("siparis_id"));
                // If siparis_detaylari_json is absent, DeserializeObject gets null and throws,
                // giving Sonuc 99. If the posted text is the JSON literal null, the list is null
                // and is echoed back as null.
                List<VW_SIPARIS_DETAY> lstVW_SIPARIS_DETAY = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(Request.Form.Get("siparis_detaylari_json"));


                int yazici_id = int.Parse(Request.Form.Get("yazici_id"));
                
                // The rows go back after a round trip through VW_SIPARIS_DETAY. Json.NET ignores
                // unknown members by default, so any posted property that type lacks is dropped
                // from the echoed result.
                islemSonucu.SonucObject = lstVW_SIPARIS_DETAY;

                islemSonucu.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }


        /// <summary>
        /// Runs the same print call as HesapFisiYazdirma but with fixed ids: order 1005, table 1,
        /// printer 4. It needs no form input and reports Sonuc 1 or 99 in the same way.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void HesapFisiYazdirmaTest()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                int siparis_id = 1005;
                int masa_id = 1;
                int siparis_durum_id = 1;
                int yazici_id = 4;


                BLL_YAZICI bLL_YAZICI = new BLL_YAZICI();
                bLL_YAZICI.HesapFisiYazdir(siparis_id, yazici_id, masa_id, false);



                islemSonucu.Sonuc = 1;

                islemSonucu.SonucObject = "";
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }

        /// <summary>
        /// Lists printers whose TIPI equals HESAP_FISI_YAZICI and encodes how many there are in
        /// Sonuc. More than one gives 2, so the client must choose. Exactly one gives 1, so that
        /// printer is used. None gives 0. For example, three matching rows give Sonuc 2 with all
        /// three in SonucObject.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void HesapFisiYazicilariGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // ToList materializes the query once, so the Count checks below all read the same
                // in-memory list.
                List<TBL_YAZICI> lstTBL_YAZICI = new BLL_YAZICI().GetAll(a => a.TIPI == (int)eYAZICI_TIP.HESAP_FISI_YAZICI).ToList(); ;
                islemSonucu.SonucObject = lstTBL_YAZICI;
                // The final Count == 0 branch is the only case left after the first two, since a
                // list count is never negative; Sonuc is always set to 0, 1 or 2 on success.
                if (lstTBL_YAZICI.Count > 1)
                    islemSonucu.Sonuc = 2; //birden fazla secile yazıcı var secme işlemi gerceklestırılecek
                else if (lstTBL_YAZICI.Count == 1)
                    islemSonucu.Sonuc = 1; //sadece bir yazıcı var o kullanılacak
                else if (lstTBL_YAZICI.Count == 0)
                    islemSonucu.Sonuc = 0; //hic yazıcı aktif degıl
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }


        /// <summary>
        /// Same count-to-Sonuc mapping as HesapFisiYazicilariGetir, but filtered on the
        /// GUN_SONU_FISI_YAZICI printer type.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void GunSonuYazicilariGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                List<TBL_YAZICI> lstTBL_YAZICI = new BLL_YAZICI().GetAll(a => a.TIPI == (int)eYAZICI_TIP.GUN_SONU_FISI_YAZICI).ToList(); ;
                islemSonucu.SonucObject = lstTBL_YAZICI;
                if (lstTBL_YAZICI.Count > 1)
                    islemSonucu.Sonuc = 2; //birden fazla secile yazıcı var secme işlemi gerceklestırılecek
                else if (lstTBL_YAZICI.Count == 1)
                    islemSonucu.Sonuc = 1; //sadece bir yazıcı var o kullanılacak
                else if (lstTBL_YAZICI.Count == 0)
                    islemSonucu.Sonuc = 0; //hic yazıcı aktif degıl
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }

        /// <summary>
        /// Same count-to-Sonuc mapping as HesapFisiYazicilariGetir, but filtered on the
        /// EGLENCE_FISI_YAZICI printer type.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void EglenceFisiYazicilariGetir()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                List<TBL_YAZICI> lstTBL_YAZICI = new BLL_YAZICI().GetAll(a => a.TIPI == (int)eYAZICI_TIP.EGLENCE_FISI_YAZICI).ToList(); ;
                islemSonucu.SonucObject = lstTBL_YAZICI;
                if (lstTBL_YAZICI.Count > 1)
                    islemSonucu.Sonuc = 2; //birden fazla secile yazıcı var secme işlemi gerceklestırılecek
                else if (lstTBL_YAZICI.Count == 1)
                    islemSonucu.Sonuc = 1; //sadece bir yazıcı var o kullanılacak
                else if (lstTBL_YAZICI.Count == 0)
                    islemSonucu.Sonuc = 0; //hic yazıcı aktif degıl
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }




        /// <summary>
        /// Applies a product type to every product in a category. A tip_id of 0 clears URUN_TIP on
        /// all of them; any other value fills only the products whose URUN_TIP is still null,
        /// leaving set ones untouched. For example, types {null, 3, null} with tip_id 5 become {5,
        /// 3, 5} through two Update calls.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KategriUrunTipiEkleGuncelle()
        {
            try
            {
                int kategoriID = int.Parse(Request.Form.Get("kategori_id"));
                // tip_id is parsed as a byte, so only 0 to 255 are accepted; "256" throws
                // OverflowException and yields Sonuc 99.
                byte tipID = byte.Parse(Request.Form.Get("tip_id"));
                // IslemDurumu is overwritten by each Update, so Sonuc reflects the last Update
                // call made. With an empty category, or a nonzero tip where no product has a null
                // type, no Update runs and Sonuc is 0.
                bool IslemDurumu = false;

                //kategorinin urunlerini cek
                List<TBL_URUN> lstTBL_URUN = new BLL_URUN().GetAll(a => a.KATEGORI_ID == kategoriID).ToList();

                //tip 0 ise tüm ürünlerin tipini null yap, değilse null olanların tipini tip id ile set et

                if (tipID == 0)
                {
                    foreach (TBL_URUN item in lstTBL_URUN)
                    {
                        item.URUN_TIP = null;
                        // Each product is saved by its own Update call on a new BLL_URUN, one
                        // database write per product.
                        IslemDurumu = new BLL_URUN().Update(item);
                    }
                }
                else
                {
                    foreach (TBL_URUN item in lstTBL_URUN)
                    {
                        if (item.URUN_TIP == null)
                        {
                            item.URUN_TIP = tipID;
                            IslemDurumu = new BLL_URUN().Update(item);
                        }
                    }
                }

                //sonucu client tarafina döndürme
                IslemSonucu islemSonucu = new IslemSonucu();
                // Only Sonuc is set on success; SonucObject is left at whatever IslemSonucu's
                // default is.
                islemSonucu.Sonuc = IslemDurumu ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }







        /// <summary>
        /// Finds order lines whose status is SILME_ISTEGI_YAPILDI inside orders still ACIK and
        /// builds a notification text. One line gives the BILDIRIM_DIREK_POPUP code and a
        /// single-sentence message. Several lines give BILDIRIM_LISTE_OLARAK_GOSTERILIYOR and one
        /// concatenated sentence. No lines leave Sonuc 0 and an empty message. In every case the
        /// matching rows are returned in SonucObject.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BildirimIcinSilinecekSiparisKontrolu()
        {

            try
            {




                IslemSonucu islemSonucu = new IslemSonucu();
                // Sonuc 0 stays only when no matching row exists, because both non-empty branches
                // overwrite it.
                islemSonucu.Sonuc = 0;


                string Mesaj = "";

                List<VW_SIPARIS_DETAY> lstVW_SIPARIS_DETAY = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == (int)eSIPARIS_DETAY_DURUM.SILME_ISTEGI_YAPILDI && a.SIPARIS_DURUM_ID == (int)eSIPARIS_DURUM.ACIK).ToList();

                if (lstVW_SIPARIS_DETAY.Count == 1)
                {
                    //1 kişi silme isteği gönderdi suan onu popup göstereceğiz
                    string SilmeIslemiGonderenUsername = "Sistem ";
                    // The sender name falls back to "Sistem " when the line has no
                    // DURUM_DEGISTIREN_KULLANICI_ID or when no user row has that id.
                    if (lstVW_SIPARIS_DETAY[0].DURUM_DEGISTIREN_KULLANICI_ID != null)
                    {
                        int SilmeIslemiIsteyenKullanici = (int)lstVW_SIPARIS_DETAY[0].DURUM_DEGISTIREN_KULLANICI_ID;
                        // One user query runs per request line, so n pending lines cause n extra
                        // lookups in the multi-line branch.
                        TBL_KULLANICI tBL_KULLANICI = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();
                        if (tBL_KULLANICI != null)
                        {
                            SilmeIslemiGonderenUsername = tBL_KULLANICI.ADI_SOYADI;
                        }
                    }
                    // With the user found, the message reads the user's ADI_SOYADI, then "
                    // kullanıcısı, ", the table's MASA_ADI, and a fixed closing sentence about one
                    // delete request.
                    Mesaj = SilmeIslemiGonderenUsername + " kullanıcısı, " + lstVW_SIPARIS_DETAY[0].MASA_ADI + " numaralı masadan bir sipariş silme isteği gönderdi.";
                    islemSonucu.Sonuc = (int)eISLEM_SONUCU.BILDIRIM_DIREK_POPUP; //direk olarak popup gösterilir mevcut sipariş durumuna gore
                }
                else if (lstVW_SIPARIS_DETAY.Count > 1)
                {

                    //o zaman listeyi göstereceğiz
                    foreach (VW_SIPARIS_DETAY item in lstVW_SIPARIS_DETAY)
                    {
                        //sipariş durum kalmadi direk tablodan cek

                        string _SilmeIslemiIsteyenKullanici = "Sistem ";
                        if (item.DURUM_DEGISTIREN_KULLANICI_ID != null)
                        {
                            int SilmeIslemiIsteyenKullanici = (int)item.DURUM_DEGISTIREN_KULLANICI_ID;
                            TBL_KULLANICI tBL_KULLANICI = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();
                            if (tBL_KULLANICI != null)
                                _SilmeIslemiIsteyenKullanici = tBL_KULLANICI.ADI_SOYADI;
                        }

                        // Each row appends its sender, " kullanıcısı, ", the MASA_ADI and "
                        // numaralı masadan," with no trailing space. Two rows at tables 4 and 7
                        // therefore produce "…4 numaralı masadan,…7 numaralı masadan,sipariş silme
                        // istekleri gönderdi."
                        Mesaj = Mesaj + _SilmeIslemiIsteyenKullanici + " kullanıcısı, " + item.MASA_ADI + " numaralı masadan,";
                        // The same value is assigned on every iteration; the loop only runs when
                        // there are at least two rows, so Sonuc ends as the list code.
                        islemSonucu.Sonuc = (int)eISLEM_SONUCU.BILDIRIM_LISTE_OLARAK_GOSTERILIYOR; //listeden bir kişi seçilenilecek buna gore hangi onaymı indden gidilselecek
                    }
                    Mesaj += "sipariş silme istekleri gönderdi.";
                }

                // The rows are returned even when empty, so the client gets an empty array
                // alongside Sonuc 0.
                islemSonucu.SonucObject = lstVW_SIPARIS_DETAY;
                islemSonucu.SonucMesaji = Mesaj;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));

            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }


        /// <summary>
        /// Same flow as BildirimIcinSilinecekSiparisKontrolu, but it matches lines whose status is
        /// IKRAM_ISTEGI_YAPILDI and words the message as treat (ikram) requests.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BildirimIcinIkramSiparisKontrolu()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 0;
                string Mesaj = "";

                List<VW_SIPARIS_DETAY> lstVW_SIPARIS_DETAY = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == (int)eSIPARIS_DETAY_DURUM.IKRAM_ISTEGI_YAPILDI && a.SIPARIS_DURUM_ID == (int)eSIPARIS_DURUM.ACIK).ToList();

                if (lstVW_SIPARIS_DETAY.Count == 1)
                {
                    //1 kişi ikram isteği gönderdi suan onu popup göstereceğiz
                    string SilmeIslemiGonderenUsername = "Sistem ";
                    // A missing user id or unknown user keeps "Sistem " as the name shown in the
                    // message.
                    if (lstVW_SIPARIS_DETAY[0].DURUM_DEGISTIREN_KULLANICI_ID != null)
                    {
                        int SilmeIslemiIsteyenKullanici = (int)lstVW_SIPARIS_DETAY[0].DURUM_DEGISTIREN_KULLANICI_ID;
                        TBL_KULLANICI tBL_KULLANICI = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();
                        if (tBL_KULLANICI != null)
                        {
                            SilmeIslemiGonderenUsername = tBL_KULLANICI.ADI_SOYADI;
                        }
                    }
                    Mesaj = SilmeIslemiGonderenUsername + " kullanıcısı, " + lstVW_SIPARIS_DETAY[0].MASA_ADI + " numaralı masadan bir sipariş ikramı isteği gönderdi.";
                    islemSonucu.Sonuc = (int)eISLEM_SONUCU.BILDIRIM_DIREK_POPUP; //direk olarak popup gösterilir mevcut sipariş durumuna gore
                }
                else if (lstVW_SIPARIS_DETAY.Count > 1)
                {

                    //o zaman listeyi göstereceğiz
                    foreach (VW_SIPARIS_DETAY item in lstVW_SIPARIS_DETAY)
                    {
                        //sipariş durum kalmadi direk tablodan cek

                        string _SilmeIslemiIsteyenKullanici = "Sistem ";
                        if (item.DURUM_DEGISTIREN_KULLANICI_ID != null)
                        {
                            int SilmeIslemiIsteyenKullanici = (int)item.DURUM_DEGISTIREN_KULLANICI_ID;
                            TBL_KULLANICI tBL_KULLANICI = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();
                            if (tBL_KULLANICI != null)
                                _SilmeIslemiIsteyenKullanici = tBL_KULLANICI.ADI_SOYADI;
                        }

                        // Entries are joined in list order with the same "numaralı masadan,"
                        // separator, and the closing phrase is appended once after the loop.
                        Mesaj = Mesaj + _SilmeIslemiIsteyenKullanici + " kullanıcısı, " + item.MASA_ADI + " numaralı masadan,";
                        islemSonucu.Sonuc = (int)eISLEM_SONUCU.BILDIRIM_LISTE_OLARAK_GOSTERILIYOR; //listeden bir kişi seçilenilecek buna gore hangi onaymı indden gidilselecek
                    }
                    Mesaj += "sipariş ikram etme istekleri gönderdi.";
                }

                islemSonucu.SonucObject = lstVW_SIPARIS_DETAY;
                islemSonucu.SonucMesaji = Mesaj;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));

            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }


        /// <summary>
        /// Same flow as BildirimIcinSilinecekSiparisKontrolu, but it matches lines whose status is
        /// IADE_ISTEGI_YAPILDI and words the message as return (iade) requests.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BildirimIcinIadeSiparisKontrolu()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 0;
                string Mesaj = "";

                List<VW_SIPARIS_DETAY> lstVW_SIPARIS_DETAY = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.DURUM_ID == (int)eSIPARIS_DETAY_DURUM.IADE_ISTEGI_YAPILDI && a.SIPARIS_DURUM_ID == (int)eSIPARIS_DURUM.ACIK).ToList();

                if (lstVW_SIPARIS_DETAY.Count == 1)
                {
                    //1 kişi iade isteği gönderdi suan onu popup göstereceğiz
                    string SilmeIslemiGonderenUsername = "Sistem ";
                    // A missing user id or unknown user keeps "Sistem " as the name shown in the
                    // message.
                    if (lstVW_SIPARIS_DETAY[0].DURUM_DEGISTIREN_KULLANICI_ID != null)
                    {
                        int SilmeIslemiIsteyenKullanici = (int)lstVW_SIPARIS_DETAY[0].DURUM_DEGISTIREN_KULLANICI_ID;
                        TBL_KULLANICI tBL_KULLANICI = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();
                        if (tBL_KULLANICI != null)
                        {
                            SilmeIslemiGonderenUsername = tBL_KULLANICI.ADI_SOYADI;
                        }
                    }
                    Mesaj = SilmeIslemiGonderenUsername + " kullanıcısı, " + lstVW_SIPARIS_DETAY[0].MASA_ADI + " numaralı masadan bir sipariş iade isteği gönderdi.";
                    islemSonucu.Sonuc = (int)eISLEM_SONUCU.BILDIRIM_DIREK_POPUP; //direk olarak popup gösterilir mevcut sipariş durumuna gore
                }
                else if (lstVW_SIPARIS_DETAY.Count > 1)
                {

                    //o zaman listeyi göstereceğiz
                    foreach (VW_SIPARIS_DETAY item in lstVW_SIPARIS_DETAY)
                    {
                        //sipariş durum kalmadi direk tablodan cek

                        string _SilmeIslemiIsteyenKullanici = "Sistem ";
                        if (item.DURUM_DEGISTIREN_KULLANICI_ID != null)
                        {
                            int SilmeIslemiIsteyenKullanici = (int)item.DURUM_DEGISTIREN_KULLANICI_ID;
                            TBL_KULLANICI tBL_KULLANICI = new BLL_KULLANICI().GetAll(a => a.ID == SilmeIslemiIsteyenKullanici).FirstOrDefault();
                            if (tBL_KULLANICI != null)
                                _SilmeIslemiIsteyenKullanici = tBL_KULLANICI.ADI_SOYADI;
                        }

                        // Entries are joined in list order with the same separator, and the
                        // closing phrase is appended once after the loop.
                        Mesaj = Mesaj + _SilmeIslemiIsteyenKullanici + " kullanıcısı, " + item.MASA_ADI + " numaralı masadan,";
                        islemSonucu.Sonuc = (int)eISLEM_SONUCU.BILDIRIM_LISTE_OLARAK_GOSTERILIYOR; //listeden bir kişi seçilenilecek buna gore hangi onaymı indden gidilselecek
                    }
                    Mesaj += "sipariş iade istekleri gönderdi.";
                }

                islemSonucu.SonucObject = lstVW_SIPARIS_DETAY;
                islemSonucu.SonucMesaji = Mesaj;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));

            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }


        /// <summary>
        /// Returns ready order lines for a tablet notification. It parses the waiter's user id, a
        /// ready/served state, a notification state and the client's current region, then hands all
        /// four to BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET.BildirimIcinHazirSiparisDetaylari and
        /// returns its result as SonucObject.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BildirimIcinHazirSiparisDetaylari()
        {
            try
            {
                int siparis_veren_kullanici_id = int.Parse(Request.Form.Get("siparis_veren_kullanici_id")); // garson tablet kullanıcı nosu
                // hazir_servis_durum must fit a byte (0 to 255) and bildirim_durumu a short
                // (-32768 to 32767); values out of range throw OverflowException and give Sonuc
                // 99.
                byte hazir_servis_durum = byte.Parse(Request.Form.Get("hazir_servis_durum"));
                short bildirim_durumu = short.Parse(Request.Form.Get("bildirim_durumu"));
                int bolge_id = int.Parse(Request.Form.Get("bolge_id")); // client in şuan bulunduğu bolge



                IslemSonucu islemSonucu = new IslemSonucu();
                // Sonuc is set to 1 before the lookup runs, but a throw inside the lookup discards
                // this object, and the catch reports 99 instead.
                islemSonucu.Sonuc = 1;
 
                islemSonucu.SonucObject = new BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().BildirimIcinHazirSiparisDetaylari(siparis_veren_kullanici_id, hazir_servis_durum, bildirim_durumu, bolge_id);
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }




        /// <summary>
        /// Marks a waiter's tablet notifications as received. It loads that user's rows through
        /// GetirByKullaniciID, sets each row's BILDIRIM_DURUMU to ALINDI in memory, then writes
        /// that single column back in one batch through EFBatchOperation.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BildirimIcinHazirSiparisDetaylariGoruldu()
        {
            try
            {
                // The context is built from BaseRepository.conStr and is used only as the target
                // of the batch update below.
                DRANOREL.MRCEntities context = new DRANOREL.MRCEntities(BaseRepository.conStr);
                int siparis_veren_kullanici_id = int.Parse(Request.Form.Get("siparis_veren_kullanici_id")); // garson tablet kullanıcı nosu

                // The three trailing arguments are fixed here; what the rows include depends
                // entirely on GetirByKullaniciID.
                List<VW_SIPARIS_DETAY_BOLUM_TABLET> lstVW_SIPARIS_DETAY_BOLUM_TABLET = new BLL_VIEW_SIPARIS_DETAY_BOLUM_TABLET().GetirByKullaniciID(siparis_veren_kullanici_id, 255, 0, -1);

                for (int i = 0; i < lstVW_SIPARIS_DETAY_BOLUM_TABLET.Count; i++)
                {
                    // This changes the loaded objects only; nothing reaches the database until
                    // UpdateAll runs.
                    lstVW_SIPARIS_DETAY_BOLUM_TABLET[i].BILDIRIM_DURUMU = ((short)eBILDIRIM_DURUMU.ALINDI);
                }

                // ColumnsToUpdate limits the batch write to BILDIRIM_DURUMU, so other columns on
                // the loaded rows are not written back even if they differ from the database.
                EFBatchOperation.For(context, context.VW_SIPARIS_DETAY_BOLUM_TABLET).UpdateAll(lstVW_SIPARIS_DETAY_BOLUM_TABLET, x => x.ColumnsToUpdate(c => c.BILDIRIM_DURUMU));

                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;

                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
        }



        /// <summary>
        /// Bulk-inserts customer cards. It deserializes a JSON array of TBL_CARI_KART from the form
        /// and inserts the whole list with EFBatchOperation.InsertAll in one batch, instead of
        /// adding each entity and calling SaveChanges, then reports Sonuc 1 with an empty
        /// SonucObject.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluCariEkle()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                // A missing eklenecek_cari_json field makes DeserializeObject receive null and
                // throw, so the request ends with Sonuc 99 and nothing is inserted.
                List<TBL_CARI_KART> lstTBL_CARI_KART = JsonConvert.DeserializeObject<List<TBL_CARI_KART>>(Request.Form.Get("eklenecek_cari_json"));

                MRCEntities context = new MRCEntities(BaseRepository.conStr);
                EFBatchOperation.For(context, context.TBL_CARI_KART).InsertAll(lstTBL_CARI_KART);


                // Sonuc 1 is set only after InsertAll returns; a failure during the insert skips
                // this and goes to the catch.
                islemSonucu.Sonuc = 1;

                islemSonucu.SonucObject = "";
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Formatting.Indented));


            }
        }

    }
}
