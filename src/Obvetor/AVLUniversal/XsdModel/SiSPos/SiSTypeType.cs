namespace Obvetor.AVLUniversal.XsdModel.SiSPos {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd", TypeName="SiSTypeType")]
    [System.Xml.Serialization.XmlRootAttribute("SiSTypeType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd", IsNullable=false)]
    public enum SiSTypeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SisAll")]
        SisAll,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SisPerson")]
        SisPerson,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SisVehicle")]
        SisVehicle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OuAll")]
        OuAll,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MngmtFnc")]
        MngmtFnc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CrewFnc")]
        CrewFnc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
    }
}
