using System;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// One "TileSet" of the VendorSpecificCapabilities block (tiled WMS): the CRS, bounding box,
    /// resolutions, tile size, image format and layers that the server keeps tiles of.
    /// </summary>
    public class TileSetInfo : BaseInfo
    {
        private string crs;
        private BoundingBoxInfo boundingBox;
        private double[] resolutions = new double[0];
        private int width;
        private int height;
        private string format;
        private string layers;
        private double? minScaleDenominator;
        private double? maxScaleDenominator;

        public TileSetInfo(CapabilityInfo parent) : base(parent) { }
        public TileSetInfo(CapabilityInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        public string CRS => crs;
        public BoundingBoxInfo BoundingBox => boundingBox;
        /// <summary>Map units per pixel of each tile level.</summary>
        public double[] Resolutions => resolutions;
        public int Width => width;
        public int Height => height;
        public string Format => format;
        public string Layers => layers;
        public double? MinScaleDenominator => minScaleDenominator;
        public double? MaxScaleDenominator => maxScaleDenominator;

        /// <summary>
        /// Overrides the scale range (the tile set itself carries none). A null bound counts as
        /// unlimited in IsScaleInRange.
        /// </summary>
        public void SetScaleDenominators(double? min, double? max)
        {
            minScaleDenominator = min;
            maxScaleDenominator = max;
        }

        /// <summary>
        /// As for layers: a missing or zero bound sets no limit on that side.
        /// </summary>
        public bool IsScaleInRange(double scale)
        {
            double min = this.minScaleDenominator.HasValue ? this.minScaleDenominator.Value : 0;
            double max = this.maxScaleDenominator.HasValue ? this.maxScaleDenominator.Value : 0;

            return ((scale >= min || min == 0) && (scale <= max || max == 0));
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            XElement xCrs = xmlElement.ElementByName(Version == WmsVersion.Ver130 ? "CRS" : "SRS");
            crs = xCrs != null ? xCrs.Value : null;
            XElement xBoundingBox = xmlElement.ElementByName("BoundingBox");
            boundingBox = xBoundingBox != null ? new BoundingBoxInfo(this, xBoundingBox) : new BoundingBoxInfo(this);
            XElement xResolutions = xmlElement.ElementByName("Resolutions");
            resolutions = xResolutions == null ? new double[0] :
                xResolutions.Value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(item => item.ToDouble()).ToArray();
            XElement xWidth = xmlElement.ElementByName("Width");
            width = xWidth != null ? int.Parse(xWidth.Value.Trim()) : 0;
            XElement xHeight = xmlElement.ElementByName("Height");
            height = xHeight != null ? int.Parse(xHeight.Value.Trim()) : 0;
            XElement xFormat = xmlElement.ElementByName("Format");
            format = xFormat != null ? xFormat.Value : null;
            XElement xLayers = xmlElement.ElementByName("Layers");
            layers = xLayers != null ? xLayers.Value : null;
        }
    }
}
