/*
 * Distance units with display texts. Values are explicit and not in declaration order, and 4 is
 * unused.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum DistanceUnitEx
    {
        [EnumItem("Metr", "m", "Metr")]
        Meter=0,
        [EnumItem("Kilometr", "km", "Kilometr")]
        Kilometer=2,
        [EnumItem("Stopa", "ft", "Stopa")]
        Feet = 1,
        [EnumItem("Jard", "yd", "Jard")]
        Yard=5,
        [EnumItem("Mila", "mil", "Mila")]
        Mile =3
    }
}
