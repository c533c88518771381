/*
 * Converts an MLP coordinate to a ThinkGeo Vertex with the axes swapped: the coordinate's Y
 * becomes the vertex X.
 */
using ThinkGeo.MapSuite.Core;

namespace Obvetor.Geo.Mlp
{
    public static class MlpCoordExtensions
    {
        public static Vertex ToVertex(this MlpCoord thisCoord)
        {
            return new Vertex(thisCoord.Y, thisCoord.X);
        }
    }
}
