/*
 * Chooses whether the fill (brush) or the outline (pen) is drawn first. BrushFirst is 0, so it is
 * the default.
 */
using System.Drawing.Drawing2D;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum PenBrushDrawingOrderEx
    {
        [EnumItem("Najpierw wypełnienie")]
        BrushFirst,

        [EnumItem("Najpierw obramowanie")]
        PenFirst 
    }
}
