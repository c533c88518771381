/*
 * Serves one bitmap with a fixed map extent as a raster source. For each request it cuts out the
 * part of the bitmap that overlaps the requested extent and scales it to the share of the canvas
 * that overlap covers. The bitmap is owned by the source: replacing it disposes the old one, and a
 * lock on the instance keeps drawing and replacement from overlapping.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources.Base
{
  public class InMemoryRasterSourceEx : RasterSource
  {
    Bitmap image;
    RectangleShape boundingBox;

    public InMemoryRasterSourceEx() { }

    public InMemoryRasterSourceEx(Stream stream, RectangleShape boundingBox) 
      : this(new Bitmap(stream), boundingBox) { }

    public InMemoryRasterSourceEx(Bitmap image, RectangleShape boundingBox)
    {
      Image = image;
      this.boundingBox = boundingBox;
    }

    public Bitmap Image
    {
      get
      {
        return image;
      }

      set
      {
        lock (this)
        {
          // The previous bitmap is disposed when replaced, so callers must not keep using a bitmap
          // after handing over a new one.
          if (image != null)
          {
            image.Dispose();
          }

          image = value;
        }
      }
    }

    public RectangleShape BoundingBox
    {
      get
      {
        return boundingBox;
      }

      set
      {
        boundingBox = value;
      }
    }

    /// <summary>
    /// Nothing needs opening, but the image and bounding box must be set before any drawing call.
    /// </summary>
    protected override void OpenCore() { }

    protected override RectangleShape GetBoundingBoxCore()
    {
      return boundingBox;
    }

    protected override int GetImageWidthCore()
    {
      return image.Width;
    }

    protected override int GetImageHeightCore()
    {
      return image.Height;
    }

    protected override GeoImage GetImageCore(RectangleShape worldExtent, int canvasWidth, int canvasHeight)
    {
      Bitmap correctImage = null;

      try
      {
        RectangleShape intersection = boundingBox.GetIntersection(worldExtent);

        // With no overlap, a 1x1 blank bitmap is returned instead of failing.
        if (intersection.Width != 0 && intersection.Height != 0)
        {
          lock (this)
          {
            correctImage = DrawBitmap(image, intersection, worldExtent, canvasWidth, canvasHeight);
          }
        }
        else
        {
          correctImage = new Bitmap(1, 1);
        }
      
        return new GeoImage(new GeoBitmap(correctImage, false).ToMemoryStream(ImageFormat.Png));
      }
      finally
      {
        // The PNG stream already holds the pixels, so the temporary bitmap can be disposed here.
        if (correctImage != null)
        {
          correctImage.Dispose();
        }
      }
    }

    Bitmap DrawBitmap(
      Bitmap bitmap,
      RectangleShape intersection,
      RectangleShape worldExtent,
      int canvasWidth,
      int canvasHeight
    ) {
      // Example: box (0,100)-(100,0) with a 1000x1000 bitmap, extent (50,150)-(250,-50) and a
      // 400x400 canvas give overlap (50,100)-(100,50), source rectangle (500,0,500,500) and a
      // 100x100 output.
      int x = (int)((intersection.UpperLeftPoint.X - boundingBox.UpperLeftPoint.X) * bitmap.Width / boundingBox.Width);
      int y = (int)((boundingBox.UpperLeftPoint.Y - intersection.UpperLeftPoint.Y) * bitmap.Height / boundingBox.Height);
      int imageWidth = (int)(intersection.Width * bitmap.Width / boundingBox.Width);
      int imageHeight = (int)(intersection.Height * bitmap.Height / boundingBox.Height);
      // Output size is rounded, unlike the truncated source rectangle, and can come out zero for
      // very small overlaps.
      int wholeImageWidth = (int)Math.Round(intersection.Width * canvasWidth / worldExtent.Width);
      int wholeImageHeight = (int)Math.Round(intersection.Height * canvasHeight / worldExtent.Height);

      if (wholeImageWidth != 0 && wholeImageHeight != 0)
      {
        /// Some time, wholeImageWidth is larger than canvasWidth.
        /// Then the drawing will fail as the bellow MapSuite has an issue. 

        if (wholeImageWidth > canvasWidth)
        {
          wholeImageWidth = canvasWidth;
        }

        if (wholeImageHeight > canvasHeight)
        {
          wholeImageHeight = canvasHeight;
        }

        Bitmap returnImage = new Bitmap(wholeImageWidth, wholeImageHeight);

        // Three points give top left, top right and bottom left; GDI+ derives the fourth, so the
        // source rectangle is stretched to fill the whole output bitmap.
        Point[] destinationPoints = 
        {
          new Point(0, 0), // top left
          new Point(wholeImageWidth, 0), // top right
          new Point(0, wholeImageHeight), // bottom left
        };

        Rectangle srcRectangle = new Rectangle(x, y, imageWidth, imageHeight);

        Graphics graphics = Graphics.FromImage(returnImage);
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        graphics.DrawImage(bitmap, destinationPoints, srcRectangle, GraphicsUnit.Pixel);

        graphics.Dispose();

        return returnImage;
      }
      else
      {
        return new Bitmap(1, 1);
      }      
    }
  }
}
