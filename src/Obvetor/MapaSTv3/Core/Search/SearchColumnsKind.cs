/*
 * Which columns a search covers: the main ones, all of them, or specified ones. Values start at 1.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Search
{
    public enum SearchColumnsKind
    {
        [EnumItem("Główne")]
        Main = 1,

        [EnumItem("Wszystkie")]
        All = 2,

        [EnumItem("Określone")]
        Specified = 3
    }
}
