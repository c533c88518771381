namespace Obvetor.AVLUniversal.XsdModel.Navi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", TypeName="naviStatusType")]
    [System.Xml.Serialization.XmlRootAttribute("naviStatusType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", IsNullable=false)]
    public enum NaviStatusType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("naviStarted")]
        NaviStarted,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("naviAccepted")]
        NaviAccepted,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("naviError")]
        NaviError,
    }
}
