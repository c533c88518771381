/*
 * Route preference, shortest or fastest, numbered from 1, so 0 names neither.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Routing
{
    public enum RouteKind
    {
        [EnumItem("Najkrótsza")]
        Shortest = 1,

        [EnumItem("Najszybsza")]
        Fastest = 2

    }
}
