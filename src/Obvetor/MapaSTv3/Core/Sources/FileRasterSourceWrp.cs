using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;
using Obvetor.Devices;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Core.Sources
{
    /// <summary>
    /// This only adds an abstract file location to RasterSourceWrp. Subclasses decide how FilePath
    /// is stored and used.
    /// </summary>
    public abstract class FileRasterSourceWrp : RasterSourceWrp
    {

        #region Public Override Properties

        /// <summary>
        /// Gets or sets the URI or filepath to the data source.
        /// </summary>
        public abstract string FilePath { get; set; }

        #endregion


        #region Constructors

        public FileRasterSourceWrp(RasterSource rasterSource, FileRasterLayerWrp rasterLayer)
            : base(rasterSource, rasterLayer)
        { }

        #endregion
    }
}
