/*
 * Maps each MLP coordinate of a line string, in order, to a vertex and builds a ThinkGeo LineShape
 * from them.
 */
using Obvetor.Geo.Mlp;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpLineStringConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpLineString = mlpShape as MlpLineString;
            var vertices = mlpLineString.Coords.Select(item => item.ToVertex());

            var lineShape = new LineShape(vertices);

            return lineShape;
        }
    }
}
