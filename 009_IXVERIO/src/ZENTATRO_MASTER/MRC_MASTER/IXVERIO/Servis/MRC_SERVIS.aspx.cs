/*
 * Web-method endpoints on an ASP.NET page that read posted form fields, call the business-layer
 * classes to add, update or delete TBL_KASA, TBL_YAZARKASA, YAZARKASA brand/model rows and
 * LG_001_BOMASTER headers with their LG_001_BOMLINE lines, then write an IslemSonucu as indented
 * JSON straight to Response. Every method returns void and follows the same shape: parse the
 * input, choose Add or Update by a -1 id, set Sonuc from the BLL's boolean (1 or 0), and write
 * Sonuc 99 with the exception if anything throws. The LG_001_BOMLINE methods depart from this:
 * ReceteDetayEkleGuncelle uses Sonuc 1 and 2 to tell which branch ran, and ReceteDetayTipGuncelle
 * uses 2 for a refused type change. No state is shared between calls, and a new BLL instance is
 * created for each operation.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using ZENLIB;
using VELRILOR;
using VELRILOR.Business;
using DRANOREL;
using Newtonsoft.Json;
using System.Globalization;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {

        #region KASA

        /// <summary>
        /// Adds or updates one TBL_KASA from the JSON in the kasa_json form field. Sonuc is 1 when
        /// the BLL call returns true, 0 when it returns false, and 99 on any exception; SonucObject
        /// is the same instance that was passed to Add or Update.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KasaEkleGuncelle()
        {
            try
            {
                string kasaJson = Request.Form.Get("kasa_json");
                // A missing kasa_json field or a JSON null makes this line or the ID check below
                // throw, so the client gets Sonuc 99 rather than 0.
                var kasa = JsonConvert.DeserializeObject<TBL_KASA>(kasaJson);

                bool sonuc = false;
                // An ID of -1 is how the client marks a new record; any other value goes to Update
                // as it was posted.
                if (kasa.ID == -1)
                {
                    // New rows are forced active; on update, AKTIF keeps whatever value the client
                    // sent.
                    kasa.AKTIF = true;
                    sonuc = new BLL_KASA().Add(kasa);
                }
                else
                {
                    sonuc = new BLL_KASA().Update(kasa);
                }


                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0,
                    SonucObject = kasa
                };
                // The result goes into the response body rather than being a return value, so the
                // client must parse the written JSON.
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                // The whole exception object is serialized into the response for the client to
                // inspect.
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #endregion

        #region YAZARKASA


        /// <summary>
        /// Same add-or-update flow as KasaEkleGuncelle, but for TBL_YAZARKASA, where the new-record
        /// flag is AKTIFLIK; note that it still reads the kasa_json field.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YazarKasaEkleGuncelle()
        {
            try
            {
                string kasaJson = Request.Form.Get("kasa_json");
                var kasa = JsonConvert.DeserializeObject<TBL_YAZARKASA>(kasaJson);

                bool sonuc = false;
                if (kasa.ID == -1)
                {
                    kasa.AKTIFLIK = true;
                    sonuc = new BLL_YAZARKASA().Add(kasa);
                }
                else
                {
                    sonuc = new BLL_YAZARKASA().Update(kasa);
                }


                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0,
                    SonucObject = kasa
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Deletes the TBL_KASA whose ID is in kasa_id. The lookup and the delete use two separate
        /// BLL_KASA instances, and the response carries only Sonuc, with no SonucObject.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KasaSil()
        {
            try
            {
                // int.Parse throws on a missing or non-numeric id, which produces Sonuc 99.
                int kasaID = int.Parse(Request.Form.Get("kasa_id"));

                bool sonuc = false;
                // FirstOrDefault yields null when no row matches, and that null is what gets
                // handed to Delete; Sonuc then depends solely on Delete's result or exception.
                var kasa = new BLL_KASA().GetAll(a => a.ID == kasaID).FirstOrDefault();
                sonuc = new BLL_KASA().Delete(kasa);
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Deletes one BLL_YAZARKASA_MARKA row by the marka_id form field, using the same
        /// lookup-then-delete pattern as KasaSil.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YazarKasaMarkaSil()
        {
            try
            {
                int markaID = int.Parse(Request.Form.Get("marka_id"));

                bool sonuc = false;
                var marka = new BLL_YAZARKASA_MARKA().GetAll(a => a.ID == markaID).FirstOrDefault();
                sonuc = new BLL_YAZARKASA_MARKA().Delete(marka);
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Deletes one BLL_YAZARKASA_MODEL row by the model_id form field, using the same
        /// lookup-then-delete pattern as KasaSil.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YazarKasaModelSil()
        {
            try
            {
                int modelID = int.Parse(Request.Form.Get("model_id"));

                bool sonuc = false;
                var model = new BLL_YAZARKASA_MODEL().GetAll(a => a.ID == modelID).FirstOrDefault();
                sonuc = new BLL_YAZARKASA_MODEL().Delete(model);
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Deletes one TBL_YAZARKASA row by the yazarkasa_id form field, using the same
        /// lookup-then-delete pattern as KasaSil.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YazarKasaSil()
        {
            try
            {
                int yazarkasaID = int.Parse(Request.Form.Get("yazarkasa_id"));

                bool sonuc = false;
                var yazarkasa = new BLL_YAZARKASA().GetAll(a => a.ID == yazarkasaID).FirstOrDefault();
                sonuc = new BLL_YAZARKASA().Delete(yazarkasa);
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #endregion

        #region RECETE

        /// <summary>
        /// Adds or renames an LG_001_BOMASTER header taken from recete_json, with a LOGICALREF of
        /// -1 meaning new. On update, only NAME is copied onto the stored row, so any other field
        /// in the posted JSON is ignored.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ReceteEkleGuncelle()
        {
            try
            {
                string receteJson = Request.Form.Get("recete_json");
                var recete = JsonConvert.DeserializeObject<LG_001_BOMASTER>(receteJson);

                bool sonuc = false;
                // This Add branch stores the posted object exactly as deserialized, with all its
                // fields.
                if (recete.LOGICALREF == -1)
                {
                    sonuc = new BLL_LG_001_BOMASTER().Add(recete);
                }
                else
                {
                    // If no stored header matches, the next line throws and the client gets Sonuc
                    // 99.
                    var recete_db = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == recete.LOGICALREF).FirstOrDefault();
                    recete_db.NAME = recete.NAME;

                    sonuc = new BLL_LG_001_BOMASTER().Update(recete_db);
                }


                // SonucObject is the posted object, not recete_db, so on update the client sees
                // its own input back rather than the stored row.
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0,
                    SonucObject = recete
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Creates or updates a header and then always adds a new LG_001_BOMLINE to it, so this
        /// method never edits an existing line. The Add and Update results are ignored here: Sonuc
        /// 1 means a new header was made (SonucObject is the header), and Sonuc 2 means an existing
        /// one was updated (SonucObject is the new line).
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ReceteDetayEkleGuncelle()
        {
            try
            {
                // Each field is parsed without a culture argument, so numeric text must use the
                // server's current culture; a missing field throws on ToString or Parse and yields
                // Sonuc 99.
                int receteID = int.Parse(Request.Form.Get("recete_id").ToString());
                string receteAdi = Request.Form.Get("recete_adi");
                int receteDetayUrunID = int.Parse(Request.Form.Get("recete_detay_urun_id").ToString());
                double receteDetayFireFaktoru = double.Parse(Request.Form.Get("recete_detay_fire_faktoru").ToString());
                int receteDetayUInfo1 = int.Parse(Request.Form.Get("recete_detay_uinfo1").ToString());
                int receteDetayUInfo2 = int.Parse(Request.Form.Get("recete_detay_uinfo2").ToString());
                short receteDetayLineType = short.Parse(Request.Form.Get("recete_detay_line_type").ToString());
                int receteDetayAnaBirimID = int.Parse(Request.Form.Get("recete_detay_birim").ToString());
                double receteDetayMiktar = double.Parse(Request.Form.Get("recete_detay_miktar").ToString());
                // A single IslemSonucu is filled in as the steps run, instead of being built at
                // the end as in the other methods.
                var sonuc = new DRANOREL.Entity.IslemSonucu();


                var recete = new LG_001_BOMASTER();
                if (receteID == -1)
                {
                    var receteNew = new LG_001_BOMASTER();
                    receteNew.NAME = receteAdi;
                    // A line type of 4 also sets the header's MAINPRODREF to the line's item;
                    // other types leave MAINPRODREF unchanged.
                    if (receteDetayLineType == 4) { receteNew.MAINPRODREF = receteDetayUrunID; }
                    new BLL_LG_001_BOMASTER().Add(receteNew);
                    // The line below reads BOMMASTERREF from this instance after Add, so it takes
                    // whatever LOGICALREF the instance holds at that point.
                    recete = receteNew;
                    sonuc.SonucObject = receteNew;
                    sonuc.Sonuc = 1;
                }
                else
                {
                    // If receteID matches no header, recete_db is null and the following
                    // assignment throws, giving Sonuc 99.
                    var recete_db = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteID).FirstOrDefault();
                    recete_db.NAME = receteAdi;
                    if (receteDetayLineType == 4) { recete_db.MAINPRODREF = receteDetayUrunID; }
                    new BLL_LG_001_BOMASTER().Update(recete_db);
                    recete = recete_db;
                    sonuc.Sonuc = 2;
                }


                // The line is built from the parsed form values and linked to the header chosen
                // above, whether it was new or existing.
                LG_001_BOMLINE receteDetay = new LG_001_BOMLINE();
                receteDetay.BOMMASTERREF = recete.LOGICALREF;
                receteDetay.ITEMREF = receteDetayUrunID;
                receteDetay.SCRAPFACT = receteDetayFireFaktoru;
                receteDetay.AMOUNT = receteDetayMiktar;
                receteDetay.UOMREF = receteDetayAnaBirimID;
                receteDetay.UINFO1 = receteDetayUInfo1;
                receteDetay.UINFO2 = receteDetayUInfo2;
                receteDetay.LINETYPE = receteDetayLineType;

                new BLL_LG_001_BOMLINE().Add(receteDetay);

                // Only in the update branch is the header swapped out for the new line as the
                // returned object.
                if (sonuc.Sonuc == 2) sonuc.SonucObject = receteDetay;

                Response.Write(JsonConvert.SerializeObject(sonuc, Newtonsoft.Json.Formatting.Indented));

            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Sets AMOUNT on one existing line. Both keys use a double underscore (recete__detay_id),
        /// unlike the keys in ReceteDetayEkleGuncelle.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ReceteDetayMiktarGuncelle()
        {
            try
            {
                int receteDetayID = int.Parse(Request.Form.Get("recete__detay_id").ToString());
                // The invariant culture means "2.5" always parses as 2.5, whatever the server
                // culture, while "2,5" does not.
                double receteDetayMiktar = double.Parse(Request.Form.Get("recete__detay_miktar"), CultureInfo.InvariantCulture);


                bool sonuc = false;
                // If no line matches the id, receteDetay is null, the assignment throws, and the
                // client gets Sonuc 99.
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == receteDetayID).FirstOrDefault();
                receteDetay.AMOUNT = receteDetayMiktar;
                sonuc = new BLL_LG_001_BOMLINE().Update(receteDetay);

                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0,
                    SonucObject = receteDetay
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Sets SCRAPFACT on one existing line, read from recete__fire_faktoru with the invariant
        /// culture; otherwise it matches ReceteDetayMiktarGuncelle.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ReceteDetayFireGuncelle()
        {
            try
            {
                int receteDetayID = int.Parse(Request.Form.Get("recete__detay_id").ToString());
                double receteDetayFireFaktorlu = double.Parse(Request.Form.Get("recete__fire_faktoru"), CultureInfo.InvariantCulture);


                bool sonuc = false;
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == receteDetayID).FirstOrDefault();
                receteDetay.SCRAPFACT = receteDetayFireFaktorlu;
                sonuc = new BLL_LG_001_BOMLINE().Update(receteDetay);

                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = sonuc ? 1 : 0,
                    SonucObject = receteDetay
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        /// <summary>
        /// Changes an existing line's LINETYPE to 4, 0 or 2, taking LOGICALREF and ITEMREF from
        /// recete_detay_json and the header from recete_id. Any other type value changes nothing
        /// and returns Sonuc 0.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void ReceteDetayTipGuncelle()
        {
            try
            {
                string receteDetayJson = Request.Form.Get("recete_detay_json");
                var _receteDetay = JsonConvert.DeserializeObject<LG_001_BOMLINE>(receteDetayJson);

                int receteID = int.Parse(Request.Form.Get("recete_id").ToString());
                short receteDetayTipi = short.Parse(Request.Form.Get("recete__detay_tipi").ToString());

                bool sonuc = false;
                // The stored row, not the posted object, is the one modified and returned; the
                // posted object only supplies the lookup key and the new ITEMREF.
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == _receteDetay.LOGICALREF).FirstOrDefault();
                var islemSonucu = new DRANOREL.Entity.IslemSonucu();
                if (receteDetayTipi == 4)
                {
                    // Every line of every header is loaded and scanned in memory to check whether
                    // the item is already the type-4 line of another header.
                    var receteDetayList = new BLL_LG_001_BOMLINE().GetAll().ToList();
                    int altSeviyeDegisti = 0;
                    foreach (var _receteDetayItem in receteDetayList)
                    {
                        // A null LINETYPE counts as 0. For example, if item 17 is the type-4 line
                        // of header 5 and this request makes item 17 type 4 under header 8, the
                        // flag becomes 1 and Sonuc ends up 0.
                        if ((_receteDetayItem.LINETYPE ?? 0) == 4 && _receteDetayItem.BOMMASTERREF != receteID && _receteDetayItem.ITEMREF == _receteDetay.ITEMREF)
                        {
                            altSeviyeDegisti = 1;
                        }
                    }
                    if (altSeviyeDegisti == 0)
                    {
                        // Before the chosen line is promoted, this header's existing type-4 lines
                        // are deleted so that the header's previous main item no longer carries
                        // type 4.
                        var receteDetayListTip0 = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == receteID).ToList();
                        foreach (var _receteDetayItem in receteDetayListTip0)
                        {
                            if ((_receteDetayItem.LINETYPE ?? 0) == 4) new BLL_LG_001_BOMLINE().Delete(_receteDetayItem);
                        }
                        // The line's type and item are set and saved only after those deletions
                        // have run.
                        receteDetay.LINETYPE = 4;
                        receteDetay.ITEMREF = _receteDetay.ITEMREF;
                        sonuc = new BLL_LG_001_BOMLINE().Update(receteDetay);
                        if (sonuc == true)
                        {
                            // The header sync below is in its own try with an empty catch, so if
                            // the header or product lookup fails, Sonuc stays 1 even though the
                            // header was not updated.
                            try
                            {
                                // The header is found through the line's BOMMASTERREF, not through
                                // recete_id.
                                var recete_db = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteDetay.BOMMASTERREF).FirstOrDefault();
                                recete_db.MAINPRODREF = receteDetay.ITEMREF;
                                var urun_db = new BLL_URUN().GetAll(a => a.ID == recete_db.MAINPRODREF).FirstOrDefault();
                                // The header name is rebuilt from the product's ADI plus the fixed
                                // suffix, so any earlier custom name is overwritten.
                                recete_db.NAME = urun_db.ADI + " Reçetesi";

                                new BLL_LG_001_BOMASTER().Update(recete_db);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    else
                    {
                        // The item is already a main item elsewhere, so the line is left unchanged
                        // and no message is set; the client sees Sonuc 0.
                        sonuc = false;
                    }
                }

                else if (receteDetayTipi == 0)
                {
                    // A line that currently has type 4 cannot be demoted here; the message set
                    // instead later turns Sonuc into 2.
                    if ((receteDetay.LINETYPE ?? 0) != 4)
                    {
                        receteDetay.LINETYPE = 0;
                        receteDetay.ITEMREF = _receteDetay.ITEMREF;
                        sonuc = new BLL_LG_001_BOMLINE().Update(receteDetay);
                    }
                    else
                    {
                        islemSonucu.SonucMesaji = "Ana ürünün türü değiştirilemez";
                    }
                }
                else if (receteDetayTipi == 2)
                {
                    // Same guard as type 0, except the requested type value is assigned directly.
                    if ((receteDetay.LINETYPE ?? 0) != 4)
                    {
                        receteDetay.LINETYPE = receteDetayTipi;
                        receteDetay.ITEMREF = _receteDetay.ITEMREF;
                        sonuc = new BLL_LG_001_BOMLINE().Update(receteDetay);
                    }
                    else
                    {
                        islemSonucu.SonucMesaji = "Ana ürünün türü değiştirilemez";
                    }
                }


                // Sonuc 1 or 0 comes from the Update result, and a set message overrides it with
                // 2, which marks a refused change of a main line.
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                if (islemSonucu.SonucMesaji != null)
                {
                    islemSonucu.Sonuc = 2;
                }
                // The stored line is returned in every outcome, including refusals, so the client
                // can redraw it with its current values.
                islemSonucu.SonucObject = receteDetay;
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonucu = new DRANOREL.Entity.IslemSonucu
                {
                    Sonuc = 99,
                    Exception = ex
                };
                Response.Write(JsonConvert.SerializeObject(islemSonucu, Newtonsoft.Json.Formatting.Indented));
            }
        }

        #endregion

    }
}
