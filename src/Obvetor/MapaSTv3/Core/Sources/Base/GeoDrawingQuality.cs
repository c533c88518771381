/*
 * Three drawing quality levels, from Low (0) to High (2).
 */
namespace Obvetor.MapaSTv3.Core.Sources.Base
{
    public enum GeoDrawingQuality
    {
        Low,
        Medium,
        High
    }
}
