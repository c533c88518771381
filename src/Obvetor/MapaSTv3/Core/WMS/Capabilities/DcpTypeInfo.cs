using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "DCPType" (Distributed Computing Platform) element specifies the connection point(s) for a particular request type 
    /// served by a particular server.
    /// </summary>
    public class DcpTypeInfo : BaseInfo
    {
        private HttpInfo http;

        /// <summary>
        /// Specifies the connection information about an HTTP request.
        /// </summary>
        public HttpInfo Http
        {
            get { return this.http; }
        }

        /// <summary>
        /// Initializes a new instance of the DcpTypeInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent operation info.
        /// </param>
        public DcpTypeInfo(OperationTypeInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DcpTypeInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent operation info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public DcpTypeInfo(OperationTypeInfo parent, XElement xmlElement)
            :base(parent,xmlElement)
        {
        }


        /// <summary>
        /// Performs actual XML data serialization.
        /// </summary>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // A missing HTTP child is passed as null and leaves an empty HttpInfo.
            http = new HttpInfo(this, xmlElement.ElementByName("HTTP"));
        }
    }
}
