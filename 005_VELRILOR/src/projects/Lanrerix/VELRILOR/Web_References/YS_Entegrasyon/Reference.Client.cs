namespace VELRILOR.YS_Entegrasyon {


    // WCF client of the Yemeksepeti Integration service (an ASMX service, SOAP 1.1, namespace http://tempuri.org/), in the
    // form a WSDL-generated client takes: only the operations the code calls. The parameterless constructor reads the
    // endpoint from config: <system.serviceModel><client><endpoint binding="basicHttpBinding"
    // contract="YS_Entegrasyon.IntegrationSoap" address="http://.../Integration.asmx" /></client>.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="YS_Entegrasyon.IntegrationSoap")]
    public interface IntegrationSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRestaurantList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRestaurantListResponse GetRestaurantList(GetRestaurantListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMessages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllMessagesResponse GetAllMessages(GetAllMessagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMessage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMessageResponse GetMessage(GetMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMenu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMenuResponse GetMenu(GetMenuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRestaurantPromotions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRestaurantPromotionsResponse GetRestaurantPromotions(GetRestaurantPromotionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MessageSuccessful", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MessageSuccessfulResponse MessageSuccessful(MessageSuccessfulRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetRestaurantForOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetRestaurantForOrderResponse SetRestaurantForOrder(SetRestaurantForOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateOrderResponse UpdateOrder(UpdateOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateRestaurantState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateRestaurantStateResponse UpdateRestaurantState(UpdateRestaurantStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRestaurantStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRestaurantStatusResponse GetRestaurantStatus(GetRestaurantStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRestaurantDeliveryAreas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRestaurantDeliveryAreasResponse GetRestaurantDeliveryAreas(GetRestaurantDeliveryAreasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateRestaurantDeliveryAreaState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateRestaurantDeliveryAreaStateResponse UpdateRestaurantDeliveryAreaState(UpdateRestaurantDeliveryAreaStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetRestaurantServiceTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetRestaurantServiceTimeResponse SetRestaurantServiceTime(SetRestaurantServiceTimeRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IntegrationSoapChannel : IntegrationSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IntegrationSoapClient : System.ServiceModel.ClientBase<IntegrationSoap>, IntegrationSoap {
        
        public IntegrationSoapClient() {
        }
        
        public IntegrationSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IntegrationSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegrationSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegrationSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRestaurantListResponse IntegrationSoap.GetRestaurantList(GetRestaurantListRequest request) {
            return base.Channel.GetRestaurantList(request);
        }
        
        public System.Data.DataSet GetRestaurantList(AuthHeader AuthHeader) {
            GetRestaurantListRequest inValue = new GetRestaurantListRequest();
            inValue.AuthHeader = AuthHeader;
            GetRestaurantListResponse retVal = ((IntegrationSoap)(this)).GetRestaurantList(inValue);
            return retVal.GetRestaurantListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMessagesResponse IntegrationSoap.GetAllMessages(GetAllMessagesRequest request) {
            return base.Channel.GetAllMessages(request);
        }
        
        public string GetAllMessages(AuthHeader AuthHeader) {
            GetAllMessagesRequest inValue = new GetAllMessagesRequest();
            inValue.AuthHeader = AuthHeader;
            GetAllMessagesResponse retVal = ((IntegrationSoap)(this)).GetAllMessages(inValue);
            return retVal.GetAllMessagesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMessageResponse IntegrationSoap.GetMessage(GetMessageRequest request) {
            return base.Channel.GetMessage(request);
        }
        
        public string GetMessage(AuthHeader AuthHeader) {
            GetMessageRequest inValue = new GetMessageRequest();
            inValue.AuthHeader = AuthHeader;
            GetMessageResponse retVal = ((IntegrationSoap)(this)).GetMessage(inValue);
            return retVal.GetMessageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMenuResponse IntegrationSoap.GetMenu(GetMenuRequest request) {
            return base.Channel.GetMenu(request);
        }
        
        public System.Data.DataSet GetMenu(AuthHeader AuthHeader) {
            GetMenuRequest inValue = new GetMenuRequest();
            inValue.AuthHeader = AuthHeader;
            GetMenuResponse retVal = ((IntegrationSoap)(this)).GetMenu(inValue);
            return retVal.GetMenuResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRestaurantPromotionsResponse IntegrationSoap.GetRestaurantPromotions(GetRestaurantPromotionsRequest request) {
            return base.Channel.GetRestaurantPromotions(request);
        }
        
        public System.Data.DataSet GetRestaurantPromotions(AuthHeader AuthHeader) {
            GetRestaurantPromotionsRequest inValue = new GetRestaurantPromotionsRequest();
            inValue.AuthHeader = AuthHeader;
            GetRestaurantPromotionsResponse retVal = ((IntegrationSoap)(this)).GetRestaurantPromotions(inValue);
            return retVal.GetRestaurantPromotionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageSuccessfulResponse IntegrationSoap.MessageSuccessful(MessageSuccessfulRequest request) {
            return base.Channel.MessageSuccessful(request);
        }
        
        public void MessageSuccessful(AuthHeader AuthHeader, int messageId) {
            MessageSuccessfulRequest inValue = new MessageSuccessfulRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.messageId = messageId;
            MessageSuccessfulResponse retVal = ((IntegrationSoap)(this)).MessageSuccessful(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRestaurantForOrderResponse IntegrationSoap.SetRestaurantForOrder(SetRestaurantForOrderRequest request) {
            return base.Channel.SetRestaurantForOrder(request);
        }
        
        public bool SetRestaurantForOrder(AuthHeader AuthHeader, decimal orderId) {
            SetRestaurantForOrderRequest inValue = new SetRestaurantForOrderRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.orderId = orderId;
            SetRestaurantForOrderResponse retVal = ((IntegrationSoap)(this)).SetRestaurantForOrder(inValue);
            return retVal.SetRestaurantForOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateOrderResponse IntegrationSoap.UpdateOrder(UpdateOrderRequest request) {
            return base.Channel.UpdateOrder(request);
        }
        
        public string UpdateOrder(AuthHeader AuthHeader, decimal orderId, OrderStates orderState, string reason) {
            UpdateOrderRequest inValue = new UpdateOrderRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.orderId = orderId;
            inValue.orderState = orderState;
            inValue.reason = reason;
            UpdateOrderResponse retVal = ((IntegrationSoap)(this)).UpdateOrder(inValue);
            return retVal.UpdateOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRestaurantStateResponse IntegrationSoap.UpdateRestaurantState(UpdateRestaurantStateRequest request) {
            return base.Channel.UpdateRestaurantState(request);
        }
        
        public string UpdateRestaurantState(AuthHeader AuthHeader, string catalogName, string categoryName, RestaurantStates restaurantState) {
            UpdateRestaurantStateRequest inValue = new UpdateRestaurantStateRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.catalogName = catalogName;
            inValue.categoryName = categoryName;
            inValue.restaurantState = restaurantState;
            UpdateRestaurantStateResponse retVal = ((IntegrationSoap)(this)).UpdateRestaurantState(inValue);
            return retVal.UpdateRestaurantStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRestaurantStatusResponse IntegrationSoap.GetRestaurantStatus(GetRestaurantStatusRequest request) {
            return base.Channel.GetRestaurantStatus(request);
        }
        
        public RestaurantStatusEntity GetRestaurantStatus(AuthHeader AuthHeader, string catalogName, string categoryName) {
            GetRestaurantStatusRequest inValue = new GetRestaurantStatusRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.catalogName = catalogName;
            inValue.categoryName = categoryName;
            GetRestaurantStatusResponse retVal = ((IntegrationSoap)(this)).GetRestaurantStatus(inValue);
            return retVal.GetRestaurantStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRestaurantDeliveryAreasResponse IntegrationSoap.GetRestaurantDeliveryAreas(GetRestaurantDeliveryAreasRequest request) {
            return base.Channel.GetRestaurantDeliveryAreas(request);
        }
        
        public System.Data.DataSet GetRestaurantDeliveryAreas(AuthHeader AuthHeader, string catalogName, string categoryName) {
            GetRestaurantDeliveryAreasRequest inValue = new GetRestaurantDeliveryAreasRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.catalogName = catalogName;
            inValue.categoryName = categoryName;
            GetRestaurantDeliveryAreasResponse retVal = ((IntegrationSoap)(this)).GetRestaurantDeliveryAreas(inValue);
            return retVal.GetRestaurantDeliveryAreasResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRestaurantDeliveryAreaStateResponse IntegrationSoap.UpdateRestaurantDeliveryAreaState(UpdateRestaurantDeliveryAreaStateRequest request) {
            return base.Channel.UpdateRestaurantDeliveryAreaState(request);
        }
        
        public string UpdateRestaurantDeliveryAreaState(AuthHeader AuthHeader, string catalogName, string categoryName, string areaId, bool isOpen) {
            UpdateRestaurantDeliveryAreaStateRequest inValue = new UpdateRestaurantDeliveryAreaStateRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.catalogName = catalogName;
            inValue.categoryName = categoryName;
            inValue.areaId = areaId;
            inValue.isOpen = isOpen;
            UpdateRestaurantDeliveryAreaStateResponse retVal = ((IntegrationSoap)(this)).UpdateRestaurantDeliveryAreaState(inValue);
            return retVal.UpdateRestaurantDeliveryAreaStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRestaurantServiceTimeResponse IntegrationSoap.SetRestaurantServiceTime(SetRestaurantServiceTimeRequest request) {
            return base.Channel.SetRestaurantServiceTime(request);
        }
        
        public string SetRestaurantServiceTime(AuthHeader AuthHeader, string catalogName, string categoryName, int serviceTime) {
            SetRestaurantServiceTimeRequest inValue = new SetRestaurantServiceTimeRequest();
            inValue.AuthHeader = AuthHeader;
            inValue.catalogName = catalogName;
            inValue.categoryName = categoryName;
            inValue.serviceTime = serviceTime;
            SetRestaurantServiceTimeResponse retVal = ((IntegrationSoap)(this)).SetRestaurantServiceTime(inValue);
            return retVal.SetRestaurantServiceTimeResult;
        }
    }
}
