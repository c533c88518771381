/*
 * Converts each member polygon with the converter the factory maps to its runtime type, and
 * collects the results in a GeometryCollectionShape. A member whose type has no mapping gets a
 * null converter, and the call then throws.
 */
using Obvetor.Geo.Mlp;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpMultiPolygonConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var multiMlpPolygon = mlpShape as MlpMultiPolygon;
            var geometryCollectionShape = new GeometryCollectionShape();

            foreach (var polygon in multiMlpPolygon.Polygons)
            {
                var converter = MlpShapeConverterFactory.GetShapeConverter(polygon);
                var polygonShape = converter.Convert(polygon);
                geometryCollectionShape.Shapes.Add(polygonShape);
            }

            return geometryCollectionShape;
        }
    }
}
