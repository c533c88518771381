/*
 * Copies a ThinkGeo GeoColor into a System.Drawing.Color channel by channel, the reverse of
 * ColorExtensions.ToGeoColor.
 */
using Color = System.Drawing.Color;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.Core
{
    public static class GeoColorExtensions
    {
        public static Color ToColor(this GeoColor item)
        {
            return Color.FromArgb(item.AlphaComponent, item.RedComponent, item.GreenComponent, item.BlueComponent);
        }
    }
}
