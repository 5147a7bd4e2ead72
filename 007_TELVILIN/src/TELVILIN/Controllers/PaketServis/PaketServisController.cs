/*
 * Exposes form-posted Web API actions for delivery orders: customer address lookups, order detail
 * and remaining-quantity checks, handing orders to couriers, the delivery table's active orders,
 * the call log, and order-state updates sent to the YemekSepetiEntegrasyon and
 * GetirYemekController integrations. Each action reads its inputs from the current HTTP request
 * form, calls the BLL_* business classes, and fills the shared islemSonucu object the controller
 * returns. Every action answers with HTTP 200 through Ok, even on failure. Any exception,
 * including a failed int or date parse of a form field, is caught and reported as Sonuc 99 with
 * the exception attached.
 */
using EntityFramework.Utilities;
using VELRILOR;
using YS_Entegrasyon = VELRILOR.YS_Entegrasyon;
using VELRILOR.Business;
using VELRILOR.Business.YemekSepeti;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using DRANOREL.Entity.Xml2Objects;
using TELVILIN.Controllers.GetirYemek;
using TELVILIN.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Web.Http;
using System.Web.UI;
namespace TELVILIN.Controllers.PaketServis
{
    public partial class PaketServisController : ApiController
    {
        [HttpPost]
        public IHttpActionResult CariAdresBilgisiGetir()
        {
            try
            {
                // cari_id is required, and a missing or non-numeric value throws here and ends as
                // Sonuc 99; Sonuc is 1 when the customer has at least one address and 0 otherwise,
                // with the full list returned either way.
                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                int sonuc = 0;
                List<TBL_ADRES> cariAdres = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cariID).ToList();
                if (cariAdres.Count > 0)
                {
                    sonuc = 1;
                }
                islemSonucu.Sonuc = sonuc;
                islemSonucu.SonucObject = cariAdres;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult OpSiparisDetaySiparisBazli()
        {
            try
            {
                // A siparis_id of -1 switches the lookup below from a single order to every active
                // order on masa_id, so masa_id must still be a valid integer even when a real
                // order ID is sent.
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));
                int kullaniciID = -1;
                if (System.Web.HttpContext.Current.Request.Form.Get("kullanici_id") != null)
                {
                    kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                }
                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masa_id"));

                // byte.Parse only accepts 0 to 255, so any other status value throws and is
                // reported as 99.
                byte siparisDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));

