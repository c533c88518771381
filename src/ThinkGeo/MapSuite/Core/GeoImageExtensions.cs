/*
 * Renders a GeoImage to a stream through a new GDI+ canvas, builds a Bitmap from it and wraps that
 * in a GeoBitmap; the stream is closed before returning.
 */
using GeoBitmap = Obvetor.Geo.Common.GeoBitmap;
using Bitmap = System.Drawing.Bitmap;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.Core
{
    public static class GeoImageExtensions
    {
        public static GeoBitmap ToGeoBitmap(this GeoImage item)
        {
            using (System.IO.Stream imgStream = item.GetImageStream(new GdiPlusGeoCanvas()))
            {
                GeoBitmap outImage = new GeoBitmap(new Bitmap(imgStream), true);
                imgStream.Close();
                return outImage;
            }
        }
    }
}
