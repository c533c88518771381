/*
 * Client for one WMS endpoint, described by its URL config. It issues GetCapabilities, GetMap for
 * named layers in a CRS, image format, bounding box and pixel size, and GetFeatureInfo.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Drawing;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public interface IWebMapService
    {
        IWmsUrlConfig UrlConfig { get; set; }

        WmsCapabilitiesResult GetCapabilities();
        WmsMapResult GetMap(IEnumerable<string> layersNames, string crs, string imageFormat,
                                            GeoRectangle boundingBox, int width, int height);
        /// <summary>
        /// As in WMS GetFeatureInfo, xPixel and yPixel are a position within the width by height
        /// image that boundingBox covers.
        /// </summary>
        WmsFeatureInfoResult GetFeatureInfo(IEnumerable<string> layersNames, string crs, GeoRectangle boundingBox,
                                                        int width, int height, int xPixel, int yPixel, string infoFormat);
    }
}
