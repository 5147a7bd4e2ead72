namespace VELRILOR.YS_Entegrasyon {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRestaurantDeliveryAreas", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetRestaurantDeliveryAreasRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string catalogName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string categoryName;
        
        public GetRestaurantDeliveryAreasRequest() {
        }
        
        public GetRestaurantDeliveryAreasRequest(AuthHeader AuthHeader, string catalogName, string categoryName) {
            this.AuthHeader = AuthHeader;
            this.catalogName = catalogName;
            this.categoryName = categoryName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRestaurantDeliveryAreaState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateRestaurantDeliveryAreaStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string catalogName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string categoryName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string areaId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool isOpen;
        
        public UpdateRestaurantDeliveryAreaStateRequest() {
        }
        
        public UpdateRestaurantDeliveryAreaStateRequest(AuthHeader AuthHeader, string catalogName, string categoryName, string areaId, bool isOpen) {
            this.AuthHeader = AuthHeader;
            this.catalogName = catalogName;
            this.categoryName = categoryName;
            this.areaId = areaId;
            this.isOpen = isOpen;
        }
    }
}
