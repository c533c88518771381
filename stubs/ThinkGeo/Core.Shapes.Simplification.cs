// Stand-in for the map library's shape members that the map core's styles and shape extensions
// call: simplification (through NetTopologySuite), a point measured along a line, 2D equality of
// points, and the ready-made area styles.
using System;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Simplify;

namespace ThinkGeo.MapSuite.Core
{
    public enum SimplificationType { TopologyPreserving, DouglasPeucker }

    public enum StartingPoint { FirstPoint, LastPoint }

    internal static class Simplification
    {
        internal static Geometry Simplify(Geometry geometry, double tolerance, SimplificationType simplificationType)
        {
            return simplificationType == SimplificationType.DouglasPeucker
                ? DouglasPeuckerSimplifier.Simplify(geometry, tolerance)
                : TopologyPreservingSimplifier.Simplify(geometry, tolerance);
        }
    }

    public abstract partial class LineBaseShape
    {
        /// <summary>The line simplified with the tolerance in the shape's units.</summary>
        public MultilineShape Simplify(double tolerance, SimplificationType simplificationType)
        {
            var result = new MultilineShape();
            result.LoadFromGeometry(Simplification.Simplify(ToGeometry(), tolerance, simplificationType));
            return result;
        }
    }

    public abstract partial class AreaBaseShape
    {
        /// <summary>The area simplified with the tolerance in the shape's units.</summary>
        public MultipolygonShape Simplify(double tolerance, SimplificationType simplificationType)
        {
            var result = new MultipolygonShape();
            result.LoadFromGeometry(Simplification.Simplify(ToGeometry(), tolerance, simplificationType));
            return result;
        }
    }

    public partial class PointShape
    {
        public bool Equal2D(PointShape targetShape)
        {
            return targetShape != null && X == targetShape.X && Y == targetShape.Y;
        }
    }

    public partial class LineShape
    {
        /// <summary>The point at a distance along the line, from its first or its last point.</summary>
        public PointShape GetPointOnALine(StartingPoint startingPoint, double distance, GeographyUnit shapeUnit, DistanceUnit distanceUnit)
        {
            double length = GetLength(shapeUnit, distanceUnit);
            return GetPointOnALine(startingPoint, length <= 0 ? 0 : (float)(distance / length * 100));
        }

        /// <summary>The point at a percentage of the line's length, from its first or its last point.</summary>
        public PointShape GetPointOnALine(StartingPoint startingPoint, float percentageOfLine)
        {
            var vertices = Vertices.ToList();
            if (vertices.Count == 0) return null;
            if (startingPoint == StartingPoint.LastPoint) vertices.Reverse();
            double total = 0;
            for (int i = 1; i < vertices.Count; i++) total += Distance(vertices[i - 1], vertices[i]);
            double target = total * Math.Max(0, Math.Min(100, percentageOfLine)) / 100;
            for (int i = 1; i < vertices.Count; i++)
            {
                double segment = Distance(vertices[i - 1], vertices[i]);
                if (segment > 0 && target <= segment)
                {
                    double ratio = target / segment;
                    return new PointShape(vertices[i - 1].X + (vertices[i].X - vertices[i - 1].X) * ratio, vertices[i - 1].Y + (vertices[i].Y - vertices[i - 1].Y) * ratio);
                }
                target -= segment;
            }
            return new PointShape(vertices[vertices.Count - 1].X, vertices[vertices.Count - 1].Y);
        }

        private static double Distance(Vertex a, Vertex b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }
    }

    public partial class MultilineShape
    {
        /// <summary>The point at a percentage of the lines' total length (parts in order).</summary>
        public PointShape GetPointOnALine(StartingPoint startingPoint, float percentageOfLine)
        {
            var joined = new LineShape(Lines.SelectMany(line => line.Vertices));
            return joined.GetPointOnALine(startingPoint, percentageOfLine);
        }
    }

    /// <summary>Ready-made area styles (hatched fills).</summary>
    public static class AreaStyles
    {
        private static AreaStyle Hatched(GeoHatchStyle hatchStyle, GeoColor foreground, GeoColor background, GeoColor outline)
        {
            var style = new AreaStyle(new GeoPen(outline, 1), new GeoSolidBrush(background));
            style.Advanced.FillCustomBrush = new GeoHatchBrush(hatchStyle, foreground, background);
            return style;
        }

        public static AreaStyle Swamp1 { get { return Hatched(GeoHatchStyle.Horizontal, GeoColor.FromArgb(255, 80, 140, 200), GeoColor.FromArgb(255, 220, 235, 245), GeoColor.FromArgb(255, 80, 140, 200)); } }
        public static AreaStyle Swamp2 { get { return Hatched(GeoHatchStyle.Horizontal, GeoColor.FromArgb(255, 60, 120, 60), GeoColor.FromArgb(255, 215, 235, 210), GeoColor.FromArgb(255, 60, 120, 60)); } }
        public static AreaStyle Sand1 { get { return Hatched(GeoHatchStyle.DiagonalCross, GeoColor.FromArgb(255, 200, 170, 90), GeoColor.FromArgb(255, 250, 235, 190), GeoColor.FromArgb(255, 200, 170, 90)); } }
        public static AreaStyle SeaIce1 { get { return Hatched(GeoHatchStyle.Cross, GeoColor.FromArgb(255, 170, 200, 230), GeoColor.StandardColors.White, GeoColor.FromArgb(255, 170, 200, 230)); } }
        public static AreaStyle Military1 { get { return Hatched(GeoHatchStyle.BackwardDiagonal, GeoColor.StandardColors.Red, GeoColor.FromArgb(100, 255, 220, 220), GeoColor.StandardColors.Red); } }
    }
}
