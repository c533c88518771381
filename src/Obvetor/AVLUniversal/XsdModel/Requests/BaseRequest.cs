namespace Obvetor.AVLUniversal.XsdModel.Requests {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.base.request.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.base.request.xsd", IsNullable=false)]
    public class AVLUData {
        
        private BaseRequest[] requestField;
        
        [System.Xml.Serialization.XmlElementAttribute("request")]
        public BaseRequest[] Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.base.request.xsd", TypeName="baseRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.base.request.xsd", IsNullable=true, ElementName="baseRequest")]
    public class BaseRequest {
        
        private System.DateTime requestTimeField;
        
        private string ackURIField;
        
        private string denyURIField;
        
        private System.Xml.XmlElement anyField;
        
        private string requestIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestTime")]
        public System.DateTime RequestTime {
            get {
                return this.requestTimeField;
            }
            set {
                this.requestTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", ElementName="ackURI")]
        public string AckURI {
            get {
                return this.ackURIField;
            }
            set {
                this.ackURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", ElementName="denyURI")]
        public string DenyURI {
            get {
                return this.denyURIField;
            }
            set {
                this.denyURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="requestID")]
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
    }
}
