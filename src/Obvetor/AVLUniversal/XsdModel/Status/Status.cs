using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace Obvetor.AVLUniversal.XsdModel.Status
{
    using Obvetor.AVLUniversal.XsdModel.Base;
    using Obvetor.AVLUniversal.XsdModel.Navi;

    /// <remarks/>
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", IsNullable=false, ElementName="AVLUData")]
    public partial class AVLUData : StatusDataType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", TypeName="statusDataType")]
    [System.Xml.Serialization.XmlRootAttribute("statusDataType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", IsNullable=false)]
    public partial class StatusDataType {
        
        private System.DateTime aquireTimeField;
        
        private string statusTextField;
        
        private StatusDataTypeStatusEvent? statusEventField;
        
        private WGS84GeoPosType statusGeoPosField;
        
        private StatusDataTypeDevSpecyfic devSpecyficField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aquireTime")]
        public System.DateTime AquireTime {
            get {
                return this.aquireTimeField;
            }
            set {
                this.aquireTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statusText", IsNullable=true)]
        public string StatusText {
            get {
                return this.statusTextField;
            }
            set {
                this.statusTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statusEvent", IsNullable=true)]
        public StatusDataTypeStatusEvent? StatusEvent {
            get {
                return this.statusEventField;
            }
            set {
                this.statusEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statusGeoPos")]
        public WGS84GeoPosType StatusGeoPos {
            get {
                return this.statusGeoPosField;
            }
            set {
                this.statusGeoPosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("devSpecyfic")]
        public StatusDataTypeDevSpecyfic DevSpecyfic {
            get {
                return this.devSpecyficField;
            }
            set {
                this.devSpecyficField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("dev_swd_id", DataType="positiveInteger")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", TypeName="statusDataTypeDevSpecyfic")]
    public partial class StatusDataTypeDevSpecyfic : DevSpecData
    {
    }
}
