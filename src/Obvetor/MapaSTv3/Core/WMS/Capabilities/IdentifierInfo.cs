using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "Identifier" Standardized identifier can be useful when relating a layer to external metadata.
    /// </summary>
    public class IdentifierInfo : BaseInfo
    {
        private string value;
        private string authority;

        /// <summary>
        /// Value of the identifier.
        /// </summary>
        public string Value
        {
            get { return this.value; }
        }

        /// <summary>
        /// Name of the authority's list of identifiers, usually the listed "Name" in the ‘AuthorityURL’ element.
        /// </summary>
        public string Authority
        {
            get { return this.authority; }
        }

        /// <summary>
        /// Initializes a new instance of the IdentifierInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        public IdentifierInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdentifierInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public IdentifierInfo(LayerInfo parent, XElement xmlElement)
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
            value = xmlElement.Value;
            // The authority attribute is required; reading fails without it.
            this.authority = xmlElement.Attribute("authority").Value;
        }
    }
}
