/*
 * Two line-join choices with display labels, fixed at the values 1 and 3.
 */
using Obvetor.Geo.Common;
using System.Drawing.Drawing2D;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum DrawingLineJoinEx
    {
        [EnumItem("Stożkowy")]
        Bevel = 1,

        [EnumItem("Okrągły")]
        Round = 3
    }
}
