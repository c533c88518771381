namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="AliveClientType")]
    [System.Xml.Serialization.XmlRootAttribute("AliveClientType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=true)]
    public class AliveClientType {
        
        private System.DateTime clientTimeField;
        
        private ClientStatus statusField;
        
        private string statusDescField;
        
        private System.DateTime returnTimeField;
        
        private bool longPoolingEnabledField;
        
        private DevSpecData devSpecField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="clientTime")]
        public System.DateTime ClientTime {
            get {
                return this.clientTimeField;
            }
            set {
                this.clientTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="status")]
        public ClientStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="statusDesc")]
        public string StatusDesc {
            get {
                return this.statusDescField;
            }
            set {
                this.statusDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="returnTime")]
        public System.DateTime ReturnTime {
            get {
                return this.returnTimeField;
            }
            set {
                this.returnTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="longPoolingEnabled")]
        public bool LongPoolingEnabled {
            get {
                return this.longPoolingEnabledField;
            }
            set {
                this.longPoolingEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="devSpec")]
        public DevSpecData DevSpec {
            get {
                return this.devSpecField;
            }
            set {
                this.devSpecField = value;
            }
        }
    }
}

namespace Obvetor.AVLUniversal.XsdModel.Alive {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/AliveData.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute("AVLUData", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/AliveData.xsd", IsNullable=false)]
    public class AVLUData : Obvetor.AVLUniversal.XsdModel.Base.AliveClientType {
    }
}
