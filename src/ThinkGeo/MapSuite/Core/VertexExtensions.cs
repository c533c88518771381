/*
 * Planar helpers for ThinkGeo Vertex and Vertex3D: a Euclidean distance over X and Y that ignores
 * Z, conversion of a Vertex3D to a PointShape, and a linear search for the vertex nearest to a
 * given one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Shapes;

namespace ThinkGeo.MapSuite.Core
{
	public static class VertexExtensions
	{
		public static double GetSimpleDistanceTo(this Vertex thisVertex, Vertex otherVertex)
		{
			// For example, (0, 0) to (3, 4) gives sqrt(9 + 16) = 5.
			return Math.Sqrt(Math.Pow(otherVertex.X - thisVertex.X, 2.0) + Math.Pow(otherVertex.Y - thisVertex.Y, 2.0));
		}

		public static double GetSimpleDistanceTo(this Vertex3D thisVertex, Vertex3D otherVertex)
		{
			return Math.Sqrt(Math.Pow(otherVertex.X - thisVertex.X, 2.0) + Math.Pow(otherVertex.Y - thisVertex.Y, 2.0));
		}

		public static PointShape ToPointShape(this Vertex3D item)
		{
			return new PointShape(item.X, item.Y, item.Z);
		}

		public static Vertex GetNearestVertex(this Vertex thisVertex, IEnumerable<Vertex> vertices)
		{
			if (vertices.Count() == 1)
			{
				return vertices.First();
			}

			Vertex nearestVertex = default(Vertex);
			double minDistance = double.MaxValue;

			// The strict less-than keeps the first of equally near vertices; an empty sequence
			// returns default(Vertex).
			foreach (Vertex item in vertices)
			{
				double simpleDistanceTo = GetSimpleDistanceTo(thisVertex, item);

				if (simpleDistanceTo < minDistance)
				{
					minDistance = simpleDistanceTo;
					nearestVertex = item;
				}
			}

			return nearestVertex;
		}
	}
}
