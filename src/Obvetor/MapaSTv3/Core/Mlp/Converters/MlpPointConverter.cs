/*
 * Builds a map PointShape from the MLP point's single coordinate, and the base Convert then stamps
 * the source Id on it.
 */
using Obvetor.Geo.Mlp;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpPointConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpPoint = mlpShape as MlpPoint;

            var pointShape = new PointShape(mlpPoint.Coord.ToVertex());

            return pointShape;
        }
    }
}
