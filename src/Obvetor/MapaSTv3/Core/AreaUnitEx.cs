/*
 * Area units, each with a display name, an abbreviation and a description. Values are explicit and
 * not in declaration order: Acres is 0 and 6 is unused, so reordering members keeps every value.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum AreaUnitEx
    {
        [EnumItem("Metr kwadratowy", "m2", "Metr kwadratowy")]
        SquareMeters = 1,
        [EnumItem("Kilometr kwadratowy", "km2", "Kilometr kwadratowy")]
        SquareKilometers = 4,
        [EnumItem("Hektar", "ha", "Hektar")]
        Hectares=2,
        [EnumItem("Stopa kwadratowa", "ft2", "Stopa kwadratowa")]
        SquareFeet=3,
        [EnumItem("Jard kwadratowy","yd2", "Jard kwadratowy")]
        SquareYards=7,
        [EnumItem("Mila kwadratowa","mil2", "Mila kwadratowa")]
        SquareMiles=5,
        [EnumItem("Akr", "akr", "Akr")]
        Acres=0
    }
}
