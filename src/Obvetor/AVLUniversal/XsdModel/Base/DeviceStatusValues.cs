namespace Obvetor.AVLUniversal.XsdModel.Base {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", TypeName="DeviceStatusValues")]
    [System.Xml.Serialization.XmlRootAttribute("DeviceStatusValues", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/devices.base.xsd", IsNullable=false)]
    public enum DeviceStatusValues {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Wyjazd")]
        Wyjazd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WBazie")]
        WBazie,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Lokalizacja")]
        Lokalizacja,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pomoc")]
        Pomoc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NaMiejscu")]
        NaMiejscu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UPacjeta")]
        UPacjeta,
    }
}
