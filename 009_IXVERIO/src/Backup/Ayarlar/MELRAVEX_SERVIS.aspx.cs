/*
 * Collects order headers that are not yet synced and have SIPARIS_DURUM_ID 3, turns each one and
 * its detail rows into an ERP order fiche with per-line discount and VAT totals, and posts them
 * all in one URL-encoded JSON request to an ERP web service. The reply lists the order ids the ERP
 * accepted. Those headers get SENK_DURUMU set to 1 in one batch update, so later runs skip them.
 * The result code, or 99 with the exception on failure, is written to the response as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using VELRILOR.Business;
using DRANOREL;
using VELRILOR;
using VELRILOR.View;
using System.Data;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System.Data.OleDb;
using Newtonsoft.Json.Converters;
using ZEN_DAL;
using MELVEREX.Model;
using VELRILOR.Business.Sabit;
using VELRILOR.Araclar;
using MELVEREX.Entities.Objects;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using ZEN_DAL.Model;
using ZEN_BLL.Business;
using ZENLIB;
using EntityFramework.Utilities;
using System.Web.UI.HtmlControls;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Exposed as a GET script method that writes JSON straight to Response instead of
        /// returning a value, so callers read the raw response body.
        /// </summary>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SiparisSenkronizasyon()
        {
            try
            {
                // Fallback base address, used only when no system settings row exists; when a row
                // exists, its ERP_SERVIS_ADRESI replaces this value even if it is empty.
                string ERP_WEB_SERVIS_ADRESI = "http://203.0.113.10:3234";

                // Only the first system row is read, and its AYAR_JSON must deserialize into
                // Ayarlar, otherwise the catch block returns code 99.
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem != null)
                    ERP_WEB_SERVIS_ADRESI = JsonConvert.DeserializeObject<Ayarlar>(sistem.AYAR_JSON).ERP_SERVIS_ADRESI;

                IslemSonucu _sonuc = new IslemSonucu();

                List<_ORDERFICHE_WITH_DETAILS> SiparislerForGonder = new List<_ORDERFICHE_WITH_DETAILS>();
                // Pending means SENK_DURUMU is null or 0 and SIPARIS_DURUM_ID is 3; an order stops
                // being pending only when the ERP reply names it below.
                List<TBL_SIPARIS_BASLIK> GitmeyenSiparisler = new BLL_SIPARIS_BASLIK().GetAll(a => (a.SENK_DURUMU == null || a.SENK_DURUMU == 0) && a.SIPARIS_DURUM_ID == 3).ToList();
                List<int> gitmeyenSiparisIDList = GitmeyenSiparisler.Select(a => a.ID).ToList();
                // Detail rows for all pending orders are loaded in one query and then filtered per
                // order in memory, instead of running one query per order.
                List<VW_SIPARIS_DETAY> gitmeyenSiparisler_DETAYLAR = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => gitmeyenSiparisIDList.Contains(a.SIPARIS_ID.Value)).ToList();
                
                foreach (var gitmeyenCariSiparis in GitmeyenSiparisler)
                {
                    LS_Siparis order_fiche = new LS_Siparis();
                    List<LS_SiparisDetay> order_lines = new List<LS_SiparisDetay>();
                    _ORDERFICHE_WITH_DETAILS fiche_with_lines = new _ORDERFICHE_WITH_DETAILS();
                    
                    List<VW_SIPARIS_DETAY> SIPARIS_DETAY = gitmeyenSiparisler_DETAYLAR.Where(a => a.SIPARIS_ID == gitmeyenCariSiparis.ID).ToList();
                    // Orders without detail rows are skipped and stay pending, so the next call
                    // tries them again.
                    if (SIPARIS_DETAY.Count > 0)
                    {
                        // The fiche number comes from the local id, so order 42 gives P-42; PK_ID
                        // also carries the id so the ERP can report back which orders it stored.
                        order_fiche.FICHENO = "P-" + gitmeyenCariSiparis.ID; 
                        order_fiche.TRCODE = Convert.ToInt16(1);

                        order_fiche.DATE_ = gitmeyenCariSiparis.T_ISLEM_TARIHI;

                        string CARI_KART_ERP_ID = new BLL_CARI_KART().GetAll(x => x.ID == gitmeyenCariSiparis.CARI_ID).Select(y => y.ERP_ID).FirstOrDefault();

                        // The customer reference defaults to 1 when the customer has no ERP_ID; a
                        // non-numeric ERP_ID makes int.Parse throw, which ends the whole batch in
                        // the catch block.
                        int CLIENTREF = 1;
                        if (CARI_KART_ERP_ID != null && CARI_KART_ERP_ID != "")
                        {
                            CLIENTREF = int.Parse(CARI_KART_ERP_ID);
                        }
                        order_fiche.CLIENTREF = CLIENTREF; 

                        // Totals start at zero and are added up per line below; REPORTNET is
                        // copied from NETTOTAL after the loop.
                        order_fiche.ADDDISCOUNTS = 0;
                        order_fiche.TOTALDISCOUNTS = 0;
                        order_fiche.TOTALDISCOUNTED = 0;
                        order_fiche.TOTALVAT = 0;
                        order_fiche.GROSSTOTAL = 0;
                        order_fiche.NETTOTAL = 0;
                        order_fiche.REPORTNET = 0;
                        order_fiche.TRNET = 0;
                        order_fiche.GENEXP1 = "";
                        order_fiche.GENEXP2 = "";
                        order_fiche.GENEXP3 = "";
                        order_fiche.SALESMANREF = 0;
                        order_fiche.SOURCEINDEX = 0;
                        order_fiche.STATUS = 1;
                        order_fiche.M_TYPE = 1;
                        order_fiche.PK_ID = gitmeyenCariSiparis.ID;

                        foreach (var detay in SIPARIS_DETAY)
                        {
                            // The gross line amount is unit price times quantity, so 10 x 3 gives
                            // 30; a null BIRIM_FIYAT throws on .Value.
                            decimal xBruttotal = (decimal)detay.BIRIM_FIYAT.Value * decimal.Parse(detay.MIKTAR.ToString());
                            // Lines with status 1 or 2 (labelled IKRAM and IADE below) get a
                            // discount equal to their full gross, which makes their discount 100
                            // percent and their net 0.
                            if (detay.DURUM_ID == 1 || detay.DURUM_ID == 2)
                            {
                                detay.INDIRIM_TUTARI = xBruttotal;
                            }
                            if (detay.INDIRIM_TUTARI == null) detay.INDIRIM_TUTARI = 0;
                            // The discount percent is rounded to two decimals and guarded against
                            // a zero gross: gross 30 with discount 6 gives 100 * 6 / 30 = 20.00.
                            decimal xDiscountPer = xBruttotal == 0 ? 0 : Math.Round(new decimal(100) * detay.INDIRIM_TUTARI.Value / xBruttotal, 2);

                            LS_SiparisDetay order_line = new LS_SiparisDetay();

                            // A line whose product has a null or empty ERP_ID keeps the default
                            // STOCKREF; a non-numeric one throws.
                            if (detay.URUN_ERP_ID != null)
                            {
                                if (detay.URUN_ERP_ID != "")
                                {
                                    order_line.STOCKREF = int.Parse(detay.URUN_ERP_ID);
                                }
                            }
                            order_line.AMOUNT = detay.MIKTAR;
                            order_line.VAT = detay.KDV;

                            if (detay.DURUM_ID == 1)
                            {
                                order_line.LINEEXP = "IKRAM";
                            }
                            else if (detay.DURUM_ID == 2)
                            {
                                order_line.LINEEXP = "IADE";
                            }

                            order_line.CLIENTREF = order_fiche.CLIENTREF;
                            order_line.UOMREF = detay.BIRIM_ID;
                            order_line.USREF = detay.BIRIM_SET_ID;
                            order_line.UINFO1 = detay.BIRIM_DEGER;
                            order_line.UINFO2 = detay.ANA_BIRIM_DEGER;

                            order_line.DISCOUNT1 = double.Parse(xDiscountPer.ToString());
                            order_line.DISCOUNT2 = 0;
                            order_line.DISCOUNT3 = 0;

                            order_line.PRICE = double.Parse(detay.BIRIM_FIYAT.ToString());
                            order_line.PRCURR = 0;

                            order_line.PRPRICE = 0;
                            order_line.GUID = Guid.NewGuid().ToString();
                            order_line.DORESERVE = 0;
                            // Formatting to the short date string and parsing it back drops the
                            // time part; this relies on the server culture reading its own short
                            // date format.
                            order_line.DUEDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
                            order_line.VATINC = 1;
                            order_line.STATUS = 1;
                            order_line.SOURCEINDEX = 0;
                            order_line.DATE_ = DateTime.Parse(DateTime.Now.ToShortDateString());

                            // Prices are VAT-inclusive (VATINC 1), so both the discount and the
                            // gross are divided by 1 + VAT/100; with VAT 20, a gross of 30 becomes
                            // 25 and a discount of 6 becomes 5.
                            decimal xIndirimHaricTotal = detay.INDIRIM_TUTARI.Value / (1 + decimal.Parse(order_line.VAT.ToString()) / 100);
                            decimal xIndirimsizTotal = xBruttotal / (1 + decimal.Parse(order_line.VAT.ToString()) / 100);

                            // Net stays VAT-inclusive, so 30 - 6 = 24, and its VAT share is 24 -
                            // 24 / 1.2 = 4.
                            double xNettotal = double.Parse(xBruttotal.ToString()) - double.Parse(detay.INDIRIM_TUTARI.Value.ToString());
                            double xTotalVat = xNettotal - xNettotal / (1 + double.Parse(order_line.VAT.ToString()) / 100);

                            // In the example, GROSSTOTAL grows by the VAT-exclusive 25,
                            // TOTALDISCOUNTS by 5 and TOTALDISCOUNTED by 20, while NETTOTAL grows
                            // by the VAT-inclusive 24 and TOTALVAT by 4.
                            order_fiche.GROSSTOTAL += double.Parse(xIndirimsizTotal.ToString());
                            order_fiche.TOTALDISCOUNTS += double.Parse(xIndirimHaricTotal.ToString());
                            order_fiche.TOTALDISCOUNTED += double.Parse(xIndirimsizTotal.ToString()) - double.Parse(xIndirimHaricTotal.ToString());
                            order_fiche.NETTOTAL += xNettotal;
                            order_fiche.TOTALVAT += xTotalVat;

                            order_lines.Add(order_line);
                        }

                        order_fiche.REPORTNET = order_fiche.NETTOTAL;

                        fiche_with_lines.ORDER_FICHE = order_fiche;
                        fiche_with_lines.ORDER_DETAILS = order_lines;
                        SiparislerForGonder.Add(fiche_with_lines);
                    }
                }

                // All converted orders go in one request; when nothing is pending, an empty list
                // is still posted.
                var _JSON_Clients = JsonConvert.SerializeObject(SiparislerForGonder);
                string strPost = "";
                strPost = "eklenecek_siparisler=" + HttpUtility.UrlEncode(_JSON_Clients);
                string _Sonuc_JSON = new HttpOps().HttpPost(ERP_WEB_SERVIS_ADRESI + "/WebBinding/W_SERVIS.aspx?t=SiparisKaydet&key=YOUR_SERVICE_KEY", strPost);

                // Result codes 1 and 2 both lead to marking orders as sent; any other code leaves
                // every order pending.
                IslemSonucuM320 Sonuc = JsonConvert.DeserializeObject<IslemSonucuM320>(_Sonuc_JSON);
                if (Sonuc.Sonuc == 1 || Sonuc.Sonuc == 2)
                {
                    // SonucJSON holds a JSON array of accepted order ids, and SonucMesaji may add
                    // more ids as a comma-separated list whose empty items are skipped.
                    List<int> gitmisSiparisIDList = JsonConvert.DeserializeObject<List<int>>(Sonuc.SonucJSON.ToString());
                    List<int> guncellenecekSiparisIdList = new List<int>();
                    foreach (int gidenSiparis in gitmisSiparisIDList)
                    {
                        guncellenecekSiparisIdList.Add(gidenSiparis);
                    }

                    if (Sonuc.SonucMesaji != "")
                    {
                        foreach (string gidenSiparisRef in Sonuc.SonucMesaji.Split(','))
                        {
                            if (gidenSiparisRef != "") guncellenecekSiparisIdList.Add(int.Parse(gidenSiparisRef));
                        }
                    }
                            
                    // Headers are reloaded by id and flagged in memory, then a separate context
                    // writes only the SENK_DURUMU column in one batch; a duplicate id still
                    // matches each header only once.
                    List<TBL_SIPARIS_BASLIK> GuncellenecekSiparisler = new BLL_SIPARIS_BASLIK().GetAll(a => guncellenecekSiparisIdList.Contains( a.ID)).ToList();
                    foreach (TBL_SIPARIS_BASLIK item in GuncellenecekSiparisler) item.SENK_DURUMU = 1;

                    MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);
                    EFBatchOperation.For(context, context.TBL_SIPARIS_BASLIK).UpdateAll(GuncellenecekSiparisler, x => x.ColumnsToUpdate(c => c.SENK_DURUMU));
                }
                // The ERP's result code and exception are passed back to the caller unchanged.
                _sonuc.Sonuc = Sonuc.Sonuc;
                _sonuc.Exception = Sonuc.SonucEx;

                Response.Write(JsonConvert.SerializeObject(_sonuc));
            }
            catch (Exception EXP)
            {
                // Any exception, including parse or HTTP errors, is reported as code 99; orders
                // flagged before the failure stay flagged, and all others stay pending.
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = EXP;
                Response.Write(JsonConvert.SerializeObject(_sonuc));
            }
        }
    }
}
