using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "DataURL" is a URL that points to the underlying data represented by the layer.
    /// </summary>
    public class DataUrlInfo : BaseInfo
    {
        private string format;
        private string onlineResource;

        /// <summary>
        /// Format of the DataURL.
        /// </summary>
        public string Format
        {
            get { return this.format; }
        }

        /// <summary>
        /// Hypertext link to the service to which this layer refers.
        /// </summary>
        public string OnlineResource
        {
            get { return this.onlineResource; }
        }

        /// <summary>
        /// Initializes a new instance of the DataUrlInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        public DataUrlInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DataUrlInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public DataUrlInfo(LayerInfo parent, XElement xmlElement)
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
            // Both Format and OnlineResource are required; a missing child element fails here.
            format = xmlElement.ElementByName("Format").Value;
            onlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
        }
    }
}
