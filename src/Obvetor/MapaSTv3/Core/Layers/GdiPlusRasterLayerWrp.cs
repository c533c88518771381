/*
 * Builds a ThinkGeo GdiPlusRasterLayer from an image file plus either a world file path or an
 * explicit extent, then wraps the layer's own image source. The shorter constructors pass empty
 * strings for the paths they omit.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
  // Represents gdi+ raster data (jpeg, bmp, png, gif, etc).
  public class GdiPlusRasterLayerWrp : FileRasterLayerWrp
  {
    #region Constructors

    public GdiPlusRasterLayerWrp()
      : this(string.Empty, string.Empty)
    { 
    }

    public GdiPlusRasterLayerWrp(string filePath)
      : this(filePath, string.Empty)
    {
    }

    public GdiPlusRasterLayerWrp(string filePath, string worldfilePath)
    {
      // LayerCore must be set first, because the next line takes the ImageSource from it. The cast
      // yields null if that source is not a GdiPlusRasterSource.
      this.LayerCore = new GdiPlusRasterLayer(filePath, worldfilePath);
      this.RasterSource = new GdiPlusRasterSourceWrp((LayerCore as GdiPlusRasterLayer).ImageSource as GdiPlusRasterSource, this);
    }

    public GdiPlusRasterLayerWrp(string filePath, RectangleShape imageExtent)
    {
      this.LayerCore = new GdiPlusRasterLayer(filePath, imageExtent);
      this.RasterSource = new GdiPlusRasterSourceWrp((LayerCore as GdiPlusRasterLayer).ImageSource as GdiPlusRasterSource, this);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Hides the inherited property with the concrete GDI+ source type, and returns null for any
    /// other source.
    /// </summary>
    public GdiPlusRasterSourceWrp RasterSource
    {
      get { return base.RasterSource as GdiPlusRasterSourceWrp; }
      protected set { base.RasterSource = value; }
    }

    #endregion
  }
}
