/*
 * Builds a MrSid raster layer wrapper. Each constructor with arguments creates the
 * MrSidRasterLayer core, either from a file with an optional world file or from a file with an
 * explicit extent. It then wraps the core's image source in a MrSidRasterSourceWrp linked to this
 * layer.
 */
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class MrSidRasterLayerWrp : FileRasterLayerWrp
    {
        #region Constructors

        public MrSidRasterLayerWrp()
            : this(string.Empty, string.Empty)
        {
        }

        public MrSidRasterLayerWrp(string filePath)
            : this(filePath, string.Empty)
        {
        }

        public MrSidRasterLayerWrp(string filePath, string worldfilePath)
        {
            // The core must be set first, because the source wrapper is built from the core's
            // ImageSource. Assigning RasterSource also subscribes this layer to the source's
            // change events.
            this.LayerCore = new MrSidRasterLayer(filePath, worldfilePath);
            this.RasterSource = new MrSidRasterSourceWrp(((MrSidRasterLayer)this.LayerCore).ImageSource as MrSidRasterSource, this);
        }

        public MrSidRasterLayerWrp(string filePath, RectangleShape imageExtent)
        {
            this.LayerCore = new MrSidRasterLayer(filePath, imageExtent);
            this.RasterSource = new MrSidRasterSourceWrp(((MrSidRasterLayer)this.LayerCore).ImageSource as MrSidRasterSource, this);
        }

        #endregion Constructors

        #region Properties

        public new MrSidRasterSourceWrp RasterSource
        {
            get { return base.RasterSource as MrSidRasterSourceWrp; }
            protected set { base.RasterSource = value; }
        }

        #endregion Properties
    }
}
