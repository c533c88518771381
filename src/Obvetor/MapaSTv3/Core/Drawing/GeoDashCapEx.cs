/*
 * Dash cap choices with display labels, numbered 0 to 2 by declaration order.
 */
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum GeoDashCapEx
    {
        [EnumItem("Płaski")]
        Flat,

        [EnumItem("Okrągły")]
        Round,

        [EnumItem("Trójkątny")]
        Triangle
    }
}
