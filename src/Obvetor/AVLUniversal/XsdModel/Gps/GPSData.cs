namespace Obvetor.AVLUniversal.XsdModel.Gps {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd", TypeName="gpsDataType")]
    [System.Xml.Serialization.XmlRootAttribute("gpsDataType", Namespace="http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd", IsNullable=false)]
    public class GpsDataType {
        
        private System.DateTime aquireTimeField;
        
        private GpsAerialStatusEnum aerialField;
        
        private GpsValidityEnum validityField;
        
        private string altitudeField;
        
        private string bearingField;
        
        private System.DateTime gpsTimeField;
        
        private decimal latitudeField;
        
        private decimal longitudeField;
        
        private string speedField;
        
        private System.Nullable<Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode> refreshModeField;
        
        private GpsDataTypeDevSpecyfic devSpecyficField;
        
        private string accuracyField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aquireTime")]
        public System.DateTime AquireTime {
            get {
                return this.aquireTimeField;
            }
            set {
                this.aquireTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aerial")]
        public GpsAerialStatusEnum Aerial {
            get {
                return this.aerialField;
            }
            set {
                this.aerialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="validity")]
        public GpsValidityEnum Validity {
            get {
                return this.validityField;
            }
            set {
                this.validityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true, ElementName="altitude")]
        public string Altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true, ElementName="bearing")]
        public string Bearing {
            get {
                return this.bearingField;
            }
            set {
                this.bearingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="gpsTime")]
        public System.DateTime GpsTime {
            get {
                return this.gpsTimeField;
            }
            set {
                this.gpsTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="latitude")]
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="longitude")]
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true, ElementName="speed")]
        public string Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="refreshMode", IsNullable=true)]
        public System.Nullable<Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode> RefreshMode {
            get {
                return this.refreshModeField;
            }
            set {
                this.refreshModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="devSpecyfic")]
        public GpsDataTypeDevSpecyfic DevSpecyfic {
            get {
                return this.devSpecyficField;
            }
            set {
                this.devSpecyficField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true, ElementName="accuracy")]
        public string Accuracy {
            get {
                return this.accuracyField;
            }
            set {
                this.accuracyField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd", IsNullable=false)]
    public class AVLUData : GpsDataType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd", TypeName="gpsDataTypeDevSpecyfic")]
    public class GpsDataTypeDevSpecyfic : Obvetor.AVLUniversal.XsdModel.Base.DevSpecData {
    }
}
