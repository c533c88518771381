using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    // Reguły dotyczące nakładania się podpisów obiektów wektorowych
    public enum LabelOverlappingRuleEx
    {
        /// <summary>
        /// Whether labels may overlap one another; Wyłączone means off, Włączone means on.
        /// </summary>
        [EnumItem("Wyłączone")]
        NoOverlapping,

        [EnumItem("Włączone")]
        AllowOverlapping
    }
}
