/*
 * A ThinkGeo raster layer whose image source is a WmsRasterSourceEx built from the given
 * WmsClient. It always reports having a bounding box, and it exposes the source under its specific
 * type.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Sources.Base;
using Obvetor.MapaSTv3.Core.WMS;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class WmsRasterLayerEx : RasterLayer
    {
        public WmsRasterLayerEx(WmsClient wmsClient)
        {
            base.ImageSource = new WmsRasterSourceEx(wmsClient);
        }

        public override bool HasBoundingBox
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// This hides the base ImageSource with a typed version. If the base source is replaced by
        /// one of another type, the "as" cast returns null.
        /// </summary>
        public new WmsRasterSourceEx ImageSource
        {
            get
            {
                return base.ImageSource as WmsRasterSourceEx;
            }
        }
    }
}
