/*
 * Map coordinate units numbered 1 to 3. No member has the default value 0.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum GeographyUnitEx
    {
        [EnumItem("Metr", "m", "Metr")]
        Meter=3,
        [EnumItem("Stopa", "ft", "Stopa")]
        Feet=2,
        [EnumItem("Stopnie", "deg", "Stopnie")]
        DecimalDegree=1
    }
}
