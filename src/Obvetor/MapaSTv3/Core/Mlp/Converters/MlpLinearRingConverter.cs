/*
 * Maps each MLP coordinate of a linear ring, in order, to a vertex and returns them as a ThinkGeo
 * RingShape.
 */
using Obvetor.Geo.Mlp;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpLinearRingConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpLinearRing = mlpShape as MlpLinearRing;
            var vertices = mlpLinearRing.Coords.Select(item => item.ToVertex());

            var ring = new RingShape(vertices);

            return ring;
        }
    }
}
