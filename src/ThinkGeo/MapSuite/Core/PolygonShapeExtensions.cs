/*
 * Adds two outer-ring helpers to polygons: a perimeter summed over its vertices, and a sampler
 * that places evenly spaced vertices along it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obvetor.MapaSTv3.Core;

namespace ThinkGeo.MapSuite.Core
{
    public static class PolygonShapeExtensions
    {
        public static double GetSimplePerimeter(this PolygonShape thisPolygon)
        {
            double perimiter = 0;
            // Sums GetSimpleDistanceTo over consecutive outer-ring vertices; inner rings are
            // ignored, and no extra segment from the last vertex back to the first is added.
            for (int i = 0; i < thisPolygon.OuterRing.Vertices.Count - 1; i++)
            {
                Vertex vertex1 = thisPolygon.OuterRing.Vertices[i];
                Vertex vertex2 = thisPolygon.OuterRing.Vertices[i + 1];
                perimiter += vertex1.GetSimpleDistanceTo(vertex2);
            }
            return perimiter;
        }

        public static IEnumerable<Vertex> GetFrame(this PolygonShape thisPolygon, GeographyUnitEx geographyUnit, int frameVerticesCount)
        {
            double frameAreaDivider = 0.999d;
            // Step length in meters: the polygon's perimeter scaled by 0.999 and divided by the
            // vertex count. A perimeter of 100 with 4 vertices gives 24.975; a count of 0 makes
            // every comparison below fail and yields no vertices.
            double frameLength = (thisPolygon.GetPerimeter((GeographyUnit)geographyUnit, DistanceUnit.Meter) * frameAreaDivider) / frameVerticesCount;
            IEnumerable<Vertex> verticesList = thisPolygon.OuterRing.Vertices;
            List<Vertex> outVertices = new List<Vertex>();
            // Length walked since the last placed vertex, carried from edge to edge.
            double carryLength = 0.0d;
            for (int i = 0; i < verticesList.Count() - 1; i++)
            {
                Vertex firstFrameVertex = verticesList.ElementAt(i);
                Vertex secondFrameVertex = verticesList.ElementAt(i + 1);
                LineShape line12 = new LineShape(new List<Vertex>() { firstFrameVertex, secondFrameVertex });
                double distnace = line12.GetLength((GeographyUnit)geographyUnit, DistanceUnit.Meter);
                // When the carried length plus this edge ends exactly on a step, the edge's own
                // end vertex is placed.
                if (frameLength == distnace + carryLength)
                {
                    outVertices.Add(secondFrameVertex);
                    carryLength = 0.0d;
                    continue;
                }
                // Places a vertex one step past the last placed one, then continues from it along
                // the rest of the edge. On a 25 by 25 square with a step of 24.975, the first edge
                // gets a vertex at 24.975 and carries 0.025, so the second edge's vertex lands at
                // 24.95.
                while (frameLength < distnace + carryLength)
                {
                    PointShape point1AtBorder = line12.GetPointOnALine(StartingPoint.FirstPoint, frameLength - carryLength, (GeographyUnit)geographyUnit, DistanceUnit.Meter);
                    Vertex vmpoint1AtBorder = new Vertex(point1AtBorder);
                    outVertices.Add(vmpoint1AtBorder);
                    line12 = new LineShape(new List<Vertex>() { vmpoint1AtBorder, secondFrameVertex });
                    distnace = line12.GetLength((GeographyUnit)geographyUnit, DistanceUnit.Meter);
                    carryLength = 0.0d;
                }
                carryLength += distnace;
            }
            return outVertices;
        }
    }
}
