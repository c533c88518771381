// Stand-in for the routing server (geoapi): the shortest route (by length) and the quickest route
// (by length over each road's speed) between two points, and the drive-time area (isochrone) of a
// point, over the road network of MapData, in EPSG:2180. A point is taken onto the nearest road
// (a NOTICE tells how far it lay from it). A route answers its distance (km), time (hours) and
// way (GeoJSON multi line); an isochrone the concave hull of the network reachable in the time,
// at the roads' speeds or, for psp=1, at the fire service's speeds (speed_psp).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using NetTopologySuite.Algorithm.Hull;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace MapServer
{
    public class RoutingService
    {
        /// <summary>A point farther than this from every road is not routed.</summary>
        private const double MaxSnapDistance = 2000;
        private const double NoticeSnapDistance = 50;

        private readonly MapData data;
        private readonly List<Edge> edges = new List<Edge>();
        private readonly List<Coordinate> nodes = new List<Coordinate>();
        private readonly List<List<Edge>> incident = new List<List<Edge>>();

        private class Edge
        {
            public int From, To;
            public Coordinate[] Points;
            public double Length;
            public Road Road;
        }

        /// <summary>A point on an edge, Fraction of the way from its From node.</summary>
        private class Snap
        {
            public Edge Edge;
            public double Fraction;
            public double Distance;
            public Coordinate Point;
        }

        public RoutingService(MapData data)
        {
            this.data = data;
            var index = new Dictionary<Coordinate, int>();
            Func<Coordinate, int> node = c =>
            {
                var key = new Coordinate(Math.Round(c.X, 1), Math.Round(c.Y, 1));
                int id;
                if (!index.TryGetValue(key, out id))
                {
                    index.Add(key, id = nodes.Count);
                    nodes.Add(key);
                    incident.Add(new List<Edge>());
                }
                return id;
            };
            foreach (Road road in data.Roads)
            {
                Coordinate[] points = road.Line.Coordinates;
                for (int i = 1; i < points.Length; i++)
                {
                    var edge = new Edge { From = node(points[i - 1]), To = node(points[i]), Points = new[] { points[i - 1], points[i] }, Road = road };
                    edge.Length = points[i - 1].Distance(points[i]);
                    if (edge.From == edge.To)
                        continue;
                    edges.Add(edge);
                    incident[edge.From].Add(edge);
                    incident[edge.To].Add(edge);
                }
            }
        }

        public XElement Handle(string method, Dictionary<string, string> query)
        {
            switch (method)
            {
                case "shortestroute": return Route(query, "shortestRoute", edge => edge.Length);
                case "quickestroute": return Route(query, "quickestRoute", edge => edge.Length / edge.Road.Speed);
                case "isochrone": return Isochrone(query);
                default: return null;
            }
        }

        private XElement Route(Dictionary<string, string> query, string elementName, Func<Edge, double> cost)
        {
            var answer = new XElement(elementName);
            Coordinate start, stop;
            if (!TryPoint(query, "start", out start) || !TryPoint(query, "stop", out stop) || !IsPlane(query))
                return Answer(answer, "ERROR: Niewłaściwe parametry (start_lon, start_lat, stop_lon, stop_lat, epsg=2180)");
            Snap from = Nearest(start), to = Nearest(stop);
            if (from.Distance > MaxSnapDistance || to.Distance > MaxSnapDistance)
                return Answer(answer, "ERROR: Punkt trasy poza siecią dróg");

            double[] reach = Distances(from, cost, double.PositiveInfinity, out Edge[] previous);
            // The end is reached over either node of its edge, or straight along the start's edge.
            double viaFrom = reach[to.Edge.From] + to.Fraction * cost(to.Edge);
            double viaTo = reach[to.Edge.To] + (1 - to.Fraction) * cost(to.Edge);
            var pieces = new List<Tuple<Edge, double, double>>();
            if (from.Edge == to.Edge && Math.Abs(from.Fraction - to.Fraction) * cost(from.Edge) <= Math.Min(viaFrom, viaTo))
            {
                pieces.Add(Tuple.Create(from.Edge, from.Fraction, to.Fraction));
            }
            else
            {
                int node = viaFrom <= viaTo ? to.Edge.From : to.Edge.To;
                pieces.Add(Tuple.Create(to.Edge, node == to.Edge.From ? 0d : 1d, to.Fraction));
                while (previous[node] != null)
                {
                    Edge edge = previous[node];
                    int other = edge.From == node ? edge.To : edge.From;
                    pieces.Insert(0, Tuple.Create(edge, other == edge.From ? 0d : 1d, other == edge.From ? 1d : 0d));
                    node = other;
                }
                pieces.Insert(0, Tuple.Create(from.Edge, from.Fraction, node == from.Edge.From ? 0d : 1d));
            }

            var way = new List<Coordinate>();
            double meters = 0, hours = 0;
            foreach (var piece in pieces)
            {
                foreach (Coordinate point in Part(piece.Item1, piece.Item2, piece.Item3))
                    if (way.Count == 0 || !way[way.Count - 1].Equals2D(point))
                        way.Add(point);
                double length = Math.Abs(piece.Item3 - piece.Item2) * piece.Item1.Length;
                meters += length;
                hours += length / 1000 / piece.Item1.Road.Speed;
            }
            if (way.Count < 2)
                way.Add(way[0].Copy());
            var line = data.Factory.CreateMultiLineString(new[] { data.Factory.CreateLineString(way.ToArray()) });
            answer.Add(new XElement("row",
                new XElement("distance", (meters / 1000).ToString("0.###", CultureInfo.InvariantCulture)),
                new XElement("time_cost", hours.ToString("0.######", CultureInfo.InvariantCulture)),
                new XElement("way", new GeoJsonWriter().Write(line))));
            return Answer(answer, Notice(from, to));
        }

        private XElement Isochrone(Dictionary<string, string> query)
        {
            var answer = new XElement("isochrone");
            Coordinate start;
            int minutes;
            bool psp = Get(query, "psp") == "1";
            double concave;
            if (!double.TryParse(Get(query, "concave") ?? "0.7", NumberStyles.Float, CultureInfo.InvariantCulture, out concave))
                concave = 0.7;
            if (!TryPoint(query, "start", out start) || !int.TryParse(Get(query, "driving_time"), out minutes) || minutes <= 0 || !IsPlane(query))
                return Answer(answer, "ERROR: Niewłaściwe parametry (start_lon, start_lat, driving_time, epsg=2180)");
            Snap from = Nearest(start);
            if (from.Distance > MaxSnapDistance)
                return Answer(answer, "ERROR: Punkt startowy poza siecią dróg");

            // Hours along an edge at the chosen speed; the reach of every node within the time.
            Func<Edge, double> cost = edge => edge.Length / 1000 / (psp ? edge.Road.SpeedPsp : edge.Road.Speed);
            double limit = minutes / 60d;
            double[] reach = Distances(from, cost, limit, out _);
            var points = new List<Coordinate> { from.Point };
            foreach (Edge edge in edges)
            {
                double hours = cost(edge);
                if (edge == from.Edge)
                {
                    double back = from.Fraction * hours, ahead = (1 - from.Fraction) * hours;
                    points.AddRange(Part(edge, from.Fraction, Math.Max(0, from.Fraction - Math.Min(1, limit / back) * from.Fraction)));
                    points.AddRange(Part(edge, from.Fraction, Math.Min(1, from.Fraction + Math.Min(1, limit / ahead) * (1 - from.Fraction))));
                }
                if (reach[edge.From] <= limit)
                    points.AddRange(Part(edge, 0, Math.Min(1, (limit - reach[edge.From]) / hours)));
                if (reach[edge.To] <= limit)
                    points.AddRange(Part(edge, 1, Math.Max(0, 1 - (limit - reach[edge.To]) / hours)));
            }
            Geometry hull = ConcaveHull.ConcaveHullByLengthRatio(data.Factory.CreateMultiPointFromCoords(points.ToArray()), Math.Max(0, Math.Min(1, concave)));
            if (!(hull is Polygon))
                hull = hull.Buffer(25);
            string column = psp ? "obvetor_pgr_isochrone_psp_geojson" : "obvetor_pgr_isochrone_geojson";
            answer.Add(new XElement("row", new XElement(column, new GeoJsonWriter().Write(hull))));
            return Answer(answer, Notice(from, null));
        }

        /// <summary>
        /// Dijkstra from a point on an edge: the least cost of every node (infinite past the limit),
        /// and the edge each was reached by (null for the start edge's own nodes reached from it).
        /// </summary>
        private double[] Distances(Snap from, Func<Edge, double> cost, double limit, out Edge[] previous)
        {
            var best = Enumerable.Repeat(double.PositiveInfinity, nodes.Count).ToArray();
            var reachedBy = new Edge[nodes.Count];
            var queue = new SortedSet<Tuple<double, int>>();
            Action<int, double, Edge> offer = (node, value, edge) =>
            {
                if (value < best[node] && value <= limit)
                {
                    queue.Remove(Tuple.Create(best[node], node));
                    best[node] = value;
                    reachedBy[node] = edge;
                    queue.Add(Tuple.Create(value, node));
                }
            };
            offer(from.Edge.From, from.Fraction * cost(from.Edge), null);
            offer(from.Edge.To, (1 - from.Fraction) * cost(from.Edge), null);
            while (queue.Count > 0)
            {
                var head = queue.Min;
                queue.Remove(head);
                foreach (Edge edge in incident[head.Item2])
                    offer(edge.From == head.Item2 ? edge.To : edge.From, head.Item1 + cost(edge), edge);
            }
            previous = reachedBy;
            return best;
        }

        private Snap Nearest(Coordinate point)
        {
            Snap best = null;
            foreach (Edge edge in edges)
            {
                var segment = new LineSegment(edge.Points[0], edge.Points[1]);
                double fraction = Math.Max(0, Math.Min(1, segment.ProjectionFactor(point)));
                Coordinate on = segment.PointAlong(fraction);
                double distance = on.Distance(point);
                if (best == null || distance < best.Distance)
                    best = new Snap { Edge = edge, Fraction = fraction, Distance = distance, Point = on };
            }
            return best;
        }

        /// <summary>The points of an edge from one fraction of it to another (either way).</summary>
        private static IEnumerable<Coordinate> Part(Edge edge, double from, double to)
        {
            var segment = new LineSegment(edge.Points[0], edge.Points[1]);
            yield return segment.PointAlong(from);
            yield return segment.PointAlong(to);
        }

        private static string Notice(Snap from, Snap to)
        {
            var far = new[] { from, to }.Where(item => item != null && item.Distance > NoticeSnapDistance).ToList();
            return far.Any()
                ? "NOTICE: Punkt odległy od sieci dróg o " + Math.Round(far.Max(item => item.Distance)) + " m; przyjęto najbliższy punkt drogi"
                : string.Empty;
        }

        private static XElement Answer(XElement element, string info)
        {
            element.SetAttributeValue("info", info);
            return new XElement("geoapi", element);
        }

        private static bool TryPoint(Dictionary<string, string> query, string prefix, out Coordinate point)
        {
            double x, y;
            bool ok = double.TryParse(Get(query, prefix + "_lon"), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    & double.TryParse(Get(query, prefix + "_lat"), NumberStyles.Float, CultureInfo.InvariantCulture, out y);
            point = new Coordinate(x, y);
            return ok;
        }

        private static bool IsPlane(Dictionary<string, string> query)
        {
            string epsg = Get(query, "epsg");
            return epsg == null || epsg == "2180";
        }

        private static string Get(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value : null;
        }
    }
}
