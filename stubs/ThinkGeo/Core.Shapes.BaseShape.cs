// Stand-in for the map library's BaseShape: the base of all shapes. Well-known text and binary,
// bounding box, centre, spatial predicates, distance and buffer are computed by NetTopologySuite.
using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace ThinkGeo.MapSuite.Core
{
    public enum WellKnownType
    {
        Invalid = 0,
        Point = 1,
        Line = 2,
        Polygon = 3,
        Multipoint = 4,
        Multiline = 5,
        Multipolygon = 6
    }

    [Serializable]
    public abstract partial class BaseShape
    {
        internal static readonly GeometryFactory Factory = new GeometryFactory();

        private string id = Guid.NewGuid().ToString();

        public string Id { get { return this.id; } set { this.id = value; } }

        public object Tag { get; set; }

        /// <summary>The shape as a NetTopologySuite geometry.</summary>
        internal abstract Geometry ToGeometry();

        /// <summary>Replaces the content of this shape by the given geometry.</summary>
        internal abstract void LoadFromGeometry(Geometry geometry);

        public abstract WellKnownType GetWellKnownType();

        public static BaseShape CreateShapeFromWellKnownData(byte[] wellKnownBinary)
        {
            return FromGeometry(new WKBReader().Read(wellKnownBinary));
        }

        public static BaseShape CreateShapeFromWellKnownData(string wellKnownText)
        {
            return FromGeometry(new WKTReader().Read(wellKnownText));
        }

        /// <summary>Makes the shape class that matches the geometry kind.</summary>
        internal static BaseShape FromGeometry(Geometry geometry)
        {
            BaseShape shape;
            if (geometry is Point) shape = new PointShape();
            else if (geometry is LineString) shape = new LineShape();
            else if (geometry is Polygon) shape = new PolygonShape();
            else if (geometry is MultiPoint) shape = new MultipointShape();
            else if (geometry is MultiLineString) shape = new MultilineShape();
            else if (geometry is MultiPolygon) shape = new MultipolygonShape();
            else throw new ArgumentException("Unsupported geometry type: " + geometry.GeometryType, "geometry");

            shape.LoadFromGeometry(geometry);
            return shape;
        }

        public virtual void LoadFromWellKnownData(byte[] wellKnownBinary)
        {
            this.LoadFromGeometry(new WKBReader().Read(wellKnownBinary));
        }

        public virtual void LoadFromWellKnownData(string wellKnownText)
        {
            this.LoadFromGeometry(new WKTReader().Read(wellKnownText));
        }

        public byte[] GetWellKnownBinary()
        {
            return new WKBWriter().Write(this.ToGeometry());
        }

        public string GetWellKnownText()
        {
            return new WKTWriter().Write(this.ToGeometry());
        }

        public virtual RectangleShape GetBoundingBox()
        {
            Envelope envelope = this.ToGeometry().EnvelopeInternal;
            return new RectangleShape(envelope.MinX, envelope.MaxY, envelope.MaxX, envelope.MinY);
        }

        public virtual PointShape GetCenterPoint()
        {
            Point centroid = this.ToGeometry().Centroid;
            return new PointShape(centroid.X, centroid.Y);
        }

        public bool Intersects(BaseShape targetShape) { return this.ToGeometry().Intersects(targetShape.ToGeometry()); }
        public bool Contains(BaseShape targetShape) { return this.ToGeometry().Contains(targetShape.ToGeometry()); }
        public bool IsWithin(BaseShape targetShape) { return this.ToGeometry().Within(targetShape.ToGeometry()); }
        public bool Crosses(BaseShape targetShape) { return this.ToGeometry().Crosses(targetShape.ToGeometry()); }
        public bool Overlaps(BaseShape targetShape) { return this.ToGeometry().Overlaps(targetShape.ToGeometry()); }
        public bool Touches(BaseShape targetShape) { return this.ToGeometry().Touches(targetShape.ToGeometry()); }
        public bool IsDisjointed(BaseShape targetShape) { return this.ToGeometry().Disjoint(targetShape.ToGeometry()); }

        /// <summary>Shortest distance between the two shapes, in the given distance unit.</summary>
        public double GetDistanceTo(BaseShape targetShape, GeographyUnit shapeUnit, DistanceUnit distanceUnit)
        {
            Func<Coordinate, Coordinate> back;
            Geometry[] planar = UnitMath.ToMeterPlane(shapeUnit, out back, this.ToGeometry(), targetShape.ToGeometry());
            return UnitMath.FromMeters(planar[0].Distance(planar[1]), distanceUnit);
        }

        /// <summary>The area within the given distance of this shape.</summary>
        public MultipolygonShape Buffer(double distance, GeographyUnit shapeUnit, DistanceUnit distanceUnit)
        {
            Func<Coordinate, Coordinate> back;
            Geometry planar = UnitMath.ToMeterPlane(shapeUnit, out back, this.ToGeometry())[0];
            Geometry buffered = UnitMath.Transform(planar.Buffer(UnitMath.ToMeters(distance, distanceUnit)), back);

            MultipolygonShape result = new MultipolygonShape();
            result.LoadFromGeometry(buffered);
            return result;
        }

        public Feature GetFeature()
        {
            return new Feature(this);
        }

        public Feature GetFeature(IDictionary<string, string> columnValues)
        {
            return new Feature(this, columnValues);
        }

        public BaseShape CloneDeep()
        {
            BaseShape clone = FromGeometry(this.ToGeometry());
            if (this is RectangleShape)
                clone = clone.GetBoundingBox();
            clone.Id = this.Id;
            clone.Tag = this.Tag;
            return clone;
        }

        public override string ToString()
        {
            return this.GetWellKnownText();
        }
    }
}
