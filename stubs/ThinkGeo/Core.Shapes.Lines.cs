// Stand-in for the map library's line shapes (LineBaseShape, LineShape, MultilineShape), held as
// vertices and handed to NetTopologySuite for the geometry.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NetTopologySuite.Geometries;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public abstract partial class LineBaseShape : BaseShape
    {
        /// <summary>Length of the line(s) in the given distance unit.</summary>
        public double GetLength(GeographyUnit shapeUnit, DistanceUnit returningUnit)
        {
            Func<Coordinate, Coordinate> back;
            Geometry planar = UnitMath.ToMeterPlane(shapeUnit, out back, this.ToGeometry())[0];
            return UnitMath.FromMeters(planar.Length, returningUnit);
        }

        internal static Coordinate[] ToCoordinates(IEnumerable<Vertex> vertices)
        {
            return vertices.Select(item => new Coordinate(item.X, item.Y)).ToArray();
        }

        internal static void FillVertices(Collection<Vertex> vertices, Geometry geometry)
        {
            vertices.Clear();
            foreach (Coordinate coordinate in geometry.Coordinates)
                vertices.Add(new Vertex(coordinate.X, coordinate.Y));
        }
    }

    [Serializable]
    public partial class LineShape : LineBaseShape
    {
        private Collection<Vertex> vertices = new Collection<Vertex>();

        public LineShape() { }

        public LineShape(IEnumerable<Vertex> vertices)
        {
            foreach (Vertex vertex in vertices)
                this.vertices.Add(vertex);
        }

        public LineShape(string wellKnownText)
        {
            this.LoadFromWellKnownData(wellKnownText);
        }

        public Collection<Vertex> Vertices { get { return this.vertices; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Line; }

        internal override Geometry ToGeometry()
        {
            return Factory.CreateLineString(ToCoordinates(this.vertices));
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            FillVertices(this.vertices, geometry);
        }
    }

    [Serializable]
    public partial class MultilineShape : LineBaseShape
    {
        private Collection<LineShape> lines = new Collection<LineShape>();

        public MultilineShape() { }

        public MultilineShape(IEnumerable<LineShape> lines)
        {
            foreach (LineShape line in lines)
                this.lines.Add(line);
        }

        public MultilineShape(string wellKnownText)
        {
            this.LoadFromWellKnownData(wellKnownText);
        }

        public Collection<LineShape> Lines { get { return this.lines; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Multiline; }

        internal override Geometry ToGeometry()
        {
            return Factory.CreateMultiLineString(this.lines.Select(item => (LineString)item.ToGeometry()).ToArray());
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            this.lines.Clear();
            for (int i = 0; i < geometry.NumGeometries; i++)
            {
                LineShape line = new LineShape();
                line.LoadFromGeometry(geometry.GetGeometryN(i));
                this.lines.Add(line);
            }
        }
    }
}
