/*
 * Converts a GeoPoint into a map PointShape or into a Vertex3D, copying its X, Y and Z values
 * unchanged.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Shapes;

namespace Obvetor.Geo.Common
{
	public static class GeoPointExtensions
	{
		public static PointShape ToPointShape(this GeoPoint item)
		{
			return new PointShape(item.X, item.Y, item.Z);
		}

		public static Vertex3D ToVertex3D(this GeoPoint item)
		{
			return new Vertex3D(item.X, item.Y, item.Z);
		}
	}
}
