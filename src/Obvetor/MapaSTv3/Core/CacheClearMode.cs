/*
 * Sets when cached tiles are cleared: at every startup, by age, or never. Values are implicit, 0
 * to 5 in order, so moving a member renumbers the others.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum CacheClearMode
    {
        [EnumItem("Przy każdym uruchomieniu aplikacji")]
        EveryStartup,
        [EnumItem("Tylko kafelki starsze niż 12 godzin")]
        OlderThan12Hours,
        [EnumItem("Tylko kafelki starsze niż 24 godziny")]
        OlderThan24Hours,
        [EnumItem("Tylko kafelki starsze niż 3 dni")]
        OlderThan3Days,
        [EnumItem("Tylko kafelki starsze niż 7 dni")]
        OlderThan7Days,
        [EnumItem("Nigdy")]
        Never
    }
}
