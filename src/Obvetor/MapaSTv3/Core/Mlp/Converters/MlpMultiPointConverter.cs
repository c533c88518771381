/*
 * Converts each member point through MlpPointConverter.Convert, so each point keeps its own Id.
 * The resulting PointShapes are gathered into one MultipointShape.
 */
using Obvetor.Geo.Mlp;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpMultiPointConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var multiMlpPoint = mlpShape as MlpMultiPoint;
            var mlpPointConverter = new MlpPointConverter();

            var pointShapes = multiMlpPoint.Points.Select(item => mlpPointConverter.Convert(item) as PointShape);

            var multipointShape = new MultipointShape(pointShapes);

            return multipointShape;
        }
    }
}
