/*
 * Exposes table and order operations as form-posted endpoints that each write an IslemSonucu
 * object as indented JSON to the response. Every method reads and parses its fields from
 * Request.Form, creates new BLL_MASA, BLL_SIPARIS_BASLIK or BLL_VIEW_SIPARIS_DETAY instances for
 * the actual work, and shares no state with the other methods. Sonuc is 1 on success and 99 when
 * anything throws, with the exception attached. A missing or non-numeric form value fails inside
 * the try block, so it also yields 99 rather than an unhandled error.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Closes the bills of several orders at once. The IDs arrive comma-separated in
        /// siparis_id_liste, and each order is passed to HesabiKapat with the shared table, user,
        /// payment type and status values.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpCariKuryeyeSiparisListesiAktar()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                bool islemSonuc = false;
                string kuyruk_siparis_id_listesi = Request.Form.Get("siparis_id_liste");

                List<int> list_siparis_id = new List<int>();
                foreach (var kuyruk_siparis_id in kuyruk_siparis_id_listesi.Split(','))
                {
                    // Empty pieces are skipped, so "12,,15," gives [12, 15]; a non-numeric piece
                    // throws before any order is loaded or closed.
                    if (kuyruk_siparis_id != "")
                        list_siparis_id.Add(int.Parse(kuyruk_siparis_id));
                }

                List<TBL_SIPARIS_BASLIK> list_siparis = new List<TBL_SIPARIS_BASLIK>();

                foreach (int siparisID in list_siparis_id)
                {
                    // FirstOrDefault yields null for an unknown ID and that null is still added,
                    // so the closing loop throws a NullReferenceException on it (result 99), after
                    // closing any orders listed before it.
                    TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();
                    list_siparis.Add(siparis);
                }

                // All remaining fields are parsed before the first HesabiKapat call, so a bad
                // field here stops the request before any order changes.
                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                int odeme_tipi = int.Parse(Request.Form.Get("odeme_tipi"));
                // The discount passed to every HesabiKapat call here is zero, whereas
                // OpParcaliOdeCariAktar reads its discount from the form.
                decimal toplam_iskonto = 0;
                byte SiparisDurumId = byte.Parse(Request.Form.Get("siparis_baslik_durum_id"));

                // -1 is used when no cari_id field is posted, and it goes to HesabiKapat alongside
                // the order's own CARI_ID.
                int iCari_Id = -1;
                if (Request.Form.Get("cari_id") != null)
                    iCari_Id = int.Parse(Request.Form.Get("cari_id"));

                foreach (TBL_SIPARIS_BASLIK siparis in list_siparis)
                {
                    new BLL_SIPARIS_BASLIK().HesabiKapat(siparis.ID, masa_id, kullanici_id, odeme_tipi, toplam_iskonto, SiparisDurumId, iCari_Id, (int)siparis.CARI_ID);
                    // The flag is set only inside the loop, so an empty ID list returns Sonuc 0
                    // instead of 1.
                    islemSonuc = true;
                }

                sonuc.Sonuc = islemSonuc ? 1 : 0;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                // Unlike the other endpoints, this handler also copies the exception message into
                // SonucMesaji.
                sonuc.SonucMesaji = ex.Message;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }


        /// <summary>
        /// Moves a table's contents from aktarilacak_masa to aktarilan_masa through
        /// BLL_MASA.MasaAktar. kullanici_id is still parsed, so a missing or non-numeric value
        /// fails the request with 99.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpMasaAktar()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                int masa_id_aktarilacak = int.Parse(Request.Form.Get("aktarilacak_masa"));
                int masa_id_aktarilan = int.Parse(Request.Form.Get("aktarilan_masa"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));

                new BLL_MASA().MasaAktar(masa_id_aktarilacak, masa_id_aktarilan);

                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Moves selected order detail rows, given as comma-separated long IDs, to the table in
        /// aktarilan_masa, along with the quantity to move.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpSiparisAktar()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                string siparis_detaylari_for_masa_aktarma = Request.Form.Get("aktarilacak_siparis_detaylari");
                // The quantity is parsed as an int and then widened to double, so a fractional
                // value such as "1.5" throws and returns 99.
                double siparis_miktari_aktarilacak = int.Parse(Request.Form.Get("aktarilacak_siparis_miktari"));
                int masa_id_aktarilan = int.Parse(Request.Form.Get("aktarilan_masa"));
                int kullanici_id_aktarilan = int.Parse(Request.Form.Get("kullanici_id"));

                List<long> list_siparis_detaylari_for_masa_aktarma = new List<long>();
                // Uses the same split rule as the first endpoint: empty pieces are ignored, and
                // any non-numeric piece aborts before SiparisAktar runs.
                foreach (var siparis_detaylari in siparis_detaylari_for_masa_aktarma.Split(','))
                {
                    if (siparis_detaylari != "")
                        list_siparis_detaylari_for_masa_aktarma.Add(long.Parse(siparis_detaylari));
                }
                new BLL_MASA().SiparisAktar(list_siparis_detaylari_for_masa_aktarma, masa_id_aktarilan, siparis_miktari_aktarilacak);

                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Empties the given table by calling MasayiBosalt with the flag set to true;
        /// OpMasaBosaltGeriAl makes the matching call to MasayiBosaltGeriAl.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpMasaBosalt()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));


                new BLL_MASA().MasayiBosalt(masa_id, true);

                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception=ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Writes the guest count and the reserving party both to the table's open order
        /// (KAYNAK_REF equal to the table ID and SIPARIS_DURUM_ID 1) and to the table record. A
        /// missing order or table is skipped without error.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpMasaBilgisiGuncelle()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int masaID = int.Parse(Request.Form.Get("masa_id"));
                int kisiSayisi = int.Parse(Request.Form.Get("kisi_sayisi"));
                string rezerveId = Request.Form.Get("rezerve_eden");


                // Only the first matching open order is updated, even if several match.
                var siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.KAYNAK_REF == masaID && a.SIPARIS_DURUM_ID ==1  ).FirstOrDefault();
                if (siparis != null)
                {
                    siparis.KISI_SAYISI = kisiSayisi;
                    siparis.REZERVE_EDEN = rezerveId;
                    new BLL_SIPARIS_BASLIK().Update(siparis);
                }



                // The order and table are saved with separate Update calls, so if the second one
                // throws, the order change stays saved while the response reports 99.
                var masa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();

                if (masa != null)
                {
                    masa.AKTIF_KISI_SAYISI = kisiSayisi;
                    masa.REZERVE_EDEN = rezerveId;
                    new BLL_MASA().Update(masa);
                }

                sonuc.Sonuc = 1;
                    Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));

            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Reserves a table. It deletes the table's first open order (status 1), then sets the
        /// table's DURUM_ID to 2 and stores rezerve_eden.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpMasaRezerveEt()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int masaID = int.Parse(Request.Form.Get("masa_id"));
                string rezerveId = Request.Form.Get("rezerve_eden");

                var siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.KAYNAK_REF == masaID && a.SIPARIS_DURUM_ID == 1).FirstOrDefault();
                // Delete receives whatever FirstOrDefault returned, including null when the table
                // has no open order.
                new BLL_SIPARIS_BASLIK().Delete(siparis);

                var masa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
                if (masa != null)
                {
                    masa.DURUM_ID = 2;
                    masa.REZERVE_EDEN = rezerveId;
                    new BLL_MASA().Update(masa);
                }

                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));

            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Reverses a table emptying through MasayiBosaltGeriAl, using the same form fields and
        /// flag value as OpMasaBosalt.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpMasaBosaltGeriAl()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();

                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));


                new BLL_MASA().MasayiBosaltGeriAl(masa_id, true);

                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Takes a partial payment. The detail rows to pay come as a JSON array of VW_SIPARIS_DETAY
        /// in siparis_detaylari_json, and ParcaliOdeme receives them with the payment type.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void OpParcaliOdeme()
        {
            try
            {
                List<VW_SIPARIS_DETAY> siparis_detaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(Request.Form.Get("siparis_detaylari_json"));
                int odeme_tipi = int.Parse(Request.Form.Get("odeme_tipi"));

                new BLL_VIEW_SIPARIS_DETAY().ParcaliOdeme(siparis_detaylari, odeme_tipi);

                // The result object is built only after ParcaliOdeme returns, so Sonuc 1 means the
                // business call finished without throwing.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Transfers selected order detail rows to a current account (cari). It passes the
        /// deserialized rows, payment type, account, order, user and discount to ParcaliCariAktar.
        /// </summary>
        public void OpParcaliOdeCariAktar()
        {
            try
            {
                List<VW_SIPARIS_DETAY> siparis_detaylari = JsonConvert.DeserializeObject<List<VW_SIPARIS_DETAY>>(Request.Form.Get("siparis_detaylari_json"));
                int siparis_id = int.Parse(Request.Form.Get("siparis_id"));
                int masa_id = int.Parse(Request.Form.Get("masa_id"));
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                int odeme_tipi = int.Parse(Request.Form.Get("odeme_tipi"));
                // decimal.Parse without a format provider uses the server's current culture, so
                // whether "12,5" or "12.5" is accepted depends on that culture.
                decimal toplam_iskonto =decimal.Parse(Request.Form.Get("toplam_iskonto"));
                // The status byte is parsed even though ParcaliCariAktar does not receive it, so a
                // value above 255 or a non-numeric value still returns 99.
                byte SiparisDurumId = byte.Parse(Request.Form.Get("siparis_baslik_durum_id"));

                // The account defaults to 1 when no cari_id field is posted, while the first
                // endpoint defaults to -1. A field that is present but empty is still parsed and
                // fails with 99.
                int cari_id = 1;

                if (Request.Form.Get("cari_id") != null)
                    cari_id = int.Parse(Request.Form.Get("cari_id"));

                new BLL_VIEW_SIPARIS_DETAY().ParcaliCariAktar(siparis_detaylari, (int)odeme_tipi, (int)cari_id, siparis_id, kullanici_id,toplam_iskonto);

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
            }
        }


    }

}
