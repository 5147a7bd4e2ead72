namespace VELRILOR.YS_Entegrasyon {
    using System.Xml.Serialization;


    // Data types of the Yemeksepeti Integration service (ASMX, namespace http://tempuri.org/), as a WSDL-generated
    // client declares them: only the members the code uses.

    // SOAP header. Mono's WCF client writes message headers with the DataContractSerializer even under XmlSerializerFormat: the data
    // contract gives the header there the same XML as the XmlSerializer gives it on .NET.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AuthHeader {
        
        private string userNameField;
        
        private string passwordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum OrderStates {
        
        Accepted,
        
        Rejected,
        
        Delivered,
        
        ReadyByMerchant,
        
        CanceledByMerchant,
        
        DeliveredByMerchant,
        
        CourierPickedUp,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum RestaurantStates {
        
        Open,
        
        HugeDemand,
        
        Closed,
        
        // Turkish names the management screen uses (YonetimController.StokFisAdresYemekSepeti.cs); same values, so they go on the wire
        // as Open / HugeDemand / Closed.
        Açık = Open,
        
        YoğunAçık = HugeDemand,
        
        Kapalı = Closed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RestaurantStatusEntity {
        
        private string statusNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StatusName {
            get {
                return this.statusNameField;
            }
            set {
                this.statusNameField = value;
            }
        }
    }
}
