/*
 * Treats two vertices as equal when both X and Y match exactly, and provides one shared instance
 * that is created on first use.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.EqualityComparers
{
    /// <summary>
    /// EqualityComparer dla wierzchołka obiektu przestrzennego.
    /// </summary>
    public class VertexEqualityComparer : IEqualityComparer<Vertex>
    {
        #region Fields

        private static VertexEqualityComparer comparer;

        #endregion

        #region Properties

        /// <summary>
        /// Created on the first read and reused afterwards.
        /// </summary>
        public static VertexEqualityComparer Comparer
        {
            get
            {
                if (comparer == null)
                    comparer = new VertexEqualityComparer();

                return comparer;
            }
        }

        #endregion

        #region IEqualityComparer<Vertex> Members

        public bool Equals(Vertex item1, Vertex item2)
        {
            // Coordinates are compared with exact ==, so points that differ only by rounding, such
            // as 1.0 and 1.0000001, are not equal.
            return (item1.X == item2.X) && (item1.Y == item2.Y);
        }

        public int GetHashCode(Vertex item)
        {
            return item.GetHashCode();
        }
        #endregion
    }
}
