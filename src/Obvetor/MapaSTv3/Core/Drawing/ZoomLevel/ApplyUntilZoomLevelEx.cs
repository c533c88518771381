/*
 * Selects the zoom level up to which a setting applies: either None or one of the levels Level01
 * to Level20, each with a display label.
 */
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.ZoomLevel
{
    public enum ApplyUntilZoomLevelEx
    {
        /// <summary>
        /// None is 0, so an unassigned field of this type means no level.
        /// </summary>
        [EnumItem("Brak")]
        None = 0,

        [EnumItem("Poziom 1")]
        Level01 = 1,
        
        [EnumItem("Poziom 2")]
        Level02 = 2,

        [EnumItem("Poziom 3")]
        Level03 = 3,

        [EnumItem("Poziom 4")]
        Level04 = 4,

        [EnumItem("Poziom 5")]
        Level05 = 5,

        [EnumItem("Poziom 6")]
        Level06 = 6,

        [EnumItem("Poziom 7")]
        Level07 = 7,

        [EnumItem("Poziom 8")]
        Level08 = 8,

        [EnumItem("Poziom 9")]
        Level09 = 9,

        [EnumItem("Poziom 10")]
        Level10 = 10,

        [EnumItem("Poziom 11")]
        Level11 = 11,

        [EnumItem("Poziom 12")]
        Level12 = 12,

        [EnumItem("Poziom 13")]
        Level13 = 13,

        [EnumItem("Poziom 14")]
        Level14 = 14,

        [EnumItem("Poziom 15")]
        Level15 = 15,

        [EnumItem("Poziom 16")]
        Level16 = 16,

        [EnumItem("Poziom 17")]
        Level17 = 17,

        [EnumItem("Poziom 18")]
        Level18 = 18,

        [EnumItem("Poziom 19")]
        Level19 = 19,

        /// <summary>
        /// There are twenty levels, and each member's number equals its level. Casting an int from
        /// 1 to 20 gives the matching member; any other int except 0 gives an unnamed value.
        /// </summary>
        [EnumItem("Poziom 20")]
        Level20 = 20
    }
}
