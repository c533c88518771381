/*
 * Printer canvas whose override of unscaled screen-image drawing passes every argument unchanged
 * to the base implementation.
 */
using ThinkGeo.MapSuite.Core;
using System.Drawing.Drawing2D;

namespace Obvetor.MapaSTv3.Core.Printing
{
  public class PrinterGeoCanvasEx : PrinterGeoCanvas
  {
    protected override void DrawScreenImageWithoutScalingCore(GeoImage image, float centerXInScreen, float centerYInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle)
    {
      base.DrawScreenImageWithoutScalingCore(image, centerXInScreen, centerYInScreen, drawingLevel, xOffset, yOffset, rotateAngle);
    }
  }
}
