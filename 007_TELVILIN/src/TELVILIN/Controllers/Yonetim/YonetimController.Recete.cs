/*
 * Exposes POST actions that read form fields and use BLL_LG_001_BOMASTER for recipe headers and
 * BLL_LG_001_BOMLINE for recipe lines to list, create, edit and delete recipes and their lines,
 * plus two unit lookups. Every action writes its outcome into the controller's islemSonucu member
 * and returns it through Ok, so callers always get HTTP 200 and must read Sonuc: 1 or 0 for
 * success or failure, 2 for an action-specific case, and 99 when an exception was caught and
 * stored in Exception. Lines point at their header through BOMMASTERREF. A line with LINETYPE 4 is
 * tied to the header's MAINPRODREF, so actions that create, retype or delete such a line also
 * update the header.
 */
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Web.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        #region Reçete


        /// <summary>
        /// Passes the "aranan" form value to the business layer's ReceteVeDetaylari and returns
        /// whatever it yields. If the field is missing, ToString on null throws and the caller gets
        /// Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteVeDetaylari()
        {
            try
            {
                // Get returns null for an absent field, and ToString on null throws.
                var aranan =System.Web.HttpContext.Current.Request.Form.Get("aranan").ToString();
                var result = new BLL_LG_001_BOMASTER().ReceteVeDetaylari(aranan);

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = result;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Creates or renames a recipe header from the JSON in "recete_json". A LOGICALREF of -1
        /// means the record is new.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteEkleGuncelle()
        {
            try
            {
                var recete_ser = System.Web.HttpContext.Current.Request.Form.Get("recete_json");
                var _recete = JsonConvert.DeserializeObject<LG_001_BOMASTER>(recete_ser);

                bool result = false;
                if (_recete.LOGICALREF == -1)
                {
                    result = new BLL_LG_001_BOMASTER().Add(_recete);
                }
                else
                {
                    // For an existing header, only NAME is copied from the posted object, and the
                    // other stored columns stay as they are. If no header has that LOGICALREF,
                    // recete is null and the assignment throws, which gives Sonuc 99.
                    var recete = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == _recete.LOGICALREF).FirstOrDefault();
                    recete.NAME = _recete.NAME;

                    result = new BLL_LG_001_BOMASTER().Update(recete);
                }
                islemSonucu.Sonuc = result == true ? 1 : 0;
                // The response carries the posted object, not the reloaded header.
                islemSonucu.SonucObject = _recete;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Sets AMOUNT on one line chosen by "recete__detay_id" and saves it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteDetayMiktarGuncelle()
        {
            try
            {
                int receteDetayID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_id").ToString());
                // InvariantCulture fixes the decimal separator as '.', so "2.5" parses to 2.5
                // whatever the server culture is.
                var receteDetayMiktari = double.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_miktar"), System.Globalization.CultureInfo.InvariantCulture);

                bool result = false;
                // A missing line makes receteDetay null, and the next assignment throws, which
                // gives Sonuc 99.
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == receteDetayID).FirstOrDefault();
                receteDetay.AMOUNT = receteDetayMiktari;
                result = new BLL_LG_001_BOMLINE().Update(receteDetay);

                islemSonucu.Sonuc = result == true ? 1 : 0;
                islemSonucu.SonucObject = receteDetay;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same flow as the amount update, but writes SCRAPFACT from "recete__fire_faktoru", also
        /// parsed with InvariantCulture.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteDetayFireGuncelle()
        {
            try
            {
                int receteDetayID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_id").ToString());
                var receteFireFaktoru = double.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__fire_faktoru"), System.Globalization.CultureInfo.InvariantCulture);

                bool result = false;
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == receteDetayID).FirstOrDefault();
                receteDetay.SCRAPFACT = receteFireFaktoru;
                result = new BLL_LG_001_BOMLINE().Update(receteDetay);

                islemSonucu.Sonuc = result == true ? 1 : 0;
                islemSonucu.SonucObject = receteDetay;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Changes a line's type, chosen by "recete__detay_tipi", for the line whose LOGICALREF
        /// comes from "recete_detay_json". Type 4 makes the line's item the recipe's main product.
        /// Types 0 and 2 are allowed only if the line is not already type 4. Any other value
        /// changes nothing and returns Sonuc 0.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteDetayTipGuncelle()
        {
            try
            {
                var recete_ser = System.Web.HttpContext.Current.Request.Form.Get("recete_detay_json");
                var _receteDetay = JsonConvert.DeserializeObject<LG_001_BOMLINE>(recete_ser);
                var receteID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_id").ToString());
                var fazTipi = short.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_tipi").ToString());

                bool result = false;
                // The stored line is loaded first so that only LINETYPE and ITEMREF are
                // overwritten and its other columns are kept.
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == _receteDetay.LOGICALREF).FirstOrDefault();

                if (fazTipi == 4)
                {
                    // Loads every line of every recipe to check the rule that an item is the main
                    // product of at most one recipe. A type-4 line with the same ITEMREF in any
                    // recipe other than receteID sets donus to 1 and blocks the change.
                    var bul = new BLL_LG_001_BOMLINE().GetAll().ToList();
                    int donus = 0;
                    foreach (var detayFirstOrDefault in bul)
                    {
                        if (detayFirstOrDefault.LINETYPE == 4 && detayFirstOrDefault.BOMMASTERREF != receteID)
                        {
                            if (detayFirstOrDefault.ITEMREF == _receteDetay.ITEMREF)
                            {
                                donus = 1;
                            }
                        }
                    }
                    if (donus == 0)
                    {

                        // Clears any earlier main-product lines of this recipe by deleting its
                        // type-4 lines, so the recipe keeps a single main product once this line
                        // is switched.
                        var freceteDetaylist = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == receteID).ToList();
                        foreach (var detay in freceteDetaylist)
                        {
                            if (detay.LINETYPE == 4)
                            {
                                new BLL_LG_001_BOMLINE().Delete(detay);
                            }
                        }
                        receteDetay.LINETYPE = 4;
                        receteDetay.ITEMREF = _receteDetay.ITEMREF;
                        result = new BLL_LG_001_BOMLINE().Update(receteDetay);
                        // The header is updated only after the line update succeeds.
                        if (result == true)
                        {
                            // Points the header's MAINPRODREF at the item and renames the header
                            // from the product, for example a product with ADI "Kek" gives "Kek
                            // Reçetesi". Any exception here, such as a missing product, is
                            // swallowed, so the line change still counts as successful.
                            try
                            {
                                var master = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteDetay.BOMMASTERREF).FirstOrDefault();
                                master.MAINPRODREF = receteDetay.ITEMREF;
                                var urun = new BLL_URUN().GetAll(a => a.ID == master.MAINPRODREF).FirstOrDefault();
                                master.NAME = urun.ADI + " Reçetesi";
                                new BLL_LG_001_BOMASTER().Update(master);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        // An item already used as another recipe's main product leaves the line
                        // untouched and returns Sonuc 0.
                        result = false;
                    }

                }
                else
                {
                    // A main-product line cannot be turned into type 0 or 2. In that case a
                    // message is set instead, and Sonuc becomes 2 below.
                    if (fazTipi == 0)
                    {
                        if (receteDetay.LINETYPE != 4)
                        {
                            receteDetay.LINETYPE = 0;
                            receteDetay.ITEMREF = _receteDetay.ITEMREF;
                            result = new BLL_LG_001_BOMLINE().Update(receteDetay);
                        }
                        else
                        {
                            islemSonucu.SonucMesaji = "Ana ürünün türü değiştirilemez";
                        }
                    }
                    else
                    {
                        if (fazTipi == 2)
                        {
                            if (receteDetay.LINETYPE != 4)
                            {
                                receteDetay.LINETYPE = fazTipi;
                                receteDetay.ITEMREF = _receteDetay.ITEMREF;
                                result = new BLL_LG_001_BOMLINE().Update(receteDetay);
                            }
                            else
                            {
                                islemSonucu.SonucMesaji = "Ana ürünün türü değiştirilemez";
                            }
                        }
                    }
                }


                // A non-null SonucMesaji overrides the result, so a refused change reports Sonuc 2
                // rather than 0.
                islemSonucu.Sonuc = (result == true ? 1 : 0);
                if (islemSonucu.SonucMesaji != null)
                {
                    islemSonucu.Sonuc = 2;
                }
                islemSonucu.SonucObject = receteDetay;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Writes the SECILEBILIR and GORULEBILIR flags, parsed as short from their form fields,
        /// onto the line identified by the posted JSON's LOGICALREF.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteDetayDurumGuncelle()
        {
            try
            {
                var recete_ser = System.Web.HttpContext.Current.Request.Form.Get("recete_detay_json");
                var _receteDetay = JsonConvert.DeserializeObject<LG_001_BOMLINE>(recete_ser);
                var secilebilirlik = short.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_secilebilir").ToString());
                var gorulebilirlik = short.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_gorulebilir").ToString());

                bool result = false;
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == _receteDetay.LOGICALREF).FirstOrDefault();
                receteDetay.SECILEBILIR = secilebilirlik;
                receteDetay.GORULEBILIR = gorulebilirlik;
                result = new BLL_LG_001_BOMLINE().Update(receteDetay);

                islemSonucu.Sonuc = (result == true ? 1 : 0);
                // Sonuc is 2 here only when islemSonucu already holds a message, because this
                // action sets none itself.
                if (islemSonucu.SonucMesaji != null)
                {
                    islemSonucu.Sonuc = 2;
                }
                islemSonucu.SonucObject = receteDetay;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deletes one line by "recete__detay_id". When the line is the main product, the header's
        /// MAINPRODREF is cleared first, so the header no longer names a product that has no line.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteDetaySil()
        {
            try
            {
                int receteDetayID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete__detay_id").ToString());

                bool result = false;
                var receteDetay = new BLL_LG_001_BOMLINE().GetAll(a => a.LOGICALREF == receteDetayID).FirstOrDefault();
                if (receteDetay.LINETYPE == 4)
                {
                    var master = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteDetay.BOMMASTERREF).FirstOrDefault();
                    master.MAINPRODREF = null;
                    new BLL_LG_001_BOMASTER().Update(master);
                }
                // Sonuc reflects only the line deletion. The header update's return value is
                // ignored.
                result = new BLL_LG_001_BOMLINE().Delete(receteDetay);
                islemSonucu.Sonuc = result == true ? 1 : 0;
                islemSonucu.SonucObject = receteDetay;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Adds one line to a recipe. If "recete_id" is -1 it first creates the header, otherwise
        /// it renames the existing one. For a type-4 line, the product is also set as the header's
        /// MAINPRODREF.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteDetayEkleGuncelle()
        {
            try
            {
                var receteID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_id").ToString());
                var receteAdi = System.Web.HttpContext.Current.Request.Form.Get("recete_adi");
                int urunID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_urun_id").ToString());
                // Unlike the single-field updates above, these doubles use the server's current
                // culture. Under a culture with a comma separator, "2.5" does not parse as 2.5.
                double fireFaktoru = double.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_fire_faktoru").ToString());
                int cid = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_uinfo1").ToString());
                int fiyat = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_uinfo2").ToString());
                short lineType = short.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_line_type").ToString());
                int birim = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_birim").ToString());
                double miktar = double.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_detay_miktar").ToString());

                // Holds whichever header was created or updated, so the new line can take its
                // LOGICALREF.
                var dtReceteH = new LG_001_BOMASTER();

                if (receteID == -1)
                {
                    var objRecete = new LG_001_BOMASTER()
                    {
                        NAME = receteAdi,
                    };
                    if (lineType == 4)
                    {
                        objRecete.MAINPRODREF = urunID;
                    }
                    // The return value of Add is not checked, and Sonuc is set to 1 regardless.
                    // The new line then takes objRecete.LOGICALREF as it stands after Add.
                    new BLL_LG_001_BOMASTER().Add(objRecete);
                    dtReceteH = objRecete;
                    islemSonucu.SonucObject = objRecete;
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    var recete = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteID).FirstOrDefault();
                    recete.NAME = receteAdi;
                    if (lineType == 4)
                    {
                        recete.MAINPRODREF = urunID;
                    }
                    new BLL_LG_001_BOMASTER().Update(recete);
                    dtReceteH = recete;
                    // Sonuc 2 marks that the header already existed. Below, this also switches the
                    // response object to the new line instead of the header.
                    islemSonucu.Sonuc = 2;
                }


                // UINFO1 and UINFO2 take the integer form fields "recete_detay_uinfo1" and
                // "recete_detay_uinfo2" unchanged. LINETYPE takes the posted type, so no
                // uniqueness check for type 4 is made here.
                var dtReceteD = new LG_001_BOMLINE()
                {
                    BOMMASTERREF = dtReceteH.LOGICALREF,
                    ITEMREF = urunID,
                    SCRAPFACT = fireFaktoru,
                    AMOUNT = miktar,
                    UOMREF = birim,
                    UINFO1 = cid,
                    UINFO2 = fiyat,
                    LINETYPE = lineType,
                };

                new BLL_LG_001_BOMLINE().Add(dtReceteD);

                if (islemSonucu.Sonuc == 2)
                {
                    islemSonucu.SonucObject = dtReceteD;
                }

                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Reports whether a product is already some recipe's main product: Sonuc 1 with the found
        /// line if so, or Sonuc 2 with a null object if not.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteAnaUrunKontrol()
        {
            // This parse sits outside the try block, so a missing or non-numeric "urun_id" is not
            // converted into Sonuc 99.
            int urunID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_id").ToString());
            try
            {
                var receteDetay = new BLL_LG_001_BOMLINE()
                    .GetAll(a => a.ITEMREF == urunID && a.LINETYPE == 4)
                    .FirstOrDefault();

                if (receteDetay != null)
                {
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucMesaji = "Bu ürün ana ürün olarak daha önce kaydedilmiş.";
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucMesaji = "Bu ürün ana ürün olarak eklenebilir.";
                }
                islemSonucu.SonucObject = receteDetay;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deletes a recipe header and then every line whose BOMMASTERREF matches "recete_id".
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteSil()
        {
            try
            {
                int receteID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("recete_id").ToString());

                bool result = false;
                // If no header matches, recete is null, and what happens then depends on Delete.
                var recete = new BLL_LG_001_BOMASTER().GetAll(a => a.LOGICALREF == receteID).FirstOrDefault();
                result = new BLL_LG_001_BOMASTER().Delete(recete);

                //BOMLINE SİL
                var receteDetaylari = new BLL_LG_001_BOMLINE().GetAll(a => a.BOMMASTERREF == receteID).ToList();
                foreach (var receteDetayi in receteDetaylari)
                {
                    // result is overwritten on each pass, so Sonuc reflects only the last line
                    // deleted, or the header deletion when the recipe had no lines.
                    result = new BLL_LG_001_BOMLINE().Delete(receteDetayi);
                }

                islemSonucu.Sonuc = result == true ? 1 : 0;
                islemSonucu.SonucObject = recete;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists recipe headers whose NAME contains "aranan", ignoring case because both sides are
        /// lowercased. For example, "kek" matches "Kek Reçetesi". An empty string returns every
        /// header.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ReceteListesi()
        {
            try
            {
                var aranan = System.Web.HttpContext.Current.Request.Form.Get("aranan");
                var result = new BLL_LG_001_BOMASTER()
                    .GetAll(a => aranan == string.Empty ? true : a.NAME.ToLower().Contains(aranan.ToLower()))
                    .ToList();

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = result;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {

                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Looks up one row of the unit view by ID. A missing row still gives Sonuc 1, with a null
        /// object.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimAdiGetir()
        {
            try
            {
                // int.Parse throws on a missing or non-numeric "urun_birim_id", and the catch
                // below turns that into Sonuc 99.
                int urunBirimID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_birim_id"));
                var urun_birimi = new BLL_VIEW_URUN_BIRIM_BAZLI()
                    .GetAll(p => p.ID == urunBirimID)
                    .FirstOrDefault();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = urun_birimi;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Same lookup as above, but it reads the unit record through BLL_URUN_BIRIM instead of the
        /// view. A missing row again gives Sonuc 1 with a null object.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunBirimGetirByIUrunBirimID()
        {
            try
            {
                int urunbirimID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("urun_birim_id"));
                var birim = new BLL_URUN_BIRIM()
                    .GetAll(a => a.ID == urunbirimID)
                    .FirstOrDefault();


                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = birim;
                return Ok(islemSonucu);
            }
            catch (Exception e)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = e;
                return Ok(islemSonucu);
            }
        }

        #endregion

    }
}
