/*
 * Converts each member line string through MlpLineStringConverter.Convert, so each line keeps its
 * own Id. The resulting LineShapes are gathered into one MultilineShape.
 */
using Obvetor.Geo.Mlp;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpMultiLineStringConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var multiMlpLineString = mlpShape as MlpMultiLineString;
            var mlpLineStringConverter = new MlpLineStringConverter();

            var lineShapes = multiMlpLineString.LineStrings.Select(item => mlpLineStringConverter.Convert(item) as LineShape);

            var multilineShape = new MultilineShape(lineShapes);

            return multilineShape;
        }
    }
}
