/*
 * Turns delivery-platform orders posted as JSON into local customer, address, order and message
 * records, rejects such orders, and stores address and courier coordinates. Accepting an order
 * runs in a fixed sequence. It finds or creates the customer card, then finds or creates its
 * type-4 address, then checks that every product maps to a local product. Only then does it save
 * the order header, the raw message rows and the detail lines, acknowledge the platform message
 * and report the order as accepted. Rejecting acknowledges the message and sends a reason text.
 * Each action fills the shared islemSonucu object and returns it with HTTP 200, using Sonuc 99
 * plus the exception for any failure.
 */
using VELRILOR.Business;
using VELRILOR.Business.YemekSepeti;
using VELRILOR.YS_Entegrasyon;
using DRANOREL;
using DRANOREL.Entity;
using TELVILIN.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers.PaketServis
{
    public partial class PaketServisController : ApiController
    {
        /// <summary>
        /// Reads form fields order_json and kullanici_id. A missing order_json makes
        /// DeserializeObject throw and a non-numeric kullanici_id makes int.Parse throw, so either
        /// ends as Sonuc 99 before anything is saved. Sonuc is 1 after acceptance, 4 with the
        /// unmatched products when any product lacks a mapping, and 3 when the JSON deserializes to
        /// null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ys_siparisOnayla()
        {
            try
            {
                YS_ORDER order = JsonConvert.DeserializeObject<YS_ORDER>(HttpContext.Current.Request.Form.Get("order_json"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                if (order != null)
                {
                    int carikartID;
                    string customerID = order.CustomerId;
                    // The card is looked up by the platform customer id. Exactly one match updates
                    // that card, while zero or several matches fall to the else branch and create
                    // a new card.
                    List<TBL_CARI_KART> cariKart = (new VELRILOR.Business.BLL_CARI_KART()).GetAll(a => a.YS_COSTUMER_ID == customerID).ToList();
                    if (cariKart.Count == 1)
                    {
                        carikartID = cariKart[0].ID;
                        // Any exception while syncing name or phones is swallowed by the empty
                        // catch, and the order continues with the card id already taken. For
                        // example, a null CustomerPhone that differs from the stored phone throws
                        // at Replace, and the card keeps its old values.
                        try
                        {
                            if (cariKart[0].UNVAN != order.CustomerName || cariKart[0].TELEFON != order.CustomerPhone || cariKart[0].TELEFON2 != order.CustomerPhone2)
                            {
                                string tel1 = "";
                                string tel2 = "";

                                if (cariKart[0].UNVAN != order.CustomerName)
                                {
                                    cariKart[0].UNVAN = order.CustomerName;
                                }
                                if (cariKart[0].TELEFON != order.CustomerPhone)
                                {
                                    // Strips parentheses and spaces and prefixes a zero, so "(555)
                                    // 000 00 00" is stored as "05550000000". The second phone
                                    // below is normalized the same way.
                                    tel1 = order.CustomerPhone.Replace("(", "");
                                    tel1 = tel1.Replace(")", "");
                                    tel1 = tel1.Replace(" ", "");

                                    cariKart[0].TELEFON = "0" + tel1;
                                }
                                if (cariKart[0].TELEFON2 != order.CustomerPhone2)
                                {
                                    tel2 = order.CustomerPhone2.Replace("(", "");
                                    tel2 = tel2.Replace(")", "");
                                    tel2 = tel2.Replace(" ", "");
                                    cariKart[0].TELEFON2 = "0" + tel2;
                                }

                                (new VELRILOR.Business.BLL_CARI_KART()).Update(cariKart[0]);
                            }
                        }
                        catch (Exception _)
                        {
                        }
                    }
                    else
                    {
                        // The new card is keyed by the platform customer id, with CARI_KOD set to
                        // "YS-" plus that id and CARI_TIP 1. The customer name fills both UNVAN
                        // and YETKILI_KISI.
                        TBL_CARI_KART yeni_YsCari = new TBL_CARI_KART();
                        yeni_YsCari.YS_COSTUMER_ID = order.CustomerId;
                        yeni_YsCari.UNVAN = order.CustomerName;
                        yeni_YsCari.YETKILI_KISI = order.CustomerName;
                        string tel1 = "";
                        string tel2 = "";
                        // A null or empty phone is stored as "---" instead of a normalized number.
                        // The second phone is handled the same way below.
                        if (order.CustomerPhone != null && order.CustomerPhone != string.Empty)
                        {
                            tel1 = order.CustomerPhone.Replace("(", "");
                            tel1 = tel1.Replace(")", "");
                            tel1 = tel1.Replace(" ", "");

                            yeni_YsCari.TELEFON = "0" + tel1;
                        }
                        else
                        {
                            yeni_YsCari.TELEFON = "---";
                        }

                        if (order.CustomerPhone2 != null && order.CustomerPhone2 != string.Empty)
                        {
                            yeni_YsCari.TELEFON2 = tel2;
                            tel2 = order.CustomerPhone2.Replace("(", "");
                            tel2 = tel2.Replace(")", "");
                            tel2 = tel2.Replace(" ", "");
                            yeni_YsCari.TELEFON2 = "0" + tel2;
                        }
                        else
                        {
                            yeni_YsCari.TELEFON2 = "---";
                        }
                        // The address text is Address, Region and City joined by single spaces.
                        // The address rows written below use the same joining, so card and address
                        // text match.
                        yeni_YsCari.ADRES = order.Address + " " + order.Region + " " + order.City;
                        yeni_YsCari.TARIF = order.AddressDescription;
                        yeni_YsCari.AKTIF = true;
                        yeni_YsCari.CARI_KOD = "YS-" + order.CustomerId;
                        yeni_YsCari.CARI_TIP = 1;
                        (new VELRILOR.Business.BLL_CARI_KART()).Add(yeni_YsCari);
                        // carikartID is read from the entity after Add. It serves as the key that
                        // links the address, header and detail rows to this card.
                        carikartID = yeni_YsCari.ID;
                    }
                    int adresID = -1;
                    // Only the card's addresses with ADRES_TIPI 4 are considered. 4 is the type
                    // this method gives every address it creates from an order.
                    List<TBL_ADRES> cariAdres = (new VELRILOR.Business.BLL_ADRES()).GetAll(a => a.CARIKART_ID == carikartID && a.ADRES_TIPI == 4).ToList();
                    // A card with no type-4 address at all gets one built from the order, and its
                    // ID becomes adresID.
                    if (cariAdres.Count == 0)
                    {
                        TBL_ADRES yeni_adres = new TBL_ADRES();
                        yeni_adres.YS_ADRES_ID = order.AddressId;
                        yeni_adres.ADRES = order.Address + " " + order.Region + " " + order.City;
                        yeni_adres.ADRES_TIPI = 4;
                        yeni_adres.ADRES_TARIFI = order.AddressDescription;
                        yeni_adres.CARIKART_ID = carikartID;
                        yeni_adres.ADRES_TANIMI = "Yemeksepeti Adresi";
                        (new VELRILOR.Business.BLL_ADRES()).Add(yeni_adres);
                        adresID = yeni_adres.ID;
                    }
                    else
                    {
                        // Each type-4 row whose YS_ADRES_ID equals the order's address id is
                        // refreshed with the current text and description. If several rows match,
                        // adresID ends as the last one updated.
                        foreach (var item in cariAdres)
                        {
                            if (item.YS_ADRES_ID == order.AddressId)
                            {
                                item.ADRES = order.Address + " " + order.Region + " " + order.City;
                                item.ADRES_TARIFI = order.AddressDescription;
                                item.ADRES_TANIMI = "Yemeksepeti Adresi";
                                (new VELRILOR.Business.BLL_ADRES()).Update(item);
                                adresID = item.ID;
                            }
                        }
                    }
                    // A value still at -1 means the card had type-4 addresses but none with this
                    // platform address id. A new row is then added, so the header below always
                    // receives an address id from a row written in this request.
                    if (adresID == -1)
                    {
                        TBL_ADRES yeni_adres = new TBL_ADRES();
                        yeni_adres.YS_ADRES_ID = order.AddressId;
                        yeni_adres.ADRES = order.Address + " " + order.Region + " " + order.City;
                        yeni_adres.ADRES_TIPI = 4;
                        yeni_adres.ADRES_TARIFI = order.AddressDescription;
                        yeni_adres.CARIKART_ID = carikartID;
                        yeni_adres.ADRES_TANIMI = "Yemeksepeti Adresi";
                        (new VELRILOR.Business.BLL_ADRES()).Add(yeni_adres);
                        adresID = yeni_adres.ID;
                    }

                    // urunEslestirmeTamam becomes true as soon as one product has no local
                    // mapping. Every unmapped product is collected for the response. In that case
                    // no order rows are written, although the card and address changes above are
                    // already saved.
                    bool urunEslestirmeTamam = false;
                    List<YS_PRODUCT> EslestirmesiolmayanUrunler = new List<YS_PRODUCT>();
                    var products = order.Product;
                    foreach (YS_PRODUCT prod in products)
                    {
                        // A product maps when exactly one view row carries its platform id with
                        // BOLGE_ID -99 and FIYAT_TIP 2. Two or more such rows make SingleOrDefault
                        // throw, which ends the request as Sonuc 99.
                        VW_URUN_BOLGE_BOLUM urun = (new VELRILOR.View.BLL_VIEW_URUN_BOLGE_BOLUM()).GetAll(a => a.YS_URUN_ID == prod.Id && a.BOLGE_ID == -99 && a.FIYAT_TIP == 2).SingleOrDefault();
                        if (urun == null)
                        {
                            urunEslestirmeTamam = true;
                            EslestirmesiolmayanUrunler.Add(prod);
                        }
                    }
                    if (!urunEslestirmeTamam)
                    {
                        // order.Id is parsed to decimal to compare with YS_ORDER_ID. An existing
                        // header means the order was saved before, so no rows are added again, but
                        // the acknowledgement and acceptance below are still sent.
                        decimal kaydedilecekOrderID = decimal.Parse(order.Id);
                        TBL_SIPARIS_BASLIK siparis_id = (new VELRILOR.Business.BLL_SIPARIS_BASLIK()).GetAll(a => a.YS_ORDER_ID == kaydedilecekOrderID).FirstOrDefault();
                        if (siparis_id == null)
                        {
                            // Reads the single day-operations row to take GUN_TARIHI. No row
                            // leaves sonGunIslemi null, so the GUN_TARIHI assignment throws.
                            // Several rows make SingleOrDefault throw. Both cases end as Sonuc 99
                            // before the header is added.
                            TBL_GUN_ISLEMLERI sonGunIslemi = (new VELRILOR.Business.BLL_GUN_ISLEMLERI()).GetAll().SingleOrDefault();
                            TBL_SIPARIS_BASLIK siparis = new TBL_SIPARIS_BASLIK();
                            siparis.ACILIS_SAATI = DateTime.Now;
                            siparis.AKTIF = true;
                            siparis.BASLATAN_PERSONEL_ID = kullaniciID;
                            siparis.CARI_ID = carikartID;
                            siparis.SIPARIS_SAHIBI_CARI_ID = carikartID;
                            siparis.GUN_TARIHI = sonGunIslemi.GUN_TARIHI;
                            siparis.KAYNAK_REF = -99; //Yemeksepeti entegrasyonu için sabit değer 
                            siparis.KISI_SAYISI = 1;
                            siparis.SIPARIS_DURUM_ID = 1;
                            siparis.SIPARIS_TIP = 2;  //Yemeksepeti entegrasyonu için sabit değer 2 Paket Servis
                            siparis.T_ISLEM_TARIHI = DateTime.Now;
                            siparis.YS_ORDER_ID = decimal.Parse(order.Id);
                            siparis.ADRES_ID = adresID;
                            siparis.SIPARIS_SAHIBI = "YS-" + order.CustomerName;
                            // Platform payment ids 4, 23 and 28 map to 4, id 6 maps to 2 and id 1
                            // maps to 1. Any other id leaves PAKET_ODEME_TIPI at the value a new
                            // entity starts with.
                            if (order.PaymentMethodId == "4" || order.PaymentMethodId == "23" || order.PaymentMethodId == "28")
                            {
                                //kredi karti
                                siparis.PAKET_ODEME_TIPI = 4;
                            }
                            if (order.PaymentMethodId == "6")
                            {
                                //nakit
                                siparis.PAKET_ODEME_TIPI = 2;
                            }
                            if (order.PaymentMethodId == "1")
                            {
                                //cepten odeme
                                siparis.PAKET_ODEME_TIPI = 1;
                            }
                            siparis.SIPARIS_ACIKLAMASI = order.OrderNote;

                            (new VELRILOR.Business.BLL_SIPARIS_BASLIK()).Add(siparis);

                            ///ysmessagesorder kaydet
                            TBL_YS_MESSAGES_ORDER tblmesajsiparis = new TBL_YS_MESSAGES_ORDER();
                            // Copies the raw platform order into the message table. It is linked
                            // to the header through siparis.ID, read after the header Add, and is
                            // marked as successfully processed.
                            tblmesajsiparis.Address = order.Address;
                            tblmesajsiparis.AddressDescription = order.AddressDescription;
                            tblmesajsiparis.AddressId = order.AddressId;
                            tblmesajsiparis.AKTIF = true;
                            tblmesajsiparis.ChangeInTotal = order.ChangeInTotal;
                            tblmesajsiparis.City = order.City;
                            tblmesajsiparis.Currency = order.Currency;
                            tblmesajsiparis.CustomerId = order.CustomerId;
                            tblmesajsiparis.CustomerName = order.CustomerName;
                            tblmesajsiparis.CustomerPhone = order.CustomerPhone;
                            tblmesajsiparis.CustomerPhone2 = order.CustomerPhone2;
                            tblmesajsiparis.CustomerType = order.CustomerType;
                            tblmesajsiparis.DeliveryTime = order.DeliveryTime;
                            tblmesajsiparis.Id = order.Id;
                            tblmesajsiparis.MessageId = order.MessageId;
                            tblmesajsiparis.MessageSuccesfull = true;
                            tblmesajsiparis.OrderNote = order.OrderNote;
                            tblmesajsiparis.OrderTotal = order.OrderTotal;
                            tblmesajsiparis.Organization = order.Organization;
                            tblmesajsiparis.PaymentMethodId = order.PaymentMethodId;
                            tblmesajsiparis.PaymentNote = order.PaymentNote;
                            tblmesajsiparis.PromoCode = order.PromoCode;
                            tblmesajsiparis.Region = order.Region;
                            tblmesajsiparis.RestaurantCatalog = order.RestaurantCatalog;
                            tblmesajsiparis.RestaurantCategory = order.RestaurantCategory;
                            tblmesajsiparis.RestaurantName = order.RestaurantName;
                            tblmesajsiparis.SIPARIS_BASLIK_ID = siparis.ID;
                            tblmesajsiparis.T_ISLEMI_YAPAN_KULLANICI_ID = kullaniciID;
                            tblmesajsiparis.T_ISLEM_TARIHI = DateTime.Now;
                            tblmesajsiparis.City = order.City;
                            (new VELRILOR.Business.YemekSepeti.BLL_YS_MESSAGES_ORDER()).Add(tblmesajsiparis);

                            // Each product becomes a message row linked to the order message by
                            // its PK_ID. Each of that product's options becomes a row linked to
                            // the product row's PK_ID. The order message must therefore be added
                            // before its products, and each product before its options.
                            if (order.Product.Count > 0)
                            {
                                foreach (YS_PRODUCT item in order.Product)
                                {
                                    TBL_YS_MESSAGES_PRODUCT tblmesajurun = new TBL_YS_MESSAGES_PRODUCT();
                                    tblmesajurun.AKTIF = true;
                                    tblmesajurun.Id = item.Id;
                                    tblmesajurun.ListPrice = item.ListPrice;
                                    tblmesajurun.Name = item.Name;
                                    tblmesajurun.OptionIds = item.OptionIds;
                                    tblmesajurun.Options = item.Options;
                                    tblmesajurun.OrderIndex = item.OrderIndex;
                                    tblmesajurun.ParentIndex = item.ParentIndex;
                                    tblmesajurun.Price = item.Price;
                                    tblmesajurun.ProductOptionId = item.ProductOptionId;
                                    tblmesajurun.PromoParentIndex = item.PromoParentIndex;
                                    tblmesajurun.Quantity = item.Quantity;
                                    tblmesajurun.T_ISLEMI_YAPAN_KULLANICI_ID = kullaniciID;
                                    tblmesajurun.T_ISLEM_TARIHI = DateTime.Now;
                                    tblmesajurun.YS_ORDER_ID = tblmesajsiparis.PK_ID;

                                    (new VELRILOR.Business.YemekSepeti.BLL_YS_MESSAGES_PRODUCT()).Add(tblmesajurun);

                                    // An option row's ProductOrderId takes the product's
                                    // ProductOptionId, while its YS_PRODUCT_ID takes the saved
                                    // product row key.
                                    if (item.Option.Count > 0)
                                    {
                                        foreach (YS_OPTION option in item.Option)
                                        {
                                            TBL_YS_MESSAGES_OPTION tblmesajoption = new TBL_YS_MESSAGES_OPTION();
                                            tblmesajoption.AKTIF = true;
                                            tblmesajoption.Id = option.Id;
                                            tblmesajoption.Name = option.Name;
                                            tblmesajoption.ProductOrderId = tblmesajurun.ProductOptionId;
                                            tblmesajoption.T_ISLEMI_YAPAN_KULLANICI_ID = kullaniciID;
                                            tblmesajoption.T_ISLEM_TARIHI = DateTime.Now;
                                            tblmesajoption.YS_PRODUCT_ID = tblmesajurun.PK_ID;
                                            (new VELRILOR.Business.YemekSepeti.BLL_YS_MESSAGES_OPTION()).Add(tblmesajoption);
                                        }
                                    }
                                }
                            }

                            // Detail lines repeat the mapping lookup, and unmapped products are
                            // skipped. The local product supplies the unit values, region and
                            // section. Price and quantity come from the platform order, so two of
                            // an item priced 45.00 give MIKTAR 2 and BIRIM_FIYAT 45.00.
                            foreach (YS_PRODUCT prod in products)
                            {
                                VW_URUN_BOLGE_BOLUM urun = (new VELRILOR.View.BLL_VIEW_URUN_BOLGE_BOLUM()).GetAll(a => a.YS_URUN_ID == prod.Id && a.BOLGE_ID == -99 && a.FIYAT_TIP == 2).SingleOrDefault();
                                if (urun != null)
                                {
                                    TBL_SIPARIS_DETAY detay = new TBL_SIPARIS_DETAY();
                                    detay.SIPARIS_ID = siparis.ID;
                                    detay.CARI_ID = carikartID;
                                    detay.ACIKLAMA = prod.Options;
                                    detay.ANA_BIRIM_DEGER = urun.ANA_BIRIM_DEGER;
                                    detay.BIRIM_DEGER = urun.BIRIM_DEGER;
                                    detay.BIRIM_FIYAT = prod.Price;
                                    detay.BOLGE_ID = urun.BOLGE_ID;
                                    detay.BOLUM_ID = urun.BOLUM_ID;
                                    // Status, print, ready-service and notification fields all
                                    // start at 0 for a new line.
                                    detay.DURUM_ID = 0;
                                    detay.ISLEM_TARIHI = DateTime.Now;
                                    detay.MIKTAR = prod.Quantity;
                                    detay.URUN_BIRIM_ID = urun.URUN_BIRIM_ID;
                                    detay.T_ISLEMI_YAPAN_KULLANICI_ID = kullaniciID;
                                    detay.T_ISLEM_TARIHI = DateTime.Now;
                                    detay.YAZDIRMA_BILGISI = 0;
                                    detay.AKTIF = true;
                                    detay.HAZIR_SERVIS_DURUM = 0;
                                    detay.ISLEMI_YAPAN_KULLANICI_ID = kullaniciID;
                                    detay.BILDIRIM_DURUMU = 0;
                                    (new VELRILOR.Business.BLL_SIPARIS_DETAY()).Add(detay);
                                }
                            }
                        }
                        else
                        {
                            islemSonucu.Sonuc = 2; //Daha önceden sipariş kabul edilmiş.
                            islemSonucu.SonucMesaji = "Sipariş daha öncesinde kabul edilmiş.";
                        }
                        islemSonucu.Sonuc = 1;
                        // Acknowledges the message by its MessageId and sets the platform order
                        // state to Accepted with a Turkish note. If either call throws, the
                        // request ends as Sonuc 99 even though the local rows are already saved.
                        YemekSepetiEntegrasyon ys = new YemekSepetiEntegrasyon();
                        ys._MessageSuccessful(int.Parse(order.MessageId));
                        ys._UpdateOrder(decimal.Parse(order.Id), OrderStates.Accepted, "Sipariş Kabul Edildi.");
                        islemSonucu.SonucMesaji = "Sipariş kabul edildi.";
                    }
                    else
                    {
                        islemSonucu.Sonuc = 4; //Ürünler eşitlenmedi.
                        islemSonucu.SonucMesaji = "Eşitlenmemiş ürünler var, ürün eşitlemesini tamamlayın !";
                        // The unmatched platform products go back in SonucObject so the caller can
                        // list them.
                        islemSonucu.SonucObject = EslestirmesiolmayanUrunler;
                    }
                }
                else
                {
                    // Reached when order_json deserializes to null, for example when the field
                    // holds the JSON literal null.
                    islemSonucu.Sonuc = 3;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Sipariş kabul edilemedi. Tekrar Deneyin.";
                }

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed parse of a form field, order id or message id,
                // is reported as Sonuc 99 with the exception object, still returned as HTTP 200.
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Reads order_json, kullanici_id and iptal_sebebi. Each numeric field must parse as an
        /// int, otherwise the request ends as Sonuc 99. No local order rows are read or changed
        /// here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ys_siparisIptalEt()
        {
            try
            {
                YS_ORDER order = JsonConvert.DeserializeObject<YS_ORDER>(HttpContext.Current.Request.Form.Get("order_json"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                int iptalSebebi = int.Parse(HttpContext.Current.Request.Form.Get("iptal_sebebi"));
                //1 hizmet bölgesi dışı
                //2 paket tutarı yetersiz
                //3 ürün temin edilemiyor
                //4 eksik yanlış adres
                //5 karaliste

                if (order != null)
                {
                    decimal id = decimal.Parse(order.Id);
                    // Sonuc is set to 1 before the platform calls. If either call throws, the
                    // catch overwrites it with 99.
                    islemSonucu.Sonuc = 1;

                    // The message is acknowledged before the rejection is sent, so a failure in
                    // the rejection call leaves the message already acknowledged.
                    new YemekSepetiEntegrasyon()._MessageSuccessful(int.Parse(order.MessageId));

                    // Codes 1 to 5 map to Turkish reason texts. Any other code leaves sebep empty,
                    // and the rejection goes out with an empty reason.
                    string sebep = "";
                    if (iptalSebebi == 1)
                    {
                        sebep = "Hizmet Bölgesi Dışında";
                    }
                    if (iptalSebebi == 2)
                    {
                        sebep = "Paket Tutarı Yetersiz";
                    }
                    if (iptalSebebi == 3)
                    {
                        sebep = "Ürün Temin Edilemiyor";
                    }
                    if (iptalSebebi == 4)
                    {
                        sebep = "Yanlış - Eksik Adres Bilgisi";
                    }
                    if (iptalSebebi == 5)
                    {
                        sebep = "Karaliste Müşterisi";
                    }
                    new YemekSepetiEntegrasyon()._UpdateOrder(decimal.Parse(order.Id), OrderStates.Rejected, sebep);

                    // The reason text is echoed to the caller, so an unknown code yields a message
                    // ending in "Sebep : ".
                    islemSonucu.SonucMesaji = "Sipariş İptal Edildi. Sebep : " + sebep;
                }
                else
                {
                    islemSonucu.Sonuc = 3;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "İptal Edilecek Sipariş Bulunamadı.";
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Reads adres_id, lat and lng. Dots in lat and lng become commas before double.Parse,
        /// which uses the current culture. "12.5" therefore becomes "12,5" and is read as 12.5 only
        /// where the comma is the decimal separator.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusteriKonumKaydetGuncelle()
        {
            try
            {
                int adresID = int.Parse(HttpContext.Current.Request.Form.Get("adres_id"));
                string lat = HttpContext.Current.Request.Form.Get("lat");
                string lng = HttpContext.Current.Request.Form.Get("lng");

                lat = lat.Replace(".", ",");
                lng = lng.Replace(".", ",");
                // An unknown adres_id returns Sonuc 3 with no change. A missing lat or lng is null
                // and throws at Replace before the lookup, returning Sonuc 99.
                TBL_ADRES tblAdres = (new VELRILOR.Business.BLL_ADRES()).GetAll(a => a.ID == adresID).FirstOrDefault();
                if (tblAdres != null)
                {
                    tblAdres.LAT = double.Parse(lat.ToString());
                    tblAdres.LNG = double.Parse(lng.ToString());
                    (new VELRILOR.Business.BLL_ADRES()).Update(tblAdres);
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Konum Kaydedildi. Tekrar Deneyin.";

                    return Ok(islemSonucu);
                }
                else
                {
                    islemSonucu.Sonuc = 3;
                    islemSonucu.SonucObject = null;
                    islemSonucu.SonucMesaji = "Konum Kaydedilemedi. Tekrar Deneyin.";

                    return Ok(islemSonucu);
                }
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Stores a courier's coordinates on the card linked through KURYE_CARIKART_ID of the user
        /// given by kullanici_id. A user without that link, or a link to no card, returns without
        /// any change.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KuryeKonumBilgisiGonder()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                // Both conditional forms reduce to the raw field value, which is null when the
                // field is absent.
                string lat = HttpContext.Current.Request.Form.Get("lat") != null ? HttpContext.Current.Request.Form.Get("lat") : null;
                string lng = HttpContext.Current.Request.Form.Get("lng")!=null? HttpContext.Current.Request.Form.Get("lng") : null;

                // Null stays null here, but double.Parse below then throws. A courier with a
                // linked card and a missing coordinate therefore ends as Sonuc 99.
                lat = lat!=null?lat.Replace(".", ","): null;
                lng = lng != null ? lng.Replace(".", ",") : null;

                // An unknown kullanici_id makes kurye null, and the KURYE_CARIKART_ID access below
                // throws, which also ends as Sonuc 99.
                TBL_KULLANICI kurye = (new VELRILOR.Business.BLL_KULLANICI()).GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                if (kurye.KURYE_CARIKART_ID != null)
                {
                    TBL_CARI_KART cariKartKurye = (new VELRILOR.Business.BLL_CARI_KART()).GetAll(a => a.ID == kurye.KURYE_CARIKART_ID).FirstOrDefault();
                    if (cariKartKurye != null)
                    {
                        cariKartKurye.LAT = double.Parse(lat.ToString());
                        cariKartKurye.LNG = double.Parse(lng.ToString());

                        (new VELRILOR.Business.BLL_CARI_KART()).Update(cariKartKurye);
                    }
                }
                // On the normal path this method sets no Sonuc or message itself; islemSonucu is
                // returned as it stands.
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
