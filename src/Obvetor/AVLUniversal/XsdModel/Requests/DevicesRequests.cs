namespace Obvetor.AVLUniversal.XsdModel.Requests {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="GPSDataRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class GPSDataRequest : GPSDataRequestType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="GPSDataRequestType")]
    [System.Xml.Serialization.XmlRootAttribute("GPSDataRequestType", Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class GPSDataRequestType {
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="dev_swd_id")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="IOPortDataRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class IOPortDataRequest : IOPortDataRequestType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="IOPortDataRequestType")]
    [System.Xml.Serialization.XmlRootAttribute("IOPortDataRequestType", Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class IOPortDataRequestType {
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="dev_swd_id")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="TextDataRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class TextDataRequest : TextDataRequestType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="TextDataRequestType")]
    [System.Xml.Serialization.XmlRootAttribute("TextDataRequestType", Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class TextDataRequestType {
        
        private System.DateTime requestTimeField;
        
        private string textTitleField;
        
        private string textValueField;
        
        private System.Nullable<TextPriorityType> textPriorityField;
        
        private TextDestinationType textDestinationField;
        
        private Obvetor.AVLUniversal.XsdModel.Base.DevSpecData devSpecyficField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestTime")]
        public System.DateTime RequestTime {
            get {
                return this.requestTimeField;
            }
            set {
                this.requestTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="textTitle")]
        public string TextTitle {
            get {
                return this.textTitleField;
            }
            set {
                this.textTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="textValue")]
        public string TextValue {
            get {
                return this.textValueField;
            }
            set {
                this.textValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="textPriority")]
        public System.Nullable<TextPriorityType> TextPriority {
            get {
                return this.textPriorityField;
            }
            set {
                this.textPriorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="textDestination")]
        public TextDestinationType TextDestination {
            get {
                return this.textDestinationField;
            }
            set {
                this.textDestinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="devSpecyfic")]
        public Obvetor.AVLUniversal.XsdModel.Base.DevSpecData DevSpecyfic {
            get {
                return this.devSpecyficField;
            }
            set {
                this.devSpecyficField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="dev_swd_id")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="NaviDataRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class NaviDataRequest : NaviDataRequestType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="NaviDataRequestType")]
    [System.Xml.Serialization.XmlRootAttribute("NaviDataRequestType", Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class NaviDataRequestType {
        
        private System.DateTime requestTimeField;
        
        private string requestTextField;
        
        private Obvetor.AVLUniversal.XsdModel.Navi.LocationType naviLocationField;
        
        private Obvetor.AVLUniversal.XsdModel.Base.DevSpecData devSpecyficField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestTime")]
        public System.DateTime RequestTime {
            get {
                return this.requestTimeField;
            }
            set {
                this.requestTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestText")]
        public string RequestText {
            get {
                return this.requestTextField;
            }
            set {
                this.requestTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="naviLocation")]
        public Obvetor.AVLUniversal.XsdModel.Navi.LocationType NaviLocation {
            get {
                return this.naviLocationField;
            }
            set {
                this.naviLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="devSpecyfic")]
        public Obvetor.AVLUniversal.XsdModel.Base.DevSpecData DevSpecyfic {
            get {
                return this.devSpecyficField;
            }
            set {
                this.devSpecyficField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="dev_swd_id")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="IncidentDataRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class IncidentDataRequest : IncidentDataRequestType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="IncidentDataRequestType")]
    [System.Xml.Serialization.XmlRootAttribute("IncidentDataRequestType", Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public class IncidentDataRequestType {
        
        private System.DateTime requestTimeField;
        
        private TextDestinationType incidentDestinationField;
        
        private IncidentDataRequestTypeIncident incidentField;
        
        private Obvetor.AVLUniversal.XsdModel.Base.DevSpecData devSpecyficField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestTime")]
        public System.DateTime RequestTime {
            get {
                return this.requestTimeField;
            }
            set {
                this.requestTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="incidentDestination")]
        public TextDestinationType IncidentDestination {
            get {
                return this.incidentDestinationField;
            }
            set {
                this.incidentDestinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="incident")]
        public IncidentDataRequestTypeIncident Incident {
            get {
                return this.incidentField;
            }
            set {
                this.incidentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="devSpecyfic")]
        public Obvetor.AVLUniversal.XsdModel.Base.DevSpecData DevSpecyfic {
            get {
                return this.devSpecyficField;
            }
            set {
                this.devSpecyficField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="dev_swd_id")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="IncidentDataRequestTypeIncident")]
    public class IncidentDataRequestTypeIncident : Obvetor.AVLUniversal.XsdModel.Incident.IncidentDataType {
        
        private bool navigateToField;
        
        private bool isDispatchedField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="navigateTo")]
        public bool NavigateTo {
            get {
                return this.navigateToField;
            }
            set {
                this.navigateToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="isDispatched")]
        public bool IsDispatched {
            get {
                return this.isDispatchedField;
            }
            set {
                this.isDispatchedField = value;
            }
        }
    }
}
