namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="DeviceAutoRefreshMode")]
    [System.Xml.Serialization.XmlRootAttribute("DeviceAutoRefreshMode", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=false)]
    public enum DeviceAutoRefreshMode {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unsuported")]
        Unsuported,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Disabled")]
        Disabled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PeriodBased")]
        PeriodBased,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DistanceBased")]
        DistanceBased,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PeriodDistanceBased")]
        PeriodDistanceBased,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Other")]
        Other,
    }
}
