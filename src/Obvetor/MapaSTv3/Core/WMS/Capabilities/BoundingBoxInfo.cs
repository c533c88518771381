using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "BoundingBox" specifies the maximum extent of the Layer coordinates.
    /// </summary>
    public class BoundingBoxInfo : BaseInfo
    {
        private string crs;
        private double minx;
        private double miny;
        private double maxx;
        private double maxy;
        private double? resx;
        private double? resy;

        /// <summary>
        /// Identifier of the Coordinate Reference System for this bounding box.
        /// </summary>
        public string CRS
        {
            get { return crs; }
        }

        /// <summary>
        /// Minimum X value of the bounding box.
        /// </summary>
        public double MinX
        {
            get { return minx; }
        }

        /// <summary>
        /// Minimum Y value of the bounding box.
        /// </summary>
        public double MinY
        {
            get { return miny; }
        }

        /// <summary>
        /// Maximum X value of the bounding box.
        /// </summary>
        public double MaxX
        {
            get { return maxx; }
        }

        /// <summary>
        /// Maximum Y value of the bounding box.
        /// </summary>
        public double MaxY
        {
            get { return maxy; }
        }

        /// <summary>
        /// 	Suggested X-axis resolution in the specified CRS.
        /// </summary>
        public double? ResX
        {
            get { return resx; }
        }

        /// <summary>
        /// 	Suggested Y-axis resolution in the specified CRS.
        /// </summary>
        public double? ResY
        {
            get { return resy; }
        }

        /// <summary>
        /// Initializes a new instance of the BoundingBoxInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public BoundingBoxInfo(BaseInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the BoundingBoxInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public BoundingBoxInfo(BaseInfo parent, XElement xmlElement)
            : base(parent, xmlElement)
        {
        }


        /// <summary>
        /// Performs actual XML data serialization.
        /// </summary>
        /// <param name="xmlElement">Input data XML element.</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            string crsAttribName = null;
            // Version comes from the parent chain, so the parent must be set before this runs.
            switch (Version)
            {
                // WMS 1.1.1 names the reference system attribute "SRS".
                case Common.WmsVersion.Ver111:
                    crsAttribName = "SRS";
                    break;
                // WMS 1.3.0 names it "CRS".
                case Common.WmsVersion.Ver130:
                    crsAttribName = "CRS";
                    break;
            }

            // For any other version the attribute name stays null and this lookup fails.
            crs = xmlElement.Attribute(crsAttribName).Value;
            // The four bounds are required; a missing attribute fails here.
            minx = xmlElement.Attribute("minx").Value.ToDouble();
            miny = xmlElement.Attribute("miny").Value.ToDouble();
            maxx = xmlElement.Attribute("maxx").Value.ToDouble();
            maxy = xmlElement.Attribute("maxy").Value.ToDouble();
            
            // Resolution attributes are optional and stay null when absent.
            XAttribute xmlAttribut = xmlElement.Attribute("resx");
            resx = xmlAttribut != null ? xmlAttribut.Value.ToDouble() : null;
            xmlAttribut = xmlElement.Attribute("resy");
            resy = xmlAttribut != null ? xmlAttribut.Value.ToDouble() : null;
        }
    }
}
