// Stand-in for the map library's area shapes (AreaBaseShape, RingShape, PolygonShape,
// MultipolygonShape, RectangleShape), held as vertices and rings and handed to NetTopologySuite
// for the geometry.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NetTopologySuite.Geometries;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public abstract partial class AreaBaseShape : BaseShape
    {
        /// <summary>Area in the given area unit.</summary>
        public double GetArea(GeographyUnit shapeUnit, AreaUnit returningUnit)
        {
            Func<Coordinate, Coordinate> back;
            Geometry planar = UnitMath.ToMeterPlane(shapeUnit, out back, this.ToGeometry())[0];
            return UnitMath.FromSquareMeters(planar.Area, returningUnit);
        }

        /// <summary>Length of the outline in the given distance unit.</summary>
        public double GetPerimeter(GeographyUnit shapeUnit, DistanceUnit returningUnit)
        {
            Func<Coordinate, Coordinate> back;
            Geometry planar = UnitMath.ToMeterPlane(shapeUnit, out back, this.ToGeometry())[0];
            return UnitMath.FromMeters(planar.Length, returningUnit);
        }
    }

    [Serializable]
    public class RingShape : AreaBaseShape
    {
        private Collection<Vertex> vertices = new Collection<Vertex>();

        public RingShape() { }

        public RingShape(IEnumerable<Vertex> vertices)
        {
            foreach (Vertex vertex in vertices)
                this.vertices.Add(vertex);
        }

        public Collection<Vertex> Vertices { get { return this.vertices; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Polygon; }

        /// <summary>The ring closed (last vertex equal to the first).</summary>
        internal LinearRing ToLinearRing()
        {
            List<Coordinate> coordinates = this.vertices.Select(item => new Coordinate(item.X, item.Y)).ToList();
            if (coordinates.Count > 0 && !coordinates[0].Equals2D(coordinates[coordinates.Count - 1]))
                coordinates.Add(coordinates[0].Copy());
            return Factory.CreateLinearRing(coordinates.ToArray());
        }

        internal override Geometry ToGeometry()
        {
            return Factory.CreatePolygon(this.ToLinearRing());
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            Geometry ring = (geometry is Polygon) ? ((Polygon)geometry).ExteriorRing : geometry;
            LineBaseShape.FillVertices(this.vertices, ring);
        }
    }

    [Serializable]
    public class PolygonShape : AreaBaseShape
    {
        private RingShape outerRing = new RingShape();
        private Collection<RingShape> innerRings = new Collection<RingShape>();

        public PolygonShape() { }

        public PolygonShape(RingShape outerRing)
        {
            this.outerRing = outerRing;
        }

        public PolygonShape(RingShape outerRing, IEnumerable<RingShape> innerRings)
            : this(outerRing)
        {
            foreach (RingShape ring in innerRings)
                this.innerRings.Add(ring);
        }

        public PolygonShape(string wellKnownText)
        {
            this.LoadFromWellKnownData(wellKnownText);
        }

        public RingShape OuterRing { get { return this.outerRing; } set { this.outerRing = value; } }
        public Collection<RingShape> InnerRings { get { return this.innerRings; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Polygon; }

        internal override Geometry ToGeometry()
        {
            return Factory.CreatePolygon(this.outerRing.ToLinearRing(), this.innerRings.Select(item => item.ToLinearRing()).ToArray());
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            Polygon polygon = (Polygon)geometry;
            this.outerRing = new RingShape();
            LineBaseShape.FillVertices(this.outerRing.Vertices, polygon.ExteriorRing);
            this.innerRings.Clear();
            foreach (LineString hole in polygon.InteriorRings)
            {
                RingShape ring = new RingShape();
                LineBaseShape.FillVertices(ring.Vertices, hole);
                this.innerRings.Add(ring);
            }
        }
    }

    [Serializable]
    public class MultipolygonShape : AreaBaseShape
    {
        private Collection<PolygonShape> polygons = new Collection<PolygonShape>();

        public MultipolygonShape() { }

        public MultipolygonShape(IEnumerable<PolygonShape> polygons)
        {
            foreach (PolygonShape polygon in polygons)
                this.polygons.Add(polygon);
        }

        public Collection<PolygonShape> Polygons { get { return this.polygons; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Multipolygon; }

        internal override Geometry ToGeometry()
        {
            return Factory.CreateMultiPolygon(this.polygons.Select(item => (Polygon)item.ToGeometry()).ToArray());
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            this.polygons.Clear();
            for (int i = 0; i < geometry.NumGeometries; i++)
            {
                Geometry part = geometry.GetGeometryN(i);
                if (part.IsEmpty)
                    continue;
                PolygonShape polygon = new PolygonShape();
                polygon.LoadFromGeometry(part);
                this.polygons.Add(polygon);
            }
        }
    }

    /// <summary>An axis-aligned rectangle given by its upper-left and lower-right corners.</summary>
    [Serializable]
    public partial class RectangleShape : AreaBaseShape
    {
        public RectangleShape() { }

        public RectangleShape(double upperLeftX, double upperLeftY, double lowerRightX, double lowerRightY)
        {
            this.Set(upperLeftX, upperLeftY, lowerRightX, lowerRightY);
        }

        public RectangleShape(PointShape upperLeftPoint, PointShape lowerRightPoint)
            : this(upperLeftPoint.X, upperLeftPoint.Y, lowerRightPoint.X, lowerRightPoint.Y)
        { }

        public double MinX { get; private set; }
        public double MinY { get; private set; }
        public double MaxX { get; private set; }
        public double MaxY { get; private set; }

        public PointShape UpperLeftPoint { get { return new PointShape(this.MinX, this.MaxY); } }
        public PointShape UpperRightPoint { get { return new PointShape(this.MaxX, this.MaxY); } }
        public PointShape LowerLeftPoint { get { return new PointShape(this.MinX, this.MinY); } }
        public PointShape LowerRightPoint { get { return new PointShape(this.MaxX, this.MinY); } }

        public double Width { get { return this.MaxX - this.MinX; } }
        public double Height { get { return this.MaxY - this.MinY; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Polygon; }

        public override RectangleShape GetBoundingBox()
        {
            return new RectangleShape(this.MinX, this.MaxY, this.MaxX, this.MinY);
        }

        public override PointShape GetCenterPoint()
        {
            return new PointShape((this.MinX + this.MaxX) / 2.0, (this.MinY + this.MaxY) / 2.0);
        }

        /// <summary>Grows the rectangle so that it covers the given shape too.</summary>
        public void ExpandToInclude(BaseShape targetShape)
        {
            RectangleShape box = targetShape.GetBoundingBox();
            this.Set(Math.Min(this.MinX, box.MinX), Math.Max(this.MaxY, box.MaxY), Math.Max(this.MaxX, box.MaxX), Math.Min(this.MinY, box.MinY));
        }

        public PolygonShape ToPolygon()
        {
            PolygonShape polygon = new PolygonShape();
            polygon.LoadFromGeometry(this.ToGeometry());
            return polygon;
        }

        internal override Geometry ToGeometry()
        {
            return Factory.ToGeometry(new Envelope(this.MinX, this.MaxX, this.MinY, this.MaxY));
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            Envelope envelope = geometry.EnvelopeInternal;
            this.Set(envelope.MinX, envelope.MaxY, envelope.MaxX, envelope.MinY);
        }

        private void Set(double upperLeftX, double upperLeftY, double lowerRightX, double lowerRightY)
        {
            this.MinX = Math.Min(upperLeftX, lowerRightX);
            this.MaxX = Math.Max(upperLeftX, lowerRightX);
            this.MinY = Math.Min(upperLeftY, lowerRightY);
            this.MaxY = Math.Max(upperLeftY, lowerRightY);
        }
    }
}
