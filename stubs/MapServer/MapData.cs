// Stand-in for the map servers' data: the road network (roads.geojson, EPSG:2180; crossings are
// shared vertices; name, speed and speed_psp in km/h, a road number and its first kilometre where
// it has one), the hydrants (hydrants.geojson, EPSG:2180), the street and address lists
// (streets.csv with the ADM names, postcode and TERYT codes; addresses.csv with lon/lat), the
// forest addresses (forests.csv: the ADM district, the forest district and its full forest
// address, lon/lat) and the forest air bases (airbases.csv, lon/lat). Coordinates pass
// between EPSG:2180 and EPSG:4326 here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace MapServer
{
    public class Road
    {
        public string Name;
        public LineString Line;
        public double Speed;
        public double SpeedPsp;
        public string Ref;
        public double KmStart;
    }

    public class Street
    {
        public int Id;
        public string Voivodship, District, Borough, City, Name, PostCode, TerytCity, TerytStreet;
    }

    public class Address
    {
        public Street Street;
        public string Number;
        public double Lon, Lat;
        public Coordinate Point;
    }

    public class ForestAddress
    {
        public string District, ForestDistrict, Address;
        public double Lon, Lat;
        public Coordinate Point;
    }

    public class AirBase
    {
        public string Name, Aircraft, Phone;
        public double RangeKm, Lon, Lat;
        public Coordinate Point;
    }

    public class MapData
    {
        private const string Epsg2180 =
            "PROJCS[\"ETRF2000-PL / CS92\",GEOGCS[\"ETRF2000-PL\",DATUM[\"ETRF2000_Poland\",SPHEROID[\"GRS 1980\",6378137,298.257222101]," +
            "TOWGS84[0,0,0,0,0,0,0]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"]," +
            "PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\",19],PARAMETER[\"scale_factor\",0.9993]," +
            "PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",-5300000],UNIT[\"metre\",1],AUTHORITY[\"EPSG\",\"2180\"]]";

        private readonly MathTransform toPlane;
        private readonly MathTransform toDegrees;

        public readonly GeometryFactory Factory = new GeometryFactory();
        public readonly List<Road> Roads = new List<Road>();
        public readonly List<Point> Hydrants = new List<Point>();
        public readonly List<Street> Streets = new List<Street>();
        public readonly List<Address> Addresses = new List<Address>();
        public readonly List<ForestAddress> Forests = new List<ForestAddress>();
        public readonly List<AirBase> AirBases = new List<AirBase>();

        public MapData(string directory)
        {
            var plane = (CoordinateSystem)new CoordinateSystemFactory().CreateFromWkt(Epsg2180);
            var factory = new CoordinateTransformationFactory();
            toPlane = factory.CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84, plane).MathTransform;
            toDegrees = factory.CreateFromCoordinateSystems(plane, GeographicCoordinateSystem.WGS84).MathTransform;

            foreach (IFeature feature in ReadFeatures(Path.Combine(directory, "roads.geojson")))
            {
                Roads.Add(new Road
                {
                    Name = (string)feature.Attributes["name"],
                    Line = (LineString)feature.Geometry,
                    Speed = Convert.ToDouble(feature.Attributes["speed"], CultureInfo.InvariantCulture),
                    SpeedPsp = Convert.ToDouble(feature.Attributes["speed_psp"], CultureInfo.InvariantCulture),
                    Ref = feature.Attributes.Exists("ref") ? (string)feature.Attributes["ref"] : null,
                    KmStart = feature.Attributes.Exists("km_start") ? Convert.ToDouble(feature.Attributes["km_start"], CultureInfo.InvariantCulture) : 0,
                });
            }
            Hydrants.AddRange(ReadFeatures(Path.Combine(directory, "hydrants.geojson")).Select(item => (Point)item.Geometry));

            var streets = ReadCsv(Path.Combine(directory, "streets.csv")).Select(row => new Street
            {
                Id = int.Parse(row["id"]), Voivodship = row["voivodship"], District = row["district"], Borough = row["borough"], City = row["city"],
                Name = row["street"], PostCode = row["postcode"], TerytCity = row["terytcity"], TerytStreet = row["terytstreet"],
            }).ToDictionary(item => item.Id);
            Streets.AddRange(streets.Values);
            foreach (var row in ReadCsv(Path.Combine(directory, "addresses.csv")))
            {
                var address = new Address { Street = streets[int.Parse(row["street_id"])], Number = row["number"], Lon = Number(row["lon"]), Lat = Number(row["lat"]) };
                address.Point = ToPlane(address.Lon, address.Lat);
                Addresses.Add(address);
            }
            foreach (var row in ReadCsv(Path.Combine(directory, "forests.csv")))
            {
                var forest = new ForestAddress
                {
                    District = row["district"], ForestDistrict = row["forest_district"], Address = row["adr_les"], Lon = Number(row["lon"]), Lat = Number(row["lat"]),
                };
                forest.Point = ToPlane(forest.Lon, forest.Lat);
                Forests.Add(forest);
            }
            foreach (var row in ReadCsv(Path.Combine(directory, "airbases.csv")))
            {
                var airBase = new AirBase
                {
                    Name = row["name"], Aircraft = row["aircraft"], Phone = row["phone"], RangeKm = Number(row["range_km"]), Lon = Number(row["lon"]), Lat = Number(row["lat"]),
                };
                airBase.Point = ToPlane(airBase.Lon, airBase.Lat);
                AirBases.Add(airBase);
            }
        }

        /// <summary>The box of the roads and hydrants in EPSG:2180.</summary>
        public Envelope Extent
        {
            get
            {
                var extent = new Envelope();
                Roads.ForEach(item => extent.ExpandToInclude(item.Line.EnvelopeInternal));
                Hydrants.ForEach(item => extent.ExpandToInclude(item.Coordinate));
                return extent;
            }
        }

        public Coordinate ToPlane(double lon, double lat)
        {
            double[] xy = toPlane.Transform(new[] { lon, lat });
            return new Coordinate(xy[0], xy[1]);
        }

        public Coordinate ToDegrees(Coordinate point)
        {
            double[] lonLat = toDegrees.Transform(new[] { point.X, point.Y });
            return new Coordinate(lonLat[0], lonLat[1]);
        }

        public static double Number(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<IFeature> ReadFeatures(string path)
        {
            return new GeoJsonReader().Read<FeatureCollection>(File.ReadAllText(path));
        }

        /// <summary>A semicolon separated file whose first line names the columns.</summary>
        private static IEnumerable<Dictionary<string, string>> ReadCsv(string path)
        {
            string[] lines = File.ReadAllLines(path).Where(line => line.Trim().Length > 0).ToArray();
            string[] columns = lines[0].Split(';');
            return lines.Skip(1).Select(line =>
            {
                string[] values = line.Split(';');
                return columns.Select((column, i) => new { column, value = i < values.Length ? values[i].Trim() : string.Empty })
                    .ToDictionary(item => item.column, item => item.value);
            }).ToList();
        }
    }
}
