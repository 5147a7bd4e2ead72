/*
 * Web API actions for bulk data transfer and for listing caller-ID users. Each POST action reads a
 * JSON array from a named form field, deserializes it into entity rows and writes them to the
 * database. Insert actions first drop rows whose ERP_ID already appears in the list the matching
 * business class returns, then bulk insert the rest through EFBatchOperation. Price actions fill
 * each price's URUN_BIRIM_ID from unit rows, choosing the match rule by ERP_TURU read from the
 * system settings JSON. Each action reports through the shared islemSonucu field, with Sonuc 1 on
 * success and 99 plus the exception on failure, inside an HTTP 200 response.
 */
using EntityFramework.Utilities;
using VELRILOR.Business;
using VELRILOR.Business.Sabit;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Data.Entity;
using System.Net.Http;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        /// <summary>
        /// Loads every row of the caller-ID user view into memory and returns the list as
        /// SonucObject, with no filtering or paging.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CallerIDKullaniciListele()
        {
            try
            {
                var liste = new BLL_VIEW_KULLANICI_CALLERID().GetAll().ToList();

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = liste;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {
                // Failures are still returned through Ok, so clients must check Sonuc rather than
                // the HTTP status; the other actions follow the same pattern.
                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }

        /// <summary>
        /// Replaces the whole TBL_BIRIM table with the posted units, keeping each posted ID instead
        /// of letting the identity column assign new ones.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BirimSenkronizasyon()
        {
            try
            {
                MRCEntities db = new MRCEntities(BaseRepository.conStr);
                var items = HttpContext.Current.Request.Form.Get("birimler_json");
                List<TBL_BIRIM> birimler = JsonConvert.DeserializeObject<List<TBL_BIRIM>>(items);

                // TRUNCATE empties the table and IDENTITY_INSERT ON allows explicit ID values; the
                // delete and all inserts are built into one SQL batch. With an empty list the
                // batch only truncates, leaving the table empty.
                String sql = "TRUNCATE TABLE TBL_BIRIM SET IDENTITY_INSERT TBL_BIRIM ON ";
                foreach (TBL_BIRIM t in birimler)
                {
                    // Single quotes in text values are doubled so each value stays inside its SQL
                    // string literal, e.g. KG'A is written as 'KG''A'; a null ADI or KOD becomes
                    // an empty string.
                    sql += "INSERT INTO TBL_BIRIM (ID,ADI,KOD,BIRIM_SET_ID) VALUES (" + t.ID + ",'" + (t.ADI ?? "").Replace("'", "''") + "','" + (t.KOD ?? "").Replace("'", "''") + "'," + t.BIRIM_SET_ID + ") ";
                }
                sql += "SET IDENTITY_INSERT TBL_BIRIM OFF ";
                // EnsureTransaction runs the batch inside a transaction, so when the command
                // throws, the transaction is not committed and the truncate does not take effect
                // on its own.
                db.Database.ExecuteSqlCommand(TransactionalBehavior.EnsureTransaction, sql);

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = "";
                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {
                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }

        /// <summary>
        /// Bulk inserts new product prices, skipping those whose ERP_ID is already in the list from
        /// LogoErpOlanUrunFiyatlari, and fills URUN_BIRIM_ID before the insert.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluUrunFiyatEkle()
        {
            try
            {
                var items = HttpContext.Current.Request.Form.Get("eklenecek_urun_fiyat_json");
                List<TBL_URUN_FIYAT> urun_fiyatlari = JsonConvert.DeserializeObject<List<TBL_URUN_FIYAT>>(items);

                List<String> varOlanFiyatIDList = new BLL_URUN_FIYAT().LogoErpOlanUrunFiyatlari();
                urun_fiyatlari = urun_fiyatlari.Where(a => !varOlanFiyatIDList.Contains(a.ERP_ID)).ToList();

                List<String> erpIdStokListesi = urun_fiyatlari.Select(a => a.ERP_ID_STOK).ToList();
                // Units are fetched once for all stock codes in the batch, so the loop below
                // matches each price in memory instead of querying per item.
                List<TBL_URUN_BIRIM> urun_birimleri = new BLL_URUN_BIRIM().GetAll(a => erpIdStokListesi.Contains(a.ERP_ID_STOK)).ToList();

                // ERP_TURU stays 1 when no SBT_SISTEM row exists; otherwise the AYAR_JSON of the
                // first row decides it.
                short ERP_TURU = 1;
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem != null)
                {
                    Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(sistem.AYAR_JSON);
                    ERP_TURU = ayarlar.ERP_TURU;
                }

                foreach (var item in urun_fiyatlari)
                {
                    #region Urun Fiyat Birim ID atama
                    var stokErpId = item.ERP_ID_STOK;
                    TBL_URUN_BIRIM findedUrunBirim = null;
                    // With ERP_TURU 2 the price's BIRIM_ID is compared, as text, with the unit's
                    // ERP_ID: stock S1 with BIRIM_ID 5 matches the S1 unit whose ERP_ID is "5".
                    // Any other value compares BIRIM_ID with the unit's BIRIM_ID. A null BIRIM_ID
                    // throws here, so the catch runs before any row is inserted.
                    if (ERP_TURU == 2)
                    {
                        int urunBirimIDErp = item.BIRIM_ID.Value;
                        findedUrunBirim = urun_birimleri.Where(a => a.ERP_ID_STOK == stokErpId && a.ERP_ID == urunBirimIDErp.ToString()).FirstOrDefault();
                    }
                    else
                    {
                        int birimID = item.BIRIM_ID.Value;
                        findedUrunBirim = urun_birimleri.Where(a => a.ERP_ID_STOK == stokErpId && a.BIRIM_ID == birimID).FirstOrDefault();
                    }

                    // When no unit matches, URUN_BIRIM_ID keeps whatever value came in the JSON.
                    if (findedUrunBirim != null)
                    {
                        item.URUN_BIRIM_ID = findedUrunBirim.ID;
                    }
                    #endregion
                }

                MRCEntities db = new MRCEntities(BaseRepository.conStr);
                // The insert runs only after every price has been processed, as one bulk
                // operation.
                EFBatchOperation.For(db, db.TBL_URUN_FIYAT).InsertAll(urun_fiyatlari);

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = "";
                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {
                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }

        /// <summary>
        /// Upserts prices by ERP_ID: server rows with a matching ERP_ID get their price fields
        /// overwritten, and incoming rows with unknown ERP_IDs are inserted after their unit
        /// lookup.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluUrunFiyatGuncelle()
        {
            try
            {
                var items = HttpContext.Current.Request.Form.Get("guncellenecek_urun_fiyat_json");
                List<TBL_URUN_FIYAT> gelen_urun_fiyatlari = JsonConvert.DeserializeObject<List<TBL_URUN_FIYAT>>(items);

                MRCEntities db = new MRCEntities(BaseRepository.conStr);

                var sunucuFiyatlariErpIdList = gelen_urun_fiyatlari.Select(a => a.ERP_ID).ToList();



                // Burada hem gande bulunanlar hem de gönderilmeyenler var onu ayırıp içerde update edip dışarda insert yapıcaz.
                var sunucudakiGuncellenecekFiyatlar = new BLL_URUN_FIYAT().GetAll(a => sunucuFiyatlariErpIdList.Contains(a.ERP_ID)).ToList();

                // Incoming prices whose ERP_ID has no server row go to the insert list; if the
                // payload repeats such an ERP_ID, every copy is inserted.
                List<TBL_URUN_FIYAT> yeniFiyalariEkle = gelen_urun_fiyatlari.Where(a => !sunucudakiGuncellenecekFiyatlar.Select(c => c.ERP_ID).Contains(a.ERP_ID)).ToList();


                foreach (var item in sunucudakiGuncellenecekFiyatlar)
                {
                    // When the payload repeats an ERP_ID, only the first occurrence's values are
                    // copied onto the server row.
                    var itemBulunan = gelen_urun_fiyatlari.Where(a => a.ERP_ID == item.ERP_ID).FirstOrDefault();
                    if (itemBulunan != null)
                    {
                        item.FIYAT = itemBulunan.FIYAT;
                        item.FIYAT_BASLANGIC = itemBulunan.FIYAT_BASLANGIC;
                        item.FIYAT_BITIS = itemBulunan.FIYAT_BITIS;
                        item.CARI_GRUP_KODU = itemBulunan.CARI_GRUP_KODU;
                        item.CARI_KODU = itemBulunan.CARI_KODU;
                        item.DIGER_BIRIMLERE_CEVIRILEBILIR = itemBulunan.DIGER_BIRIMLERE_CEVIRILEBILIR;
                        item.DOVIZ_CINS_ID = itemBulunan.DOVIZ_CINS_ID;
                        item.FIYAT_TIP = itemBulunan.FIYAT_TIP;
                        item.KDV_DAHIL = itemBulunan.KDV_DAHIL;
                        item.KODU = itemBulunan.KODU;
                        item.ONCELIK = itemBulunan.ONCELIK;
                    }
                }


                // Sunucuda guncellenen fiyatlari guncelliyoruz
                EFBatchOperation.For(db, db.TBL_URUN_FIYAT).UpdateAll(sunucudakiGuncellenecekFiyatlar, x => x.ColumnsToUpdate(c => c.FIYAT,
                                                                                                                                    c => c.FIYAT_BASLANGIC,
                                                                                                                                    c => c.FIYAT_BITIS,
                                                                                                                                    c => c.CARI_GRUP_KODU,
                                                                                                                                    c => c.CARI_KODU,
                                                                                                                                    c => c.DIGER_BIRIMLERE_CEVIRILEBILIR,
                                                                                                                                    c => c.DOVIZ_CINS_ID,
                                                                                                                                    c => c.FIYAT_TIP,
                                                                                                                                    c => c.KDV_DAHIL,
                                                                                                                                    c => c.KODU,
                                                                                                                                    c => c.ONCELIK));


                // Runs after the column update and before the inserts below, so it sees the
                // updated rows but not the new ones.
                new BLL_URUN_FIYAT().TopluUrunFiyatGuncelle(99, 2);




                // Sunucuda olmayan urun fiyatlari varsa ekliyoruz
                #region Urun Fiyat Birim ID atama
                List<String> erpIdStokListesi = yeniFiyalariEkle.Select(a => a.ERP_ID_STOK).ToList();
                // Same unit lookup as in TopluUrunFiyatEkle, applied only to the new prices; a
                // null BIRIM_ID throws here after the updates and the call above have already run.
                List<TBL_URUN_BIRIM> urun_birimleri = new BLL_URUN_BIRIM().GetAll(a => erpIdStokListesi.Contains(a.ERP_ID_STOK)).ToList();

                short ERP_TURU = 1;
                SBT_SISTEM sistem = new BLL_SISTEM().GetAll().FirstOrDefault();
                if (sistem != null)
                {
                    Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(sistem.AYAR_JSON);
                    ERP_TURU = ayarlar.ERP_TURU;
                }

                foreach (var item in yeniFiyalariEkle)
                {
                    var stokErpId = item.ERP_ID_STOK;
                    TBL_URUN_BIRIM findedUrunBirim = null;
                    if (ERP_TURU == 2)
                    {
                        int urunBirimIDErp = item.BIRIM_ID.Value;
                        findedUrunBirim = urun_birimleri.Where(a => a.ERP_ID_STOK == stokErpId && a.ERP_ID == urunBirimIDErp.ToString()).FirstOrDefault();
                    }
                    else
                    {
                        int birimID = item.BIRIM_ID.Value;
                        findedUrunBirim = urun_birimleri.Where(a => a.ERP_ID_STOK == stokErpId && a.BIRIM_ID == birimID).FirstOrDefault();
                    }

                    if (findedUrunBirim != null)
                    {
                        item.URUN_BIRIM_ID = findedUrunBirim.ID;
                    }
                }
                #endregion

                EFBatchOperation.For(db, db.TBL_URUN_FIYAT).InsertAll(yeniFiyalariEkle);

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = "";
                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {

                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }


        /// <summary>
        /// Bulk inserts customer cards whose ERP_ID is not in the list from LogoErpOlanMusteriler,
        /// then adds addresses for those same filtered cards.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluCariEkle()
        {
            try
            {
                var items = HttpContext.Current.Request.Form.Get("eklenecek_cari_json");
                List<TBL_CARI_KART> cari_kartlari = JsonConvert.DeserializeObject<List<TBL_CARI_KART>>(items);

                var varOlanCariKartIDList = new BLL_CARI_KART().LogoErpOlanMusteriler(); //Logo ERP Cari kontrolu.
                cari_kartlari = cari_kartlari.Where(a => !varOlanCariKartIDList.Contains(a.ERP_ID)).ToList();

                MRCEntities db = new MRCEntities(BaseRepository.conStr);
                EFBatchOperation.For(db, db.TBL_CARI_KART).InsertAll(cari_kartlari);

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = "";

                // The address step runs after Sonuc is set to 1; if it throws, the catch
                // overwrites Sonuc with 99 although the cards were already inserted.
                new BLL_CARI_KART().CariAdreslerEkle(cari_kartlari);


                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {
                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }

        /// <summary>
        /// Loads the server cards whose ERP_ID matches any posted card and passes both lists to
        /// CariGuncelle, which matches them and writes the changes.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluCariGuncelle()
        {
            try
            {
                var items = HttpContext.Current.Request.Form.Get("guncellenecek_cari_json");
                List<TBL_CARI_KART> urunler = JsonConvert.DeserializeObject<List<TBL_CARI_KART>>(items);

                List<String> erpID_List = urunler.Select(a => a.ERP_ID).ToList();

                List<TBL_CARI_KART> dbUrunler = new BLL_CARI_KART().GetAll(a => erpID_List.Contains(a.ERP_ID)).ToList();

                new BLL_CARI_KART().CariGuncelle(urunler, dbUrunler);

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = "";
                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {
                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }

        /// <summary>
        /// Bulk inserts stock cards whose ERP_ID is not yet in the list from LogoErpOlanUrunler;
        /// unlike the customer action there is no follow-up step.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TopluStokEkle()
        {
            try
            {
                var items = HttpContext.Current.Request.Form.Get("eklenecek_stok_json");
                List<TBL_URUN> urunler = JsonConvert.DeserializeObject<List<TBL_URUN>>(items);

                var varOlanStokKartIDList = new BLL_URUN().LogoErpOlanUrunler();
                urunler = urunler.Where(a => !varOlanStokKartIDList.Contains(a.ERP_ID)).ToList();

                MRCEntities db = new MRCEntities(BaseRepository.conStr);
                EFBatchOperation.For(db, db.TBL_URUN).InsertAll(urunler);

                this.islemSonucu.Sonuc = 1;
                this.islemSonucu.SonucObject = "";
                return Ok<IslemSonucu>(this.islemSonucu);
            }
            catch (Exception ex)
            {
                this.islemSonucu.Sonuc = 99;
                this.islemSonucu.Exception = ex;
                return Ok<IslemSonucu>(this.islemSonucu);
            }
        }
    }
}
