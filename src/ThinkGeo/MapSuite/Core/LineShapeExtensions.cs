/*
 * Adds position helpers to ThinkGeo lines: a point at a distance along the line, optionally offset
 * to one side; the part between the vertices nearest two points; a shared end point of two lines;
 * and the last segment. Distances are measured in the chosen distance unit, and a point is placed
 * by linear interpolation inside one segment.
 */
using System;
using System.Linq;

using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Helpers;

namespace ThinkGeo.MapSuite.Core
{
    public static class LineShapeExtensions
    {
        public static PointShape GetPointOnALine(this LineShape thisLine, double distance, ShapeSide side, double sideDistance,
                                                 GeographyUnitEx shapeUnit, DistanceUnitEx distanceUnit)
        {
            PointShape startPoint = new PointShape();
            PointShape endPoint = new PointShape();
            double thisSegmentLength = 0.0d;
            double totalSegmentsLength = 0.0d;

            // Stops at the first segment whose end reaches the requested distance; if the distance
            // exceeds the line's length, the last segment is used.
            for (int i = 0; i < thisLine.Vertices.Count - 1; i++)
            {
                startPoint = new PointShape(thisLine.Vertices[i]);
                endPoint = new PointShape(thisLine.Vertices[i + 1]);
                thisSegmentLength = startPoint.GetDistanceTo(endPoint, (GeographyUnit)shapeUnit, (DistanceUnit)distanceUnit);
                totalSegmentsLength += thisSegmentLength;
                if (totalSegmentsLength >= distance)
                    break;
            }

            // Distance still to go inside the chosen segment. With segments of 10 and 20 and a
            // distance of 15, the loop stops on the second segment, leaving 15 - 10 = 5, a quarter
            // of it. Past the line's end the fraction exceeds one and the point lies beyond the
            // last vertex.
            double remainedLength = distance - (totalSegmentsLength - thisSegmentLength);

            double deltaX = (endPoint.X - startPoint.X) * remainedLength / thisSegmentLength;
            double deltaY = (endPoint.Y - startPoint.Y) * remainedLength / thisSegmentLength;
            PointShape centerPoint = new PointShape(startPoint.X + deltaX, startPoint.Y + deltaY);           
            // Gives a direction perpendicular to the segment: for an eastward segment the angle is
            // 0, so the offset below is (0, d).
            double angle = Math.Atan(-(endPoint.Y - startPoint.Y) / (endPoint.X - startPoint.X));
            // Adds half a turn when the requested side and the travel direction in X disagree, so
            // for an eastward segment Left keeps the offset north and Right turns it south.
            if (side == ShapeSide.Left ^ startPoint.X < endPoint.X)
                angle += Math.PI;
            // Converts the side distance from distanceUnit into the distance unit matching
            // shapeUnit, so the offset is added in coordinate units; ToDistanceUnit throws for
            // units other than feet and meters.
            double sideDistanceInDistanceUnit = GeoHelper.ConvertDistance(sideDistance, distanceUnit, shapeUnit.ToDistanceUnit());
            double sideDeltaX = Math.Sin(angle) * sideDistanceInDistanceUnit;
            double sideDeltaY = Math.Cos(angle) * sideDistanceInDistanceUnit;
            return new PointShape(centerPoint.X + sideDeltaX, centerPoint.Y + sideDeltaY);   
        }

        public static LineShape GetLineOnALineEx(this LineShape thisLine, PointShape startPoint, PointShape endPoint)
        {
            // Each point is snapped to a vertex of the line; the second is searched among vertices
            // not equal to the first, so the two differ.
            Vertex firstPoint = new Vertex(startPoint).GetNearestVertex(thisLine.Vertices);
            Vertex secondPoint = new Vertex(endPoint).GetNearestVertex(thisLine.Vertices.Except(new Vertex[] { firstPoint }));
            int firstPointIndex = thisLine.Vertices.IndexOf(firstPoint);
            int secondPointIndex = thisLine.Vertices.IndexOf(secondPoint);
            // The indices are ordered so the result follows the line's own direction: for A, B, C,
            // D with the start nearest D and the end nearest B, it returns B, C, D. IndexOf takes
            // the first occurrence of a repeated vertex.
            int startVertexIndex = firstPointIndex < secondPointIndex ? firstPointIndex : secondPointIndex;
            int endVertexIndex = firstPointIndex > secondPointIndex ? firstPointIndex : secondPointIndex;

            return new LineShape(
                thisLine.Vertices.Where((item, index) => 
                    index >= startVertexIndex && index <= endVertexIndex)
            );
        }

        public static PointShape GetJoinPoint(this LineShape thisLine, LineShape otherLine)
        {
            Vertex thisFirstPoint = thisLine.Vertices.First();
            Vertex thisLastPoint = thisLine.Vertices.Last();
            Vertex otherFirstPoint = otherLine.Vertices.First();
            Vertex otherLastPoint = otherLine.Vertices.Last();

            // Endpoints must be equal by Vertex.Equals, not merely close. This line's first vertex
            // is checked before its last, so when both ends match the first wins; null means no
            // shared end.
            if (thisFirstPoint.Equals(otherFirstPoint) || thisFirstPoint.Equals(otherLastPoint))
                return new PointShape(thisFirstPoint);
            if (thisLastPoint.Equals(otherFirstPoint) || thisLastPoint.Equals(otherLastPoint))
                return new PointShape(thisLastPoint);
            return null;
        }

        public static LineShape GetLastSegment(this LineShape thisLine)
        {
            // Skip keeps the last two vertices; with fewer than two, Skip gets a count at or below
            // zero and keeps them all.
            return new LineShape(thisLine.Vertices.Skip(thisLine.Vertices.Count - 2));
        }
    }
}
