/*
 * Exposes a GDI+ raster file's path through the shared file-raster wrapper. The path is read from
 * and written to the wrapped GdiPlusRasterSource, and each real change is bracketed by OnModifying
 * and OnModified.
 */
using System;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class GdiPlusRasterSourceWrp : FileRasterSourceWrp
    {
        public GdiPlusRasterSourceWrp(GdiPlusRasterSource rasterSource, GdiPlusRasterLayerWrp rasterLayer)
            : base(rasterSource, rasterLayer)
        {
        }

        public override string FilePath
        {
            get { return RasterSourceCore.PathFilename; }
            set
            {
                // String inequality compares by value, so assigning the current path again (for
                // example "a.png" over "a.png") raises neither event.
                if (RasterSourceCore.PathFilename != value)
                {
                    OnModifying(EventArgs.Empty);
                    RasterSourceCore.PathFilename = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        #region Private Properties

        private GdiPlusRasterSource RasterSourceCore
        {
            get { return base.RasterSourceCore as GdiPlusRasterSource; }
        }

        #endregion
    }
}
