/*
 * Two form-posted JSON endpoints synchronise database tables and each writes an IslemSonucu as
 * indented JSON straight to the response, with Sonuc 1 on success or 99 plus the exception on
 * failure. TopluUrunFiyatGuncelle loads the TBL_URUN_FIYAT rows whose ERP_ID appears in the posted
 * list, copies eleven columns onto them, batch-updates those columns and then calls
 * BLL_URUN_FIYAT.TopluUrunFiyatGuncelle. BirimSenkronizasyon replaces every TBL_BIRIM row with the
 * posted list in one SQL batch. Each method opens its own context, and the two share no state.
 */
using EntityFramework.Utilities;
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : Page
    {
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluUrunFiyatGuncelle()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                List<TBL_URUN_FIYAT> TBL_URUN_FIYAT_LIST = JsonConvert.DeserializeObject<List<TBL_URUN_FIYAT>>(Request.Form.Get("guncellenecek_urun_fiyat_json"));

                MELRAVEXEntities melravexContext = new DRANOREL.MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                // Only rows already stored with one of these ERP_IDs are touched, so posted prices
                // with no matching row are dropped rather than inserted.
                List<String> urunFiyatlariErpIdList = TBL_URUN_FIYAT_LIST.Select(a => a.ERP_ID).ToList();

                List<TBL_URUN_FIYAT> urunFiyatListesiFromSql = new BLL_URUN_FIYAT().GetAll(a => urunFiyatlariErpIdList.Contains(a.ERP_ID)).ToList();

                foreach (TBL_URUN_FIYAT itemFromSql in urunFiyatListesiFromSql)
                {
                    // This is a linear search per stored row, and with duplicate ERP_IDs in the
                    // post the first one wins.
                    TBL_URUN_FIYAT itemFromJson = TBL_URUN_FIYAT_LIST.Where(a => a.ERP_ID == itemFromSql.ERP_ID).FirstOrDefault();
                    if (itemFromJson != null)
                    {
                        itemFromSql.FIYAT = itemFromJson.FIYAT;
                        itemFromSql.FIYAT_BASLANGIC = itemFromJson.FIYAT_BASLANGIC;
                        itemFromSql.FIYAT_BITIS = itemFromJson.FIYAT_BITIS;
                        itemFromSql.CARI_GRUP_KODU = itemFromJson.CARI_GRUP_KODU;
                        itemFromSql.CARI_KODU = itemFromJson.CARI_KODU;
                        itemFromSql.DIGER_BIRIMLERE_CEVIRILEBILIR = itemFromJson.DIGER_BIRIMLERE_CEVIRILEBILIR;
                        itemFromSql.DOVIZ_CINS_ID = itemFromJson.DOVIZ_CINS_ID;
                        itemFromSql.FIYAT_TIP = itemFromJson.FIYAT_TIP;
                        itemFromSql.KDV_DAHIL = itemFromJson.KDV_DAHIL;
                        itemFromSql.KODU = itemFromJson.KODU;
                        itemFromSql.ONCELIK = itemFromJson.ONCELIK;
                    }
                }

                // Only the columns listed here reach the database, so a column copied in the loop
                // above but missing from this list is silently lost; the two lists must stay in
                // step.
                EFBatchOperation.For(melravexContext, melravexContext.TBL_URUN_FIYAT).UpdateAll(urunFiyatListesiFromSql, x => x.ColumnsToUpdate(
                    c => c.FIYAT,
                    c => c.FIYAT_BASLANGIC,
                    c => c.FIYAT_BITIS,

                    c => c.CARI_GRUP_KODU,
                    c => c.CARI_KODU,
                    c => c.DIGER_BIRIMLERE_CEVIRILEBILIR,
                    c => c.DOVIZ_CINS_ID,
                    c => c.FIYAT_TIP,
                    c => c.KDV_DAHIL,
                    c => c.KODU,
                    c => c.ONCELIK
                    ));
                // This runs only after the batch update succeeds, and its arguments are passed
                // unchanged.
                new BLL_URUN_FIYAT().TopluUrunFiyatGuncelle(99, 2);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exc)
            {
                // A fresh result object is built because the one from the try block is out of
                // scope.
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BirimSenkronizasyon()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                MELRAVEXEntities melravexContext = new DRANOREL.MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                List<TBL_BIRIM> TBL_BIRIM_LIST = JsonConvert.DeserializeObject<List<TBL_BIRIM>>(Request.Form.Get("birimler_json"));
                List<object> parametreler = new List<object>();
                // The table is emptied first, and IDENTITY_INSERT lets the following INSERTs keep
                // the posted ID values instead of generated ones.
                string cmd = "TRUNCATE TABLE TBL_BIRIM SET IDENTITY_INSERT TBL_BIRIM ON ";
                foreach (TBL_BIRIM item in TBL_BIRIM_LIST)
                {
                    // The current parameter count gives each item two consecutive names, so the
                    // first item uses @p0/@p1 and the second uses @p2/@p3.
                    int sira = parametreler.Count;
                    // ID and BIRIM_SET_ID are written into the SQL text, while ADI and KOD go
                    // through parameters.
                    cmd += "INSERT INTO TBL_BIRIM (ID,ADI,KOD,BIRIM_SET_ID) VALUES (" + item.ID + ",@p" + sira + ",@p" + (sira + 1) + "," + item.BIRIM_SET_ID + ") ";
                    // The object cast lets ?? turn a null name into an empty string.
                    parametreler.Add(new SqlParameter("@p" + sira, (object)item.ADI ?? ""));
                    parametreler.Add(new SqlParameter("@p" + (sira + 1), (object)item.KOD ?? ""));
                }
                cmd += "SET IDENTITY_INSERT TBL_BIRIM OFF ";

                // The whole batch runs in one call, so an empty posted list still truncates the
                // table and leaves it empty.
                melravexContext.Database.ExecuteSqlCommand(cmd, parametreler.ToArray());

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = "";
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception exc)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exc;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
