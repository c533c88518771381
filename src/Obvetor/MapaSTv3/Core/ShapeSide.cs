/*
 * Side of a shape, numbered from 1, with no display labels.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum ShapeSide
    {
        None = 1,
        Left = 2,
        Right = 3
    }
}
