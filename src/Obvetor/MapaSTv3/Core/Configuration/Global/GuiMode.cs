/*
 * Interface modes numbered from 1. default(GuiMode), which is 0, matches no member.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public enum GuiMode
    {
        [EnumItem("Prosty")]
        Simple = 1,
        [EnumItem("Zaawansowany")]
        Advanced = 2,
        [EnumItem("MapaMini")]
        Mini = 3
    }
}
