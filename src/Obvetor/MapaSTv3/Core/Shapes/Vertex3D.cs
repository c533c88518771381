namespace Obvetor.MapaSTv3.Core.Shapes
{
	/// <summary>
	/// A vertex with a height (Z), e.g. a point of a line profile.
	/// </summary>
	public struct Vertex3D
	{
		public Vertex3D(double x, double y, double z)
			: this()
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}
}
