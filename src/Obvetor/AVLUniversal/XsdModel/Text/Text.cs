using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;


namespace Obvetor.AVLUniversal.XsdModel.Text
{
    using Obvetor.AVLUniversal.XsdModel.Base;

    /// <remarks/>
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", IsNullable=false, ElementName="AVLUData")]
    public partial class AVLUData : TextDataType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", TypeName="textDataType")]
    [System.Xml.Serialization.XmlRootAttribute("textDataType", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", IsNullable=false)]
    public partial class TextDataType {
        
        private System.DateTime aquireTimeField;
        
        private string textTitleField;
        
        private string textValueField;
        
        private TextPriorityType? textPriorityField;
        
        private TextDataTypeDevSpecyfic devSpecyficField;
        
        private string dev_ext_idField;
        
        private string dev_swd_idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aquireTime")]
        public System.DateTime AquireTime {
            get {
                return this.aquireTimeField;
            }
            set {
                this.aquireTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("textTitle")]
        public string TextTitle {
            get {
                return this.textTitleField;
            }
            set {
                this.textTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("textValue")]
        public string TextValue {
            get {
                return this.textValueField;
            }
            set {
                this.textValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("textPriority")]
        public TextPriorityType? TextPriority {
            get {
                return this.textPriorityField;
            }
            set {
                this.textPriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("devSpecyfic")]
        public TextDataTypeDevSpecyfic DevSpecyfic {
            get {
                return this.devSpecyficField;
            }
            set {
                this.devSpecyficField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("dev_ext_id")]
        public string Dev_ext_id {
            get {
                return this.dev_ext_idField;
            }
            set {
                this.dev_ext_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("dev_swd_id", DataType="positiveInteger")]
        public string Dev_swd_id {
            get {
                return this.dev_swd_idField;
            }
            set {
                this.dev_swd_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd", TypeName="textDataTypeDevSpecyfic")]
    public partial class TextDataTypeDevSpecyfic : DevSpecData {
    } 
}
