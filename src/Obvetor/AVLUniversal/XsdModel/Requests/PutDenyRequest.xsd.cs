namespace Obvetor.AVLUniversal.XsdModel.Requests {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutDenyRequest.xsd", TypeName="RequestError")]
    [System.Xml.Serialization.XmlRootAttribute("RequestError", Namespace="http://miderio.net.pl/xsd/swd/avlu/devices/PutDenyRequest.xsd", IsNullable=false)]
    public class RequestError : Obvetor.AVLUniversal.XsdModel.Base.AVLUClientErrorType {
    }
}
