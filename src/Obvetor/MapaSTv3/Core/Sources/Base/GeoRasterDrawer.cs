/*
 * Composes a map image from bitmap tiles and a text footer, clipped to a fixed bounding box.
 * BeginDrawing sizes a canvas to the part of the requested view that overlaps that box and must be
 * called first. DrawImage and DrawFooter then paint onto that canvas. EndDrawing encodes it as PNG
 * and releases the canvas, so each image needs a new BeginDrawing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources.Base
{
  public class GeoRasterDrawer
  {
    RectangleShape boundingBox;
    /// <summary>
    /// The clipped view extent, not the requested one; pixel positions are computed against it.
    /// </summary>
    RectangleShape worldExtent;
    Bitmap worldImage;
    int canvasWidth;
    int canvasHeight;
    Graphics canvas;

    public GeoRasterDrawer(RectangleShape boundingBox)
    {
      this.boundingBox = boundingBox;
    }

    public void BeginDrawing(RectangleShape worldExtent, int canvasWidth, int canvasHeight)
    {
      // Example: box (0,100)-(100,0), requested extent (50,150)-(250,-50) and a 400x400 canvas
      // give an overlap (50,100)-(100,50) and a 100x100 bitmap, keeping 2 pixels per map unit.
      this.worldExtent = boundingBox.GetIntersection(worldExtent);
      this.canvasWidth = (int)(this.worldExtent.Width * canvasWidth / worldExtent.Width);
      this.canvasHeight = (int)(this.worldExtent.Height * canvasHeight / worldExtent.Height);
      
      worldImage = new Bitmap(this.canvasWidth, this.canvasHeight);
      canvas = Graphics.FromImage(worldImage);
    }

    /// <summary>
    /// Returns null if BeginDrawing was never called; the canvas and bitmap are disposed on every
    /// path, including when encoding throws.
    /// </summary>
    public GeoImage EndDrawing()
    {
      try
      {
        if (canvas != null)
        {
          canvas.Flush();

          GeoBitmap geoImage = new GeoBitmap(worldImage, false);

          return new GeoImage(geoImage.ToMemoryStream(ImageFormat.Png));
        }

        return null;
      }
      finally
      {
        if (canvas != null)
        {
          canvas.Dispose();
          canvas = null;
        }

        if (worldImage != null)
        {
          worldImage.Dispose();
          worldImage = null;
        }
      }
    }

    public void DrawImage(Bitmap image, RectangleShape extent, bool tiled)
    {
      // Tiled images are clipped to the bounding box first, while a single untiled image is placed
      // by its own extent.
      RectangleShape intersection = tiled ?
        boundingBox.GetIntersection(extent) :
        extent;

      // Continuing the example, a tile whose upper left corner is (60,90) lands at pixel (20,20);
      // Y is inverted because map Y grows upward and pixel rows grow downward.
      double left = (intersection.UpperLeftPoint.X - worldExtent.UpperLeftPoint.X) * canvasWidth / worldExtent.Width;
      double top = (worldExtent.UpperLeftPoint.Y - intersection.UpperLeftPoint.Y) * canvasHeight / worldExtent.Height;

      SetDrawingQuality(GeoDrawingQuality.Low);

      // The bitmap is drawn at its own size without scaling, so tiles must already match the
      // canvas resolution.
      canvas.DrawImageUnscaled(image, (int)left, (int)top);
    }

    public void DrawFooter(string text)
    {
      using (Font font = new Font("Arial", 8))
      {
        using (SolidBrush brush = new SolidBrush(Color.Black))
        {
          SizeF size = canvas.MeasureString(text, font);

          // The footer sits in the bottom right corner with a 5 pixel margin from both edges.
          float x = canvasWidth - size.Width - 5;
          float y = canvasHeight - size.Height - 5;

          // Text is drawn in high quality, while tiles use low quality for speed; the setting
          // persists on the canvas until changed.
          SetDrawingQuality(GeoDrawingQuality.High);

          canvas.DrawString(text, font, brush, x, y);
        }
      }
    }

    void SetDrawingQuality(GeoDrawingQuality drawingQuality)
    {
      // see http://msdn.microsoft.com/en-us/library/system.drawing.graphics.smoothingmode.aspx
      // see http://msdn.microsoft.com/en-us/library/system.drawing.graphics.interpolationmode.aspx
      // see http://msdn.microsoft.com/en-us/library/system.drawing.graphics.compositingquality.aspx
      // see http://msdn.microsoft.com/en-us/library/system.drawing.graphics.compositingmode.aspx
      // see http://msdn.microsoft.com/en-us/library/system.drawing.graphics.textrenderinghint.aspx

      switch (drawingQuality)
      {
        // Low and Medium differ only in the text rendering hint.
        case GeoDrawingQuality.Low:
          canvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
          canvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
          canvas.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
          canvas.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
          canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
          break;
        case GeoDrawingQuality.Medium:
          canvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
          canvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
          canvas.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
          canvas.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
          canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
          break;
        case GeoDrawingQuality.High:
          canvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
          canvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
          canvas.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
          canvas.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
          canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
          break;
      }
    }
  }
}
