using Obvetor.Geo.Common;
using ThinkGeo.MapSuite;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.ZoomLevel
{
    /// <summary>
    /// Values are not in declaration order: Default is 0 and None is 2. Keep the numbers when
    /// persisting.
    /// </summary>
    public enum ZoomLevelSnappingModeEx
    {
        // No snapping.
        None = 2,
        // Default mode.
        Default = 0,
        // Eigher to higher level (nearer level) or to default level.
        Up = 1,
        // Eigher to lower level (farther level) or to default level.
        Down = 3,
        // Snapping to nearer level.
        Nearest = 4
    }
}
