/*
 * Builds a ThinkGeo GeoTiffRasterLayer from a GeoTiff file plus either a world file path or an
 * explicit extent, then wraps its image source. The shorter constructors pass empty strings for
 * missing paths.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
  // Represents GeoTiff raster data.
  public class GeoTiffRasterLayerWrp : FileRasterLayerWrp
  {
    #region Constructors
    
    public GeoTiffRasterLayerWrp()
      : this(string.Empty, string.Empty)
    { 
    }

    public GeoTiffRasterLayerWrp(string filePath)
      : this(filePath, string.Empty)
    { 
    }

    public GeoTiffRasterLayerWrp(string filePath, string worldfilePath)
    {
      // LayerCore is assigned first, because the source wrapper is made from that layer's
      // ImageSource.
      this.LayerCore = new GeoTiffRasterLayer(filePath, worldfilePath);
      this.RasterSource = new GeoTiffRasterSourceWrp((LayerCore as GeoTiffRasterLayer).ImageSource as GeoTiffRasterSource, this);
    }

    public GeoTiffRasterLayerWrp(string filePath, RectangleShape imageExtent)
    {
      this.LayerCore = new GeoTiffRasterLayer(filePath, imageExtent);
      this.RasterSource = new GeoTiffRasterSourceWrp((LayerCore as GeoTiffRasterLayer).ImageSource as GeoTiffRasterSource, this);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Hides the inherited property with the concrete GeoTiff source type, and returns null
    /// otherwise.
    /// </summary>
    public GeoTiffRasterSourceWrp RasterSource
    {
      get { return base.RasterSource as GeoTiffRasterSourceWrp; }
      protected set { base.RasterSource = value; }
    }

    #endregion
  }
}
