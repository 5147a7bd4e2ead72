using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;

namespace IXVERIO.Servis
{
    /// <summary>
    /// Tüm STOK ve CARİ eşitlemesi için kullanılacak
    /// service class.
    /// </summary>
    public partial class MELRAVEX_SERVIS : Page
    {
        /// <summary>
        /// Reads a JSON list of cari cards from the form field "guncellenecek_cari_json" and
        /// updates the rows that match by ERP_ID. Only the ten fields copied below are changed. The
        /// reply is Sonuc 1 on success. Any exception gives Sonuc 99 with the exception serialized
        /// into the reply.
        /// </summary>
        [System.Web.Services.WebMethod()]
        [System.Web.Script.Services.ScriptMethod(
            UseHttpGet = true,
            ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluCariGuncelle()
        {
            try
            {
                IslemSonucu _sonuc = new IslemSonucu();
                // If the form field is missing, DeserializeObject throws. If the JSON is null, the
                // Select below throws. Either way the reply is 99.
                List<TBL_CARI_KART> _guncecakCariList = JsonConvert.DeserializeObject<List<TBL_CARI_KART>>(Request.Form.Get("guncellenecek_cari_json"));

                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);

                //guncellenecek carilerin firebird cari erp_id si
                List<string> erpID_List = _guncecakCariList.Select(a => a.ERP_ID).ToList();

                //erp_id leri gönderdiğimiz cari kartlar
                List<TBL_CARI_KART> _cariListG = new BLL_CARI_KART()
                    .GetAll(a => erpID_List.Contains(a.ERP_ID))
                    .ToList();

                // Only cards that already exist are touched. Incoming items whose ERP_ID has no
                // row are dropped without notice, and nothing is inserted.
                foreach (var _cari in _cariListG)
                {
                    // If the same ERP_ID is sent twice, the first item in the list wins. If
                    // several stored rows share one ERP_ID, they all get the same values.
                    TBL_CARI_KART _cariS = _guncecakCariList
                        .Where(a => a.ERP_ID == _cari.ERP_ID)
                        .FirstOrDefault();

                    if (_cariS != null)
                    {
                        _cari.ADRES = _cariS.ADRES;
                        _cari.CARI_KOD = _cariS.CARI_KOD;
                        _cari.E_POSTA = _cariS.E_POSTA;
                        _cari.TC_KIMLIK_NO = _cariS.TC_KIMLIK_NO;
                        _cari.TELEFON = _cariS.TELEFON;
                        _cari.TELEFON2 = _cariS.TELEFON2;
                        _cari.UNVAN = _cariS.UNVAN;
                        _cari.VERGI_DAIRESI = _cariS.VERGI_DAIRESI;
                        _cari.VERGI_NO = _cariS.VERGI_NO;
                        _cari.YETKILI_KISI = _cariS.YETKILI_KISI;
                    }
                }

                // Only the columns listed here reach the database. A field copied in the loop
                // above but missing from this list is not saved, so the two lists must stay in
                // step.
                EntityFramework.Utilities.EFBatchOperation
                                         .For(context, context.TBL_CARI_KART)
                                         .UpdateAll(_cariListG, x => x.ColumnsToUpdate(
                    c => c.ADRES,
                    c => c.CARI_KOD,
                    c => c.E_POSTA,
                    c => c.TC_KIMLIK_NO,
                    c => c.TELEFON,
                    c => c.TELEFON2,
                    c => c.UNVAN,
                    c => c.VERGI_DAIRESI,
                    c => c.VERGI_NO,
                    c => c.YETKILI_KISI
                ));
                
                _sonuc.Sonuc = 1;
                _sonuc.SonucObject = "";

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                // The reply carries the whole exception object, not just its message.
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Inserts every posted stock item as sent. There is no ERP_ID lookup, so posting the same
        /// item twice inserts it twice unless the table refuses it.
        /// </summary>
        [System.Web.Services.WebMethod()]
        [System.Web.Script.Services.ScriptMethod(
            UseHttpGet = true,
            ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluStokEkle()
        {
            try
            {
                IslemSonucu _sonuc = new IslemSonucu();
                List<TBL_URUN> _eklenecekStokList = JsonConvert.DeserializeObject<List<TBL_URUN>>(Request.Form.Get("eklenecek_stok_json"));
                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);
                EntityFramework.Utilities.EFBatchOperation
                                     .For(context, context.TBL_URUN)
                                     .InsertAll(_eklenecekStokList);

                _sonuc.Sonuc = 1;
                _sonuc.SonucObject = "";

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Same pattern as TopluCariGuncelle. It matches TBL_URUN rows by ERP_ID and writes only
        /// ADI, KODU and KDV__SATIS.
        /// </summary>
        [System.Web.Services.WebMethod()]
        [System.Web.Script.Services.ScriptMethod(
            UseHttpGet = true,
            ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluStokGuncelle()
        {
            try
            {
                IslemSonucu _sonuc = new IslemSonucu();
                List<TBL_URUN> _guncecakStokList = JsonConvert.DeserializeObject<List<TBL_URUN>>(Request.Form.Get("guncellenecek_stok_json"));

                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);

                //guncellenecek stoklarin firebird stok erp_id si
                List<string> stokKartiErpIDList = _guncecakStokList.Select(a => a.ERP_ID).ToList();

                //erp_id leri gönderdiğimiz stok alanına sahip silseller
                List<TBL_URUN> _stokListG = new BLL_URUN()
                    .GetAll(a => stokKartiErpIDList.Contains(a.ERP_ID))
                    .ToList();

                foreach (var _urun in _stokListG)
                {
                    TBL_URUN _urunS = _guncecakStokList
                        .Where(a => a.ERP_ID == _urun.ERP_ID)
                        .FirstOrDefault();

                    if (_urunS != null)
                    {
                        _urun.ADI = _urunS.ADI;
                        _urun.KODU = _urunS.KODU;
                        _urun.KDV__SATIS = _urunS.KDV__SATIS;
                    }
                }

                EntityFramework.Utilities.EFBatchOperation
                                        .For(context, context.TBL_URUN)
                                        .UpdateAll(_stokListG, x => x.ColumnsToUpdate(
                    c => c.ADI,
                    c => c.KODU,
                    c => c.KDV__SATIS
                ));

                _sonuc.Sonuc = 1;
                _sonuc.SonucObject = "";

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Inserts units and fills each URUN_ID from the stock whose ERP_ID equals the unit's
        /// ERP_ID_STOK. The stocks must already be stored, for example by TopluStokEkle, before
        /// their units are sent.
        /// </summary>
        [System.Web.Services.WebMethod()]
        [System.Web.Script.Services.ScriptMethod(
            UseHttpGet = true,
            ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluUrunBirimEkle()
        {
            try
            {
                IslemSonucu _sonuc = new IslemSonucu();
                List<TBL_URUN_BIRIM> _eklenecekUrunBirimList = JsonConvert.DeserializeObject<List<TBL_URUN_BIRIM>>(Request.Form.Get("eklenecek_urun_birim_json"));

                //stok yapısının ERP_ID ine eş düşen HUB_STOK_ID yi bul.
                List<string> erpIdStokListesi = _eklenecekUrunBirimList.Select(a => a.ERP_ID_STOK).ToList();

                List<TBL_URUN> _stokLitesi = new BLL_URUN()
                    .GetAll(a => erpIdStokListesi.Contains(a.ERP_ID))
                    .ToList();

                //urun birimlerin ID lerini dolduruyoruz
                foreach (var _eklenecekUrunBirim in _eklenecekUrunBirimList)
                {
                    TBL_URUN _stok = _stokLitesi
                        .Where(a => a.ERP_ID == _eklenecekUrunBirim.ERP_ID_STOK)
                        .FirstOrDefault();

                    // A unit with no matching stock is still inserted, with URUN_ID left as it
                    // came in the JSON.
                    if (_stok != null)
                    {
                        _eklenecekUrunBirim.URUN_ID = _stok.ID;
                    }
                }

                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);
                EntityFramework.Utilities.EFBatchOperation
                                     .For(context, context.TBL_URUN_BIRIM)
                                     .InsertAll(_eklenecekUrunBirimList);

                _sonuc.Sonuc = 1;
                _sonuc.SonucObject = "";

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Matches stored units by their own ERP_ID and writes four columns. URUN_ID is not
        /// recomputed here, so changing ERP_ID_STOK leaves the stored URUN_ID as it was.
        /// </summary>
        [System.Web.Services.WebMethod()]
        [System.Web.Script.Services.ScriptMethod(
           UseHttpGet = true,
           ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluUrunBirimGuncelle()
        {
            try
            {
                IslemSonucu _sonuc = new IslemSonucu();
                List<TBL_URUN_BIRIM> _guncelenecekUrunBirimList = JsonConvert.DeserializeObject<List<TBL_URUN_BIRIM>>(Request.Form.Get("guncellenecek_urun_birim_json"));

                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);

                //guncellenecek birimlerin firebird birim erp_id si
                List<string> stokBirimleriErpIdList = _guncelenecekUrunBirimList.Select(a => a.ERP_ID).ToList();

                //erp_id leri gönderdiğimiz birim alanına sahip silseller
                List<TBL_URUN_BIRIM> _birimListG = new BLL_URUN_BIRIM()
                    .GetAll(a => stokBirimleriErpIdList.Contains(a.ERP_ID))
                    .ToList();

                foreach (var _urunBirim in _birimListG)
                {
                    TBL_URUN_BIRIM _urunBirimS = _guncelenecekUrunBirimList
                        .Where(a => a.ERP_ID == _urunBirim.ERP_ID)
                        .FirstOrDefault();

                    if (_urunBirimS != null)
                    {
                        _urunBirim.ANA_BIRIM_DEGER = _urunBirimS.ANA_BIRIM_DEGER;
                        _urunBirim.BIRIM_DEGER = _urunBirimS.BIRIM_DEGER;
                        _urunBirim.ERP_ID_STOK = _urunBirimS.ERP_ID_STOK;
                        _urunBirim.BIRIM_BARKOD = _urunBirimS.BIRIM_BARKOD;
                    }
                }

                EntityFramework.Utilities.EFBatchOperation
                                     .For(context, context.TBL_URUN_BIRIM)
                                         .UpdateAll(_birimListG, x => x.ColumnsToUpdate(
                    c => c.ANA_BIRIM_DEGER,
                    c => c.BIRIM_DEGER,
                    c => c.BIRIM_BARKOD,
                    c => c.ERP_ID_STOK
                ));

                _sonuc.Sonuc = 1;
                _sonuc.SonucObject = "";

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
        }

        /// <summary>
        /// Inserts prices and fills URUN_BIRIM_ID from the unit whose ERP_ID_STOK and BIRIM_ID both
        /// equal the price's. The units must be stored first, for example by TopluUrunBirimEkle.
        /// </summary>
        [System.Web.Services.WebMethod()]
        [System.Web.Script.Services.ScriptMethod(
            UseHttpGet = true,
            ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void TopluUrunFiyatEkle()
        {
            try
            {
                IslemSonucu _sonuc = new IslemSonucu();
                List<TBL_URUN_FIYAT> _eklenecekUrunFiyatList = JsonConvert.DeserializeObject<List<TBL_URUN_FIYAT>>(Request.Form.Get("eklenecek_urun_fiyat_json"));

                //firebird ERP_ID.si fiyat göndereceğimiz stok birimlerini çekelim.
                List<string> erpIdStokListesi = _eklenecekUrunFiyatList.Select(a => a.ERP_ID_STOK).ToList();

                List<TBL_URUN_BIRIM> _urunBirimListesi = new BLL_URUN_BIRIM()
                    .GetAll(a => erpIdStokListesi.Contains(a.ERP_ID_STOK))
                    .ToList();

                //fiyat verilerinde URUN_BIRIM_ID alanı boş geldiği için onu tamamlayalım
                foreach (var eklenecekfiyat in _eklenecekUrunFiyatList)
                {
                    string erpIdStok = eklenecekfiyat.ERP_ID_STOK;
                    // A price without BIRIM_ID makes .Value throw. Because the insert comes after
                    // this loop, nothing from the batch is inserted and the reply is 99.
                    int birimID = eklenecekfiyat.BIRIM_ID.Value;

                    TBL_URUN_BIRIM _urunBirimi = _urunBirimListesi
                        .Where(a => a.ERP_ID_STOK == erpIdStok && a.BIRIM_ID == birimID)
                        .FirstOrDefault();

                    // If no unit matches, URUN_BIRIM_ID keeps the value sent in the JSON and the
                    // price is still inserted.
                    if (_urunBirimi != null)
                    {
                        eklenecekfiyat.URUN_BIRIM_ID = _urunBirimi.ID;
                    }
                }

                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);
                EntityFramework.Utilities.EFBatchOperation
                                     .For(context, context.TBL_URUN_FIYAT)
                                     .InsertAll(_eklenecekUrunFiyatList);

                _sonuc.Sonuc = 1;
                _sonuc.SonucObject = "";

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                IslemSonucu _sonuc = new IslemSonucu();
                _sonuc.Sonuc = 99;
                _sonuc.Exception = ex;

                Response.Write(JsonConvert.SerializeObject(_sonuc, Formatting.Indented));
            }
        }
    }
}
