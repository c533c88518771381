namespace Obvetor.AVLUniversal.XsdModel.Status {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", TypeName="statusDataTypeStatusEvent")]
    public enum StatusDataTypeStatusEvent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_20")]
        EVENT_20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_22")]
        EVENT_22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_25")]
        EVENT_25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_27")]
        EVENT_27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_30")]
        EVENT_30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_40")]
        EVENT_40,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_50")]
        EVENT_50,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_LOCALIZED")]
        EVENT_LOCALIZED,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", TypeName="statusEvents")]
    [System.Xml.Serialization.XmlRootAttribute("statusEvents", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd", IsNullable=false)]
    public enum StatusEvents {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_00")]
        EVENT_00,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_10")]
        EVENT_10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_20")]
        EVENT_20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_22")]
        EVENT_22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_25")]
        EVENT_25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_27")]
        EVENT_27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_30")]
        EVENT_30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_40")]
        EVENT_40,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_45")]
        EVENT_45,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_50")]
        EVENT_50,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_90")]
        EVENT_90,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT_LOCALIZED")]
        EVENT_LOCALIZED,
    }
}
