/*
 * Unit systems. Imperial is 0, so it is the default value.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
    public enum UnitSystemEx
    {
        [EnumItem("Metryczny")]
        Metric =1,
        [EnumItem("Anglosaski")]
        Imperial = 0
    }
}
