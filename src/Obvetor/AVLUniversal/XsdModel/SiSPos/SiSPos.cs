using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace Obvetor.AVLUniversal.XsdModel.SiSPos 
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd", IsNullable=false, ElementName="AVLUData")]
    public partial class AVLUData {
        
        private SiSPosType[] siSPosField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SiSPos")]
        public SiSPosType[] SiSPos {
            get {
                return this.siSPosField;
            }
            set {
                this.siSPosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd", TypeName="SiSPosType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd", IsNullable=true, ElementName="SiSPosType")]
    public partial class SiSPosType {
        
        private string nameField;
        
        private string cryptField;
        
        private string ouField;
        
        private System.DateTime gpsTimeField;
        
        private decimal latField;
        
        private decimal lonField;
        
        private string accuracyField;
        
        private string speedField;
        
        private string bearingField;
        
        private string altField;
        
        private bool? dispatchField;
        
        private string idField;
        
        private SiSTypeType typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("crypt")]
        public string Crypt {
            get {
                return this.cryptField;
            }
            set {
                this.cryptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ou")]
        public string Ou {
            get {
                return this.ouField;
            }
            set {
                this.ouField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gpsTime")]
        public System.DateTime GpsTime {
            get {
                return this.gpsTimeField;
            }
            set {
                this.gpsTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lat")]
        public decimal Lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lon")]
        public decimal Lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accuracy", DataType="nonNegativeInteger", IsNullable=true)]
        public string Accuracy {
            get {
                return this.accuracyField;
            }
            set {
                this.accuracyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("speed", DataType="nonNegativeInteger", IsNullable=true)]
        public string Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bearing", DataType="integer", IsNullable=true)]
        public string Bearing {
            get {
                return this.bearingField;
            }
            set {
                this.bearingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alt", DataType="integer", IsNullable=true)]
        public string Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dispatch", IsNullable=true)]
        public bool? Dispatch {
            get {
                return this.dispatchField;
            }
            set {
                this.dispatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ID", DataType="positiveInteger")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public SiSTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
