namespace VELRILOR.YS_Entegrasyon {


    // Request and response messages of the Integration operations the code calls (SOAP 1.1, document/literal,
    // wrapped; AuthHeader travels as a SOAP header). GetRestaurantDeliveryAreasRequest and
    // UpdateRestaurantDeliveryAreaStateRequest are in Reference.cs, UpdateOrderRequest in Ys_Entegrasyon/_Operations.cs.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        public GetRestaurantListRequest() {
        }
        
        public GetRestaurantListRequest(AuthHeader AuthHeader) {
            this.AuthHeader = AuthHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataSet GetRestaurantListResult;
        
        public GetRestaurantListResponse() {
        }
        
        public GetRestaurantListResponse(System.Data.DataSet GetRestaurantListResult) {
            this.GetRestaurantListResult = GetRestaurantListResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMessages", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAllMessagesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        public GetAllMessagesRequest() {
        }
        
        public GetAllMessagesRequest(AuthHeader AuthHeader) {
            this.AuthHeader = AuthHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMessagesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAllMessagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetAllMessagesResult;
        
        public GetAllMessagesResponse() {
        }
        
        public GetAllMessagesResponse(string GetAllMessagesResult) {
            this.GetAllMessagesResult = GetAllMessagesResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        public GetMessageRequest() {
        }
        
        public GetMessageRequest(AuthHeader AuthHeader) {
            this.AuthHeader = AuthHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMessageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMessageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetMessageResult;
        
        public GetMessageResponse() {
        }
        
        public GetMessageResponse(string GetMessageResult) {
            this.GetMessageResult = GetMessageResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMenu", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMenuRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        public GetMenuRequest() {
        }
        
        public GetMenuRequest(AuthHeader AuthHeader) {
            this.AuthHeader = AuthHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMenuResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMenuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataSet GetMenuResult;
        
        public GetMenuResponse() {
        }
        
        public GetMenuResponse(System.Data.DataSet GetMenuResult) {
            this.GetMenuResult = GetMenuResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantPromotions", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantPromotionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        public GetRestaurantPromotionsRequest() {
        }
        
        public GetRestaurantPromotionsRequest(AuthHeader AuthHeader) {
            this.AuthHeader = AuthHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantPromotionsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantPromotionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataSet GetRestaurantPromotionsResult;
        
        public GetRestaurantPromotionsResponse() {
        }
        
        public GetRestaurantPromotionsResponse(System.Data.DataSet GetRestaurantPromotionsResult) {
            this.GetRestaurantPromotionsResult = GetRestaurantPromotionsResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageSuccessful", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class MessageSuccessfulRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int messageId;
        
        public MessageSuccessfulRequest() {
        }
        
        public MessageSuccessfulRequest(AuthHeader AuthHeader, int messageId) {
            this.AuthHeader = AuthHeader;
            this.messageId = messageId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageSuccessfulResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class MessageSuccessfulResponse {
        
        public MessageSuccessfulResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRestaurantForOrder", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SetRestaurantForOrderRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal orderId;
        
        public SetRestaurantForOrderRequest() {
        }
        
        public SetRestaurantForOrderRequest(AuthHeader AuthHeader, decimal orderId) {
            this.AuthHeader = AuthHeader;
            this.orderId = orderId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRestaurantForOrderResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SetRestaurantForOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SetRestaurantForOrderResult;
        
        public SetRestaurantForOrderResponse() {
        }
        
        public SetRestaurantForOrderResponse(bool SetRestaurantForOrderResult) {
            this.SetRestaurantForOrderResult = SetRestaurantForOrderResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateOrderResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UpdateOrderResult;
        
        public UpdateOrderResponse() {
        }
        
        public UpdateOrderResponse(string UpdateOrderResult) {
            this.UpdateOrderResult = UpdateOrderResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRestaurantState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateRestaurantStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string catalogName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string categoryName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public RestaurantStates restaurantState;
        
        public UpdateRestaurantStateRequest() {
        }
        
        public UpdateRestaurantStateRequest(AuthHeader AuthHeader, string catalogName, string categoryName, RestaurantStates restaurantState) {
            this.AuthHeader = AuthHeader;
            this.catalogName = catalogName;
            this.categoryName = categoryName;
            this.restaurantState = restaurantState;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRestaurantStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateRestaurantStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UpdateRestaurantStateResult;
        
        public UpdateRestaurantStateResponse() {
        }
        
        public UpdateRestaurantStateResponse(string UpdateRestaurantStateResult) {
            this.UpdateRestaurantStateResult = UpdateRestaurantStateResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string catalogName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string categoryName;
        
        public GetRestaurantStatusRequest() {
        }
        
        public GetRestaurantStatusRequest(AuthHeader AuthHeader, string catalogName, string categoryName) {
            this.AuthHeader = AuthHeader;
            this.catalogName = catalogName;
            this.categoryName = categoryName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RestaurantStatusEntity GetRestaurantStatusResult;
        
        public GetRestaurantStatusResponse() {
        }
        
        public GetRestaurantStatusResponse(RestaurantStatusEntity GetRestaurantStatusResult) {
            this.GetRestaurantStatusResult = GetRestaurantStatusResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantDeliveryAreasResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantDeliveryAreasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataSet GetRestaurantDeliveryAreasResult;
        
        public GetRestaurantDeliveryAreasResponse() {
        }
        
        public GetRestaurantDeliveryAreasResponse(System.Data.DataSet GetRestaurantDeliveryAreasResult) {
            this.GetRestaurantDeliveryAreasResult = GetRestaurantDeliveryAreasResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRestaurantDeliveryAreaStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateRestaurantDeliveryAreaStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UpdateRestaurantDeliveryAreaStateResult;
        
        public UpdateRestaurantDeliveryAreaStateResponse() {
        }
        
        public UpdateRestaurantDeliveryAreaStateResponse(string UpdateRestaurantDeliveryAreaStateResult) {
            this.UpdateRestaurantDeliveryAreaStateResult = UpdateRestaurantDeliveryAreaStateResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRestaurantServiceTime", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SetRestaurantServiceTimeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string catalogName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string categoryName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int serviceTime;
        
        public SetRestaurantServiceTimeRequest() {
        }
        
        public SetRestaurantServiceTimeRequest(AuthHeader AuthHeader, string catalogName, string categoryName, int serviceTime) {
            this.AuthHeader = AuthHeader;
            this.catalogName = catalogName;
            this.categoryName = categoryName;
            this.serviceTime = serviceTime;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRestaurantServiceTimeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SetRestaurantServiceTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SetRestaurantServiceTimeResult;
        
        public SetRestaurantServiceTimeResponse() {
        }
        
        public SetRestaurantServiceTimeResponse(string SetRestaurantServiceTimeResult) {
            this.SetRestaurantServiceTimeResult = SetRestaurantServiceTimeResult;
        }
    }

}
