/*
 * Converts map PointShapes to GeoPoint and Vertex3D values, and measures the planar distance
 * between two of them through VertexExtensions.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Vertex = ThinkGeo.MapSuite.Core.Vertex;

namespace ThinkGeo.MapSuite.Core
{
	public static class PointShapeExtensions
	{
		public static GeoPoint ToGeoPoint(this PointShape thisPoint)
		{
			return new GeoPoint(thisPoint.X, thisPoint.Y, thisPoint.Z);
		}

		public static Obvetor.MapaSTv3.Core.Shapes.Vertex3D ToVertex3D(this ThinkGeo.MapSuite.Core.PointShape thisPoint, double z = 0.0)
		{
			// Both branches yield z, so the vertex takes the z argument (0 by default) rather than
			// the point's own Z.
			return new Obvetor.MapaSTv3.Core.Shapes.Vertex3D(thisPoint.X, thisPoint.Y, (z != thisPoint.Z) ? z : thisPoint.Z);
		}

		public static double GetSimpleDistanceTo(this ThinkGeo.MapSuite.Core.PointShape thisPoint, ThinkGeo.MapSuite.Core.PointShape otherPoint)
		{
			return VertexExtensions.GetSimpleDistanceTo(new Vertex(thisPoint), new Vertex(otherPoint));
		}
    }
}
