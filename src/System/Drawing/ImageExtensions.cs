/*
 * Encodes a System.Drawing image in the given format into a new memory stream and wraps it in a
 * GeoImage; the stream is not disposed here.
 */
using System.Drawing.Imaging;

using ThinkGeo.MapSuite.Core;

namespace System.Drawing
{
    public static class ImageExtensions
    {
        public static GeoImage ToGeoImage(this Image image, ImageFormat imageFormat)
        {
            var imageStream = new System.IO.MemoryStream();
            image.Save(imageStream, imageFormat);
            return new GeoImage(imageStream);
        }
    }
}
