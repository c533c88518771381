using System;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "AuthorityURL" gives a link to a document published by some standards body
    /// providing a controlled list of values for a universal identifier.
    /// Only required for the Layer that defines the identifier.
    /// </summary>
    public class AuthorityUrlInfo : BaseInfo
    {
        private string onlineResource;
        private string name;

        /// <summary>
        /// Hypertext link to another service to which this layer refers.
        /// </summary>
        public string OnlineResource
        {
            get { return this.onlineResource; }
        }

        /// <summary>
        /// URN-like designation of the type of AuthorityURL.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Initializes a new instance of the AuthorityUrlInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        public AuthorityUrlInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthorityUrlInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public AuthorityUrlInfo(LayerInfo parent, XElement xmlElement)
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
            // A missing OnlineResource child leaves the value null rather than failing.
            XElement xmlChild = xmlElement.ElementByName("OnlineResource");
            this.onlineResource = (xmlChild != null) ? xmlChild.HrefOrValue() : null;

            // The name is an attribute here, not a child element, and is null when absent.
            XAttribute xmlAttribute = xmlElement.Attribute("name");
            this.name = (xmlAttribute != null) ? xmlAttribute.Value : null;
        }
    }
}
