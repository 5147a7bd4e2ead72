/*
 * Two POST actions read their input from the request form and report through the shared
 * islemSonucu object, where Sonuc 1 means success, 0 means failure and 99 means an exception.
 * MalzemeUretimMaliyetHesapla reads an ERP service address from the system settings JSON. It posts
 * the ERP ids of a bill-of-materials' product units to that service and adds up price times amount
 * into two totals. CariHizliGuncelle overwrites a current account card's title, address and two
 * phone numbers.
 */
using VELRILOR;
using VELRILOR.Base;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.Ortak
{
    public partial class OrtakController : ApiController
    {

        [HttpPost]
        public IHttpActionResult MalzemeUretimMaliyetHesapla()
        {
            try
            {
                double maliyet = 0;
                double satisFiyati = 0;


                // Only the first system row is read; with none, the address stays empty, the ERP
                // call is skipped, and the result is Sonuc 1 with zero totals and an empty list.
                var dbSistem = new BLL_SISTEM().GetAll().FirstOrDefault();

                string m320ServisAdres = "";
                if (dbSistem != null)
                {
                    Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(dbSistem.AYAR_JSON);
                    m320ServisAdres = ayarlar.ERP_SERVIS_ADRESI;
                }
                // The address is written to StaticSinif even when empty, so each call replaces
                // whatever a previous call stored.
                StaticSinif.m320ServisAdresi = m320ServisAdres;


                IslemSonucuM320 data;

                List<object> urunYapilanStokDetayListesi = new List<object>();

                if(m320ServisAdres != "")
                {
                        string uretimDetayListesi = HttpContext.Current.Request.Form.Get("uretimDetayListesi");
                        List<VW_BOMLINE> vw_BOMLINE = JsonConvert.DeserializeObject<List<VW_BOMLINE>>(uretimDetayListesi);
                        // Only LINETYPE 0 lines count, and each must have a URUN_BIRIM_ID, because
                        // .Value throws on null and the request then ends as 99.
                        List<int> urunBirimIDList = vw_BOMLINE.Where(a => a.LINETYPE == 0).Select(p => p.URUN_BIRIM_ID.Value).ToList();
                        // Units without an ERP_ID are dropped here, so their lines add nothing to
                        // either total.
                        List<TBL_URUN_BIRIM> urunBirimListesi = new BLL_URUN_BIRIM().GetAll(p => urunBirimIDList.Contains(p.ID) && p.ERP_ID != null).ToList();
                        // Each ERP_ID must parse as an integer; otherwise a FormatException leads
                        // to Sonuc 99.
                        List<int> urunBirimERPIdList = urunBirimListesi.Select(a => int.Parse(a.ERP_ID)).ToList();

                        // The body is form-encoded with a JSON array, e.g.
                        // urunBirimIdListesi=[12,40].
                        string eposta = "urunBirimIdListesi="+ JsonConvert.SerializeObject(urunBirimERPIdList); 

                        var metod = "/Malzeme/MalzemeMaaliyetUrunBirimBazli";

                        M320HttpOps opsHTTPM320 = new M320HttpOps();
                        string jsondata = opsHTTPM320.HttpPostWebReq(metod, eposta);

                        data = JsonConvert.DeserializeObject<IslemSonucuM320>(jsondata);


                        // Any ERP result other than 1 returns Sonuc 0 without totals or rows.
                        if (data.Sonuc == 1)
                        {
                            urunYapilanStokDetayListesi = JsonConvert.DeserializeObject<List<Object>>(data.SonucJSON.ToString());

                            foreach (dynamic item in urunYapilanStokDetayListesi)
                            {
                                string LOGICALREF = item.LOGICALREF;

                                // A missing price counts as 0, so that row adds nothing to its
                                // total.
                                double SATIN_ALMA_FIYAT = item.TANIMLI_SATIN_ALMA_FIYAT == null ? 0 : item.TANIMLI_SATIN_ALMA_FIYAT;

                                double SON_SATIN_ALMA_FIYAT = item.SON_SATIN_ALMA_FIYAT == null ? 0 : item.SON_SATIN_ALMA_FIYAT;

                                // LOGICALREF is matched against the stored ERP_ID text; when
                                // nothing matches, FirstOrDefault gives null and .ID throws, which
                                // ends as 99.
                                int urunBirimID = urunBirimListesi.Where(p => p.ERP_ID == LOGICALREF).FirstOrDefault().ID;
                                // When several BOM lines share a unit, only the first line's
                                // AMOUNT is used.
                                double AMOUNT = (double)vw_BOMLINE.Where(p => p.URUN_BIRIM_ID == urunBirimID).FirstOrDefault().AMOUNT.Value;

                                // Example: a defined price of 2.5 with AMOUNT 4 adds 10 to
                                // maliyet, while satisFiyati accumulates the last purchase price
                                // the same way.
                                maliyet += SATIN_ALMA_FIYAT * AMOUNT;
                                satisFiyati += SON_SATIN_ALMA_FIYAT * AMOUNT;
                            }


                        }
                        else
                        {
                            islemSonucu.Sonuc = 0;
                            return Ok(islemSonucu);
                        }

                 }


                // The raw ERP rows are returned alongside both totals.
                var sonuclar = new
                {
                    maliyet,
                    satisFiyati,
                    urunYapilanStokDetayListesi


                };

                islemSonucu.SonucObject = sonuclar;
                islemSonucu.Sonuc = 1;


                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Exceptions still return HTTP 200, and the exception object is attached to the
                // result.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult CariHizliGuncelle()
        {
            try
            {
                // A missing or non-numeric cari_id throws and yields Sonuc 99.
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                string cariAdi = HttpContext.Current.Request.Form.Get("cari_adi");
                string cariAdresi = HttpContext.Current.Request.Form.Get("cari_adresi");
                string cariTelefon = HttpContext.Current.Request.Form.Get("cari_telefon");
                string cariTelefon2 = HttpContext.Current.Request.Form.Get("cari_telefon2");

                bool sonuc = false;

                // When no card has this ID, sonuc stays false and the reply is Sonuc 0.
                TBL_CARI_KART dby = new BLL_CARI_KART().GetAll(a => a.ID == cariID).FirstOrDefault();

                if(dby != null)
                {
                    // Form values are copied as-is, so an absent field writes null over the stored
                    // value.
                    dby.ADRES = cariAdresi;
                    dby.UNVAN = cariAdi;
                    dby.TELEFON = cariTelefon;
                    dby.TELEFON2 = cariTelefon2;

                    sonuc = new BLL_CARI_KART().Update(dby);

                }


                islemSonucu.Sonuc = sonuc == true ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

    }
}
