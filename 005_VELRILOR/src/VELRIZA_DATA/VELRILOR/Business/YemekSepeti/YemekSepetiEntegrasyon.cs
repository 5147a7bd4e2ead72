/*
 * Wraps the Yemeksepeti SOAP integration client. Each public operation calls one service method
 * with credentials that setHeader builds from the system settings row, records the outcome in the
 * shared IslemSonucu field and returns that field. Answers that come back as XML or through GetXml
 * are parsed by XmlDocument and turned into typed objects by DeserializeXml. Every operation
 * catches its own exceptions except setHeader, getRestaurantList and DeserializeXml, which let
 * them reach the caller. _RestoranAc is built from getRestaurantList and _UpdateRestaurantState,
 * and _GetMenu and _GetPromotion also attach the restaurant list.
 */
using VELRILOR.Business.Sabit;
using VELRILOR.YS_Entegrasyon;
using DRANOREL.Entity;
using DRANOREL.Entity.Xml2Objects;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace VELRILOR.Business.YemekSepeti
{
    public class YemekSepetiEntegrasyon
    {
        #region Private Tanımlar

        /// <summary>
        /// One IslemSonucu per instance, returned by every operation instead of a new object. Two
        /// results from the same instance are therefore the same object, and a later call changes
        /// an earlier result. Each method assigns only some fields, so fields it skips keep
        /// whatever a previous call set. For example, successes never clear Exception, and
        /// _MessageSuccessful leaves SonucObject untouched.
        /// </summary>
        IslemSonucu Sonuc = new IslemSonucu();

        #endregion Private Tanımlar

        #region SetHelpers

        /// <summary>
        /// Created with the instance and shared by every service call the instance makes.
        /// </summary>
        IntegrationSoapClient intSoapClient = new IntegrationSoapClient();

        /// <summary>
        /// Web Servise Bağlanmak İçin Header İçeriği
        /// </summary>
        /// <returns></returns>
        public AuthHeader setHeader()
        {

            // Builds new credentials on every call. A new BLL_SISTEM reads all rows, the first
            // row's AYAR_JSON is deserialized into Ayarlar, and its user name and password go into
            // the header. Every operation calls this, so a settings change takes effect on the
            // next call. With no settings row, sistem is null and reading AYAR_JSON throws
            // NullReferenceException.
            AuthHeader serviceHeader = new AuthHeader();

            //Servise Eriştireceğimiz Username ve Password sistem ayarlarından geliyor
            var sistem = new BLL_SISTEM().GetAll().FirstOrDefault();

            string ayarJson = sistem.AYAR_JSON;

            Ayarlar ayarlar = JsonConvert.DeserializeObject<Ayarlar>(ayarJson);

            serviceHeader.UserName = ayarlar.YS_KULLANICI_ADI;

            serviceHeader.Password = ayarlar.YS_SIFRE;

            return serviceHeader;

        }

        #endregion SetHelpers

        #region Restaurant

        /// <summary>
        /// Restorant Bilgisi Alma
        /// </summary>
        /// <returns></returns>
        public RestaurantList getRestaurantList()
        {

            // Calls GetRestaurantList, takes its GetXml output and loads it into an XmlDocument,
            // so malformed XML fails here with XmlException. The document's InnerXml is then
            // deserialized into RestaurantList. Nothing here catches: a null result raises
            // NullReferenceException at GetXml, and that or any other failure reaches the caller.
            GetRestaurantListResponse restaurantListResponse = new GetRestaurantListResponse();

            restaurantListResponse.GetRestaurantListResult = intSoapClient.GetRestaurantList(setHeader());

            RestaurantList restaurantList;

            var dataxml = restaurantListResponse.GetRestaurantListResult.GetXml();
            var doc = new XmlDocument();
            doc.LoadXml(dataxml);
            restaurantList = DeserializeXml<RestaurantList>(doc.InnerXml);

            return restaurantList;
        }

        // <summary>
        /// Aktif Mesajlar
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _GetAllMessages()
        {

            // Fetches every pending message as one XML string. Loading it into the XmlDocument
            // only proves it is well-formed; deserialization reads the original string. On success
            // the message counts the orders: three Order entries give "3 Siparişiniz Var !". A
            // Messages with no Order list throws on Count. An empty string is not null, so LoadXml
            // throws. Both cases end as ExceptionError.
            try
            {

                GetAllMessagesResponse getAllMessagesResponse = new GetAllMessagesResponse();

                //Servis yanıt
                getAllMessagesResponse.GetAllMessagesResult = intSoapClient.GetAllMessages(setHeader());

                if (getAllMessagesResponse.GetAllMessagesResult != null)
                {


                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(getAllMessagesResponse.GetAllMessagesResult);

                    //Xml string gelen mesajın Object olarak deserialize edilmesi
                    var Messages = DeserializeXml<Messages>(getAllMessagesResponse.GetAllMessagesResult);

                    Sonuc.Sonuc = GeneralResult.Success;
                    Sonuc.SonucMesaji = Messages.Order.Count.ToString() + " Siparişiniz Var !";
                    Sonuc.SonucObject = Messages;
                }
                else
                {
                    // A null answer counts as no orders yet: Failed with a waiting message.
                    // SonucObject holds the response wrapper here, not null.
                    Sonuc.Sonuc = GeneralResult.Failed;
                    Sonuc.SonucMesaji = "Sipariş bekleniyor...";
                    Sonuc.SonucObject = getAllMessagesResponse;
                }
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;
        }

        // <summary>
        /// Mesaj Alma
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _GetMessage()
        {

            // Same flow as _GetAllMessages for a single message, deserialized as one Order. The
            // Order created first is replaced on success and never returned, since the null branch
            // sets SonucObject to null.
            try
            {

                GetMessageResponse getMessageResponse = new GetMessageResponse();

                //Servis yanıt
                getMessageResponse.GetMessageResult = intSoapClient.GetMessage(setHeader());

                Order Orders = new Order();

                if (getMessageResponse.GetMessageResult != null)
                {

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(getMessageResponse.GetMessageResult);

                    //Xml string gelen mesajın Object olarak deserialize edilmesi
                    Orders = DeserializeXml<Order>(getMessageResponse.GetMessageResult);

                    Sonuc.Sonuc = GeneralResult.Success;
                    Sonuc.SonucMesaji = "Yeni Siparişiniz Var !";
                    Sonuc.SonucObject = Orders;
                }
                else
                {
                    Sonuc.Sonuc = GeneralResult.Failed;
                    Sonuc.SonucMesaji = "Sipariş bekleniyor...";
                    Sonuc.SonucObject = null;
                }
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }

        // <summary>
        /// Menü Alma
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _GetMenu()
        {

            // Turns the menu result's GetXml output into a Menu, then makes a second service call
            // through getRestaurantList for SonucObject_1. If that second call throws, the catch
            // turns the Success already set into ExceptionError, and SonucObject_1 keeps its
            // earlier value.
            try
            {

                GetMenuResponse getMenuResponse = new GetMenuResponse();

                //Servis yanıt
                getMenuResponse.GetMenuResult = intSoapClient.GetMenu(setHeader());

                Menu menu = new Menu();

                if (getMenuResponse.GetMenuResult != null)
                {
                    var dataxml = getMenuResponse.GetMenuResult.GetXml();
                    var doc = new XmlDocument();
                    doc.LoadXml(dataxml);
                    menu = DeserializeXml<Menu>(doc.InnerXml);

                    Sonuc.Sonuc = GeneralResult.Success;
                    Sonuc.SonucMesaji = "Menü Listelendi !";
                    Sonuc.SonucObject = menu;
                    Sonuc.SonucObject_1 = getRestaurantList();
                }
                else
                {
                    Sonuc.Sonuc = GeneralResult.Failed;
                    Sonuc.SonucMesaji = "Menü kaydı yok !";
                    Sonuc.SonucObject = null;
                }
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }

        // <summary>
        /// Promosyon Alma
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _GetPromotion()
        {

            // Same flow as _GetMenu for the restaurant's promotions, deserialized into
            // PromotionList, with the restaurant list again placed in SonucObject_1.
            try
            {

                GetRestaurantPromotionsResponse getPromotionsResponse = new GetRestaurantPromotionsResponse();

                //Servis yanıt
                getPromotionsResponse.GetRestaurantPromotionsResult = intSoapClient.GetRestaurantPromotions(setHeader());

                PromotionList promotions = new PromotionList();

                if (getPromotionsResponse.GetRestaurantPromotionsResult != null)
                {
                    var dataxml = getPromotionsResponse.GetRestaurantPromotionsResult.GetXml();
                    var doc = new XmlDocument();
                    doc.LoadXml(dataxml);
                    promotions = DeserializeXml<PromotionList>(doc.InnerXml);

                    Sonuc.Sonuc = GeneralResult.Success;
                    Sonuc.SonucMesaji = "Menü Listelendi !";
                    Sonuc.SonucObject = promotions;
                    Sonuc.SonucObject_1 = getRestaurantList();
                }
                else
                {
                    Sonuc.Sonuc = GeneralResult.Failed;
                    Sonuc.SonucMesaji = "Menü kaydı yok !";
                    Sonuc.SonucObject = null;
                }
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;
        }

        /// <summary>
        /// Restoran Durumunu Açık sürümünde yayınlamak
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _RestoranAc()
        {
            // Opens the first restaurant from getRestaurantList, using its CatalogName and
            // CategoryName. _UpdateRestaurantState writes the same shared Sonuc, so its outcome is
            // already in place. On success only the message is replaced with the open-request
            // text, and SonucObject keeps the update result. Otherwise the ExceptionError it
            // recorded stands unchanged. An empty Restaurants list throws on index 0 and is caught
            // here.
            try
            {
                RestaurantStates restaurantState = RestaurantStates.Open;

                RestaurantList restaurantList = new RestaurantList();
                restaurantList = getRestaurantList();

                if (_UpdateRestaurantState(restaurantList.Restaurants[0].CatalogName, restaurantList.Restaurants[0].CategoryName, restaurantState).Sonuc == GeneralResult.Success)
                {
                    Sonuc.Sonuc = GeneralResult.Success;
                    Sonuc.SonucMesaji = "Açma talebi iletildi !";
                }

            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;
        }

        // <summary>
        /// Mesaj Görüldükten Sonra 
        /// </summary>
        /// <param name="messageID"></param>
        /// <returns></returns>
        /// Okunmuş Mesaj Teyit
        /// https://www.yemeksepeti.com/integration/system/developer/documentation
        public IslemSonucu _MessageSuccessful(int messageID)
        {

            try
            {
                // Tells the service that message messageID was handled. Success only means the
                // call did not throw; nothing it returns is examined.
                intSoapClient.MessageSuccessful(setHeader(), messageID);

                Sonuc.Sonuc = GeneralResult.Success;
                Sonuc.SonucMesaji = "İşlem Başarılı !";
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "Mesaj Görüldü Hatası!";
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }

        /// PUSH yönteminde siparişi alan sipariş ID si
        /// SetRestaurantForOrder
        /// https://www.yemeksepeti.com/integration/system/developer/documentation
        /// <param name="orderID"></param>
        /// <returns></returns>
        public IslemSonucu _SetRestaurantForOrder(int orderID, string categoryName)
        {

            try
            {
                // Sends orderID to SetRestaurantForOrder and wraps the boolean answer. True maps
                // to Success, and false to Failed with a not-assigned message.
                SetRestaurantForOrderResponse setRestaurantForOrderResponse = new SetRestaurantForOrderResponse(intSoapClient.SetRestaurantForOrder(setHeader(), orderID));

                if (setRestaurantForOrderResponse.SetRestaurantForOrderResult)
                {
                    SetRestaurantForOrderRequest request = new SetRestaurantForOrderRequest();

                    request.AuthHeader = setHeader();
                    request.orderId = orderID;
                }

                Sonuc.Sonuc = setRestaurantForOrderResponse.SetRestaurantForOrderResult ? GeneralResult.Success : GeneralResult.Failed;
                Sonuc.SonucMesaji = setRestaurantForOrderResponse.SetRestaurantForOrderResult ? "İşlem Başarılı !" : "Sipariş restorana atanamadı !";
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "Mesaj Görüldü Hatası!";
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }


        // <summary>
        /// Sipariş Teslim Edildi,Sipariş İptal Yanıtı Gönderme
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _UpdateOrder(decimal orderID, OrderStates orderState, string reason)
        {

            try
            {

                // Sends the new state and reason for orderID. The result is Success whenever the
                // call returns, whatever UpdateOrderResult holds, and SonucObject carries the
                // response wrapper so callers can inspect it.
                UpdateOrderResponse updateOrderResponse = new UpdateOrderResponse();

                //Servis yanıt
                updateOrderResponse.UpdateOrderResult = intSoapClient.UpdateOrder(setHeader(), orderID, orderState, reason);

                Sonuc.Sonuc = GeneralResult.Success;
                Sonuc.SonucMesaji = "Sipariş Durumu Güncellendi !";
                Sonuc.SonucObject = updateOrderResponse;
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }

        #endregion Restaurant

        #region String to Object design

        /// <summary>
        /// Deserealize XML to object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        public T DeserializeXml<T>(string input) where T : class
        {
            // A null or empty input returns null, since T is a class. Otherwise a new
            // XmlSerializer for T reads the string. A root element that does not match T's XML
            // mapping throws InvalidOperationException, which passes to the caller.
            if (string.IsNullOrEmpty(input)) return default(T);

            var ser = new XmlSerializer(typeof(T));

            using (var sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        #endregion String to Object design

        #region Get,Post,Update

        /// <summary>
        ///  Restorantın Durumunu Değiştirmek
        /// </summary>
        /// <param name="restaurantState"></param>
        /// <returns></returns>
        public IslemSonucu _UpdateRestaurantState(string catalogName, string CategoryName, RestaurantStates restaurantState)
        {

            try
            {
                // Sends the new state, then builds the message from three separate checks. A state
                // other than Open, HugeDemand or Closed leaves Status empty, giving "Restoran
                // Durumu  Olarak Güncellendi !". Success only means the call did not throw;
                // UpdateRestaurantStateResult goes into SonucObject unexamined.
                UpdateRestaurantStateResponse updateRestaurantStateResponse = new UpdateRestaurantStateResponse();

                //Servis yanıt
                updateRestaurantStateResponse.UpdateRestaurantStateResult = intSoapClient.UpdateRestaurantState(setHeader(), catalogName, CategoryName, restaurantState);

                Sonuc.Sonuc = GeneralResult.Success;
                string Status = "";
                if (restaurantState == RestaurantStates.Open)
                {
                    Status = "Açık";
                }
                if (restaurantState == RestaurantStates.HugeDemand)
                {
                    Status = "Yoğun";
                }
                if (restaurantState == RestaurantStates.Closed)
                {
                    Status = "Kapalı";
                }

                Sonuc.SonucMesaji = "Restoran Durumu " + Status + " Olarak Güncellendi !";
                Sonuc.SonucObject = updateRestaurantStateResponse.UpdateRestaurantStateResult;

            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;
        }

        /// <summary>
        /// Restorantın Durumunu Görmek
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _GetRestaurantState(string catalogName, string CategoryName)
        {

            try
            {

                // Reads the status for the catalog and category pair. The whole entity goes into
                // SonucObject, and its StatusName into SonucObject_1 and the message. A null
                // result throws on StatusName and ends as ExceptionError. The entity created first
                // is overwritten.
                GetRestaurantStatusResponse getRestaurantStateResponse = new GetRestaurantStatusResponse();

                //Servis yanıt
                getRestaurantStateResponse.GetRestaurantStatusResult = intSoapClient.GetRestaurantStatus(setHeader(), catalogName, CategoryName);

                RestaurantStatusEntity restaurantState = new RestaurantStatusEntity();

                restaurantState = getRestaurantStateResponse.GetRestaurantStatusResult;

                Sonuc.Sonuc = GeneralResult.Success;
                Sonuc.SonucMesaji = "Restoranınız şuanki durumu = " + restaurantState.StatusName;
                Sonuc.SonucObject = restaurantState;
                Sonuc.SonucObject_1 = restaurantState.StatusName;

            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;
        }

        #endregion Get,Post,Update

        #region PUSH Üzerinden Teslimat Bilgileri, Bölgesel Sipariş

        /// <summary>
        /// Teslimat bölgesi bilgisi alma
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _GetRestaurantDeliveryAreas(string catalogName, string CategoryName)
        {

            try
            {

                // Fetches the delivery areas for the catalog and category pair and deserializes
                // their GetXml output into DeliveryNewDataSet. There is no null branch as in
                // _GetMenu, so a null result throws at GetXml and reports ExceptionError instead
                // of Failed.
                GetRestaurantDeliveryAreasResponse getRestaurantDeliveryAreasResponse = new GetRestaurantDeliveryAreasResponse();

                //Servis yanıt
                getRestaurantDeliveryAreasResponse.GetRestaurantDeliveryAreasResult = intSoapClient.GetRestaurantDeliveryAreas(setHeader(), catalogName, CategoryName);

                DeliveryNewDataSet deliveryNewDataSet;

                var dataxml = getRestaurantDeliveryAreasResponse.GetRestaurantDeliveryAreasResult.GetXml();
                var doc = new XmlDocument();
                doc.LoadXml(dataxml);
                deliveryNewDataSet = DeserializeXml<DeliveryNewDataSet>(doc.InnerXml);

                Sonuc.Sonuc = GeneralResult.Success;
                Sonuc.SonucMesaji = "Teslimat Bölgeleri Listelendi";
                Sonuc.SonucObject = deliveryNewDataSet;
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }

        /// <summary>
        /// Teslimat durumu bilgisi göndermek
        /// </summary>
        /// <returns></returns>
        public IslemSonucu _UpdateRestaurantDeliveryAreaState(string catalogName, string CategoryName, string areaId, bool isOpen)
        {

            try
            {

                // Opens or closes the area areaId according to isOpen. The result is Success
                // whenever the call returns, with the service result in SonucObject.
                UpdateRestaurantDeliveryAreaStateResponse UpdRestDelArStat = new UpdateRestaurantDeliveryAreaStateResponse();

                //Servis yanıt
                UpdRestDelArStat.UpdateRestaurantDeliveryAreaStateResult = intSoapClient.UpdateRestaurantDeliveryAreaState(setHeader(), catalogName, CategoryName, areaId, isOpen);

                Sonuc.Sonuc = GeneralResult.Success;
                Sonuc.SonucMesaji = "Teslimat Bölgesi Durumu Güncellendi !";
                Sonuc.SonucObject = UpdRestDelArStat.UpdateRestaurantDeliveryAreaStateResult;

            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;
        }

        /// <summary>
        /// Servis Süresi
        /// </summary>
        /// <returns></returns>

        public IslemSonucu _SetRestaurantServiceTime(string catalogName, string categoryName, int serviceTime)
        {

            try
            {

                // Passes serviceTime to the service as given, with no range check here. The result
                // is Success whenever the call returns, with the service result in SonucObject.
                SetRestaurantServiceTimeResponse setRestaurantServiceTimeResponse = new SetRestaurantServiceTimeResponse();

                //Servis yanıt
                setRestaurantServiceTimeResponse.SetRestaurantServiceTimeResult = intSoapClient.SetRestaurantServiceTime(setHeader(), catalogName, categoryName, serviceTime);

                Sonuc.Sonuc = GeneralResult.Success;
                Sonuc.SonucMesaji = "Servis Süresi Bilgisi Güncellendi !";
                Sonuc.SonucObject = setRestaurantServiceTimeResponse.SetRestaurantServiceTimeResult;
            }
            catch (Exception ex)
            {
                Sonuc.Sonuc = GeneralResult.ExceptionError;
                Sonuc.SonucMesaji = "İşlem Hatası";
                Sonuc.SonucObject = null;
                Sonuc.Exception = ex;
            }

            return Sonuc;

        }

        #endregion PUSH Üzerinden Teslimat Bilgileri, Bölgesel Sipariş
    }
}
