/*
 * Spatial query modes with display labels. Values are implicit, 0 to 2 in declaration order.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum SpatialMode
    {
        [EnumItem("Zawiera")]
        Within,
        [EnumItem("Zawiera i przecina")]
        Intersecting,
        [EnumItem("Przecina")]
        Crossing
    }
}
