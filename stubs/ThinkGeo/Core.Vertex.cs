// Stand-in for the map library's Vertex: one X/Y coordinate pair of a shape.
namespace ThinkGeo.MapSuite.Core
{
    public struct Vertex
    {
        private double x;
        private double y;

        public Vertex(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public Vertex(PointShape point)
            : this(point.X, point.Y)
        { }

        public double X { get { return this.x; } set { this.x = value; } }
        public double Y { get { return this.y; } set { this.y = value; } }

        public override string ToString()
        {
            return this.x + "," + this.y;
        }
    }
}
