using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "Get" element (deprecated) indicates that the listed HTTP methods (e.g., GET or POST) are supported.
    /// </summary>
    public class GetInfo : BaseInfo
    {
        private string onlineResource;

        /// <summary>
        /// Hypertext link to the service to which this layer refers.
        /// </summary>
        public string OnlineResource
        {
            get { return onlineResource; }
        }

        /// <summary>
        /// Initializes a new instance of the GetInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public GetInfo(HttpInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public GetInfo(HttpInfo parent, XElement xmlElement)
            : base(parent, xmlElement)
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
            // OnlineResource is required; a missing child fails the read.
            onlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
        }
    }
}
