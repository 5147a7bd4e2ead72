/*
 * Five JSON web endpoints on this page, each writing an IslemSonucu-style object to the response
 * and falling back to Sonuc 99 with the caught exception whenever anything throws. The stock-slip
 * sync collects slips still marked unsent in SPECODE, swaps each line's local stock reference for
 * the product's ERP_ID, posts the batch to an ERP service, and then stamps SPECODE "1" on the
 * slips the reply names, so later runs skip them. The exchange-rate update reads an XML rate
 * document, takes nine fixed rows and upserts each into SBT_DOVIZ keyed by DOVIZ_ROW, and a
 * separate endpoint returns the stored rows. Two report endpoints parse a date range from the
 * form, cut it to whole days and hand it to a report builder or a printer.
 */
using VELRILOR;
using VELRILOR.Araclar;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using System.Web.UI;
using System.Data;
using System.Web.Script.Services;
using VELRILOR.View;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Runs one sync pass and writes the ERP's result code and exception back as JSON; no slip
        /// or id list is returned to the caller.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void StokFisSenkronizasyon()
        {
            try
            {
                // Fallback base address, used only when no system row exists; otherwise the
                // configured ERP address replaces it.
                string servisAdresi = "http://203.0.113.10:3234";
                // Only the first system row is read, and its AYAR_JSON must deserialize to Ayarlar
                // for ERP_SERVIS_ADRESI to be picked up.
                SBT_SISTEM sistem = new VELRILOR.Business.Sabit.BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem != null)
                {
                    Ayarlar ayarlar = Newtonsoft.Json.JsonConvert.DeserializeObject<Ayarlar>(sistem.AYAR_JSON);
                    servisAdresi = ayarlar.ERP_SERVIS_ADRESI;
                }
                IslemSonucu sonuc = new IslemSonucu();

                // Gönderilmeyen stok fiş numaralarını al
                List<int> trCodeList = new List<int>() {
                    11,
                    12,
                    13
                };
                // A slip counts as unsent while SPECODE is empty or "0" and its TRCODE is one of
                // the three listed values; stamping "1" further down is what removes it from this
                // set.
                List<LG_001_01_STFICHE> gonderilmeyenStokFisleri = new BLL_LG_001_01_STFICHE().GetAll(a => (a.SPECODE == "" || a.SPECODE == "0") && trCodeList.Contains(a.TRCODE.Value)).ToList();
                List<int> gonderilmeyenStokFisIdList = gonderilmeyenStokFisleri.Select(a => a.LOGICALREF).ToList();
                // All lines for all pending slips are fetched in one query and regrouped in memory
                // below, instead of querying once per slip.
                List<LG_001_01_STLINE> gonderilmeyenStokFisSatirlari = new BLL_LG_001_01_STLINE().GetAll(a => gonderilmeyenStokFisIdList.Contains(a.STFICHEREF.Value)).ToList();

                // Stok satırlarındaki ıd alanlarının erp ıd alanlarını almak için stok id listesini al
                List<int> gonderilmeyenStokIdList = gonderilmeyenStokFisSatirlari.Select(a => a.STOCKREF.Value).ToList();
                // Products are likewise fetched in one batch; TBL_URUN.ID is matched against the
                // lines' STOCKREF.
                List<TBL_URUN> urunlerinTumu = new BLL_URUN().GetAll(a => gonderilmeyenStokIdList.Contains(a.ID)).ToList();

                List<STFICHE_WITH_DETAILS> fisler = new List<STFICHE_WITH_DETAILS>();

                foreach (LG_001_01_STFICHE gonderilmeyenStokFisi in gonderilmeyenStokFisleri)
                {
                    // Each entry pairs one slip header with its own lines, which is the shape
                    // serialized for the ERP.
                    STFICHE_WITH_DETAILS planFisi = new STFICHE_WITH_DETAILS();
                    planFisi.STFICHE = gonderilmeyenStokFisi;
                    planFisi.STLINE = gonderilmeyenStokFisSatirlari.Where(a => a.STFICHEREF == gonderilmeyenStokFisi.LOGICALREF).ToList();

                    foreach (LG_001_01_STLINE item in planFisi.STLINE)
                    {
                        // A line whose product is missing, or whose ERP_ID is null or empty, keeps
                        // its local STOCKREF and is still sent.
                        TBL_URUN urun = urunlerinTumu.Where(a => a.ID == item.STOCKREF.Value).FirstOrDefault();
                        if (urun != null) // nasılda olsa son kontrol
                        {
                            if (urun.ERP_ID != null && urun.ERP_ID != "") // Erp ıd yok kontrolü
                            {
                                // STOCKREF is overwritten on the loaded line object before
                                // serialization; an ERP_ID that is not an integer makes int.Parse
                                // throw, which ends in the Sonuc 99 reply before anything is
                                // posted.
                                item.STOCKREF = int.Parse(urun.ERP_ID);
                            }
                        }

                    }
                    fisler.Add(planFisi);
                }


                // An empty pending set still serializes to an empty JSON array and is posted.
                string jsonsonuc = JsonConvert.SerializeObject(fisler, Formatting.Indented);
                string data = "";
                // The JSON is URL-encoded and sent as the single form field eklenecek_stokfisleri.
                data = "eklenecek_stokfisleri=" + System.Web.HttpUtility.UrlEncode(jsonsonuc);
                // The reply body must deserialize as IslemSonucuM320; its Sonuc, SonucJSON and
                // SonucMesaji drive everything after this point.
                string donenCevap = new HttpOps().HttpPost(servisAdresi + "/WebBinding/W_SERVIS.aspx?t=UretimFisiKaydet&key=YOUR_ERP_SERVICE_KEY", data);
                IslemSonucuM320 gonderilenCevap = JsonConvert.DeserializeObject<IslemSonucuM320>(donenCevap);
                // Slips are stamped only when the ERP returns code 1 or 2; any other code leaves
                // every pending slip unsent, so the next run posts them all again.
                if (gonderilenCevap.Sonuc == 1 || gonderilenCevap.Sonuc == 2)
                {
                    // SonucJSON is expected to hold a JSON array of slip LOGICALREF values; it is
                    // turned back into text and parsed as a list of ints.
                    List<int> gonderilenStokFisleriIdList =
                        JsonConvert.DeserializeObject<List<int>>(gonderilenCevap.SonucJSON.ToString());

                    List<int> guncellenecekStokFisiIdList = new List<int>();
                    foreach (var item in gonderilenStokFisleriIdList)
                    {
                        guncellenecekStokFisiIdList.Add(item);
                    }
                    // SonucMesaji may carry more slip ids as comma-separated text; empty pieces
                    // are skipped, so "15,,22" adds 15 and 22, while a non-numeric piece throws
                    // and no slip gets stamped even though the ERP already replied.
                    if (gonderilenCevap.SonucMesaji != "")
                    {
                        foreach (var item in gonderilenCevap.SonucMesaji.Split(','))
                        {
                            if (item != "")
                                guncellenecekStokFisiIdList.Add(int.Parse(item));
                        }
                    }

                    // Slips are reloaded by id; an id listed in both sources appears twice in the
                    // list but the Contains filter still matches each slip once.
                    List<LG_001_01_STFICHE> guncellenecekStokFisleri = new BLL_LG_001_01_STFICHE().GetAll(a => guncellenecekStokFisiIdList.Contains(a.LOGICALREF)).ToList();
                    foreach (LG_001_01_STFICHE item in guncellenecekStokFisleri)
                    {
                        // Setting SPECODE to "1" takes the slip out of the unsent filter used when
                        // the next pass starts.
                        item.SPECODE = "1";
                    }
                    MRCEntities sqlDB = new MRCEntities(DRANOREL.BaseRepository.conStr);
                    // A fresh context on BaseRepository.conStr runs one batch update that writes
                    // only the SPECODE column of these slips.
                    EntityFramework.Utilities.EFBatchOperation.For(sqlDB, sqlDB.LG_001_01_STFICHE).UpdateAll(guncellenecekStokFisleri, x => x.ColumnsToUpdate(c => c.SPECODE));
                }


                // The caller sees the ERP's own code and exception, not a count of stamped slips.
                sonuc.Sonuc = gonderilenCevap.Sonuc;
                sonuc.Exception = gonderilenCevap.SonucEx;
                Response.Write(JsonConvert.SerializeObject(sonuc));
            }
            catch (Exception ex)
            {
                // Any exception, including a failed POST or an unparsable reply, is reported as
                // code 99 with the exception object.
                IslemSonucu cevap = new IslemSonucu();
                cevap.Sonuc = 99;
                cevap.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(cevap));
            }
        }


        /// <summary>
        /// Builds the day-end report for a form-posted date range and returns it in SonucObject
        /// with code 1.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GunSonuRaporu()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                // Removing every "Z" lets the text parse without the UTC marker, so the clock time
                // is taken as written rather than shifted to local time; .Date then drops the time
                // part.
                DateTime tarih1 = Convert.ToDateTime(Request.Form.Get("tarih1").Replace("Z", ""));
                DateTime tarih1_2 = tarih1.Date;
                DateTime tarih2 = Convert.ToDateTime(Request.Form.Get("tarih2").Replace("Z", ""));
                DateTime tarih2_2 = tarih2.Date;
                string gercek_zaman_esas_al = Request.Form.Get("gercek_zaman_esas_al");

                // -1 is passed on when the form has no islem_sonlandiran_id field; a present but
                // non-numeric value throws and yields code 99.
                int islem_sonlandiran_id = -1;
                if (Request.Form.Get("islem_sonlandiran_id") != null)
                    islem_sonlandiran_id = int.Parse(Request.Form.Get("islem_sonlandiran_id"));
                // gercek_zaman_esas_al is forwarded as raw form text, null if absent, and
                // interpreted by the report builder.
                GunSonuRaporu raporBilgileri = new VELRILOR.View.BLL_VIEW_RPR_ODEME_DETAY().GunSonuRaporu(tarih1_2, tarih2_2, islem_sonlandiran_id, gercek_zaman_esas_al);
                sonuc.Sonuc = 1;
                sonuc.SonucObject = raporBilgileri;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu cevap = new IslemSonucu();
                cevap.Sonuc = 99;
                cevap.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(cevap, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Refreshes nine stored exchange rates from the XML document named by the DovizKuruAdresi
        /// app setting.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void DovizKuruGuncelle()
        {
            // Every rate starts at zero and is assigned before any database write takes place.
            double doviz_dolar = 0,
                doviz_euro = 0,
                doviz_ruble = 0,
                doviz_sterlin = 0,
                doviz_isvicre_frangi = 0,
                doviz_isvec_kronu = 0,
                doviz_riyal = 0,
                doviz_yen = 0,
                doviz_yuan = 0;

            DataSet dtDovizKuru = new DataSet();

            try
            {
                IslemSonucu cevap = new IslemSonucu();
                dtDovizKuru = new DataSet();
                // ReadXml loads the document from the configured setting into a DataSet; the rates
                // sit in its second table.
                dtDovizKuru.ReadXml(System.Configuration.ConfigurationManager.AppSettings["DovizKuruAdresi"]);
                // Rates are read by fixed position: table 1, column 4, rows 0, 3, 4, 5, 6, 10, 11,
                // 14 and 16. A shorter document throws here, before any SBT_DOVIZ row is touched.
                DataRow drDovizKuru = dtDovizKuru.Tables[1].Rows[0];
                // InvariantCulture keeps "." as the decimal separator whatever the server's
                // culture is.
                doviz_dolar = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[3];
                doviz_euro = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[4];
                doviz_sterlin = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[5];
                doviz_isvicre_frangi = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[6];
                doviz_isvec_kronu = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[10];
                doviz_riyal = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[11];
                doviz_yen = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[14];
                doviz_ruble = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);
                drDovizKuru = dtDovizKuru.Tables[1].Rows[16];
                doviz_yuan = Convert.ToDouble(drDovizKuru[4].ToString(), CultureInfo.InvariantCulture);

                List<SBT_DOVIZ> sabitDoviz = new BLL_DOVIZ().GetAll().ToList();
                bool addSabitDoviz = false;
                // Upsert keyed by DOVIZ_ROW, which reuses the source row index, for example
                // DOVIZ_ROW 3 for the value taken from Rows[3]; if no stored row matches, a new
                // entity is created and inserted.
                SBT_DOVIZ dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 0).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 0;
                dovizTanim.DOVIZ_ADI = "DOLAR";
                dovizTanim.DOVIZ_KISA_ADI = "USD";
                dovizTanim.DOVIZ_KUR = doviz_dolar;
                dovizTanim.AKTIFLIK = true;
                // KUR_TARIHI records the server time of this run, not a date read from the XML.
                dovizTanim.KUR_TARIHI = DateTime.Now;
                // Each currency is saved on its own call, so an exception partway through leaves
                // the earlier currencies already updated.
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                // The flag must be reset before each lookup; otherwise a found row after an
                // inserted one would be added again instead of updated.
                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 3).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 3;
                dovizTanim.DOVIZ_ADI = "EURO";
                dovizTanim.DOVIZ_KISA_ADI = "EUR";
                dovizTanim.DOVIZ_KUR = doviz_euro;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                // The same upsert steps repeat for every remaining currency; only DOVIZ_ROW, the
                // names and the rate variable change.
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 14).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 14;
                dovizTanim.DOVIZ_ADI = "RUS RUBLESİ";
                dovizTanim.DOVIZ_KISA_ADI = "RUB";
                dovizTanim.DOVIZ_KUR = doviz_ruble;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 4).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 4;
                dovizTanim.DOVIZ_ADI = "STERLİN";
                dovizTanim.DOVIZ_KISA_ADI = "GBP";
                dovizTanim.DOVIZ_KUR = doviz_sterlin;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 5).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 5;
                dovizTanim.DOVIZ_ADI = "İSVİÇRE FRANGI";
                dovizTanim.DOVIZ_KISA_ADI = "CHF";
                dovizTanim.DOVIZ_KUR = doviz_isvicre_frangi;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 6).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 6;
                dovizTanim.DOVIZ_ADI = "İSVEÇ KRONU";
                dovizTanim.DOVIZ_KISA_ADI = "SEK";
                dovizTanim.DOVIZ_KUR = doviz_isvec_kronu;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 10).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 10;
                dovizTanim.DOVIZ_ADI = "SU. AR. RİYALİ";
                dovizTanim.DOVIZ_KISA_ADI = "SAR";
                dovizTanim.DOVIZ_KUR = doviz_riyal;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 11).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 11;
                dovizTanim.DOVIZ_ADI = "JAPON YENİ";
                dovizTanim.DOVIZ_KISA_ADI = "JPY";
                dovizTanim.DOVIZ_KUR = doviz_yen;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                addSabitDoviz = false;
                dovizTanim = new BLL_DOVIZ().GetAll(a => a.DOVIZ_ROW == 16).FirstOrDefault();
                if (dovizTanim == null)
                {
                    dovizTanim = new SBT_DOVIZ();
                    addSabitDoviz = true;
                }
                dovizTanim.DOVIZ_ROW = 16;
                dovizTanim.DOVIZ_ADI = "ÇİN YUANI";
                dovizTanim.DOVIZ_KISA_ADI = "CNY";
                dovizTanim.DOVIZ_KUR = doviz_yuan;
                dovizTanim.AKTIFLIK = true;
                dovizTanim.KUR_TARIHI = DateTime.Now;
                if (addSabitDoviz) new BLL_DOVIZ().Add(dovizTanim);
                else new BLL_DOVIZ().Update(dovizTanim);

                // Code 1 is returned only after all nine currencies have been saved.
                cevap.Sonuc = 1;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(cevap, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu cevap = new IslemSonucu();
                cevap.Sonuc = 99;
                cevap.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(cevap, Newtonsoft.Json.Formatting.Indented));
            }
        }


        /// <summary>
        /// Returns every stored SBT_DOVIZ row in SonucObject with no filter on AKTIFLIK.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void DovizKuruCek()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                List<SBT_DOVIZ> sabitDoviz = new BLL_DOVIZ().GetAll().ToList();

                sonuc.Sonuc = 1;
                sonuc.SonucObject = sabitDoviz;

                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu cevap = new IslemSonucu();
                cevap.Sonuc = 99;
                cevap.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(cevap, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Sends the day-end report for a date range to the printer given by yazici_id and returns
        /// code 1 with no report payload.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GunSonuRaporuYazdir()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                // Unlike GunSonuRaporu, the "Z" is kept, so DateTime.Parse treats a trailing Z as
                // UTC and converts to server local time before .Date is taken, which can move the
                // day.
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih1_2 = tarih1.Date;
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                DateTime tarih2_2 = tarih2.Date;
                // yazici_id is required: a missing or non-numeric value makes int.Parse throw,
                // giving code 99 before anything is printed.
                int yazici_id = int.Parse(Request.Form.Get("yazici_id"));
                string gercek_zaman_esas_al=Request.Form.Get("gercek_zaman_esas_al");

                // Printing failures surface only as exceptions from GunSonuYazdir, which the catch
                // turns into code 99.
                new VELRILOR.Business.BLL_YAZICI().GunSonuYazdir(tarih1_2, tarih2_2, yazici_id, gercek_zaman_esas_al);
                sonuc.Sonuc = 1;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu cevap = new IslemSonucu();
                cevap.Sonuc = 99;
                cevap.Exception = ex;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(cevap, Newtonsoft.Json.Formatting.Indented));
            }
        }

    }
}
