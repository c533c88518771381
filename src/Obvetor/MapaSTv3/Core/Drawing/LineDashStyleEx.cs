/*
 * Dash style choices with display labels. Each member has a fixed number unrelated to its
 * position; for example Dash is 5 and Custom is 1. Reordering the members is harmless, but
 * renumbering one changes what it means.
 */
using System.Drawing.Drawing2D;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum LineDashStyleEx
    {
        [EnumItem("Pełny")]
        Solid = 0,
        
        [EnumItem("Punkt")]
        Dot = 4,
        
        [EnumItem("Kreska")]
        Dash = 5,
        
        [EnumItem("Kreska, punkt")]
        DashDot = 2,
        
        [EnumItem("Kreska, punkt, punkt")]
        DashDotDot = 3,
        
        [EnumItem("Własny")]
        Custom = 1
    }
}
