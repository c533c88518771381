namespace Obvetor.AVLUniversal.XsdModel.Gps {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/GPSData.xsd", TypeName="gpsAerialStatusEnum")]
    [System.Xml.Serialization.XmlRootAttribute("gpsAerialStatusEnum", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/GPSData.xsd", IsNullable=false)]
    public enum GpsAerialStatusEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OK")]
        OK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ShortCircuit")]
        ShortCircuit,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Disconnected")]
        Disconnected,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/GPSData.xsd", TypeName="gpsValidityEnum")]
    [System.Xml.Serialization.XmlRootAttribute("gpsValidityEnum", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/GPSData.xsd", IsNullable=false)]
    public enum GpsValidityEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fix3D")]
        Fix3D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fix2D")]
        Fix2D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PropagateMode")]
        PropagateMode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PositionHold")]
        PositionHold,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AquiringSatellites")]
        AquiringSatellites,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BadGeometry")]
        BadGeometry,
    }
}
