/*
 * Smoothing choices labelled default, on and off, with the explicit values 0, 4 and 3.
 */
using System.Drawing.Drawing2D;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public enum SmoothingModeEx
    {
        [EnumItem("Domyślny")]
        Default = 0,

        [EnumItem("Włączony")]
        HighQuality = 4,

        [EnumItem("Wyłączony")]
        HighSpeed = 3
    }
}
