/*
 * Compositing quality choices, each with a display label from EnumItem. Members take the implicit
 * values 0 to 4 in declaration order, so Default is 0.
 */
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum CompositingQualityEx
    {
        [EnumItem("Domyślna")]
        Default,

        [EnumItem("Niska")]
        HighSpeed,

        [EnumItem("Wysoka")]
        HighQuality,

        [EnumItem("Korekcja gamma")]
        GammaCorrected,

        [EnumItem("Liniowa")]
        AssumeLinear
    }
}
