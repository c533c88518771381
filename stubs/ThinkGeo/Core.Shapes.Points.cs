// Stand-in for the map library's point shapes (PointBaseShape, PointShape, MultipointShape),
// held as coordinates and handed to NetTopologySuite for the geometry.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NetTopologySuite.Geometries;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public abstract class PointBaseShape : BaseShape
    {
    }

    [Serializable]
    public partial class PointShape : PointBaseShape
    {
        public PointShape() { }

        public PointShape(double x, double y)
            : this(x, y, 0.0)
        { }

        public PointShape(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public PointShape(Vertex vertex)
            : this(vertex.X, vertex.Y)
        { }

        public PointShape(string wellKnownText)
        {
            this.LoadFromWellKnownData(wellKnownText);
        }

        public PointShape(byte[] wellKnownBinary)
        {
            this.LoadFromWellKnownData(wellKnownBinary);
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Point; }

        public override PointShape GetCenterPoint()
        {
            return new PointShape(this.X, this.Y, this.Z);
        }

        internal override Geometry ToGeometry()
        {
            return Factory.CreatePoint(new CoordinateZ(this.X, this.Y, this.Z));
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            Point point = (Point)geometry;
            this.X = point.X;
            this.Y = point.Y;
            this.Z = double.IsNaN(point.Coordinate.Z) ? 0.0 : point.Coordinate.Z;
        }
    }

    [Serializable]
    public class MultipointShape : PointBaseShape
    {
        private Collection<PointShape> points = new Collection<PointShape>();

        public MultipointShape() { }

        public MultipointShape(System.Collections.Generic.IEnumerable<PointShape> points)
        {
            foreach (PointShape point in points)
                this.points.Add(point);
        }

        public Collection<PointShape> Points { get { return this.points; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Multipoint; }

        internal override Geometry ToGeometry()
        {
            return Factory.CreateMultiPoint(this.points.Select(item => (Point)item.ToGeometry()).ToArray());
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            this.points.Clear();
            for (int i = 0; i < geometry.NumGeometries; i++)
            {
                PointShape point = new PointShape();
                point.LoadFromGeometry(geometry.GetGeometryN(i));
                this.points.Add(point);
            }
        }
    }
}
