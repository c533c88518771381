using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// A base class for classes containing information obtained during WMS capabilites operations.
    /// </summary>
    public class CapabilityInfo : BaseInfo
    {
        private RequestInfo request;
        private ExceptionInfo exception;
        private LayerInfo layer;
        private List<TileSetInfo> tileSets = new List<TileSetInfo>();

        /// <summary>
        /// Information and identifies each request type understood by the server, and 
        /// for each request the formats available and encoding methods supported.
        /// </summary>
        public RequestInfo Request
        {
            get { return request; }
        }

        /// <summary>
        /// A list of MIME types for Exception messages.
        /// </summary>
        public ExceptionInfo Exception
        {
            get { return exception; }
        }

        /// <summary>
        /// A root layer (first layer in a layer members sequence).
        /// </summary>
        public LayerInfo Layer
        {
            get { return layer; }
        }

        /// <summary>
        /// A list of tile set objects from "VendorSpecificCapabilities" element.
        /// </summary>
        public ReadOnlyCollection<TileSetInfo> TileSets
        {
            get { return tileSets.AsReadOnly(); }
        }

        /// <summary>
        /// Initializes a new instance of the CapabilityInfo class.
        /// </summary>
        /// <param name="parent">Parent caps info object.</param>
        public CapabilityInfo(WmsCapabilitiesInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CapabilityInfo class.
        /// </summary>
        /// <param name="parent">Parent caps info object.</param>
        /// <param name="xmlElement">Input data XML element.</param>
        public CapabilityInfo(WmsCapabilitiesInfo parent, XElement xmlElement)
            : base(parent, xmlElement)
        {
        }

        /// <summary>
        /// Performs actual XML data serialization.
        /// </summary>
        /// <param name="xmlElement">Input data XML element.</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            XElement xmlChild;

            xmlChild = xmlElement.ElementByName("Request");
            // RequestInfo and ExceptionInfo receive the child even when it is null, and then stay
            // empty.
            request = new RequestInfo(this, xmlChild);
            xmlChild = xmlElement.ElementByName("Exception");
            exception = new ExceptionInfo(this, xmlChild);
            xmlChild = xmlElement.ElementByName("Layer");
            // A missing Layer yields an empty root layer instead of null.
            this.layer = xmlChild != null ? new LayerInfo(this, xmlChild) : new LayerInfo(this);

            // Cleared so that reading again does not duplicate tile sets.
            tileSets.Clear();


            xmlChild = xmlElement.ElementByName("VendorSpecificCapabilities");
            if (xmlChild != null)
            {
                // Tile sets come only from the VendorSpecificCapabilities block; without it the
                // list stays empty.
                foreach (var tileSetXml in xmlChild.ElementsByName("TileSet"))
                {
                    tileSets.Add(new TileSetInfo(this, tileSetXml));
                }
            }
        }
    }
}
