/*
 * Converts a RectangleShape to a GeoRectangle, passing both X bounds from lower-left to
 * upper-right and then both Y bounds in the same order.
 */
using Obvetor.Geo.Common;

namespace ThinkGeo.MapSuite.Core
{
    public static class RectangleShapeExtensions
    {
        public static GeoRectangle ToGeoRectangle(this RectangleShape item)
        {
            return new GeoRectangle(item.LowerLeftPoint.X, item.UpperRightPoint.X, item.LowerLeftPoint.Y, item.UpperRightPoint.Y);
        }
    }
}
