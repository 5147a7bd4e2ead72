/*
 * Serves JSON answers for user, authorization, login and system-setting requests. Each public
 * method reads any inputs from posted form fields and queries or updates records through freshly
 * created BLL_ objects. Instead of returning a value, it writes an IslemSonucu envelope with
 * Response.Write. Sonuc carries the outcome: 1 for success, 0 when an Update or Add reports false,
 * 2 when a password check finds no row, and 99 when an exception is caught, with the exception
 * itself serialized alongside. The methods share no state and need no particular call order.
 */
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace IXVERIO.Servis
{
    public partial class MELRAVEX_SERVIS : System.Web.UI.Page
    {
        /// <summary>
        /// Returns the regions a user may see. A user whose stored YETKI_GRUP is one of the five
        /// listed roles gets every region with a positive ID. Any other user gets regions taken
        /// from their TBL_KULLANICI_YETKI rows, read according to the user's REFERANS_TIP. An
        /// unknown user ID still answers Sonuc 1, with an empty list.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YetkiliBolgeListesi()
        {
            try
            {
                _ILETISIM i = new _ILETISIM();
                // A missing or non-numeric field makes int.Parse throw, so the request answers 99;
                // the same holds for kullaniciYetkiID below, even though its value is replaced
                // once the user is found.
                i.kullaniciID = int.Parse(Request.Form.Get("kullaniciID"));
                int kullaniciYetkiID = int.Parse(Request.Form.Get("kullaniciYetkiID"));

                List<TBL_BOLGE> liste = new List<TBL_BOLGE>();
                TBL_KULLANICI kull = new BLL_KULLANICI().GetAll(a => a.ID == i.kullaniciID).FirstOrDefault();
                if (kull != null)
                {
                    // The role is taken from the stored user record, not from the posted field.
                    kullaniciYetkiID = Convert.ToInt32(kull.YETKI_GRUP);
                    if (kullaniciYetkiID == (int)Yetkiler.YONETICI || kullaniciYetkiID == (int)Yetkiler.VALI || kullaniciYetkiID == (int)Yetkiler.MÜDÜR || kullaniciYetkiID == (int)Yetkiler.ADMIN || kullaniciYetkiID == (int)Yetkiler.DIREKTOR)
                    {
                        liste = new BLL_BOLGE().GetAll(a => a.ID > 0).ToList();
                    }
                    else
                    {
                        // A null REFERANS_TIP counts as BOLGE, both for the user and for the grant
                        // rows matched below. This branch and the MASA branch exclude each other,
                        // so at most one of them fills the list.
                        if (kull.REFERANS_TIP == (int)ReferansTablo.BOLGE || kull.REFERANS_TIP == null)
                        {
                            int?[] bolgeler = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == i.kullaniciID && (a.REFERANS_TIP == (int)ReferansTablo.BOLGE || a.REFERANS_TIP == null)).ToList<TBL_KULLANICI_YETKI>().Select(a => a.REFERANS_ID).ToArray();
                            if (bolgeler != null)
                            {
                                foreach (var item in bolgeler)
                                {
                                    // One query runs per granted ID. IDs of zero or below, and IDs
                                    // with no region row, are skipped. This branch does not check
                                    // for duplicates, so two grants for the same region add it
                                    // twice.
                                    TBL_BOLGE bolge = new BLL_BOLGE().GetAll(a => a.ID == item && a.ID > 0).FirstOrDefault();

                                    if (bolge != null)
                                        liste.Add(bolge);
                                }
                            }

                        }

                        if (kull.REFERANS_TIP == (int)ReferansTablo.MASA)
                        {
                            int?[] bolgeler = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == i.kullaniciID && a.REFERANS_TIP == (int)ReferansTablo.MASA).ToList<TBL_KULLANICI_YETKI>().Select(a => a.REFERANS_ID).ToArray();
                            if (bolgeler != null)
                            {
                                foreach (var item in bolgeler)
                                {
                                    // A MASA grant is resolved first to its table view row, then
                                    // to that table's region.
                                    var masa = new BLL_VIEW_MASA().GetAll(a => a.ID == item && a.ID > 0).FirstOrDefault();
                                    var bolge = new BLL_BOLGE().GetAll(a => a.ID == masa.BOLGE_ID).FirstOrDefault();
                                    // Several tables can share a region, so each region is added
                                    // once. For example, grants for two tables that both sit in
                                    // region 4 produce a single region 4 entry.
                                    if (bolge != null && !liste.Any(b => b.ID == bolge.ID))
                                        liste.Add(bolge);
                                }
                            }
                        }
                    }
                }
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = liste;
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
        /// Takes a whole user serialized as JSON rather than an ID. Answers with the REFERANS_ID
        /// values of that user's grants whose type matches the user's REFERANS_TIP.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KullaniciYetkiGetir()
        {
            try
            {
                string json = Request.Form.Get("kullanici_json");

                TBL_KULLANICI kul = JsonConvert.DeserializeObject<TBL_KULLANICI>(json);
                // Parsing YETKI_GRUP throws when it is null or not numeric, which answers 99.
                int yetkiId = int.Parse(kul.YETKI_GRUP.ToString());
                List<TBL_KULLANICI_YETKI> liste = new List<TBL_KULLANICI_YETKI>();
                if (kul.REFERANS_TIP == (int)ReferansTablo.BOLGE || kul.REFERANS_TIP == null)
                {
                    // Unlike YetkiliBolgeListesi, only rows typed exactly BOLGE match here. Grant
                    // rows with a null type are left out, even when the user's own type is null.
                    liste = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kul.ID && a.REFERANS_TIP == (int)ReferansTablo.BOLGE).ToList();
                }
                // A user of any other REFERANS_TIP matches neither branch and gets Sonuc 1 with an
                // empty list.
                if (kul.REFERANS_TIP == (int)ReferansTablo.MASA)
                    liste = new BLL_KULLANICI_YETKI().GetAll(a => a.KULLANICI_ID == kul.ID && a.REFERANS_TIP == (int)ReferansTablo.MASA).ToList();

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = liste.Select(a => a.REFERANS_ID).ToList();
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


        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KullaniciGetirByID()
        {
            try
            {
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));

                // When no user has this ID, SonucObject is null but Sonuc is still 1.
                TBL_KULLANICI kul = new BLL_KULLANICI().GetAll(a => a.ID == kullanici_id).FirstOrDefault();

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucObject = kul;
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
        /// Returns one page of active users, optionally filtered by a search text.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KullaniciListesi()
        {
            try
            {
                String aranan = Request.Form.Get("aranan");
                int skip = int.Parse(Request.Form.Get("skip"));
                int take = int.Parse(Request.Form.Get("take"));

                // An empty aranan turns off the text filter. Otherwise a user matches when either
                // KULLANICI_ADI or ADI_SOYADI contains the text, ignoring case. Results are sorted
                // by YETKI_GRUP before paging, so skip 20 and take 10 return the 21st to 30th
                // match in that order.
                List<VW_KULLANICI> kullanicilar = new BLL_VIEW_KULLANICI().GetAll(a => (aranan == String.Empty ? true : a.KULLANICI_ADI.ToLower().Contains(aranan.ToLower()) || a.ADI_SOYADI.ToLower().Contains(aranan.ToLower())) && a.AKTIFLIK == true).OrderBy(a => a.YETKI_GRUP).Skip(skip).Take(take).ToList();

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = kullanicilar;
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
        /// Deactivates a user rather than deleting the row.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void KullaniciSil()
        {
            try
            {
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                bool donus = false;
                // If no user has this ID, using kullanici below throws and the request answers 99.
                var kullanici = new BLL_KULLANICI().GetAll(a => a.ID == kullanici_id).FirstOrDefault();


                // The row stays in the table. Setting AKTIFLIK to false hides the user from
                // KullaniciListesi and GirisYap, which both filter on it.
                kullanici.AKTIFLIK = false;
                Guid guid = Guid.NewGuid();
                // The password is replaced with a new random GUID string, so the old password no
                // longer matches in GirisYap or SifreKontrolu.
                kullanici.SIFRE = guid.ToString();

                donus = new BLL_KULLANICI().Update(kullanici);
                IslemSonucu sonuc = new IslemSonucu();
                // The boolean result of Update becomes 1 or 0.
                sonuc.Sonuc = donus ? 1 : 0;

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


        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void YetkiListesi()
        {
            try
            {

                // Every row of the authorization group table is returned, unfiltered.
                List<SBT_YETKI_GRUP> donus = new BLL_YETKI_GRUP().GetAll().ToList();

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucObject = donus;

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
        /// Logs a user in by looking up active users whose SIFRE equals the posted value.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void GirisYap()
        {
            try
            {
                string txtsifre = Request.Form.Get("txtsifre");

                List<VW_KULLANICI> donus = new BLL_VIEW_KULLANICI().GetAll(a => a.SIFRE == txtsifre && a.AKTIFLIK == true).ToList();

                IslemSonucu sonuc = new IslemSonucu();

                // When several rows match, only the first is returned as SonucObject. No match
                // answers 2 with no object.
                if (donus.Count > 0)
                {
                    sonuc.Sonuc = 1;
                    sonuc.SonucObject = donus[0];
                    Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
                }
                else if (donus.Count == 0)
                {
                    sonuc.Sonuc = 2;
                    Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
                }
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
        /// Checks whether the posted password belongs to the given user ID.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SifreKontrolu()
        {
            try
            {
                int kullanici_id = int.Parse(Request.Form.Get("kullanici_id"));
                string sifre = Request.Form.Get("sifre");

                // Unlike GirisYap, the user ID is part of the match and AKTIFLIK is not checked.
                // The answer is only 1 or 2, with no user object.
                List<VW_KULLANICI> donus = new BLL_VIEW_KULLANICI().GetAll(a => a.SIFRE == sifre && a.ID == kullanici_id).ToList();

                IslemSonucu sonuc = new IslemSonucu();

                if (donus.Count > 0)
                {
                    sonuc.Sonuc = 1;
                    Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
                }
                else if (donus.Count == 0)
                {
                    sonuc.Sonuc = 2;
                    Response.Write(JsonConvert.SerializeObject(sonuc, Formatting.Indented));
                }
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
        /// Returns all request and complaint records, newest ISLEM_TARIHI first.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void FormListele()
        {
            try
            {

                List<TBL_ISTEK_SIKAYET> liste = new BLL_ISTEK_SIKAYET().GetAll().ToList();

                IslemSonucu sonuc = new IslemSonucu();
                // The sort runs in memory, after every row has been loaded.
                sonuc.SonucObject = liste.OrderByDescending(a => a.ISLEM_TARIHI);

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
        /// Stores the posted settings JSON on the system settings row.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void AyarlarJSONGuncelle()
        {
            try
            {
                string ayar_json = Request.Form.Get("ayar_json");

                // Deserializing into Ayarlar makes malformed JSON throw before anything is stored,
                // which answers 99. The raw posted string is what gets saved, not a re-serialized
                // object.
                Ayarlar ayar = JsonConvert.DeserializeObject<Ayarlar>(ayar_json);
                bool donus = false;

                // Only the first row returned by BLL_SISTEM is changed.
                var sistem = new BLL_SISTEM().GetAll().FirstOrDefault();

                sistem.AYAR_JSON = ayar_json;

                donus = new BLL_SISTEM().Update(sistem);

                IslemSonucu sonuc = new IslemSonucu();

                sonuc.Sonuc = donus ? 1 : 0;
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
        /// Adds or updates a system settings row from posted JSON.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SistemAyariDuzenle()
        {
            try
            {
                string sistem_json = Request.Form.Get("sistem_json");

                SBT_SISTEM sistem = JsonConvert.DeserializeObject<SBT_SISTEM>(sistem_json);
                bool donus = false;
                // An ID of -1 marks a new record to add. Any other ID updates the existing row
                // with the posted values.
                if (sistem.ID == -1)
                {
                    donus = new BLL_SISTEM().Add(sistem);
                }
                else
                {
                    donus = new BLL_SISTEM().Update(sistem);
                }

                IslemSonucu sonuc = new IslemSonucu();

                sonuc.Sonuc = donus ? 1 : 0;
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
