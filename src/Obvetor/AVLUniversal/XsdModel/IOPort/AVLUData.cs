using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace Obvetor.AVLUniversal.XsdModel.IOPort
{
    using Obvetor.AVLUniversal.XsdModel.Base;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/IOPortData.xsd", TypeName="AVLUData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/IOPortData.xsd", IsNullable=false, ElementName="AVLUData")]
    public partial class AVLUData : IoDataType {
    }

}
