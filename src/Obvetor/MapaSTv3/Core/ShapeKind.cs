/*
 * Drawable shape kinds with display labels. Values are explicit and not in declaration order. None
 * is 0, the default, and 8 is unused.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum ShapeKind
    {
        [EnumItem("Brak")]
        None = 0,
        [EnumItem("Punkt")]
        Point = 1,
        [EnumItem("Linia")]
        Line = 2,
        [EnumItem("Okrąg")]
        Circle = 6,
        [EnumItem("Elipsa")]
        Ellipse = 7,
        [EnumItem("Kwadrat")]
        Square = 5,
        [EnumItem("Prostokąt")]
        Rectangle = 4,
        [EnumItem("Wielokąt")]
        Polygon = 3,
        [EnumItem("Dowolny")]
        Freehand = 9,
    }
}
