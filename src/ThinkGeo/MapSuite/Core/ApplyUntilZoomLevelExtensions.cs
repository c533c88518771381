/*
 * Turns an ApplyUntilZoomLevel value into a zero-based index by subtracting one, so value 1 gives
 * 0.
 */
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.Core
{
    public static class ApplyUntilZoomLevelExtensions
    {
        public static int GetZoomLevelIndex(this ApplyUntilZoomLevel enumItem)
        {
            return (int)enumItem - 1;
        }
    }
}
