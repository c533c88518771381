using System.Drawing;
using System.Drawing.Imaging;
using Obvetor.Geo.Common;

namespace ThinkGeo.MapSuite.Core
{
    public static class BitmapExtensions
    {
        /// <summary>
        /// Encodes the bitmap in the requested format as a map image; the bitmap itself is kept.
        /// </summary>
        public static GeoImage ToGeoImage(this Bitmap item, ImageFormat imageFormat)
        {
            return new GeoBitmap(item, false).ToGeoImage(imageFormat);
        }
    }
}
