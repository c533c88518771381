/*
 * Builds a ThinkGeo PolygonShape from an MLP polygon, converting the outer ring and each inner
 * ring through MlpLinearRingConverter.
 */
using Obvetor.Geo.Mlp;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpPolygonConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpPolygon = mlpShape as MlpPolygon;

            var outerRing = ConvertRing(mlpPolygon.OuterRing);
            var innerRings = mlpPolygon.InnerRings.Select(item => ConvertRing(item));

            var polygon = new PolygonShape(outerRing, innerRings);

            return polygon;
        }

        /// <summary>
        /// Accepts either result kind from the ring converter. A RingShape is used as is; anything
        /// else is treated as a PolygonShape, and its outer ring is taken.
        /// </summary>
        private RingShape ConvertRing(MlpLinearRing ring)
        {
            var linearRingConverter = new MlpLinearRingConverter();
            var shapeArea = linearRingConverter.Convert(ring) as AreaBaseShape;

            if (shapeArea is RingShape)
                return shapeArea as RingShape;

            return (shapeArea as PolygonShape).OuterRing;
        }
    }
}
