/*
 * Line-cap choices with display labels. The explicit numbers are the values and are listed out of
 * numeric order, so any numeric cast or stored number depends on each one staying as written.
 */
using System.Drawing.Drawing2D;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum DrawingLineCapEx
    {
        [EnumItem("Płaski")]
        Flat = 0,

        [EnumItem("Okrągły")]
        Round = 5,

        [EnumItem("Kwadratowy")]
        Square = 8,

        [EnumItem("Trójkątny")]
        Triangle = 10,

        [EnumItem("Okrąg")]
        RoundAnchor = 7,
        
        [EnumItem("Kwadrat")]
        SquareAnchor = 9,

        [EnumItem("Strzałka")]
        ArrowAnchor = 2,

        [EnumItem("Diament")]
        DiamondAnchor = 4,
    }
}
