/*
 * Lets callers read and change a GeoTIFF raster's file path through the file-raster wrapper. The
 * path lives on the wrapped GeoTiffRasterSource, and each change is bracketed by OnModifying
 * before the assignment and OnModified after it.
 */
using System;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class GeoTiffRasterSourceWrp : FileRasterSourceWrp
    {
        public GeoTiffRasterSourceWrp(GeoTiffRasterSource rasterSource, GeoTiffRasterLayerWrp rasterLayer)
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
                    OnModifying(EventArgs.Empty);
                    RasterSourceCore.PathFilename = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        #region Private Properties

        /// <summary>
        /// The constructor takes a GeoTiffRasterSource, and this `as` cast recovers that type from
        /// the base property; any other type would give null here.
        /// </summary>
        private GeoTiffRasterSource RasterSourceCore
        {
            get { return base.RasterSourceCore as GeoTiffRasterSource; }
        }

        #endregion
    }
}
