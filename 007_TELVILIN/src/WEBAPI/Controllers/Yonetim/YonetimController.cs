/*
 * Collects orders that are not yet synchronized, builds an order fiche with detail lines and
 * totals for each, posts them all as one JSON batch to an external service, and marks the orders
 * that the service reports back with SENK_DURUMU = 1. Request form fields m_type, gruplama, t1 and
 * t2 steer the selection and coding, while the first system settings row supplies the service
 * address, batch size and customer references. The esitlemeListesi field is cleared at the start
 * and read again only after posting, when gruplama is 1, to widen the set of order IDs being
 * marked. Every outcome, including exceptions, is returned through Ok, so callers must read Sonuc
 * rather than the HTTP status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using MELVEREX;
using MELVEREX.Entities.Objects;
using VELRILOR;
using VELRILOR.Base;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using BaseRepository = DRANOREL.BaseRepository;
using Newtonsoft.Json;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        [HttpPost]
        public IHttpActionResult SiparisSenkronizasyon()
        {
            // Sentinel compared with YS_ORDER_ID further down: an order whose YS_ORDER_ID is -1 is
            // billed to the tradenet customer.
            int bit = -1;
            try
            {
                // Cleared on every call, so the grouping lookup after posting only sees entries
                // from this run.
                esitlemeListesi = new List<GrupluSiparisPKIDEsitleme>();
                // Replaced by ERP_SERVIS_ADRESI whenever a settings row exists. Without one, the
                // method returns code 11 and this address is never used.
                String servisAdresi = "http://203.0.113.10:3234";
                SBT_SISTEM sistemAyar = (new BLL_SISTEM().GetAll()).FirstOrDefault();
                IslemSonucu islemSonucu = new IslemSonucu();

                if (sistemAyar != null)
                {
                    var ayar = JsonConvert.DeserializeObject<Ayarlar>(sistemAyar.AYAR_JSON);
                    var erpTurId = ayar.ERP_TURU;
                    servisAdresi = ayar.ERP_SERVIS_ADRESI;
                    // m_type is required. A missing or non-numeric value throws and ends up as
                    // code 98.
                    var m_type = int.Parse(HttpContext.Current.Request.Form.Get("m_type"));
                    short gruplama = 0;
                    // Both bounds default to DateTime.MinValue. If t2 is not sent, the filter
                    // GUN_TARIHI <= t2 matches practically nothing.
                    DateTime t1 = new DateTime(),t2 = new DateTime();
                    if (HttpContext.Current.Request.Form.Get("gruplama")!=null) {
                       gruplama = short.Parse(HttpContext.Current.Request.Form.Get("gruplama"));
                    }
                    if (HttpContext.Current.Request.Form.Get("t1") != null) {
                        t1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("t1"));
                    }
                    if (HttpContext.Current.Request.Form.Get("t2")!=null) {
                        t2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("t2"));
                    }


                    StaticSinif.m320ServisAdresi = servisAdresi;

                    var belgeSiparisList = new List<_ORDERFICHE_WITH_DETAILS>();
                    int takeTop = 100;
                    // The setting always replaces the initial 100. A setting of 0 makes Take
                    // return no orders.
                    takeTop = ayar.ERP_SIPARIS_GONDERIM_TAKE;
                    
                    // Picks unsynchronized orders (SENK_DURUMU null or 0) with status 3, 5 or 9, a
                    // positive total and a business day inside [t1, t2] inclusive, at most takeTop
                    // of them.
                    var gitmeyenSiparisList = ( new BLL_SIPARIS_BASLIK()).GetAll(a =>(a.SENK_DURUMU==null||a.SENK_DURUMU==0)
                        &&(a.SIPARIS_DURUM_ID==3||a.SIPARIS_DURUM_ID==5||a.SIPARIS_DURUM_ID==9)
                        && a.GUN_TARIHI >= t1 && a.GUN_TARIHI <= t2 && a.TOPLAM>0
                        ).Take(takeTop).ToList();


                    var gitmeyenSiparisIDList = gitmeyenSiparisList.Select(a => a.ID).ToList();

                    // Loads the detail rows for the whole batch in one query. They are then split
                    // per order in memory inside the loop.
                    var siparisDetayList = (new BLL_VIEW_SIPARIS_DETAY()).GetAll(a => gitmeyenSiparisIDList.Contains(a.SIPARIS_ID.Value)).ToList();
                     
                    var perakendeSatisSiparisList = new List<VW_SIPARIS_DETAY>();

                    // Customer reference for orders whose owner is customer 1. It stays 1 when
                    // ERP_TURU is 2.
                    int mType = 1;
                    string genelCari = ayar.NETSIS_ON_TANIMLI_CARI_KODU;
                    if (erpTurId != 2) {
                        mType = ayar.ERP_ONTANIMLI_PESIN_SATIS_CARI_ERP_ID;
                    }
                    // Each aggregate customer ID stays 0 unless its flag is on and its configured
                    // ID is positive.
                    int yemeksepeti_id = 0, getir_id = 0, tradenet_id = 0, gitiger_id = 0,paket_id = 0;

                    if (ayar.TORBA_CARI_YS && ayar.TORBA_CARI_YS_ID > 0)
                    {
                        yemeksepeti_id = ayar.TORBA_CARI_YS_ID;
                    }

                    if (ayar.TORBA_CARI_GY && ayar.TORBA_CARI_GY_ID > 0)
                    {
                        getir_id = ayar.TORBA_CARI_GY_ID;
                    }

                    if (ayar.TORBA_CARI_NP && ayar.TORBA_CARI_NP_ID > 0)
                    {
                        tradenet_id = ayar.TORBA_CARI_NP_ID;
                    }


                    if (ayar.TORBA_CARI_PS && ayar.TORBA_CARI_PS_ID > 0)
                    {
                        paket_id = ayar.TORBA_CARI_PS_ID;
                    }


                    if (ayar.TORBA_CARI_EG && ayar.TORBA_CARI_EG_ID > 0)
                    {
                        gitiger_id = ayar.TORBA_CARI_EG_ID;
                    }

             
                    foreach (var gitmeyenCariSiparis in gitmeyenSiparisList)
                    {
                        var or = new LS_Siparis();
                        var detaylar = new List<LS_SiparisDetay>();
                        var belge = new _ORDERFICHE_WITH_DETAILS();
                        // Cancelled lines (DURUM_ID 4) are dropped. An order left with no lines
                        // gets no fiche, so it is not sent and stays unsynchronized.
                        var siparisDetayListBySiparisId = siparisDetayList.Where(a =>
                                a.SIPARIS_ID == gitmeyenCariSiparis.ID && a.DURUM_ID != 4).ToList();

                        if (siparisDetayListBySiparisId.Count >0)
                        {

                            // With grouping on, retail orders (CARI_ID 1) build no fiche here.
                            // Their lines are pooled and turned into fiches together after the
                            // loop.
                            if (gitmeyenCariSiparis.CARI_ID == 1 && gruplama==1)
                            {
                                foreach (var d in siparisDetayListBySiparisId)
                                {
                                    perakendeSatisSiparisList.Add(d);
                                }
                                continue;
                            }
                            else {
                                or.FICHENO = FaturafisNoOlustur(sistemAyar,gitmeyenCariSiparis.ID);
                            }
                         
                            or.DOCODE = gitmeyenCariSiparis.ID+"";

                            var siparisMType = m_type;
                            // Order type 12 forces M_TYPE 1 and TRCODE 2. Every other order gets
                            // TRCODE 1 when m_type is 1 and 7 otherwise.
                            if (gitmeyenCariSiparis.SIPARIS_TIP == 12)
                            {
                                siparisMType = 1;
                                or.TRCODE = short.Parse("2");
                            }
                            else
                            {
                                or.TRCODE = m_type == 1 ? short.Parse("1") : short.Parse("7");
                            }

                            // T_ISLEM_TARIHI must not be null. Otherwise the whole batch fails
                            // with code 98.
                            int saat = gitmeyenCariSiparis.T_ISLEM_TARIHI.Value.Hour;
                            int dakika = gitmeyenCariSiparis.T_ISLEM_TARIHI.Value.Minute;
                            int saniye = gitmeyenCariSiparis.T_ISLEM_TARIHI.Value.Second;
                            // If the transaction's calendar day is later than the business day,
                            // the time is clamped to 23:59:59. Example: business day the 10th,
                            // transaction on the 11th at 01:30, gives DATE_ = the 10th at
                            // 23:59:59. A transaction on the 10th at 22:15:05 keeps that time.
                            if (DateTime.Parse(gitmeyenCariSiparis.T_ISLEM_TARIHI.Value.ToLongDateString()) > gitmeyenCariSiparis.GUN_TARIHI)
                            {
                                saat = 23;
                                dakika = 59;
                                saniye = 59;
                            }
                            or.DATE_ = gitmeyenCariSiparis.GUN_TARIHI.Value.AddHours(saat).AddMinutes(dakika).AddSeconds(saniye);
                            //clientref
                            int cc = 1;
                            string ccc = genelCari;
                            // Owner ID 1 takes mType. Any other owner takes its card's ERP_ID: cc
                            // stays 1 if that is null or empty, and becomes 0 if it is not
                            // numeric. The checks below then override cc in order, and the last
                            // match wins: YS_ORDER_ID > 0, GY_ORDER_ID present, YS_ORDER_ID == -1,
                            // type 2 package, then type 5. An override can set cc to 0 when its
                            // flag is off.
                            if (gitmeyenCariSiparis.SIPARIS_SAHIBI_CARI_ID != 1) {
                                ccc = (new BLL_CARI_KART()).GetAll(a => a.ID == gitmeyenCariSiparis.SIPARIS_SAHIBI_CARI_ID).Select(b => b.ERP_ID).FirstOrDefault();
                                if (ccc != null && ccc != "")
                                {
                                    int.TryParse(ccc, out cc);
                                }
                            }
                            else {
                                cc = mType;
                            }
                            if (gitmeyenCariSiparis.YS_ORDER_ID > 0)
                            {
                                cc = yemeksepeti_id;
                            }
                            if (gitmeyenCariSiparis.GY_ORDER_ID != null)
                            {
                                cc = getir_id;
                            }
                            if (gitmeyenCariSiparis.YS_ORDER_ID == bit )
                            {
                                cc = tradenet_id;
                            }


                            // The package customer applies only to orders that have neither a YS
                            // nor a GY order ID.
                            if (gitmeyenCariSiparis.YS_ORDER_ID == null && gitmeyenCariSiparis.GY_ORDER_ID == null) {
                                if (gitmeyenCariSiparis.SIPARIS_TIP == 2 && ayar.TORBA_CARI_PS) {
                                    cc = paket_id;
                                }
                            }

                      
                            if (gitmeyenCariSiparis.SIPARIS_TIP == 5 && ayar.TORBA_CARI_EG && gitiger_id>0) {
                                cc = gitiger_id;
                            }


                            or.CLIENTREF = cc;

                            // Totals start at zero and are accumulated line by line in the detail
                            // loop.
                            or.GENEXP1 = "";
                            or.ADDDISCOUNTS =0;
                            or.TOTALDISCOUNTS = 0;
                            or.TOTALDISCOUNTED = 0;
                            or.TOTALVAT = 0;
                            or.GROSSTOTAL = 0;
                            or.NETTOTAL = 0;
                            or.REPORTNET = 0;
                            or.TRNET = 0;
                     
                            // A null description becomes "" so that the Length checks below cannot
                            // throw.
                            gitmeyenCariSiparis.SIPARIS_ACIKLAMASI = gitmeyenCariSiparis.SIPARIS_ACIKLAMASI == null ? "" : gitmeyenCariSiparis.SIPARIS_ACIKLAMASI;
                            or.GENEXP1 = gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Length>50? gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Substring(0, 50) : gitmeyenCariSiparis.SIPARIS_ACIKLAMASI;
                            // The description is cut into 50-character parts. For a 120-character
                            // text, GENEXP1 gets 0–49, GENEXP2 gets 50–99 and GENEXP3 gets
                            // 100–119. Text of 50 characters or fewer is copied whole into all
                            // three fields, and anything beyond 150 characters is dropped.
                            or.GENEXP2=gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Length>100? gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Substring(50, 50) : gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Length > 50 ? gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Substring(50) : gitmeyenCariSiparis.SIPARIS_ACIKLAMASI;
                            or.GENEXP3 = gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Length > 150 ? gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Substring(100, 50) : gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Length > 100 ? gitmeyenCariSiparis.SIPARIS_ACIKLAMASI.Substring(100) : gitmeyenCariSiparis.SIPARIS_ACIKLAMASI;
                            // StaticSinif.m320Kullanici must already be populated. Its salesman,
                            // warehouse and branch are stamped on every fiche.
                            or.SALESMANREF = StaticSinif.m320Kullanici.SLSMAN_REF;
                            or.SOURCEINDEX = Int16.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());
                            or.BRANCH = StaticSinif.m320Kullanici.BRANCH_ID;
                            or.STATUS = 1;
                            or.M_TYPE = siparisMType;
                          
                            or.PK_ID = gitmeyenCariSiparis.ID;
                            foreach (var siparisDetay in siparisDetayListBySiparisId)
                            {
                                // Prices are VAT-inclusive, and sd.VAT is a percentage. Example:
                                // price 59, quantity 2, discount 18, VAT 18 gives brutTl 118,
                                // brutKdvsiz 100, iskontoKdvli ≈15.25, NetlTl 100 and kdvTutari
                                // ≈15.25. So GROSSTOTAL excludes VAT while NETTOTAL includes it.
                                // INDIRIM_TUTARI must not be null.
                                var brutTl = siparisDetay.BIRIM_FIYAT.Value * Decimal.Parse(siparisDetay.MIKTAR + "");
                                var sd = logoSiparisDetayHazirla(siparisDetay,cc);
                                decimal iskontoKdvli = siparisDetay.INDIRIM_TUTARI.Value / (1 + decimal.Parse(sd.VAT + "") / 100);
                                decimal brutKdvsiz = brutTl / (1 + decimal.Parse(sd.VAT + "") / 100);
                                double NetlTl = double.Parse(brutTl + "") - double.Parse(siparisDetay.INDIRIM_TUTARI.Value + "");
                                var kdvTutari = NetlTl - NetlTl / (1 + double.Parse(sd.VAT + "") / 100);
                                or.GROSSTOTAL += double.Parse(brutKdvsiz + "");
                                or.TOTALDISCOUNTS += double.Parse(iskontoKdvli + "");
                                or.TOTALDISCOUNTED += double.Parse(brutKdvsiz + "")-double.Parse(iskontoKdvli + "");
                                or.NETTOTAL += NetlTl;
                                or.TOTALVAT += kdvTutari;
                                detaylar.Add(sd);
                            }
                            // REPORTNET simply mirrors the accumulated NETTOTAL.
                            or.REPORTNET = or.NETTOTAL;
                            belge.ORDER_FICHE = or;
                            belge.ORDER_DETAILS = detaylar;

                            belgeSiparisList.Add(belge);
                            
                        }
                    }
                  
                    var perakendeBelgeList = new List<_ORDERFICHE_WITH_DETAILS>();

                    // The pooled retail lines become fiches of their own and are appended after
                    // the per-order fiches.
                    perakendeBelgeList = logoPerakendeSiparislerAyarla(perakendeSatisSiparisList, m_type, mType,sistemAyar);

                    belgeSiparisList.AddRange(perakendeBelgeList);

                    var eklenecekSiparislerJSON = JsonConvert.SerializeObject(belgeSiparisList);

                    String post_data = "";
                    // The whole batch goes as a single URL-encoded form field named
                    // eklenecek_siparisler.
                    post_data = "eklenecek_siparisler=" + HttpUtility.UrlEncode(eklenecekSiparislerJSON);
                    var result = new M320HttpOps().HttpPostWebReq("/Belge/SiparisKaydet", post_data);
                    var netsisIslemSonuc = JsonConvert.DeserializeObject<IslemSonucuM320>(result);

                    // Only result codes 1 and 2 lead to orders being marked. Any other code leaves
                    // them to be resent on a later call.
                    if (netsisIslemSonuc.Sonuc == 1 ||
                        netsisIslemSonuc.Sonuc == 2)
                    {

                        // Marked IDs come from two places: the JSON array in SonucJSON and the
                        // comma-separated list in SonucMesaji. Empty entries are skipped, and a
                        // non-numeric entry throws before anything is marked.
                        var guncellenecekSiparisIdString = JsonConvert.DeserializeObject<List<int>>(netsisIslemSonuc.SonucJSON.ToString());

                        var guncellenecekSiparisIdList = new List<int>();

                        foreach (var id in guncellenecekSiparisIdString)
                        {
                            guncellenecekSiparisIdList.Add(id);
                        }
                        if (netsisIslemSonuc.SonucMesaji != "") {
                             foreach (var s in netsisIslemSonuc.SonucMesaji.Split(','))
                            {
                                if (s!="")
                                {
                                    guncellenecekSiparisIdList.Add(int.Parse(s));
                                }
                              
                            }
                        }

                        // With grouping, a returned ID can be a grouped fiche's PK_ID. Its
                        // matching esitlemeListesi entry adds the IDs of the orders that fiche
                        // covers.
                        if (gruplama == 1) {


                            var gs = esitlemeListesi.Where(a => guncellenecekSiparisIdList.Contains(a.PK_ID)).ToList();
                
                            foreach(var g in gs)
                            {
                                guncellenecekSiparisIdList.AddRange(g.SiparisIDList);
                            }

                        }
                        

                        // Setting SENK_DURUMU to 1 removes these orders from the selection filter
                        // on later calls.
                        var siparisList = (new BLL_SIPARIS_BASLIK()).GetAll(a => guncellenecekSiparisIdList.Contains(a.ID)).ToList();
                        foreach (var ss in siparisList)
                        {
                            ss.SENK_DURUMU = 1;
                        }

                        var context = new MELRAVEXEntities(BaseRepository.conStr);
                        // A batch update on a new context writes only the SENK_DURUMU column for
                        // the loaded orders.
                        EntityFramework.Utilities.EFBatchOperation.For(context, context.TBL_SIPARIS_BASLIK).UpdateAll(siparisList, x => x.ColumnsToUpdate(c => c.SENK_DURUMU));
                    }

                    // The response carries the service's code and exception, its full result and
                    // the JSON that was posted.
                    islemSonucu.Sonuc = netsisIslemSonuc.Sonuc;
                    islemSonucu.Exception = netsisIslemSonuc.SonucEx;
                    islemSonucu.SonucObject_2 = netsisIslemSonuc;
                    islemSonucu.SonucObject_3 = eklenecekSiparislerJSON;
                }
                else
                {
                    // Code 11 signals that no system settings row was found.
                    islemSonucu.Sonuc = 11;
                    islemSonucu.SonucMesaji = "Gastropos ayar bilgilerine ulaşılamadı.";
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                var hata = new IslemSonucu();

                // Any exception becomes code 98, still returned as HTTP 200. If it is thrown after
                // posting but before the update, the orders stay unmarked and are sent again on
                // the next call.
                hata.Sonuc = 98;
                hata.Exception = ex;

                return Ok(hata);
            }
        }
    }
}
