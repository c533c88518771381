/*
 * Gives a MrSID raster file's path to the file-raster wrapper. It reads and writes the path on the
 * wrapped MrSidRasterSource and surrounds each actual change with OnModifying and OnModified.
 */
using System;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class MrSidRasterSourceWrp : FileRasterSourceWrp
    {
        public MrSidRasterSourceWrp(MrSidRasterSource rasterSource, MrSidRasterLayerWrp rasterLayer)
            : base(rasterSource, rasterLayer)
        {
        }

        public override string FilePath
        {
            get { return RasterSourceCore.PathFilename; }
            set
            {
                if (RasterSourceCore.PathFilename != value)
                {
                    // OnModifying runs while PathFilename still holds the old value, and
                    // OnModified runs after the new one is stored.
                    OnModifying(EventArgs.Empty);
                    RasterSourceCore.PathFilename = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        #region Private Properties

        private MrSidRasterSource RasterSourceCore
        {
            get { return base.RasterSourceCore as MrSidRasterSource; }
        }

        #endregion
    }
}