                // siparis_tip and islem_tip are optional and default to 1, which keeps the closing
                // branch below on its plain "everything paid" result unless islem_tip 2 is sent.
                int siparisTip = 1;
                if (System.Web.HttpContext.Current.Request.Form.Get("siparis_tip") != null)
                {
                    siparisTip = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_tip"));

                }
                int islemTip = 1;
                if (System.Web.HttpContext.Current.Request.Form.Get("islem_tip") != null)
                {

                    islemTip = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("islem_tip"));
                }
                int sonuc = 1;
                List<VW_SIPARIS_DETAY> siparisDetaylari = new List<VW_SIPARIS_DETAY>();
                // The ikram/iade detail lists are only passed back to the client in SonucObject_1
                // and play no part in the remaining-quantity calculation.
                List<VW_SIPARIS_DETAY> siparisDetaylari_ikramIade = new List<VW_SIPARIS_DETAY>();
                if (siparisID != -1)
                {
                    siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);
                    siparisDetaylari_ikramIade = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDIkramIade(siparisID);

                }
                else
                {
                    siparisDetaylari = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylari(masaID);
                    siparisDetaylari_ikramIade = new BLL_VIEW_SIPARIS_DETAY().AktifMasaBazliSiparisDetaylariIkramIade(masaID);

                }
                // Sums the unpaid quantity of each detail line, for example lines with MIKTAR
                // 3/ODENEN_MIKTAR 1 and MIKTAR 2/ODENEN_MIKTAR 2 give 2 + 0 = 2; MIKTAR.Value
                // throws if any line has a null MIKTAR, and an empty list sums to 0.
                double kalanTutar = siparisDetaylari.Select(a => a.MIKTAR.Value - a.ODENEN_MIKTAR).Sum();
                // Sonuc stays 1 when something is still unpaid; when nothing is left, siparisTip 1
                // with islemTip 2 closes the account, other islemTip values give 1, and any other
                // siparisTip gives 2.
                if (kalanTutar <= 0)
                {
                    if (siparisTip == 1)
                    {
                        if (islemTip == 2)
                        {
                            IslemSonucu islem = new BLL_SIPARIS_BASLIK().HesabiKapat(siparisID, masaID, kullaniciID, 1, 0, siparisDurumID, 1, -1);
                            // The closing result is shifted up by one, so a HesabiKapat Sonuc of 1
                            // reaches the client as 2 and a Sonuc of 0 as 1.
                            sonuc = islem.Sonuc + 1;
                        }
                        else
                        {
                            sonuc = 1;
                        }
                    }
                    else
                    {
                        sonuc = 2;
                    }

                }
                islemSonucu.Sonuc = sonuc;
                // The remaining quantity travels back as text in SonucMesaji whichever branch was
                // taken.
                islemSonucu.SonucMesaji = kalanTutar.ToString();
                islemSonucu.SonucObject = siparisDetaylari;
                islemSonucu.SonucObject_1 = siparisDetaylari_ikramIade;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult OpCariKuryeyeSiparisAktar()
        {
            try
            {
                bool sonuc = false;
                string siparsIDler = System.Web.HttpContext.Current.Request.Form.Get("siparis_id_liste");
                List<int> _siparisIDListe = new List<int>();
                // The list is comma separated and empty entries are skipped, so "12,15,,20,"
                // yields 12, 15 and 20; a non-numeric entry or whitespace around a number makes
                // int.Parse throw.
                foreach (var item in siparsIDler.Split(','))
                {
                    if (item != "")
                    {
                        _siparisIDListe.Add(int.Parse(item));
                    }
                }
                List<TBL_SIPARIS_BASLIK> siparisler = new List<TBL_SIPARIS_BASLIK>();
                foreach (var item in _siparisIDListe)
                {
                    // One query per ID; an ID with no matching header adds null to the list.
                    TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == item).FirstOrDefault();
                    siparisler.Add(siparisBaslik);
                }

                int masaID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("masa_id"));
                int kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                int odemeTipi = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("odeme_tipi"));
                // No cash amount is read from the form; every handover passes 0 as verilenPara.
                decimal verilenPara = 0;
                byte siparisDurumID = byte.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_durum_id"));
                int cariId = -1;

                if (System.Web.HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariId = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                }

                // The local handover runs before either external update for each order, so by the
                // time an integration call throws, that order and the ones before it have already
                // been handed over in the local data.
                foreach (var item in siparisler)
                {

                    // The order's own CARI_ID is passed alongside the courier's cariId (-1 when
                    // cari_id was not posted); .Value requires the header to have a CARI_ID.
                    new BLL_SIPARIS_BASLIK().KuryeyeSiparisAktar(item.ID, masaID, kullaniciID, odemeTipi, verilenPara, siparisDurumID, cariId, item.CARI_ID.Value);

                    if (item.GY_ORDER_ID != null)
                    {
                        // Orders carrying a GY_ORDER_ID are pushed to the GetirYemek side through
                        // the "/food-orders/{id}/prepare" path.
                        string servisUrl = "/food-orders/" + item.GY_ORDER_ID + "/prepare";
                        new GetirYemekController().SiparisGuncelle(servisUrl);

                    }
                    if (item.YS_ORDER_ID != null)
                    {
                        // Orders carrying a YS_ORDER_ID are marked DeliveredByMerchant on the
                        // YemekSepeti side with a fixed description.
                        new VELRILOR.Business.YemekSepeti.YemekSepetiEntegrasyon()._UpdateOrder((decimal)item.YS_ORDER_ID, YS_Entegrasyon.OrderStates.DeliveredByMerchant, "Kuryeye Teslim Edildi");
                    }
                    sonuc = true;
                }
                // Sonuc is 1 once at least one order was processed, and 0 when the ID list was
                // empty.
                islemSonucu.Sonuc = sonuc ? 1 : 0;

                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult OpCariKuryeyeSiparisListesiAktar()
        {
            try
            {
                bool sonuc = false;
                // Parses the ID list the same way as OpCariKuryeyeSiparisAktar, but only records
                // who handed the orders over, which courier took them and when, without calling
                // KuryeyeSiparisAktar or any external integration.
                string siparsIDler = System.Web.HttpContext.Current.Request.Form.Get("siparis_id_liste");
                List<int> _siparisIDListe = new List<int>();
                foreach (var item in siparsIDler.Split(','))
                {
                    if (item != "")
                    {
                        _siparisIDListe.Add(int.Parse(item));
                    }
                }
                List<TBL_SIPARIS_BASLIK> siparisler = new List<TBL_SIPARIS_BASLIK>();
                foreach (var item in _siparisIDListe)
                {
                    TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == item).FirstOrDefault();
                    siparisler.Add(siparisBaslik);
                }
                int kullaniciID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                int cariId = -1;

                if (System.Web.HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariId = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                }

                // The headers are changed only in memory here; nothing is saved until the batch
                // update below.
                foreach (var item in siparisler)
                {
                    item.TASIMAYA_VEREN_KULLANICI_ID = kullaniciID;
                    item.TASIMAYI_ALAN_KURYE_CARI_ID = cariId;
                    item.TASIMA_BASLAMA_SAATI = DateTime.Now;

                    sonuc = true;
                }
                using (MELRAVEXEntities _bOrg = new MELRAVEXEntities(BaseRepository.conStr))
                {
                    // A single batch UpdateAll writes just the three courier columns of every
                    // listed header through a fresh context that the using block disposes, so
                    // other columns of the loaded headers are not part of the write.
                    EFBatchOperation.For(_bOrg, _bOrg.TBL_SIPARIS_BASLIK).UpdateAll(siparisler, x => x.ColumnsToUpdate(c => c.TASIMAYA_VEREN_KULLANICI_ID, c => c.TASIMAYI_ALAN_KURYE_CARI_ID, c => c.TASIMA_BASLAMA_SAATI));
                }
                islemSonucu.Sonuc = sonuc ? 1 : 0;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult OpMasaDetayPaketServis()
        {
            try
            {
                List<SiparisVeDetaylariEnt> liste = new List<SiparisVeDetaylariEnt>();
                int cariID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                int personelId = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("olusturan_personel"));
                int siparisID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_id"));

                // The delivery orders hang off the first table whose MASA_TIP_ID is 2; if there is
                // none, masa is null and the masa.ID access below throws, ending in Sonuc 99.
                TBL_MASA masa = new BLL_MASA().GetAll(a => a.MASA_TIP_ID == 2).FirstOrDefault();
                VW_SIPARIS_BASLIK_AKTIF baslik = null;
                // siparis_id -1 opens a new order on that table for the posted staff member and
                // customer before the list is read, so the new order can appear in the returned
                // list.
                if (siparisID == -1)
                {
                    baslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(masa.ID, 2, 1, personelId, cariID, "");
                }
                List<VW_SIPARIS_BASLIK_AKTIF> siparisBasliklar = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masa.ID);

                // Each active header is paired with its active detail lines, one detail query per
                // header.
                foreach (var item in siparisBasliklar)
                {
                    SiparisVeDetaylariEnt ent = new SiparisVeDetaylariEnt();
                    ent.SIPARIS_BASLIK = item;
                    ent.SIPARIS_DETAYLARI = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(item.ID);
                    liste.Add(ent);
                }

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = liste;
                // SonucMesaji carries the ID of the order created in this call, or "-1" when an
                // existing order was used.
                islemSonucu.SonucMesaji = baslik == null ? "-1" : baslik.ID.ToString();
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult CagriDokumuListele()
        {
            try
            {
                // Both bounds are inclusive; a date posted without a time parses to midnight, so
                // calls later on the tarih2 day fall outside the range.
                DateTime tarih1 = DateTime.Parse(System.Web.HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(System.Web.HttpContext.Current.Request.Form.Get("tarih2"));

                // Calls are returned newest first.
                List<VW_CAGRI_GECMISI> cagriDokumListesi = new BLL_VIEW_CAGRI_GECMISI()
                    .GetAll(a => a.TARIH >= tarih1 && a.TARIH <= tarih2)
                    .OrderByDescending(a => a.TARIH)
                    .ToList();
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucObject = cagriDokumListesi;
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpGet]
        public IHttpActionResult KapaliSiparislerPaketServisView()
        {
            try
            {
                // The whole closed-order list is materialised first; the ordering and Take(200)
                // below then keep only the 200 highest IDs.
                List<VW_SIPARIS_BASLIK_KAPALI> paketKapaliSiparisListesi = new BLL_VIEW_SIPARIS_BASLIK_KAPALI().KapaliSiparislerPaketServis().ToList();
                islemSonucu.Sonuc = 1;
                // SonucObject holds a deferred LINQ query over the in-memory list, so the ordering
                // and cut run when the result is serialised, not here.
                islemSonucu.SonucObject = paketKapaliSiparisListesi.OrderByDescending(a => a.ID).Take(200);
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult CagriCevapla()
        {
            try
            {
                int kullaniciId = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("kullanici_id"));
                int cagriID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cagri_id"));
                // Outcome codes: 1 means this user just claimed the call, 2 means someone else had
                // already answered it (their name is in SonucMesaji), and 3 means no call has that
                // ID.
                TBL_CAGRI_GECMISI cagri = new BLL_CAGRI_GECMISI().GetAll(a => a.ID == cagriID).FirstOrDefault();
                if (cagri != null)
                {
                    // Only an explicit false counts as unanswered; the flag is set and the
                    // answering user recorded in one Update.
                    if (cagri.CEVAPLANDI == false)
                    {
                        cagri.CEVAPLANDI = true;
                        cagri.CEVAPLAYAN_KULLANICI_ID = kullaniciId;
                        islemSonucu.Sonuc = 1;
                        new BLL_CAGRI_GECMISI().Update(cagri);
                    }
                    else
                    {
                        if (cagri.CEVAPLAYAN_KULLANICI_ID != null)
                        {
                            islemSonucu.Sonuc = 2;
                            TBL_KULLANICI kullanici = new BLL_KULLANICI().GetAll(a => a.ID == cagri.CEVAPLAYAN_KULLANICI_ID)
                                .FirstOrDefault();
                            if (kullanici != null)
                            {
                                islemSonucu.SonucMesaji = kullanici.ADI_SOYADI;
                            }
                            else
                            {
                                // "---" stands in for the name when the recorded answering user no
                                // longer matches any user row.
                                islemSonucu.SonucMesaji = "---";
                            }

                        }
                    }
                }
                else
                {
                    islemSonucu.Sonuc = 3;
                }

                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult CariAdresKontrol()
        {
            try
            {
                // Sonuc starts at 0 and becomes 1 only if the customer has at least one address.
                islemSonucu.Sonuc = 0;
                int cari_id = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("cari_id"));
                TBL_ADRES adresBilgisi = new BLL_ADRES().GetAll(a => a.CARIKART_ID == cari_id).FirstOrDefault();
                if (adresBilgisi != null)
                {
                    islemSonucu.Sonuc = 1;
                }
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult PaketSiparisBilgileriniGuncelle()
        {
            try
            {
                MELRAVEXEntities _melraVexEntities = new MELRAVEXEntities(BaseRepository.conStr);
                PaketServisOnAciklama onAciklamalar = new PaketServisOnAciklama();
                int siparisBaslikID = -1;
                // Without paket_aciklamalari_json, a default PaketServisOnAciklama is used, so the
                // fields below are still overwritten with its default values.
                if (System.Web.HttpContext.Current.Request.Form.Get("paket_aciklamalari_json") != null)
                {
                    onAciklamalar = Newtonsoft.Json.JsonConvert.DeserializeObject<PaketServisOnAciklama>(System.Web.HttpContext.Current.Request.Form.Get("paket_aciklamalari_json"));
                }
                // Without siparis_baslik_id the ID stays -1, no header matches, and nothing is
                // written.
                if (System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_id") != null)
                {
                    siparisBaslikID = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("siparis_baslik_id"));
                }

                TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisBaslikID).FirstOrDefault();
                if (siparisBaslik != null)
                {
                    // All four delivery fields are replaced together with the update time, and any
                    // part of the JSON that was left out is written as its default value.
                    siparisBaslik.T_ISLEM_TARIHI = DateTime.Now;
                    siparisBaslik.PAKET_ODEME_TIPI = onAciklamalar.odemeTipi;
                    siparisBaslik.SIPARIS_ACIKLAMASI = onAciklamalar.aciklama;
                    siparisBaslik.ADRES_ID = onAciklamalar.adresSecimi;
                    siparisBaslik.PAKET_SIPARIS_TURU = onAciklamalar.paketTuru;
                    new BLL_SIPARIS_BASLIK().Update(siparisBaslik);
                }
                // Sonuc is 1 whether or not a header was found and updated.
                islemSonucu.Sonuc = 1;

                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpGet]
        public IHttpActionResult YS_SiparisBilgisiGetir()
        {
            try
            {
                RestaurantList restaurants = new YemekSepetiEntegrasyon().getRestaurantList();
                if (restaurants != null)
                {
                    // Only the first restaurant in the list is checked; its catalog and category
                    // names select the state query, and the state is read as a string from
                    // SonucObject_1.
                    IslemSonucu durumIslem = new YemekSepetiEntegrasyon()._GetRestaurantState(restaurants.Restaurants[0].CatalogName, restaurants.Restaurants[0].CategoryName);
                    string durum = durumIslem.SonucObject_1.ToString();

                    // Both branches fetch all messages and replace islemSonucu with that result;
                    // when the state is "Kapalı" its Sonuc is overwritten with -1 so the client
                    // can tell the restaurant is closed.
                    if (durum != "Kapalı")
                    {
                        islemSonucu = new YemekSepetiEntegrasyon()._GetAllMessages();
                        Console.WriteLine(durum);
                    }
                    else
                    {
                        islemSonucu = new YemekSepetiEntegrasyon()._GetAllMessages();
                        islemSonucu.Sonuc = -1;
                    }
                }
                // When the restaurant list comes back null, islemSonucu is returned without being
                // changed in this action.
                return Ok(islemSonucu);
            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult YS_SiparisDurumDegistir()
        {
            try
            {
                // order_id is parsed as decimal to match _UpdateOrder, and durum selects the state
                // from the 0 to 5 mapping below.
                decimal order_id = decimal.Parse(System.Web.HttpContext.Current.Request.Form.Get("order_id"));
                int durum = int.Parse(System.Web.HttpContext.Current.Request.Form.Get("durum"));
                // The same description is sent for every state, not only for acceptance.
                string aciklama = "Kabul edildi...";
                // A durum outside 0 to 5 matches none of the branches, so the enum's zero value is
                // sent.
                YS_Entegrasyon.OrderStates state = default(YS_Entegrasyon.OrderStates);
                if (durum == 0)
                {
                    //Kabul Edildi
                    state = YS_Entegrasyon.OrderStates.Accepted;
                }
                if (durum == 1)
                {
                    //Hazır
                    state = YS_Entegrasyon.OrderStates.ReadyByMerchant;
                }
                if (durum == 2)
                {
                    //Red Edildi
                    state = YS_Entegrasyon.OrderStates.CanceledByMerchant;
                }
                if (durum == 3)
                {
                    //Restorandan Çıkan Yemek
                    state = YS_Entegrasyon.OrderStates.DeliveredByMerchant;
                }
                if (durum == 4)
                {
                    //Kurye Yola Çıktı
                    state = YS_Entegrasyon.OrderStates.CourierPickedUp;
                }
                if (durum == 5)
                {
                    //Müşteriye Teslim Edildi
                    state = YS_Entegrasyon.OrderStates.Delivered;
                }
                var state1 = new YemekSepetiEntegrasyon()._UpdateOrder(order_id, state, aciklama);


                // Only SonucObject is set from the integration's reply; Sonuc is not assigned in
                // this action.
                islemSonucu.SonucObject = state1;

                return Ok(islemSonucu);

            }
            catch (Exception Ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = Ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Removes every "+9", "(", ")" and "-" in that order and keeps spaces and other
        /// characters; for example "+90(555)111-2233" becomes "0(555)111-2233" and then
        /// "05551112233", keeping the 0 that followed the +9.
        /// </summary>
        public string TelefonNumarasıBicimlendir(string TEL)
        {

            StringBuilder Tel = new StringBuilder(TEL);

            Tel.Replace("+9", "");
            Tel.Replace("(", "");
            Tel.Replace(")", "");
            Tel.Replace("-", "");
            return Tel.ToString();
        }
    }
}
