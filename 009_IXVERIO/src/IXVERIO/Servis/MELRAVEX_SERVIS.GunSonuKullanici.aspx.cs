/*
 * Serves page methods that read request form fields, read and write records through BLL_ classes,
 * and write an IslemSonucu to the response as indented JSON, with Sonuc 99 and the exception
 * whenever anything throws. The day cycle lives in the first TBL_GUN_ISLEMLERI row: GunBasiYap
 * sets it to today and open, GunSonuKontrol compares it with today, and GunSonuYap or
 * GunSonuYapMevcutSiparisleriGuncelle mark it closed. The latter first moves every active order
 * onto today's date. Other methods delete a recipe line, save a user with their permission rows,
 * and store a user's OS user id.
 */
using EntityFramework.Utilities;
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : Page
    {
        /// <summary>
        /// Deletes one BOM line by its LOGICALREF. When the line has the product line type, it
        /// first clears MAINPRODREF on the owning master. Sonuc is 1 or 0 from the delete, and the
        /// deleted line goes back in SonucObject.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void ReceteDetaySil()
        {
            try
            {
                // The form key has a double underscore and must match the client's key exactly. A
                // missing or non-numeric value throws and the caller gets Sonuc 99.
                int receteDetayID = int.Parse(Request.Form.Get("recete__detay_id").ToString());
                bool sonuc = false;

                int productLineType = 4;//bom type - pr line type 4

                // When no line has this LOGICALREF, FirstOrDefault returns null, the LINETYPE read
                // below throws, and the response is Sonuc 99.
                LG_001_BOMLINE receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == receteDetayID).FirstOrDefault();

                // Only a product-type line clears the master's main product reference, so the
                // master no longer names a main product once that line is gone. Lines of other
                // types leave the master untouched.
                if (receteDetay.LINETYPE == productLineType)
                {
                    LG_001_BOMASTER recete = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteDetay.BOMMASTERREF).FirstOrDefault();
                    recete.MAINPRODREF = null;
                    new BLL_LG_001_BOMASTER().Update(recete);
                }
                 // The master update above goes through its own BLL call before this delete, so
                 // the two writes are separate operations.
                 sonuc = new BLL_LG_001_BOMLINE().Delete(receteDetay);

                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = sonuc ? 1 : 0;
                // The line entity read before deletion is serialized back, so the client still
                // receives its field values.
                islemSonu.SonucObject = receteDetay;

                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }

        }

        /// <summary>
        /// Loads the recipe master and its lines for the posted recipe id, then writes an
        /// IslemSonucu built from the local sonuc flag.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void ReceteKarlilikHesapla()
        {
            try
            {
                // Both form fields must parse as integers. A missing or non-numeric value goes to
                // the catch and returns Sonuc 99.
                int receteID = int.Parse(Request.Form.Get("recete_id").ToString());
                int receteDetayID = int.Parse(Request.Form.Get("recete_detay_id").ToString());
                

                bool sonuc = false;

                decimal receteMaliyet = 0;
                decimal receteFiyat = 0;
                decimal receteDetayMaliyet = 0;
                decimal receteDetayFiyat = 0;

                LG_001_BOMASTER recete = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteID).FirstOrDefault();
                if (recete != null)
                {
                    List<LG_001_BOMLINE> receteDetaylari = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == recete.LOGICALREF).ToList();
                }





                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = sonuc ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }

        }

        /// <summary>
        /// Reports the state of the day row against today, with the row's GUN_TARIHI in
        /// SonucObject. The codes are 0 for closed and dated today or earlier, 1 for open and dated
        /// today, 2 for open and dated before today, and 99 for a date after today. For instance, a
        /// row dated yesterday with GUN_SONU false is set to 1 by the second check and changed to 2
        /// by the inner check.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void GunSonuKontrol()
        {
            try
            {
                // A missing day row makes FirstOrDefault return null, the GUN_TARIHI read throws,
                // and the reply is Sonuc 99.
                TBL_GUN_ISLEMLERI islem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();

                IslemSonucu islemSonu = new IslemSonucu();

                DateTime bugunelemaninTarihi = DateTime.Now;
                // Printing and re-parsing with the short date format drops the time of day and
                // leaves midnight today. That makes the comparisons below day-by-day rather than
                // moment-by-moment.
                bugunelemaninTarihi = DateTime.Parse(bugunelemaninTarihi.ToShortDateString());

                islemSonu.SonucObject = islem.GUN_TARIHI;

                if (islem.GUN_SONU == true && islem.GUN_TARIHI <= bugunelemaninTarihi)//Eski günler kapalı olabilir...
                    islemSonu.Sonuc = 0;
                if (islem.GUN_SONU == false && islem.GUN_TARIHI <= bugunelemaninTarihi)//Günsonu yapılmadığı için günsonuna basabilir.
                {
                    islemSonu.Sonuc = 1;
                    if (islem.GUN_TARIHI < bugunelemaninTarihi)//Ama aktif siparişleri gelecek günlere atadıysa biz onun sadece günsonu yaptıktan sonra gün başı yapmasını engellememiz lazım
                        islemSonu.Sonuc = 2;
                }
                // This check cannot overlap the two above, since they both require a date no later
                // than today.
                if (islem.GUN_TARIHI > bugunelemaninTarihi)//sistemde olmayan bir tarih var
                    islemSonu.Sonuc = 99;

                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }

        }
        /// <summary>
        /// Compares the current time of day with the close time posted in "zaman". Sonuc is 1 while
        /// now is earlier than that time and 2 from that time on. With zaman 16:15, a call at 15:00
        /// gives 1, and calls at 16:15:00 or 17:00 give 2.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void OtomatikGunSonuKontrolu()
        {
            try
            {
                string gsonsaat = Request.Form.Get("zaman");//16:15

                // Parsing a time-only string gives a DateTime with that time on some date. Only
                // TimeOfDay is used, so the date part plays no role. An unparseable value throws
                // and returns Sonuc 99.
                DateTime baseDate = DateTime.Parse(gsonsaat);
                TimeSpan ts = baseDate.TimeOfDay;

                DateTime zamanDate = DateTime.Now;
                TimeSpan zamanTS = zamanDate.TimeOfDay;

                IslemSonucu islemSonu = new IslemSonucu();

                // SonucObject carries both time spans as text next to the code, so the client can
                // see the two values that were compared.
                islemSonu.SonucObject = zamanTS + " asdasdsa " + ts;

                // The comparison is strict, so the exact close time itself counts as reached.
                if (zamanTS < ts)//Sistemdeki saat Gün sonu işlemi yapıldığı saatten küçük ise
                {
                    islemSonu.Sonuc = 1;
                }
                else
                {
                    islemSonu.Sonuc = 2;
                }

                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }

        }

        /// <summary>
        /// Closes the current day by setting GUN_SONU on the first day row. GUN_TARIHI is left as
        /// it is.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void GunSonuYap()
        {
            try
            {
                TBL_GUN_ISLEMLERI islem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
                islem.GUN_SONU = true;
                new BLL_GUN_ISLEMLERI().Update(islem);

                IslemSonucu islemSonu = new IslemSonucu();

                // This tests the in-memory flag set just above, so Sonuc is 1 whenever Update
                // returns without throwing.
                if (islem.GUN_SONU == true)
                    islemSonu.Sonuc = 1;
                else
                    islemSonu.Sonuc = 0;

                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }

        }
        /// <summary>
        /// Opens a new day by setting the day row's date to today at midnight and GUN_SONU to
        /// false. After this, GunSonuKontrol reports 1 until the day is closed.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void GunBasiYap()
        {
            try
            {
                TBL_GUN_ISLEMLERI islem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();

                DateTime bugununelemaninTarihi = DateTime.Now;

                // The short-date round trip strips the time, so the stored date compares cleanly
                // against the midnight value that GunSonuKontrol builds.
                islem.GUN_TARIHI = DateTime.Parse(bugununelemaninTarihi.ToShortDateString());
                islem.GUN_SONU = false;
                new BLL_GUN_ISLEMLERI().Update(islem);

                IslemSonucu islemSonu = new IslemSonucu();

                // As in GunSonuYap, this reads the flag just assigned, so a completed Update
                // yields Sonuc 1.
                if (islem.GUN_SONU == false)
                    islemSonu.Sonuc = 1;
                else
                    islemSonu.Sonuc = 0;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }

        }
        /// <summary>
        /// Re-dates every order in the active-order view to today, then closes the day row. Each
        /// order is read and updated one at a time. If one throws partway through, the earlier
        /// orders stay updated, the day row stays open, and the reply is Sonuc 99.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void GunSonuYapMevcutSiparisleriGuncelle()
        {
            try
            {

                int sipID = -1;
                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisList = new BLL_VIEW_AKTIF_SIPARISLER().GetAll().ToList();

                if (aktifSiparisList != null)
                {
                    foreach (VW_SIPARIS_BASLIK_AKTIF item in aktifSiparisList)
                    {
                        sipID = item.ID;
                        // The view row's ID is used as the TBL_SIPARIS_BASLIK key. A view ID with
                        // no matching header makes the GUN_TARIHI assignment throw and ends the
                        // loop.
                        TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == sipID).FirstOrDefault();

                        // Orders get today's date with the time stripped, the same form GunBasiYap
                        // writes into the day row.
                        siparisBaslik.GUN_TARIHI = DateTime.Parse(DateTime.Now.ToShortDateString());
                        new BLL_SIPARIS_BASLIK().Update(siparisBaslik);

                    }

                }

                // The day row is closed only after all orders have been updated. A failure during
                // the loop therefore never leaves a closed day.
                TBL_GUN_ISLEMLERI islem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();

                islem.GUN_SONU = true;
                new BLL_GUN_ISLEMLERI().Update(islem);

                IslemSonucu islemSonu = new IslemSonucu();
                if (islem.GUN_SONU == true)
                    islemSonu.Sonuc = 1;
                else
                    islemSonu.Sonuc = 0;

                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonu = new IslemSonucu();
                islemSonu.Sonuc = 99;
                islemSonu.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonu, Formatting.Indented));
            }
        }

        /// <summary>
        /// Adds or updates a user from posted JSON and rebuilds their TBL_KULLANICI_YETKI rows from
        /// the posted group and id lists. The replies are 2 when another user has the same
        /// password, 3 after permission rows are written, 1 or 0 from the add or update otherwise,
        /// and 99 on an exception.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void KullaniciEkleGuncelle()
        {
            try
            {
                // This context is used only for the batch delete and insert of permission rows.
                // User and account records are saved through their BLL classes.
                MELRAVEXEntities entities = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
                //--With paramers
                string kullaniciJsonKisa = Request.Form.Get("kullanici_json");
                string yetkiGrupID = Request.Form.Get("yetkiGrupID");
                string bolumyetkiListesi = Request.Form.Get("bolumyetkiListesi");
                string bolgeyetkiListesi = Request.Form.Get("bolgeyetkiListesi");
                string masaYetkiListesi = Request.Form.Get("masaYetkiListesi");
                string secilenCari = Request.Form.Get("secilenCari");
                List<int> bolgeYetki = new List<int>();
                // Each list arrives as comma-separated ids, and empty pieces are skipped, so "" or
                // a trailing comma are accepted. For example, "4,7," becomes [4, 7]. A null field
                // throws at Split, and a non-numeric piece throws at int.Parse, both giving Sonuc
                // 99.
                foreach (string item in bolgeyetkiListesi.Split(','))
                {
                    if (item != string.Empty)
                    {
                        bolgeYetki.Add(int.Parse(item));
                    }
                }
                List<int> masaYetki = new List<int>();
                foreach (string item in masaYetkiListesi.Split(','))
                {
                    if (item != string.Empty)
                    {
                        masaYetki.Add(int.Parse(item));
                    }
                }
                List<int> bolumyetkiListesiGetir = new List<int>();

                foreach (string item in bolumyetkiListesi.Split(','))
                {
                    if (item != string.Empty)
                    {
                        bolumyetkiListesiGetir.Add(int.Parse(item));
                    }
                }

                TBL_KULLANICI kullanici;
                // An ID of -1 in the JSON marks a new user. Any other ID is treated as an existing
                // user to update.
                kullanici = JsonConvert.DeserializeObject<TBL_KULLANICI>(kullaniciJsonKisa);
                
                // Looks for another user with the same SIFRE, excluding this user's own ID. Any
                // match sends the else branch reply of Sonuc 2, and nothing is written.
                List<TBL_KULLANICI> sifreVarMi = new BLL_KULLANICI().GetAll(a => a.SIFRE == kullanici.SIFRE && a.ID != kullanici.ID).ToList();

                bool sonuc = false;
                IslemSonucu islemSon = new IslemSonucu();

                if (sifreVarMi.Count == 0)
                {
                    // A new user is added only when a group is given, and is always saved as
                    // active. With yetkiGrupID "-1", neither add nor update runs and sonuc stays
                    // false.
                    if (kullanici.ID == -1)
                    {
                        if (yetkiGrupID != "-1")
                        {
                            kullanici.AKTIFLIK = true;
                            sonuc = new BLL_KULLANICI().Add(kullanici);
                        }
                    }
                    else
                    {
                        if (yetkiGrupID != "-1")
                        {
                            //Kullanıcı güncelleme İşlemleri...
                            sonuc = new BLL_KULLANICI().Update(kullanici);
                        }
                    }

                    // This value is the reply only when no group is given. The group branch below
                    // overwrites it with 3.
                    islemSon.Sonuc = sonuc ? 1 : 0;

                    //Kullanıcı Yetki İşlemleri...
                    //Eski yetkileri sil
                    EFBatchOperation.For(entities, entities.TBL_KULLANICI_YETKI).Where(a => a.KULLANICI_ID == kullanici.ID).Delete();

                    if (yetkiGrupID != "-1")
                    {
                        //Gelen yetkileri gir
                        EFBatchOperation.For(entities, entities.TBL_KULLANICI_YETKI).Where(a => a.KULLANICI_ID == kullanici.ID).Delete();
                        List<TBL_KULLANICI_YETKI> toplu = new List<TBL_KULLANICI_YETKI>();

                        // Group "3" writes one row per region id with REFERANS_TIP 1 and one per
                        // table id with REFERANS_TIP 2. Regions "4,7" and tables "12" give three
                        // rows.
                        if (yetkiGrupID == "3")
                        {
                            foreach (int item in bolgeYetki)
                            {
                                TBL_KULLANICI_YETKI y = new TBL_KULLANICI_YETKI();
                                // The new rows use kullanici.ID as it stands after the Add or
                                // Update above.
                                y.KULLANICI_ID = kullanici.ID;
                                y.REFERANS_ID = item;
                                y.REFERANS_TIP = 1;
                                toplu.Add(y);
                            }
                            foreach (int item in masaYetki)
                            {
                                TBL_KULLANICI_YETKI y = new TBL_KULLANICI_YETKI();
                                y.KULLANICI_ID = kullanici.ID;
                                y.REFERANS_ID = item;
                                y.REFERANS_TIP = 2;
                                toplu.Add(y);
                            }
                        }

                        // Group "5" writes one row per id from bolumyetkiListesi and leaves
                        // REFERANS_TIP unset.
                        if (yetkiGrupID=="5")
                        {
                            foreach (int item in bolumyetkiListesiGetir)
                            {
                                TBL_KULLANICI_YETKI y = new TBL_KULLANICI_YETKI();
                                y.KULLANICI_ID = kullanici.ID;
                                y.REFERANS_ID = item;
                                toplu.Add(y);
                            }
                        }

                        // Group "10" writes a single row that references an account record. It
                        // uses the posted secilenCari, or a newly created account when secilenCari
                        // is "-1".
                        if (yetkiGrupID == "10")
                        {
                            TBL_KULLANICI_YETKI y = new TBL_KULLANICI_YETKI();
                            y.KULLANICI_ID = kullanici.ID;

                            if (secilenCari == "-1")
                            {
                                //Seçili cari yoksa kullanıcı adına yeni cari kaydı ekleniyor
                                TBL_CARI_KART cari = new TBL_CARI_KART();
                                // The new account takes the user's full name as its title. The
                                // other text fields get a placeholder address or are left empty.
                                cari.CARI_TIP = 4;
                                cari.UNVAN = kullanici.ADI_SOYADI;
                                cari.ADRES = "Adres bilgisini güncelleyiniz.";
                                cari.TC_KIMLIK_NO = "";
                                cari.TELEFON = "";
                                cari.AKTIF = true;
                                new BLL_CARI_KART().Add(cari);
                                // The row references cari.ID as read after BLL_CARI_KART.Add
                                // returns.
                                y.REFERANS_ID = cari.ID;
                            }
                            else
                            {
                                y.REFERANS_ID = int.Parse(secilenCari.ToString());
                            }

                            toplu.Add(y);

                        }
                        // For groups other than 3, 5 and 10, toplu is empty. Nothing is inserted,
                        // yet the reply is still Sonuc 3.
                        EFBatchOperation.For(entities, entities.TBL_KULLANICI_YETKI).InsertAll(toplu);
                        islemSon.Sonuc = 3;
                    }
                    
                   

                    Response.Write(JsonConvert.SerializeObject(islemSon, Formatting.Indented));
                }
                else
                {
                    sonuc = false;
                    // A separate result object is built here, so the reply carries only Sonuc 2.
                    IslemSonucu islemSonuc = new IslemSonucu();
                    islemSonuc.Sonuc = 2;
                    Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
                }
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 99;
                islemSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
        }
        /// <summary>
        /// Stores the posted os_user_id on the user found by kullanici_id and replies Sonuc 1. A
        /// non-numeric id, or an id with no matching user, throws and returns Sonuc 99.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void KullaniciOSUserIDGuncelle()
        {
            try
            {
                IslemSonucu islemSon = new IslemSonucu();
                MELRAVEXEntities entities = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
                //--With paramers             
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                string osUserID = Request.Form.Get("os_user_id");

                TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                kullanici.OS_USER_ID = osUserID;
                new BLL_KULLANICI().Update(kullanici);
                islemSon.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(islemSon, Formatting.Indented));

            }
            catch (Exception ex)
            {
                IslemSonucu islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = 99;
                islemSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
        }

    }
}
