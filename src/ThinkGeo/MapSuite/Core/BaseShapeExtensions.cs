/*
 * Adds tests and conversions to ThinkGeo shapes: checking that one shape contains several others,
 * detecting a degenerate bounding box at the origin, and turning a line into a closed ring.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obvetor.MapaSTv3.Core;

namespace ThinkGeo.MapSuite.Core
{
    public static class BaseShapeExtensions
    {
        /// <summary>
        /// An empty sequence returns true; the loop stops at the first shape that is not contained.
        /// </summary>
        public static bool ContainsMany(this BaseShape baseShape, IEnumerable<BaseShape> shapes)
        {
            foreach (var shape in shapes)
                if (!baseShape.Contains(shape))
                    return false;
            return true;
        }

        public static bool HasEmptyBoundingBox(this BaseShape thisShape)
        {
            // A rectangle is tested directly; any other shape is tested through its bounding box.
            RectangleShape boundingBox = thisShape is RectangleShape ? thisShape as RectangleShape : thisShape.GetBoundingBox();
            double epsilon = 0.00010d;
            // True only when the box sits at the origin and is no wider or taller than the 0.0001
            // tolerance; a zero-size box at (5, 5) returns false.
            return Math.Abs(boundingBox.LowerLeftPoint.X) <= epsilon &&
                   Math.Abs(boundingBox.LowerLeftPoint.Y) <= epsilon &&
                   boundingBox.Width <= epsilon &&
                   boundingBox.Height <= epsilon;
        }

        public static AreaBaseShape ToAreaShape(this BaseShape thisShape)
        {
            if (thisShape is AreaBaseShape)
                return thisShape as AreaBaseShape;

            if (thisShape is LineShape)
            {
                // Closes the line by repeating its first vertex, so A, B, C becomes the ring A, B,
                // C, A; the line needs at least one vertex.
                var verticesList = (thisShape as LineShape).Vertices.ToList();
                verticesList.Add(verticesList[0]);
                return new RingShape(verticesList);
            }
            else
                throw new NotSupportedException(String.Format("Type '{0}' is not supported", thisShape.GetType().ToString()));
        }        
    }
}
