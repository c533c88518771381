/*
 * Chooses what StatisticalEngine returns for each column: the raw sum or the rounded average.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Analysis
{
    public enum StatisticalFunction
    {
        [EnumItem("Suma")]
        Sum=0,
        [EnumItem("Średnia")]
        Average=1
    }
}
