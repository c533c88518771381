using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "FeatureListURL" is a HTTP Get URL for a file describing all of the features contained in a cascaded layer.
    /// </summary>
    public class FeatureListUrlInfo : BaseInfo
    {
        private string format;
        private string onlineResource;

        /// <summary>
        /// Format of the FeatureListURL.
        /// </summary>
        public string Format
        {
            get { return format; }
        }

        /// <summary>
        /// Hypertext link to the service to which this layer refers.
        /// </summary>
        public string OnlineResource
        {
            get { return onlineResource; }
        }

        /// <summary>
        /// Initializes a new instance of the FeatureListUrlInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        public FeatureListUrlInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the FeatureListUrlInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public FeatureListUrlInfo(LayerInfo parent, XElement xmlElement)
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
            // Format and OnlineResource are both required child elements.
            format = xmlElement.ElementByName("Format").Value;
            onlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
        }
    }
}
