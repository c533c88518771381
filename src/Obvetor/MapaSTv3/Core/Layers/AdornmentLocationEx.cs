/*
 * Places an adornment on a three-by-three grid, numbered 1 to 9 row by row from upper left to
 * lower right. No member is 0, so an unassigned value of this type names no position.
 */
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public enum AdornmentLocationEx
    {
        [EnumItem("Góra - lewo")]
        UpperLeft = 1,

        [EnumItem("Góra - środek")]
        UpperCenter = 2,

        [EnumItem("Góra - prawo")]
        UpperRight = 3,

        [EnumItem("Środek - lewo")]
        CenterLeft = 4,

        [EnumItem("Środek")]
        Center = 5,

        [EnumItem("Środek - prawo")]
        CenterRight = 6,
        
        [EnumItem("Dół - lewo")]
        LowerLeft = 7,

        [EnumItem("Dół - środek")]
        LowerCenter = 8,

        [EnumItem("Dół - prawo")]
        LowerRight = 9
    }
}
