/*
 * Dispatches line helpers on a LineBaseShape to the LineShape or MultilineShape version by runtime
 * type; any other subtype throws NotSupportedException.
 */
using System;

namespace ThinkGeo.MapSuite.Core
{
    public static class LineBaseShapeExtensions
    {
        public static PointShape GetPointOnALine(this LineBaseShape lineShape, StartingPoint startingPoint, float percentageOfLine)
        {
            if (lineShape is LineShape)
                return (lineShape as LineShape).GetPointOnALine(startingPoint, percentageOfLine);
            if (lineShape is MultilineShape)
                return (lineShape as MultilineShape).GetPointOnALine(startingPoint, percentageOfLine);
            throw new NotSupportedException("Brak wsparcia dla kształtu: " + lineShape.GetType().ToString());
        }

        /// <summary>
        /// Both branches call the GetLastSegment extensions in this document, so the result is the
        /// last two vertices of the line, or of the last line in a multiline.
        /// </summary>
        public static LineShape GetLastSegment(this LineBaseShape lineShape)
        {
            if (lineShape is LineShape)
                return (lineShape as LineShape).GetLastSegment();
            if (lineShape is MultilineShape)
                return (lineShape as MultilineShape).GetLastSegment();
            throw new NotSupportedException("Brak wsparcia dla kształtu: " + lineShape.GetType().ToString());
        }
    }
}
