/*
 * Exposes script-callable web methods that read inputs from posted form fields, call
 * business-layer classes for system settings, cash movements, sections, account types, account
 * cards, caller IDs, call history and printers, and write JSON straight to the response. Each
 * method builds an IslemSonucu envelope on its success path, sets Sonuc to an IslemSonucuEnum code
 * and sometimes SonucObject or SonucMesaji, and serializes it with Newtonsoft.Json through
 * Response.Write instead of returning a value. The add-or-update methods share one rule: a
 * deserialized entity whose ID is -1 is inserted, and any other ID updates that row.
 * SistemAyariGetir seeds the system record that AyarJSONGetir later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using VELRILOR.Business.Sabit;
using DRANOREL.Entity;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using System.Globalization;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Returns the first system settings record, and creates and saves a demo record when the
        /// table is empty, so a fresh database answers with company data from the first call on.
        /// Only the first row of GetAll is used and any further rows are ignored. The record goes
        /// back in SonucObject with the success code. Any exception, including one thrown by Add,
        /// is caught and sent back as the error code with the exception inside the envelope.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SistemAyariGetir()
        {
            try
            {
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();

                //eğer sistemde kayıt yoksa demo firma kaydını ekler
                if(sistem == null)
                {
                    // The seeded record fills only company and server fields; other columns, such
                    // as AYAR_JSON that AyarJSONGetir parses, are not set here.
                    sistem = new SBT_SISTEM();
                    sistem.FIRMAKODU =3362;
                    sistem.FIRMAADI ="Demo Firma Ltd.";
                    sistem.FIRMAADRESI ="DEMO ADRES";
                    sistem.FIRMATELEFON = "0000 000 00 00";
                    sistem.FIRMAYETKILIKISI = "Demo Yetkili";
                    sistem.SUNUCUADRESI ="server.example";
                    // Saving before the response is built means the next call finds this row and
                    // skips the seeding branch.
                    new BLL_SISTEM().Add(sistem);
                }
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = sistem;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                // Newtonsoft serializes the whole exception object, including its message and
                // stack trace, into the response.
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }


        /// <summary>
        /// Records one cash-register movement from seven posted form fields and passes them to
        /// KasaHareketEkle in the order cariID, kasaID, tutar, aciklama, girisCikisKdurum,
        /// isleminiYapanKullaniciID, odemeTuru. Every Parse runs before that call, so a missing or
        /// malformed field throws first, nothing is recorded, and the error envelope is returned.
        /// On success the envelope carries only the success code.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void TahsilatOdemeKaydet()
        {
            try
            {
                // Values are taken from Request.Form, so they must arrive as form fields in the
                // request body even though the method also accepts GET.
                int isleminiYapanKullaniciID = int.Parse(Request.Form.Get("islemi_yapan_kullanici_id"));
                int kasaID = int.Parse(Request.Form.Get("kasa_id"));
                // InvariantCulture fixes the decimal separator as a point whatever the server
                // culture: "250.75" parses to 250.75, while a comma counts as a group separator,
                // so "250,75" parses to 25075.
                decimal tutar = decimal.Parse(Request.Form.Get("tutar"), CultureInfo.InvariantCulture);
                int cariID = int.Parse(Request.Form.Get("cari_id"));
                string aciklama = Request.Form.Get("aciklama");
                // short.Parse accepts only -32768 to 32767; a larger value here or in odeme_turu
                // throws OverflowException and ends in the error envelope.
                short girisCikisKdurum = short.Parse(Request.Form.Get("giris_cikis_durum"));
                short odemeTuru = short.Parse(Request.Form.Get("odeme_turu"));
                new BLL_KASA_HAREKET().KasaHareketEkle(cariID, kasaID, tutar, aciklama, girisCikisKdurum, isleminiYapanKullaniciID,odemeTuru );

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }
        



        /// <summary>
        /// Reads the AYAR_JSON text of the first system record and parses it into an Ayarlar
        /// object, returning that object rather than the raw string. It depends on the row that
        /// SistemAyariGetir creates. If no row exists or the text cannot be parsed, the exception
        /// is caught and returned in the error envelope.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AyarJSONGetir()
        {
            try
            {
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                string strAyar = sistem.AYAR_JSON;
                // Property names in the stored JSON must match Ayarlar members for values to carry
                // over; by Newtonsoft's default settings, unknown names are skipped without error.
                Ayarlar ayar =  Newtonsoft.Json.JsonConvert.DeserializeObject<Ayarlar>(strAyar);
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = ayar;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Inserts or updates one TBL_BOLUM row from the JSON posted in bolum_json. The boolean
        /// returned by Add or Update becomes a success or failure code, an exception becomes the
        /// error code, and no entity is echoed back.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BolumEkleGuncelle()
        {
            try
            {
                string bolumJSON= Request.Form.Get("bolum_json");
                // If bolum_json is absent, DeserializeObject receives null and throws, which ends
                // in the error envelope.
                TBL_BOLUM bolum = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_BOLUM>(bolumJSON);
                bool sonuc = false;
                // -1 marks a record the client has not saved yet: a body with "ID": -1 goes to
                // Add, while one with "ID": 12 updates row 12.
                if (bolum.ID == -1)      //kayıt ekleme
                {
                    sonuc = new BLL_BOLUM().Add(bolum);
                }
                else //kaydı güncelleme
                {
                    sonuc = new BLL_BOLUM().Update(bolum);
                }

                IslemSonucu islem = new IslemSonucu();
                // Three outcomes reach the client: Basarili when the call returns true, Basarisiz
                // when it returns false, and Hata from the catch block.
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }




        /// <summary>
        /// Returns every TBL_BOLUM row unfiltered; ToList runs the query inside the try, so a
        /// database error is caught here and reported as the error envelope instead of surfacing
        /// during serialization.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BolumListesi()
        {
            try
            {
                List<TBL_BOLUM> bolums = new BLL_BOLUM().GetAll().ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = bolums;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Deletes the section whose ID is posted in bolum_id by loading the entity first and then
        /// passing it to Delete on a second BLL_BOLUM instance.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BolumSil()
        {
            try
            {
                int bolumID = int.Parse(Request.Form.Get("bolum_id"));
                bool sonuc =false;
                TBL_BOLUM bolum = new BLL_BOLUM().GetAll(a => a.ID == bolumID).FirstOrDefault();
                sonuc = new BLL_BOLUM().Delete(bolum);
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Lists account types except the one whose ID is 6; the exclusion is passed to GetAll as a
        /// predicate, so that type never reaches the client.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariTipListele()
        {
            try
            {
                List<SBT_CARITIP> cariTipleri = new BLL_SBT_CARI_TIP().GetAll(a => a.ID != 6).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = cariTipleri;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }




        /// <summary>
        /// Lists account cards whose PARENT_CARI_ID equals the posted veliCariID and whose AKTIF is
        /// true. A card inserted by CariCocukEkleGuncelle, which forces AKTIF to true, appears
        /// here, and one later updated with AKTIF false drops out.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void VeliyeBagliCocukListesi()
        {
            try
            {
                // This form key is veliCariID in camel case, unlike the snake-case keys of the
                // other methods, so the client must send it spelled exactly this way.
                int veliCariID = int.Parse(Request.Form.Get("veliCariID"));
                List<TBL_CARI_KART> cocuklar = new BLL_CARI_KART().GetAll(a => a.PARENT_CARI_ID == veliCariID &&a.AKTIF == true).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = cocuklar;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }




        /// <summary>
        /// Inserts or updates one TBL_CARI_KART from cari_json. Unlike the other add-or-update
        /// methods, it sends the entity back in SonucObject as it stands after the Add or Update
        /// call, together with the success or failure code.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CariCocukEkleGuncelle()
        {
            try
            {
                string cariJSON = Request.Form.Get("cari_json");
                TBL_CARI_KART cari = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CARI_KART>(cariJSON);
                bool sonuc = false;
                if (cari.ID == -1)      //kayıt ekleme
                {
                    // New cards are forced active so that VeliyeBagliCocukListesi includes them;
                    // updates keep whatever AKTIF value the client sent.
                    cari.AKTIF = true;
                    sonuc = new BLL_CARI_KART().Add(cari);
                }
                else //kaydı güncelleme
                {
                    sonuc = new BLL_CARI_KART().Update(cari);
                }
                IslemSonucu islem = new IslemSonucu();
                islem.SonucObject = cari;
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }



        

        /// <summary>
        /// Inserts or updates one TBL_CALLERID from caller_id_json under the ID -1 rule and answers
        /// with only the success or failure code.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDEkleGuncelle()
        {
            try
            {
                string callerIDJSON = Request.Form.Get("caller_id_json");
                TBL_CALLERID callerid = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_CALLERID>(callerIDJSON);
                bool sonuc = false;
                if (callerid.ID == -1)      //CallerID ekleme
                {
                    sonuc = new BLL_CALLER_ID().Add(callerid);
                }
                else //CallerID güncelleme
                {
                    sonuc = new BLL_CALLER_ID().Update(callerid);
                }

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }


        


        /// <summary>
        /// Returns every TBL_CALLERID row as GetAll yields it, with no filter or ordering added
        /// here.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDListesi()
        {
            try
            {
                List<TBL_CALLERID> callerids = new BLL_CALLER_ID().GetAll().ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = callerids;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }




        /// <summary>
        /// Deletes the caller ID whose ID arrives in callerID_id, loading the row first because
        /// Delete is given the entity rather than a key.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDSil()
        {
            try
            {
                // The key callerID_id uses mixed case and differs from the cid_kullanici_id key
                // read by CallerIDKullaniciSil.
                int callerid_ID = int.Parse(Request.Form.Get("callerID_id"));
                bool sonuc = false;
                TBL_CALLERID callerid = new BLL_CALLER_ID().GetAll(a => a.ID == callerid_ID).FirstOrDefault();
                sonuc = new BLL_CALLER_ID().Delete(callerid);
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }













        /// <summary>
        /// Inserts or updates a TBL_KULLANICI_CALLER_ID row from cid_kullanici_json, again treating
        /// ID -1 as a new row. Rows written here are read back through the VW_KULLANICI_CALLERID
        /// view by CallerIDKullaniciListele.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDKullaniciEkleGuncelle()
        {
            try
            {
                string callerIDJSON = Request.Form.Get("cid_kullanici_json");
                TBL_KULLANICI_CALLER_ID callerid = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_KULLANICI_CALLER_ID>(callerIDJSON);
                bool sonuc = false;
                if (callerid.ID == -1)      //CallerID ekleme
                {
                    sonuc = new BLL_KULLANICI_CALLER_ID().Add(callerid);
                }
                else //CallerID güncelleme
                {
                    sonuc = new BLL_KULLANICI_CALLER_ID().Update(callerid);
                }

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }






        /// <summary>
        /// Returns one TBL_KULLANICI_CALLER_ID by the posted cID_id. A missing row is not an error:
        /// SonucObject is null and the code is still Basarili, so the client has to test the object
        /// rather than the code.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDKullaniciGetirByID()
        {
            try
            {
                int cID_id = int.Parse(Request.Form.Get("cID_id"));
                TBL_KULLANICI_CALLER_ID kullaniciCallerID = new BLL_KULLANICI_CALLER_ID().GetAll(a => a.ID == cID_id).FirstOrDefault();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = kullaniciCallerID;
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Lists rows of the VW_KULLANICI_CALLERID view rather than the table that
        /// CallerIDKullaniciEkleGuncelle writes, so the client receives the view's columns.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDKullaniciListele()
        {
            try
            {
                List<VW_KULLANICI_CALLERID> kcids = new BLL_VIEW_KULLANICI_CALLERID().GetAll().ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = kcids;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }



        /// <summary>
        /// Deletes one TBL_KULLANICI_CALLER_ID row chosen by cid_kullanici_id, with the same
        /// load-then-delete steps as BolumSil and CallerIDSil.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CallerIDKullaniciSil()
        {
            try
            {
                int callerid_ID = int.Parse(Request.Form.Get("cid_kullanici_id"));
                bool sonuc = false;
                TBL_KULLANICI_CALLER_ID callerid = new BLL_KULLANICI_CALLER_ID().GetAll(a => a.ID == callerid_ID).FirstOrDefault();
                sonuc = new BLL_KULLANICI_CALLER_ID().Delete(callerid);
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }











        /// <summary>
        /// Returns the VW_CAGRI_GECMISI rows whose TARIH lies between tarih1 and tarih2, sorted
        /// newest first.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CagriDokumuListele()
        {
            try
            {
                // DateTime.Parse uses the server thread's culture, so the posted date text must
                // follow that culture's format; a value without a time parses to midnight.
                DateTime tarih1 = DateTime.Parse(Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(Request.Form.Get("tarih2"));
                // Both bounds are inclusive. When tarih2 is midnight of a day, calls later that
                // same day fall outside the range, so covering that whole day takes a later
                // tarih2.
                List<VW_CAGRI_GECMISI> cagrilar = new BLL_VIEW_CAGRI_GECMISI().GetAll(a => a.TARIH >= tarih1 && a.TARIH <= tarih2).OrderByDescending(a=>a.TARIH).ToList();
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                sonuc.SonucObject = cagrilar;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch 
            {
                
            }
        }


        /// <summary>
        /// Marks a call record as answered by the posted user, or reports who answered it if it was
        /// already taken. A request that finds CEVAPLANDI false stores its kullaniciID as
        /// CEVAPLAYAN_KULLANICI_ID. The response code separates the cases claimed now, already
        /// answered by a recorded user, and record not found.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void CagriCevapla()
        {
           try
            {

                // The envelope is created before the lookups so each branch below only sets its
                // own fields before the single Response.Write at the end.
                IslemSonucu sonuc = new IslemSonucu();
                int kullaniciID = int.Parse(Request.Form.Get("kullanici_id"));
                int cagriID = int.Parse(Request.Form.Get("cagri_id"));
                TBL_CAGRI_GECMISI cagri = new BLL_CAGRI_GECMISI().GetAll(a => a.ID == cagriID).FirstOrDefault();
                // A null record, meaning no row has that cagri_id, gets the CagriKaydıSilinmis
                // code from the else branch.
                if(cagri != null  )
                {
                    // Success is set before Update runs; if Update throws, control jumps to the
                    // catch and this envelope is never written.
                    if (cagri.CEVAPLANDI == false)
                    {
                        cagri.CEVAPLANDI = true;
                        cagri.CEVAPLAYAN_KULLANICI_ID = kullaniciID;
                        sonuc.Sonuc = (int)IslemSonucuEnum.Basarili;
                        new BLL_CAGRI_GECMISI().Update(cagri);

                    }
                    else
                    {
                        // Only HasValue is checked, not whether the stored ID equals kullaniciID,
                        // so a repeat request by the same user also takes this branch and gets its
                        // own name back. When CEVAPLANDI is true but no user ID is stored, neither
                        // branch sets Sonuc, and the envelope goes out with the value IslemSonucu
                        // starts with.
                        if(cagri.CEVAPLAYAN_KULLANICI_ID.HasValue)
                        {
                            sonuc.Sonuc = (int)IslemSonucuEnum.CagriBaskaKullaniciTarafindanCevaplandi;
                            // The answering user's ADI_SOYADI is sent in SonucMesaji, and "---" is
                            // sent when no TBL_KULLANICI row matches.
                            TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == cagri.CEVAPLAYAN_KULLANICI_ID).FirstOrDefault();
                            if(kullanici != null)
                            sonuc.SonucMesaji = kullanici.ADI_SOYADI;
                            else
                                sonuc.SonucMesaji = "---";

                        }
                            
                    } }
                else
                    sonuc.Sonuc = (int)IslemSonucuEnum.CagriKaydıSilinmis;

                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Inserts or updates one TBL_YAZICI from yazici_json with the same ID -1 rule and result
        /// mapping as BolumEkleGuncelle, returning no entity.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void YaziciEkleGuncelle()
        {
            try
            {

                string yaziciJSON = Request.Form.Get("yazici_json");
                TBL_YAZICI yazici = Newtonsoft.Json.JsonConvert.DeserializeObject<TBL_YAZICI>(yaziciJSON);
                bool sonuc = false;
                if (yazici.ID == -1)      //kayıt ekleme
                {
                   sonuc = new BLL_YAZICI().Add(yazici);
                }
                else //kaydı güncelleme
                {
                    sonuc = new BLL_YAZICI().Update(yazici);
                }

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = sonuc ? (int)IslemSonucuEnum.Basarili : (int)IslemSonucuEnum.Basarisiz;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(islem, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception hata)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = (int)IslemSonucuEnum.Hata;
                sonuc.Exception = hata;
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
