using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "Attribution" element indicates the provider of a Layer or collection of Layers.
    /// The exact meaning depends on the graphical layout of the application client.
    /// </summary>
    public class AttributionInfo : BaseInfo
    {
        private string title;
        private string onlineResource;
        private LogoUrlInfo logoURL;

        /// <summary>
        /// Human-readable name of of the Layer parent.
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// Hypertext link to the service to which this layer refers.
        /// </summary>
        public string OnlineResource
        {
            get { return onlineResource; }
        }

        /// <summary>
        /// Hypertext link to an image of a logo image.
        /// </summary>
        public LogoUrlInfo LogoURL
        {
            get { return this.logoURL; }
        }

        /// <summary>
        /// Initializes a new instance of the AttributionInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        public AttributionInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the AttributionInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public AttributionInfo(LayerInfo parent, XElement xmlElement)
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
            XElement xmlChild;

            xmlChild = xmlElement.ElementByName("Title");
            // Title and OnlineResource stay null when absent, unlike LogoURL.
            this.title = (xmlChild != null) ? xmlChild.Value : null;

            xmlChild = xmlElement.ElementByName("OnlineResource");
            this.onlineResource = (xmlChild != null) ? xmlChild.HrefOrValue() : null;

            xmlChild = xmlElement.ElementByName("LogoURL");
            // A missing LogoURL yields an empty LogoUrlInfo instead of null, so callers need not
            // check for null.
            this.logoURL = (xmlChild != null) ? new LogoUrlInfo(this, xmlChild) : new LogoUrlInfo(this);
        }
    }
}
