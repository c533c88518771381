/*
 * Wraps a Jpeg2000RasterLayer core and pairs it with a Jpeg2000RasterSourceWrp built from the
 * core's image source. The file can be placed by a world file path or by an explicit image extent.
 * The shorter constructors pass empty strings for the missing paths.
 */
using System;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class Jpeg2000RasterLayerWrp : FileRasterLayerWrp
    {
        public Jpeg2000RasterLayerWrp()
            : this(string.Empty, string.Empty)
        {
        }

        public Jpeg2000RasterLayerWrp(String filePath)
            : this(filePath, String.Empty)
        {
        }

        public Jpeg2000RasterLayerWrp(String filePath, String worldfilePath)
        {
            LayerCore = new Jpeg2000RasterLayer(filePath, worldfilePath);
            // The core's ImageSource is cast to Jpeg2000RasterSource before wrapping, so a source
            // of another type reaches the wrapper as null.
            RasterSource = new Jpeg2000RasterSourceWrp((LayerCore as Jpeg2000RasterLayer).ImageSource as Jpeg2000RasterSource, this);
        }

        public Jpeg2000RasterLayerWrp(String filePath, RectangleShape imageExtent)
        {
            LayerCore = new Jpeg2000RasterLayer(filePath, imageExtent);
            RasterSource = new Jpeg2000RasterSourceWrp((LayerCore as Jpeg2000RasterLayer).ImageSource as Jpeg2000RasterSource, this);
        }
        /// <summary>
        /// Null whenever the inherited raster source is not a Jpeg2000RasterSourceWrp.
        /// </summary>
        public Jpeg2000RasterSourceWrp RasterSource
        {
            get { return base.RasterSource as Jpeg2000RasterSourceWrp; }
            protected set { base.RasterSource = value; }
        }
    }
}
