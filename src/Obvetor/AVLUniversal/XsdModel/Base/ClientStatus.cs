namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="clientStatus")]
    [System.Xml.Serialization.XmlRootAttribute("clientStatus", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=false)]
    public enum ClientStatus {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OK")]
        OK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BREAK")]
        BREAK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WARNING")]
        WARNING,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ERROR")]
        ERROR,
    }
}
