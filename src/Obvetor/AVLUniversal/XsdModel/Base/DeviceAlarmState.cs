namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="DeviceAlarmState")]
    [System.Xml.Serialization.XmlRootAttribute("DeviceAlarmState", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=false)]
    public enum DeviceAlarmState {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("High")]
        High,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Low")]
        Low,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LowPending")]
        LowPending,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HighPending")]
        HighPending,
    }
}
