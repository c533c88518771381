/*
 * Chainage kind used by milestone lookups: highway, railway or waterway.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    public enum ChainageKind
    {
        [EnumItem("Drogowy")]
        Highway,

        [EnumItem("Kolejowy")]
        Railway,

        [EnumItem("Rzeczny")]
        Waterway
    }
}
