/*
 * Turns an MLP circular arc area, a sector between an inner and an outer radius and two angles,
 * into a ThinkGeo polygon. The center is reprojected to EPSG 2180 so the circles can be buffered
 * in meters. GetSubVertices trims each buffered circle to the sector and adds exact edge points
 * from GetBoundVertex. The outer arc, followed by the reversed inner arc, forms one ring, and the
 * finished polygon is converted back to the source SRID.
 */
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Mlp;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Projection;
using System;
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpCircularArcAreaConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpCirularAreaArc = mlpShape as MlpCircularArcArea;
            var geographyUnit = GetGeographyUnit(mlpCirularAreaArc);
            var distanceUnit = mlpCirularAreaArc.DistanceUnit.ToDistanceUnit();

            var converter = new ShapeSridConverter(SridRepository.GetById(mlpCirularAreaArc.Srid), SridRepository.EPSG_2180);

            var centerPoint = new PointShape(mlpCirularAreaArc.Coord.ToVertex());

            centerPoint = converter.Convert(centerPoint) as PointShape;

            var centerVertex = new Vertex(centerPoint.X, centerPoint.Y);

            // Turns an angle measured clockwise from +Y into radians counterclockwise from +X:
            // StartAngle 0 gives 450°, folded to π/2, and 90 gives 2π, folded to 0. Because the
            // direction flips, the converted stop angle is passed below as the sector's start.
            var conjugatedStopAngle = (MathHelper.DegToRad(360 - mlpCirularAreaArc.StopAngle + 90)) % (2 * Math.PI);
            var conjugatedStartAngle = (MathHelper.DegToRad(360 - mlpCirularAreaArc.StartAngle + 90)) % (2 * Math.PI);

            var outterCircleVertices = GetCircleVertices(centerVertex, mlpCirularAreaArc.OutRadius, GeographyUnit.Meter, distanceUnit);

            // Guarded because GetSubVertices reads First() of the list, which throws on an empty
            // list.
            if (outterCircleVertices.Any())
                outterCircleVertices = GetSubVertices(centerVertex, outterCircleVertices, conjugatedStopAngle, conjugatedStartAngle);

            var innerCircleVertices = GetCircleVertices(centerVertex, mlpCirularAreaArc.InRadius, GeographyUnit.Meter, distanceUnit);

            // When the inner buffer yields no polygon, the center alone closes the ring, giving a
            // pie slice. Otherwise the inner arc is reversed in place, so the ring returns along
            // it in the opposite direction.
            if (innerCircleVertices.Any())
            {
                innerCircleVertices = GetSubVertices(centerVertex, innerCircleVertices, conjugatedStopAngle, conjugatedStartAngle);
                innerCircleVertices.Reverse();
            }
            else
                innerCircleVertices.Add(centerVertex);

            outterCircleVertices.AddRange(innerCircleVertices);

            var vertices = outterCircleVertices;

            var ringArea = new RingShape(vertices);
            var polygonArc = new PolygonShape(ringArea);

            return converter.ConvertReverse(polygonArc);
        }

        private List<Vertex> GetCircleVertices(Vertex centerVertex, double radius, GeographyUnit geographyUnit, DistanceUnit distanceUnit)
        {
            var circleShape = new PointShape(centerVertex).Buffer(radius, geographyUnit, distanceUnit);

            if (circleShape != null && circleShape.Polygons.Any())
            {
                var outerRing = circleShape.Polygons[0];
                // The last vertex of a closed ring repeats the first, so it is dropped to keep
                // each point once.
                var verticesLength = outerRing.OuterRing.Vertices.Count - 1;
                var vertices = outerRing.OuterRing.Vertices.Take(verticesLength).ToList();

                return vertices;
            }

            return new List<Vertex>();
        }

        private List<Vertex> GetSubVertices(Vertex centerVertex, IEnumerable<Vertex> vertices, double startAngle, double stopAngle)
        {
            var resultVertices = new List<Vertex>();
            var radius = centerVertex.GetSimpleDistanceTo(vertices.First());
            // shift1 rotates angles so the start lands at 0, and shift2 is the sweep. For start
            // 3π/2 and stop π/2, shift1 = π/2 and shift2 = π, so a vertex at angle 0 moves to π/2
            // and is kept.
            var shift1 = startAngle < stopAngle ? -startAngle : 2 * Math.PI - startAngle;
            var shift2 = stopAngle + shift1;

            foreach (var vertex in vertices)
            {
                var angle = (GeoHelper.GetVerticesAngle(centerVertex, vertex) + shift1) % (2 * Math.PI);

                // Strict bounds drop points lying exactly on the edges; the exact edge points are
                // added next instead.
                if (angle > 0 && angle < shift2)
                    resultVertices.Add(vertex);
            }

            var vertex1 = GetBoundVertex(centerVertex, radius, startAngle);
            var vertex2 = GetBoundVertex(centerVertex, radius, stopAngle);

            resultVertices.Add(vertex1);
            resultVertices.Add(vertex2);

            return GeoHelper.OrderVerticesByAngle(resultVertices, centerVertex);
        }

        private Vertex GetBoundVertex(Vertex centerVertex, double radius, double angle)
        {
            // tmp equals 1/|cos(angle)|, so both branches reduce to (cx + r·cos, cy + r·sin).
            // Angle 0 gives (cx + r, cy), and angle π gives (cx − r, cy).
            var tan = Math.Tan(angle);
            var tmp = Math.Sqrt(Math.Pow(tan, 2) + 1);

            double x = 0;
            double y = 0;
            if (Math.Cos(angle) > 0)
            {
                x = (centerVertex.X * tmp + radius) / tmp;
                y = (centerVertex.Y * tmp + radius * tan) / tmp;
            }
            else
            {
                x = (centerVertex.X * tmp - radius) / tmp;
                y = (centerVertex.Y * tmp - radius * tan) / tmp;
            }

            return new Vertex(x, y);
        }
    }
}
