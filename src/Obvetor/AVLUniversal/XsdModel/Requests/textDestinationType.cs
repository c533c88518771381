namespace Obvetor.AVLUniversal.XsdModel.Requests {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="textDestinationType")]
    [System.Xml.Serialization.XmlRootAttribute("textDestinationType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public enum TextDestinationType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DISPLAY")]
        DISPLAY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PRINTER")]
        PRINTER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DISPLAYandPRINTER")]
        DISPLAYandPRINTER,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.requests.xsd", TypeName="textPriorityType")]
    [System.Xml.Serialization.XmlRootAttribute("textPriorityType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.requests.xsd", IsNullable=false)]
    public enum TextPriorityType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HIGH")]
        HIGH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MEDIUM")]
        MEDIUM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LOW")]
        LOW,
    }
}
