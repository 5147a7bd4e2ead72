using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VELRILOR.YS_Entegrasyon;

namespace VELRILOR.YS_Entegrasyon
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateOrder", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UpdateOrderRequest
    {


        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public AuthHeader AuthHeader;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public decimal orderId;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public OrderStates orderState;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string reason;
        
        /// <remarks/>
        public UpdateOrderRequest()
        {
        }
        
        /// <remarks/>
        public UpdateOrderRequest(AuthHeader AuthHeader, decimal orderId, OrderStates orderState, string reason)
        {
            this.AuthHeader = AuthHeader;
            this.orderId = orderId;
            this.orderState = orderState;
            this.reason = reason;
        }
    }
}
