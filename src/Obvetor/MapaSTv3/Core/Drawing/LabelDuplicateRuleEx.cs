/*
 * Label duplication rules with display labels: one duplicate per quadrant, none, or unlimited.
 * Values follow declaration order, so OneDuplicateLabelPerQuadrant is 0 and is the default.
 */
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    // Reguły dotyczące duplikacji podpisów obiektów wektorowych
    public enum LabelDuplicateRuleEx
    {
        [EnumItem("Jedna duplikacja na kwadrant")]
        OneDuplicateLabelPerQuadrant,

        [EnumItem("Brak duplikacji")]
        NoDuplicateLabels,

        [EnumItem("Nieograniczona ilość duplikacji")]
        UnlimitedDuplicateLabels
    }
}
