/*
 * Web API actions on the management controller that do four jobs: push unsent stock slips to an
 * ERP service and mark the accepted ones as sent, add, update or delete customer addresses,
 * forward restaurant menu, promotion, state and delivery-area calls to the YemekSepetiEntegrasyon
 * wrapper, and link or unlink a product unit to an integration product ID. Most actions read form
 * fields from HttpContext.Current.Request and write into the controller's shared islemSonucu
 * result object. Each action catches every exception and still answers HTTP 200 with Sonuc set to
 * 99 and the exception attached, so callers must check Sonuc rather than the status code.
 */
using EntityFramework.Utilities;
using VELRILOR.Base;
using VELRILOR.Business;
using VELRILOR.Business.YemekSepeti;
using VELRILOR.YS_Entegrasyon;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Reads the first system row's AYAR_JSON into Ayarlar; if that deserializes to null, the
        /// ERP type stays 1 and grouping stays off. ERP type 2 skips the whole transfer. Otherwise
        /// slip-plus-lines containers are built, either one per slip or grouped by the business
        /// layer, and posted as JSON to /Belge/UretimFisiKaydet. On a reply of 1 or 2, the
        /// acknowledged slips get SPECODE "1" so later calls do not pick them again.
        /// </summary>
        [HttpGet]
        public IHttpActionResult StokFisSenkronizasyon()
        {
            try
            {
                /*Aktarım Yapılacak Adresi Ayarlar Tablosundan Çekme*/
                #region Aktarım Yapılacak Adresi Ayarlar Tablosundan Çekme*/

                List<GrupluSiparisPKIDEsitleme> siparisPKIDEsitlemeList = new List<GrupluSiparisPKIDEsitleme>();

                DRANOREL.Entity.IslemSonucuM320 m320IslemSonucu = new DRANOREL.Entity.IslemSonucuM320();
                short erpTuru = 1;
                bool siparisGrupla = false;

                // Only the first row of the system table is used; with no rows the AYAR_JSON
                // access throws and the catch answers with Sonuc 99.
                var sabitlerSis = new VELRILOR.Business.Sabit.BLL_SISTEM().GetAll().FirstOrDefault();
                DRANOREL.Entity.Ayarlar ayarlar = JsonConvert.DeserializeObject<DRANOREL.Entity.Ayarlar>(sabitlerSis.AYAR_JSON);
                if(ayarlar != null)
                {
                    erpTuru = ayarlar.ERP_TURU;
                    siparisGrupla = ayarlar.ERP_URETIM_FISI_GONDERIMI_GRUPLAMA;
                }

                // With ERP type 2 nothing is sent, and the result copies Sonuc from the freshly
                // constructed IslemSonucuM320 above.
                if(erpTuru != 2)
                {
                    // This default is used only when the settings JSON gave null; otherwise
                    // ERP_SERVIS_ADRESI replaces it.
                    string adres = "http://203.0.113.10:3234";
                    if(ayarlar != null)
                    {
                        adres = ayarlar.ERP_SERVIS_ADRESI;
                    }

                    // The address goes into a static field, so it is shared by every request in
                    // the process, and the last request to run decides its value.
                    StaticSinif.m320ServisAdresi = adres;
                    #endregion Aktarım Yapılacak Adresi Ayarlar Tablosundan Çekme*/

                    DRANOREL.Entity.IslemSonucu iSonuc = new DRANOREL.Entity.IslemSonucu();
                    List<STFICHE_WITH_DETAILS> stokFisDetayContainerList = new List<STFICHE_WITH_DETAILS>();

                    if(!siparisGrupla)
                    {
                        #region Gönderilecek Sipariş Listesi Çekme

                        // Only slips with TRCODE 11, 12 or 13 and SPECODE empty or "0" are taken;
                        // the value "1" written further down is what keeps a slip out of this
                        // filter later.
                        List<int> trCodeList = new List<int>();
                        trCodeList.Add(11);
                        trCodeList.Add(12);
                        trCodeList.Add(13);

                        int siparisGonderimSayisi = 100;
                        // The batch size from settings replaces the default of 100, and Take caps
                        // each call at that many slips, so any remaining slips wait for a later
                        // call.
                        siparisGonderimSayisi = ayarlar.ERP_SIPARIS_GONDERIM_TAKE;

                        List<DRANOREL.LG_001_01_STFICHE> gonderilmeyenFisList = new BLL_LG_001_01_STFICHE().GetAll(a => (a.SPECODE == "" || a.SPECODE == "0") && trCodeList.Contains((int)a.TRCODE.Value)).Take(siparisGonderimSayisi).ToList();

                        List<int> gonderilmeyenStokFisIdList = gonderilmeyenFisList.Select(a => a.LOGICALREF).ToList();
                        // Lines and products for the whole batch are loaded once up front, so the
                        // loop below matches them in memory instead of querying per slip.
                        List<DRANOREL.LG_001_01_STLINE> gonderilmeyenStokline = new BLL_LG_001_01_STLINE().GetAll(a => gonderilmeyenStokFisIdList.Contains(a.STFICHEREF.Value)).ToList();
                        List<int> gonderilmeyenStokIdList = gonderilmeyenStokline.Select(a => a.STOCKREF.Value).ToList();
                        List<DRANOREL.TBL_URUN> urunList = new BLL_URUN().GetAll(a => gonderilmeyenStokIdList.Contains(a.ID)).ToList();

                        #endregion Gönderilecek Sipariş Listesi Çekme
                        #region ERP2 Tablolarında Stok Fişleri ve Detaylarının Guncellenmesi

                        foreach(LG_001_01_STFICHE gonderilmeyenStokFisi in gonderilmeyenFisList)
                        {
                            #region Depo Güncelleme
                            // The warehouse comes from the current M320 user's WAREHOUSE_REF
                            // through a string round trip, and Int16.Parse throws (giving Sonuc
                            // 99) if the value does not fit a short.
                            gonderilmeyenStokFisi.SOURCEINDEX = Int16.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());
                            #endregion Depo Güncelleme

                            #region Belge Numarasının Gönderilecek Değere Çekilmesi

                            // Document number prefix: with ERP_FIS_BELGE_NO_ON_EK "ABC" and DOCODE
                            // "123" the sent DOCODE is "ABC-123"; with no prefix configured it
                            // becomes "FisOnEkYok-123".
                            string ekBelgeNo = "";
                            if(ayarlar.ERP_FIS_BELGE_NO_ON_EK != null && ayarlar.ERP_FIS_BELGE_NO_ON_EK != String.Empty)
                            {
                                ekBelgeNo = ayarlar.ERP_FIS_BELGE_NO_ON_EK;
                            }
                            else
                            {
                                ekBelgeNo = "FisOnEkYok";
                            }

                            gonderilmeyenStokFisi.DOCODE = ekBelgeNo + "-" + gonderilmeyenStokFisi.DOCODE;
                            // The source cost group is set to the same value as the warehouse
                            // index assigned above, so this line must stay after that one.
                            gonderilmeyenStokFisi.SOURCECOSTGRP = gonderilmeyenStokFisi.SOURCEINDEX;

                            // The branch is overwritten only when the user has a BRANCH_ID;
                            // otherwise the slip keeps its own BRANCH.
                            if(StaticSinif.m320Kullanici.BRANCH_ID.HasValue)
                            {
                                gonderilmeyenStokFisi.BRANCH = Int16.Parse(StaticSinif.m320Kullanici.BRANCH_ID.ToString());
                            }

                            #endregion Belge Numarasının Gönderilecek Değere Çekilmesi

                            #region Container'ın oluşturulması

                            STFICHE_WITH_DETAILS stokFisDetayContainer = new STFICHE_WITH_DETAILS();
                            stokFisDetayContainer.STFICHE = gonderilmeyenStokFisi;
                            // Lines are attached to their slip by STFICHEREF equal to the slip's
                            // LOGICALREF.
                            stokFisDetayContainer.STLINE = gonderilmeyenStokline.Where(a => a.STFICHEREF == gonderilmeyenStokFisi.LOGICALREF).ToList();

                            #endregion Container'ın oluşturulması
                            #region Stok Kodu Güncelleme
                            foreach(LG_001_01_STLINE item in stokFisDetayContainer.STLINE)
                            {
                                // Each line's STOCKREF is swapped for the product's ERP_ID. For
                                // example STOCKREF 42 with ERP_ID "1007" becomes 1007, and an
                                // empty ERP_ID gives 0. A line with no matching product keeps its
                                // STOCKREF, and a non-numeric ERP_ID makes int.Parse throw.
                                TBL_URUN yemeksepetundenUrun = urunList.Where(a => a.ID == item.STOCKREF.Value).FirstOrDefault();
                                if(yemeksepetundenUrun != null)
                                {
                                    if(yemeksepetundenUrun.ERP_ID != null && yemeksepetundenUrun.ERP_ID != "")
                                    {
                                        item.STOCKREF = int.Parse(yemeksepetundenUrun.ERP_ID);
                                    }
                                    else
                                    {
                                        item.STOCKREF = 0;
                                    }
                                }
                                // Every line, matched or not, gets its cost group copied from its
                                // own warehouse index.
                                item.SOURCECOSTGRP = item.SOURCEINDEX;
                            }
                            #endregion

                            stokFisDetayContainerList.Add(stokFisDetayContainer);
                            #endregion ERP2 Tablolarında Stok Fişleri ve Detaylarının Guncellenmesi
                        }
                    }
                    else
                    {
                        // In grouped mode the business layer supplies both the containers and the
                        // mapping from each group's PK_ID to the slip IDs it merged; that mapping
                        // is needed when marking below.
                        GruplanmisStokFisResponse response = new BLL_LG_001_01_STFICHE().gonderilmemisSiparisFisleriGrup();
                        stokFisDetayContainerList = response.StokFisVeDetaylari;
                        siparisPKIDEsitlemeList = response.GruplanmisPKIDList;
                    }
                    #region ERP2 Tablolarını M320 Tablolarına Senkronize Etme
                    #region Belge Gönderecek

                    // The body is one form field, eklenecek_stokfisleri, holding the URL-encoded,
                    // indented JSON array of containers.
                    string jsonData = JsonConvert.SerializeObject(stokFisDetayContainerList, Formatting.Indented);
                    string postData = "";
                    postData = "eklenecek_stokfisleri=" + HttpUtility.UrlEncode(jsonData);

                    string respHtml = new M320HttpOps().HttpPostWebReq("/Belge/UretimFisiKaydet", postData);

                    // Only Sonuc 1 or 2 leads to marking slips; any other value is just copied to
                    // the response and no SPECODE is changed.
                    m320IslemSonucu = JsonConvert.DeserializeObject<DRANOREL.Entity.IslemSonucuM320>(respHtml);
                    if(m320IslemSonucu.Sonuc == 1 || m320IslemSonucu.Sonuc == 2)
                    {
                        // Acknowledged IDs come from two places: a JSON int array in SonucJSON and
                        // a comma-separated list in SonucMesaji. Empty pieces are skipped, so
                        // "5,7," adds 5 and 7.
                        List<int> guncellenecekStokFisiIdList = JsonConvert.DeserializeObject<List<int>>(m320IslemSonucu.SonucJSON.ToString());
                        List<int> guncellenecekStokFisiIdStringList = new List<int>();
                        foreach(int id in guncellenecekStokFisiIdList)
                        {
                            guncellenecekStokFisiIdStringList.Add(id);
                        }

                        if(m320IslemSonucu.SonucMesaji != "")
                        {
                            string[] splitted = m320IslemSonucu.SonucMesaji.Split(',');
                            foreach(string item in splitted)
                            {
                                if(item != "")
                                {
                                    guncellenecekStokFisiIdStringList.Add(int.Parse(item));
                                }
                            }
                        }

                        // When grouping, the ERP acknowledges group PK_IDs. Each acknowledged
                        // group's SiparisIDList is added so that the underlying original slips are
                        // marked as well.
                        if(siparisGrupla)
                        {
                            List<GrupluSiparisPKIDEsitleme> siparisPKIDEslitlemeBasariliList = siparisPKIDEsitlemeList.Where(a => guncellenecekStokFisiIdStringList.Contains(a.PK_ID)).ToList();
                            foreach(GrupluSiparisPKIDEsitleme item in siparisPKIDEslitlemeBasariliList)
                            {
                                guncellenecekStokFisiIdStringList.AddRange(item.SiparisIDList);
                            }
                        }

                        // Acknowledged IDs that match no LOGICALREF are ignored, because only the
                        // slips found here are updated.
                        List<DRANOREL.LG_001_01_STFICHE> guncellenecekStokFisileri = new BLL_LG_001_01_STFICHE().GetAll(a => guncellenecekStokFisiIdStringList.Contains(a.LOGICALREF)).ToList();

                        foreach(DRANOREL.LG_001_01_STFICHE item in guncellenecekStokFisileri)
                        {
                            item.SPECODE = "1";
                        }
                        // The EntityFramework.Utilities batch update writes only the SPECODE
                        // column, through its own context on BaseRepository.conStr, so other
                        // in-memory values on these entities are not written.
                        using(MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr))
                        {
                            EFBatchOperation.For(context, context.LG_001_01_STFICHE).UpdateAll(guncellenecekStokFisileri, x => x.ColumnsToUpdate(c => c.SPECODE));
                        }
                        
                    }
                    #endregion Belge Gönderecek
                    #endregion ERP2 Tablolarını M320 Tablolarına Senkronize Etme
                }

                // Only Sonuc and SonucEx from the ERP reply are passed on; SonucJSON and
                // SonucMesaji are not returned to the caller.
                islemSonucu.Sonuc = m320IslemSonucu.Sonuc;
                islemSonucu.Exception = m320IslemSonucu.SonucEx;

                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                // The error path builds a new IslemSonucu instead of using the shared islemSonucu.
                DRANOREL.Entity.IslemSonucu iSonuc = new DRANOREL.Entity.IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.Exception = ex;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Takes cari_id and an address JSON from the form. The address is always bound to the
        /// posted cari_id. An ID of -1 means add (Sonuc 1) and any other ID means update (Sonuc 2),
        /// and the address object is sent back. A missing or non-numeric cari_id makes Int32.Parse
        /// throw, giving Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AdresEkleGuncelle()
        {
            try
            {
                int cari_id = Int32.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                string adres_json = HttpContext.Current.Request.Form.Get("adres_json");
                TBL_ADRES adres = JsonConvert.DeserializeObject<TBL_ADRES>(adres_json);
                int sonuc = 0;

                adres.CARIKART_ID = cari_id;

                if(adres.ID == -1)
                {
                    sonuc = 1;
                    new BLL_ADRES().Add(adres);
                }
                else
                {
                    sonuc = 2;
                    new BLL_ADRES().Update(adres);
                }

                islemSonucu.Sonuc = sonuc;
                islemSonucu.SonucObject = adres;
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deletes only when the customer has more than one address, so the last address is kept.
        /// Sonuc is 1 after a delete and 0 when nothing was removed.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AdresSil()
        {
            try
            {
                int cari_id = Int32.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int adres_id = Int32.Parse(HttpContext.Current.Request.Form.Get("adres_id"));
                List<TBL_ADRES> adresler = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cari_id).ToList();
                int sonuc = 0;

                if(adresler.Count > 1)
                {
                    // The address to delete is looked up by adres_id alone; the count above is the
                    // only place cari_id is used.
                    new BLL_ADRES().Delete(new BLL_ADRES().GetAll(a => a.ID == adres_id).FirstOrDefault());
                    sonuc = 1;
                }

                islemSonucu.Sonuc = sonuc;
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        #region YEMEK SEPETİ ENTEGRASYONU
        /// <summary>
        /// On success these Yemek Sepeti actions set only SonucObject, leaving Sonuc as it already
        /// is in the shared result object.
        /// </summary>
        [HttpGet]
        public IHttpActionResult YS_MenuGetir()
        {
            try
            {
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._GetMenu();
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult YS_PromosyonGetir()
        {
            try
            {
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._GetPromotion();
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult YS_RestoranDurumuGetir()
        {
            try
            {
                // Form fields are read as category then catalog but passed to the wrapper as
                // catalog first, category second; the same order is used in the other restaurant
                // calls.
                string categoryName = HttpContext.Current.Request.Form.Get("categoryName");
                string catalogName = HttpContext.Current.Request.Form.Get("catalogName");
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._GetRestaurantState(catalogName, categoryName);
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult YS_RestoranTeslimatBolgesiGetir()
        {
            try
            {
                string categoryName = HttpContext.Current.Request.Form.Get("categoryName");
                string catalogName = HttpContext.Current.Request.Form.Get("catalogName");
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._GetRestaurantDeliveryAreas(catalogName, categoryName);
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult YS_RestoranTeslimatBolgesiDurumDegistir()
        {
            try
            {
                string categoryName = HttpContext.Current.Request.Form.Get("categoryName");
                string catalogName = HttpContext.Current.Request.Form.Get("catalogName");
                string areaId = HttpContext.Current.Request.Form.Get("areaId");
                // isOpen is true only for the exact string "1"; any other value, or a missing
                // field, means closed.
                bool isOpen = HttpContext.Current.Request.Form.Get("isOpen") == "1" ? true : false;
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._UpdateRestaurantDeliveryAreaState(catalogName, categoryName, areaId, isOpen);
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// serviceTime must parse as an int; a missing or non-numeric value throws and gives Sonuc
        /// 99.
        /// </summary>
        public IHttpActionResult YS_RestoranServisSuresiTanimla()
        {
            try
            {
                string categoryName = HttpContext.Current.Request.Form.Get("categoryName");
                string catalogName = HttpContext.Current.Request.Form.Get("catalogName");
                int serviceTime = int.Parse(HttpContext.Current.Request.Form.Get("serviceTime"));
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._SetRestaurantServiceTime(catalogName, categoryName, serviceTime);
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult YS_RestoranAc()
        {
            try
            {
                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._RestoranAc();
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult YS_RestoranDurumuDegistir()
        {
            try
            {
                string categoryName = HttpContext.Current.Request.Form.Get("categoryName");
                string catalogName = HttpContext.Current.Request.Form.Get("catalogName");
                string restaurantState = HttpContext.Current.Request.Form.Get("restaurantState");
                // State mapping: "1" gives YoğunAçık and "2" gives Açık. "3", any other value or a
                // missing field stays Kapalı.
                RestaurantStates state = RestaurantStates.Kapalı;
                if(restaurantState == "1") { state = RestaurantStates.YoğunAçık; }
                if(restaurantState == "2") { state = RestaurantStates.Açık; }
                if(restaurantState == "3") { state = RestaurantStates.Kapalı; }

                islemSonucu.SonucObject = new YemekSepetiEntegrasyon()._UpdateRestaurantState(catalogName, categoryName, state);
                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }
        #endregion YEMEK SEPETİ ENTEGRASYONU

        #region ORTAK ENTEGRASYON

        /// <summary>
        /// Links local product unit M724_URUN_ID to an external product ID. ENTEGRASYON_TURU 0
        /// targets YS_URUN_ID and any other value targets GY_URUN_ID. An unknown unit ID leaves the
        /// result object untouched.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OrtakUrunEsitle()
        {
            try
            {
                int m724UrunBirimID = int.Parse(HttpContext.Current.Request.Form.Get("M724_URUN_ID"));
                int EntegrasyonTuru = int.Parse(HttpContext.Current.Request.Form.Get("ENTEGRASYON_TURU"));
                string EsitlenecekUrunID = HttpContext.Current.Request.Form.Get("ESITLENECEK_URUN_ID");
                TBL_URUN_BIRIM urunBirimim = new BLL_URUN_BIRIM()
                    .GetAll(a => a.ID == m724UrunBirimID)
                    .SingleOrDefault();
                // SingleOrDefault throws if more than one unit matches, which gives Sonuc 99.
                if(urunBirimim != null)
                {
                    //Entegrasyondan Esitlenmek Istenen Ürün URUN BIRIM ile Esitlenmismi
                    TBL_URUN_BIRIM entegrasyondanEsitlenmekIstenenUrunBirim = new BLL_URUN_BIRIM()
                        .GetAll(a => (EntegrasyonTuru == 0 ? a.YS_URUN_ID : a.GY_URUN_ID) == EsitlenecekUrunID)
                        .SingleOrDefault();
                    // No unit holds the external ID yet, so it is simply assigned to this unit.
                    if(entegrasyondanEsitlenmekIstenenUrunBirim == null)
                    {
                        //Ürüm Eşitlenmemiş. Ürünü Eşitle
                        if(EntegrasyonTuru == 0) { urunBirimim.YS_URUN_ID = EsitlenecekUrunID; }
                        else { urunBirimim.GY_URUN_ID = EsitlenecekUrunID; }
                        new BLL_URUN_BIRIM().Update(urunBirimim);

                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucMesaji = "Eşitleme Başarılı.";
                    }
                    else
                    {
                        //Hedef Ürün Eşitlenmiş. Eşitlemeyi Kaldır, Yeni Ürünü Eşitle
                        TBL_URUN_BIRIM onceYSIcinEsitlenmisUrun = new BLL_URUN_BIRIM()
                        .GetAll(a => (EntegrasyonTuru == 0 ? a.YS_URUN_ID : a.GY_URUN_ID) == EsitlenecekUrunID)
                        .SingleOrDefault();
                        // The unit already holding the external ID is re-read and its link cleared
                        // before the new unit gets it. After success only one unit holds that ID;
                        // if that unit is the same one, it is cleared and set again.
                        if(onceYSIcinEsitlenmisUrun != null)
                        {
                            if(EntegrasyonTuru == 0) { onceYSIcinEsitlenmisUrun.YS_URUN_ID = null; }
                            else { onceYSIcinEsitlenmisUrun.GY_URUN_ID = null; }
                            new BLL_URUN_BIRIM().Update(onceYSIcinEsitlenmisUrun);
                        }

                        if(EntegrasyonTuru == 0) { urunBirimim.YS_URUN_ID = EsitlenecekUrunID; }
                        else { urunBirimim.GY_URUN_ID = EsitlenecekUrunID; }
                        new BLL_URUN_BIRIM().Update(urunBirimim);

                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucMesaji = "Eşitleme Başarılı.";
                    }
                }

                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Clears the YS_URUN_ID link (type 0) or the GY_URUN_ID link (any other type) on the given
        /// unit. An unknown unit ID returns the result object without setting Sonuc or a message.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OrtakUrunEsitlemeKaldir()
        {
            try
            {
                int M724_URUN_ID = int.Parse(HttpContext.Current.Request.Form.Get("M724_URUN_ID"));
                int EntegrasyonTuru = int.Parse(HttpContext.Current.Request.Form.Get("ENTEGRASYON_TURU"));
                TBL_URUN_BIRIM urunBirimim = new BLL_URUN_BIRIM()
                    .GetAll(a => a.ID == M724_URUN_ID)
                    .SingleOrDefault();
                if(urunBirimim != null)
                {
                    if(EntegrasyonTuru == 0) { urunBirimim.YS_URUN_ID = null; }
                    else { urunBirimim.GY_URUN_ID = null; }
                    new BLL_URUN_BIRIM().Update(urunBirimim);
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucMesaji = "Eşitleme Kaldırıldı.";
                }

                return Ok(islemSonucu);
            }
            catch(Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        #endregion ORTAK ENTEGRASYON
    }
}
