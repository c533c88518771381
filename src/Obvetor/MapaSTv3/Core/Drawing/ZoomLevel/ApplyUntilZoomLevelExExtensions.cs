/*
 * Turns an ApplyUntilZoomLevelEx value into a zero-based index: numeric value 1 gives 0.
 */
namespace Obvetor.MapaSTv3.Core.Drawing.ZoomLevel
{
    public static class ApplyUntilZoomLevelExExtensions
    {
        public static int GetZoomLevelIndex(this ApplyUntilZoomLevelEx enumItem)
        {
            return ((int)enumItem) - 1;
        }
    }
}
