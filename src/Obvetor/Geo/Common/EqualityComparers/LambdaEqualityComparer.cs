using System;
using System.Collections.Generic;

namespace Obvetor.Geo.Common.EqualityComparers
{
    /// <summary>
    /// Compares two items with the given function. All items share one hash code, so hashing
    /// collections fall back on the function.
    /// </summary>
    public class LambdaEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> equals;

        public LambdaEqualityComparer(Func<T, T, bool> equals)
        {
            this.equals = equals;
        }

        public bool Equals(T x, T y)
        {
            if (ReferenceEquals(x, y))
                return true;

            if (x == null || y == null)
                return false;

            return equals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return 0;
        }
    }
}
