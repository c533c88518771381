/*
 * Drawing quality choices with display labels, numbered 0 to 2 in declaration order.
 */
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum DrawingQualityEx
    {
        [EnumItem("Domyślna")]
        Default,

        [EnumItem("Wysoka")]
        HighQuality,
        
        [EnumItem("Niska")]
        HighSpeed
    }
}
