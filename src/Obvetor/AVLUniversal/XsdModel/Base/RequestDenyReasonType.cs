namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="requestDenyReasonType")]
    [System.Xml.Serialization.XmlRootAttribute("requestDenyReasonType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=false)]
    public enum RequestDenyReasonType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RequestBadData")]
        RequestBadData,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RequestInsuficientPrivileges")]
        RequestInsuficientPrivileges,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RequestUnknown")]
        RequestUnknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ClientBusy")]
        ClientBusy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ClientDown")]
        ClientDown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ClientInternalError")]
        ClientInternalError,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NaviDestinationUnknown")]
        NaviDestinationUnknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NaviDestinationAmbiguous")]
        NaviDestinationAmbiguous,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Other")]
        Other,
    }
}
