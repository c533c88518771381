// Stand-in for the map library's unit enumerations (geography, distance and area units) and the
// unit arithmetic that shapes use for lengths, areas, distances and buffers.
using System;
using NetTopologySuite.Geometries;

namespace ThinkGeo.MapSuite.Core
{
    public enum GeographyUnit
    {
        Unknown = 0,
        DecimalDegree = 1,
        Feet = 2,
        Meter = 3
    }

    public enum DistanceUnit
    {
        Meter = 0,
        Feet = 1,
        Kilometer = 2,
        Mile = 3,
        NauticalMile = 4,
        Yard = 5
    }

    /// <summary>
    /// This stub's AreaUnit holds square metres alone, unlike the map library's, which also lists
    /// units such as acres, hectares and square miles.
    /// </summary>
    public enum AreaUnit
    {
        SquareMeters = 0
    }

    /// <summary>
    /// Measures geometries in metres: map units in metres are taken as they are, feet are scaled,
    /// and decimal degrees are laid on a local plane around the geometry's mean latitude.
    /// </summary>
    internal static class UnitMath
    {
        private const double MetersPerDegree = 111319.49079327357;

        public static double ToMeters(double distance, DistanceUnit unit)
        {
            switch (unit)
            {
                case DistanceUnit.Feet: return distance * 0.3048;
                case DistanceUnit.Kilometer: return distance * 1000.0;
                case DistanceUnit.Mile: return distance * 1609.344;
                case DistanceUnit.NauticalMile: return distance * 1852.0;
                case DistanceUnit.Yard: return distance * 0.9144;
                default: return distance;
            }
        }

        public static double FromMeters(double meters, DistanceUnit unit)
        {
            return meters / ToMeters(1.0, unit);
        }

        /// <summary>
        /// The unit argument is ignored and the area comes back unchanged, which gives square
        /// metres only because the enumeration here defines no other area unit.
        /// </summary>
        public static double FromSquareMeters(double squareMeters, AreaUnit unit)
        {
            return squareMeters;
        }

        /// <summary>Returns a copy of the geometries in metres, with the function that maps back.</summary>
        public static Geometry[] ToMeterPlane(GeographyUnit unit, out Func<Coordinate, Coordinate> back, params Geometry[] geometries)
        {
            Func<Coordinate, Coordinate> forward;
            switch (unit)
            {
                case GeographyUnit.Feet:
                    forward = c => new Coordinate(c.X * 0.3048, c.Y * 0.3048);
                    back = c => new Coordinate(c.X / 0.3048, c.Y / 0.3048);
                    break;
                case GeographyUnit.DecimalDegree:
                    double sum = 0; int count = 0;
                    foreach (Geometry g in geometries)
                        foreach (Coordinate c in g.Coordinates) { sum += c.Y; count++; }
                    double cosLat = Math.Cos((count == 0 ? 0 : sum / count) * Math.PI / 180.0);
                    forward = c => new Coordinate(c.X * MetersPerDegree * cosLat, c.Y * MetersPerDegree);
                    back = c => new Coordinate(c.X / (MetersPerDegree * cosLat), c.Y / MetersPerDegree);
                    break;
                default:
                    forward = c => new Coordinate(c.X, c.Y);
                    back = c => new Coordinate(c.X, c.Y);
                    break;
            }

            Geometry[] result = new Geometry[geometries.Length];
            for (int i = 0; i < geometries.Length; i++)
                result[i] = Transform(geometries[i], forward);
            return result;
        }

        public static Geometry Transform(Geometry geometry, Func<Coordinate, Coordinate> map)
        {
            Geometry copy = geometry.Copy();
            copy.Apply(new CoordinateMapFilter(map));
            copy.GeometryChanged();
            return copy;
        }

        private class CoordinateMapFilter : ICoordinateSequenceFilter
        {
            private readonly Func<Coordinate, Coordinate> map;
            public CoordinateMapFilter(Func<Coordinate, Coordinate> map) { this.map = map; }
            public bool Done { get { return false; } }
            public bool GeometryChanged { get { return true; } }

            public void Filter(CoordinateSequence seq, int i)
            {
                Coordinate c = map(seq.GetCoordinate(i));
                seq.SetX(i, c.X);
                seq.SetY(i, c.Y);
            }
        }
    }
}
