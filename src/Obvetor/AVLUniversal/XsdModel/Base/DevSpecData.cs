namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="devSpecData")]
    [System.Xml.Serialization.XmlRootAttribute("devSpecData", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=true)]
    public class DevSpecData {
        
        private System.Xml.XmlElement anyField;
        
        private bool mustUnderstandField;
        
        private string registeredNameField;
        
        private System.Xml.XmlQualifiedName nsField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MustUnderstand")]
        public bool MustUnderstand {
            get {
                return this.mustUnderstandField;
            }
            set {
                this.mustUnderstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString", AttributeName="RegisteredName")]
        public string RegisteredName {
            get {
                return this.registeredNameField;
            }
            set {
                this.registeredNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ns")]
        public System.Xml.XmlQualifiedName Ns {
            get {
                return this.nsField;
            }
            set {
                this.nsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="AVLUClientErrorType")]
    [System.Xml.Serialization.XmlRootAttribute("AVLUClientErrorType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=true)]
    public class AVLUClientErrorType {
        
        private string errorCodeField;
        
        private string errorMessageField;
        
        private string requestIdField;
        
        private RequestDenyReasonType errorReasonField;
        
        private DevSpecData errorSpecDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ErrorCode")]
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ErrorMessage")]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", ElementName="RequestId")]
        public string RequestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ErrorReason")]
        public RequestDenyReasonType ErrorReason {
            get {
                return this.errorReasonField;
            }
            set {
                this.errorReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ErrorSpecData")]
        public DevSpecData ErrorSpecData {
            get {
                return this.errorSpecDataField;
            }
            set {
                this.errorSpecDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="AVLUErrorType")]
    [System.Xml.Serialization.XmlRootAttribute("AVLUErrorType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=true)]
    public class AVLUErrorType {
        
        private string errorCodeField;
        
        private string errorMessageField;
        
        private string requestIdField;

        private System.Net.HttpStatusCode statusCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ErrorCode")]
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ErrorMessage")]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", ElementName="RequestId")]
        public string RequestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Net.HttpStatusCode StatusCode {
            get {
                return this.statusCode;
            }
            set {
                this.statusCode = value;
            }
        }
    }
}
