/*
 * Converts an MLP box given by two corner coordinates into a ThinkGeo RectangleShape.
 */
using Obvetor.Geo.Mlp;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpBoxConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpBox = mlpShape as MlpBox;

            var vertex1 = mlpBox.Coord1.ToVertex();
            var vertex2 = mlpBox.Coord2.ToVertex();

            // Coord1 gives the left X and lower Y, Coord2 the right X and upper Y: corners (10,20)
            // and (30,40) become upper-left (10,40) and lower-right (30,20).
            var rectangleShape = new RectangleShape(vertex1.X, vertex2.Y, vertex2.X, vertex1.Y);

            return rectangleShape;
        }
    }
}
