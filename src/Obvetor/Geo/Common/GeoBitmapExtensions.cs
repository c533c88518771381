/*
 * Converts a GeoBitmap into a ThinkGeo GeoImage by encoding it into a memory stream in the
 * requested format.
 */
using System.Drawing.Imaging;

using ThinkGeo.MapSuite.Core;

namespace Obvetor.Geo.Common
{
	public static class GeoBitmapExtensions
	{
		public static GeoImage ToGeoImage(this GeoBitmap item, ImageFormat imageFormat)
		{
			return new GeoImage(item.ToMemoryStream(imageFormat));
		}
	}
}
