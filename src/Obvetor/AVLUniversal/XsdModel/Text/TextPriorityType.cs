namespace Obvetor.AVLUniversal.XsdModel.Text {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", TypeName="textPriorityType")]
    [System.Xml.Serialization.XmlRootAttribute("textPriorityType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", IsNullable=false)]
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
