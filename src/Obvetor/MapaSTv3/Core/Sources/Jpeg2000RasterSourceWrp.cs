/*
 * Exposes a JPEG 2000 raster file's path through the file-raster wrapper. The value is stored on
 * the wrapped Jpeg2000RasterSource, and every effective change raises OnModifying before the write
 * and OnModified after it.
 */
using System;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class Jpeg2000RasterSourceWrp : FileRasterSourceWrp
    {
        #region Constructors

        public Jpeg2000RasterSourceWrp(Jpeg2000RasterSource rasterSource, Jpeg2000RasterLayerWrp rasterLayer)
            : base(rasterSource, rasterLayer)
        { }

        #endregion

        public override string FilePath
        {
            get { return RasterSourceCore.PathFilename; }
            set
            {
                // Only a path that differs by value triggers the events; the comparison is
                // ordinal, so changing just the letter case still counts as a change.
                if (RasterSourceCore.PathFilename != value)
                {
                    OnModifying(EventArgs.Empty);
                    RasterSourceCore.PathFilename = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        #region Private Properties

        private Jpeg2000RasterSource RasterSourceCore
        {
            get { return base.RasterSourceCore as Jpeg2000RasterSource; }
        }

        #endregion
    }
}
