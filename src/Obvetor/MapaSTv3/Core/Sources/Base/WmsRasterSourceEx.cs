/*
 * Serves a WMS server's map images as a raster source. The client supplies the extent and the map
 * tiles, which are drawn through a raster drawer clipped to that extent. Feature info queries pass
 * through only when enabled. An attribution text, set automatically for one configured server or
 * by hand, is painted in the image's bottom right corner.
 */
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources.Base
{
  public class WmsRasterSourceEx : RasterSource
  {
    WmsClient wmsClient;
    bool informationsEnabled;
    string copyright;

    public WmsRasterSourceEx(WmsClient wmsClient)
    {
      WmsClient = wmsClient;
    }

    public WmsClient WmsClient
    {
      get
      {
        return wmsClient;
      }

      set
      {
        wmsClient = value;

        // A client whose URL config matches the global WMS config sets the attribution text; other
        // clients leave any earlier text unchanged.
        if (wmsClient != null && 
          wmsClient.WebMapService.UrlConfig.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)
        {
          copyright = 
            "Powered by Miderio" + System.Environment.NewLine + 
            "Dane © OpenStreetMap, CC BY-SA" + System.Environment.NewLine +
            "EU-DEM by EEA/Copernicus";
        }
      }
    }

    public bool InformationsEnabled
    {
      get
      {
        return informationsEnabled;
      }

      set
      {
        informationsEnabled = value;
      }
    }

    public string Copyright
    {
      get
      {
        return copyright;
      }

      set
      {
        copyright = value;
      }
    }

    protected override void OpenCore()
    {
      // Opening only checks that a client is set; no request is sent to the server.
      if (wmsClient == null)
      {
        throw new System.InvalidOperationException("Brak połączenia z serwerem WMS");
      }
    }

    protected override void CloseCore()
    {
      base.CloseCore();
    }

    protected override RectangleShape GetBoundingBoxCore()
    {
      GeoRectangle boundingBox = wmsClient.GetBoundingBox();

      if (boundingBox != null)
      {
        // The server extent is widened by 10% of its size on each side; for X from 0 to 1000 that
        // gives -100 to 1100.
        const double ratio = 0.1;

        double xRatio = System.Math.Abs(boundingBox.XMin - boundingBox.XMax) * ratio;
        double yRatio = System.Math.Abs(boundingBox.YMin - boundingBox.YMax) * ratio;

        return new RectangleShape(
          boundingBox.XMin - xRatio,
          boundingBox.YMax + yRatio,
          boundingBox.XMax + xRatio,
          boundingBox.YMin - yRatio
        );
      }
      else
      {
        // With no server extent, an empty rectangle is returned.
        return new RectangleShape();
      }
    }

    protected override int GetImageWidthCore()
    {
      // Width and height are always reported as 0 because the image is built per request.
      return 0;
    }

    protected override int GetImageHeightCore()
    {
      return 0;
    }

    public WmsFeatureInfoResult GetFeatureInfo(
      RectangleShape worldExtent,
      int canvasWidth,
      int canvasHeight,
      int xPixel,
      int yPixel
    ) {
      // Returns null when information queries are disabled.
      if (informationsEnabled)
      {
        return wmsClient.GetFeatureInfo(worldExtent, canvasWidth, canvasHeight, xPixel, yPixel);
      }

      return null;
    }

    protected override GeoImage GetImageCore(RectangleShape worldExtent, int canvasWidth, int canvasHeight)
    {
      var bitmapTiles = wmsClient.GetMap(worldExtent, canvasWidth, canvasHeight);

      // Tiles are clipped to the widened server extent, so parts of the view outside it stay blank
      // and the result can be smaller than the canvas.
      GeoRasterDrawer drawer = new GeoRasterDrawer(GetBoundingBox());
      drawer.BeginDrawing(worldExtent, canvasWidth, canvasHeight);

      foreach (BitmapTile tile in bitmapTiles)
      {
        drawer.DrawImage(tile.Bitmap, tile.BoundingBox, wmsClient.Tiled);
      }

      if (!string.IsNullOrEmpty(copyright))
      {
        // The footer is drawn after every tile so it stays on top.
        drawer.DrawFooter(copyright);
      }

      return drawer.EndDrawing();
    }
  }
}
