/*
 * Copies a System.Drawing.Color into a ThinkGeo GeoColor channel by channel, alpha included.
 */
using System.Drawing;

using ThinkGeo.MapSuite.Core;

namespace System.Drawing
{
    public static class ColorExtensions
    {
        public static GeoColor ToGeoColor(this Color item)
        {
            return GeoColor.FromArgb(item.A, item.R, item.G, item.B);
        }
    }
}
