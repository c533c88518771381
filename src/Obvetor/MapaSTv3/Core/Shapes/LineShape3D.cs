using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Shapes
{
	/// <summary>
	/// A line whose vertices carry a height (Z), e.g. a route with its altitude profile. It is drawn
	/// as the plain line of its X/Y; Vertices gives the vertices with their heights.
	/// </summary>
	public class LineShape3D : LineShape
	{
		public LineShape3D(IEnumerable<Vertex3D> vertices)
			: base(vertices.Select(vertex => new Vertex(vertex.X, vertex.Y)))
		{
			this.Vertices = new Collection<Vertex3D>(vertices.ToList());
		}

		public new Collection<Vertex3D> Vertices { get; private set; }
	}
}
