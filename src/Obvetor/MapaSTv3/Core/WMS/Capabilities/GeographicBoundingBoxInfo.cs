using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The geographic bounding box for layer.
    /// </summary>
    public class GeographicBoundingBoxInfo : BaseInfo
    {
        private double westBoundLongitude;
        private double eastBoundLongitude;
        private double southBoundLatitude;
        private double northBoundLatitude;

        /// <summary>
        /// Longitude of the western edge of the bounding box.
        /// </summary>
        public double WestBoundLongitude 
        { 
            get { return westBoundLongitude; }
        }

        /// <summary>
        /// Longitude of the eastern edge of the bounding box.
        /// </summary>
        public double EastBoundLongitude
        {
            get { return eastBoundLongitude; }
        }

        /// <summary>
        /// Latitude of the southern edge of the bounding box.
        /// </summary>
        public double SouthBoundLatitude
        {
            get { return southBoundLatitude; }
        }

        /// <summary>
        /// Latitude of the northern edge of the bounding box.
        /// </summary>
        public double NorthBoundLatitude
        {
            get { return northBoundLatitude; }
        }

        /// <summary>
        /// Initializes a new instance of the GeographicBoundingBoxInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        public GeographicBoundingBoxInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GeographicBoundingBoxInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public GeographicBoundingBoxInfo(LayerInfo parent, XElement xmlElement)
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
            // Version decides the layout and comes from the parent chain; for other versions all
            // four edges stay 0.
            switch (Version)
            {
                // In 1.1.1 the box is given as attributes, with x as longitude and y as latitude.
                case WmsVersion.Ver111:
                    westBoundLongitude = xmlElement.Attribute("minx").Value.ToDouble();
                    eastBoundLongitude = xmlElement.Attribute("maxx").Value.ToDouble();
                    southBoundLatitude = xmlElement.Attribute("miny").Value.ToDouble();
                    northBoundLatitude = xmlElement.Attribute("maxy").Value.ToDouble();
                    break;
                // In 1.3.0 each edge is a child element.
                case WmsVersion.Ver130:
                    westBoundLongitude = xmlElement.ElementByName("westBoundLongitude").Value.ToDouble();
                    eastBoundLongitude = xmlElement.ElementByName("eastBoundLongitude").Value.ToDouble();
                    southBoundLatitude = xmlElement.ElementByName("southBoundLatitude").Value.ToDouble();
                    northBoundLatitude = xmlElement.ElementByName("northBoundLatitude").Value.ToDouble();
                    break;
            }
        }
    }
}
