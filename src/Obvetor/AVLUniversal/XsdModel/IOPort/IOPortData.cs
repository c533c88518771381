namespace Obvetor.AVLUniversal.XsdModel.IOPort {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/IOPortData.xsd", TypeName="ioDataType")]
    [System.Xml.Serialization.XmlRootAttribute("ioDataType", Namespace="http://schemas.example/xsd/swd/avlu/devices/IOPortData.xsd", IsNullable=false)]
    public class IoDataType
    {
        
        private IoPortDataType[] portDataField;
        
        private System.Nullable<Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode> refreshModeField;
        
        private IoDataTypeDevSpecyfic devSpecField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        [System.Xml.Serialization.XmlElementAttribute("portData")]
        public IoPortDataType[] PortData
        {
            get
            {
                return this.portDataField;
            }
            set
            {
                this.portDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="refreshMode", IsNullable=true)]
        public System.Nullable<Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode> RefreshMode
        {
            get
            {
                return this.refreshModeField;
            }
            set
            {
                this.refreshModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="devSpec")]
        public IoDataTypeDevSpecyfic DevSpec
        {
            get
            {
                return this.devSpecField;
            }
            set
            {
                this.devSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dev_ext_id")]
        public string Dev_ext_id
        {
            get
            {
                return this.dev_ext_idField;
            }
            set
            {
                this.dev_ext_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="dev_swd_id")]
        public string Dev_swd_id
        {
            get
            {
                return this.dev_swd_idField;
            }
            set
            {
                this.dev_swd_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/IOPortData.xsd", TypeName="ioPortDataType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/IOPortData.xsd", IsNullable=true, ElementName="ioPortDataType")]
    public class IoPortDataType
    {
        
        private System.DateTime aquireTimeField;
        
        private string valueField;
        
        private string io_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aquireTime")]
        public System.DateTime AquireTime
        {
            get
            {
                return this.aquireTimeField;
            }
            set
            {
                this.aquireTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, ElementName="value")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger", AttributeName="io_id")]
        public string Io_id
        {
            get
            {
                return this.io_idField;
            }
            set
            {
                this.io_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/xsd/swd/avlu/devices/IOPortData.xsd", TypeName="ioDataTypeDevSpecyfic")]
    public class IoDataTypeDevSpecyfic : Obvetor.AVLUniversal.XsdModel.Base.DevSpecData {
    }
}
