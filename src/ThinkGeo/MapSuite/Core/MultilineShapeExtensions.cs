/*
 * Extends MultilineShape with point-at-distance and last-segment helpers, measuring distance
 * across its lines in order.
 */
using System.Linq;

using Obvetor.MapaSTv3.Core;

namespace ThinkGeo.MapSuite.Core
{
    public static class MultilineShapeExtensions
    {
        public static PointShape GetPointOnALine(this MultilineShape multilineShape, double distance, ShapeSide side, double sideDistance,
                                                 GeographyUnitEx shapeUnit, DistanceUnitEx distanceUnit)
        {
            double currentLineLength = 0.0d;
            double totalSegmentsLength = 0.0d;

            // Lengths add up line by line, and gaps between lines are not counted. The first line
            // whose end passes the distance gets the remainder: with lines of 10 and 20, a
            // distance of 25 becomes 15 along the second line, and 30 or more returns null.
            foreach (LineShape thisLine in multilineShape.Lines)
            {
                currentLineLength = thisLine.GetLength((GeographyUnit)shapeUnit, (DistanceUnit)distanceUnit);
                if (totalSegmentsLength + currentLineLength > distance)
                    return thisLine.GetPointOnALine(distance - totalSegmentsLength, side, sideDistance, shapeUnit, distanceUnit);
                totalSegmentsLength += currentLineLength;
            }
            return null;
        }

        public static LineShape GetLastSegment(this MultilineShape multilineShape)
        {
            // Uses the last line's last two vertices; a multiline with no lines returns null.
            LineShape lastLine = multilineShape.Lines.LastOrDefault();
            if (lastLine != null)
                return lastLine.GetLastSegment();
            return null;
        }
    }
}
