/*
 * Compares spatial features by Id alone, using ordinal string equality, and provides one shared
 * comparer instance that is created on first use.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.EqualityComparers
{
    /// <summary>
    /// EqualityComparer dla obiektu przestrzennego.
    /// </summary>
    public class FeatureEqualityComparer : IEqualityComparer<Feature>
    {
        #region Fields

        private static FeatureEqualityComparer comparer;

        #endregion

        #region Properties
        
        /// <summary>
        /// Created lazily on the first read and reused for every later call.
        /// </summary>
        public static FeatureEqualityComparer Comparer
        {
            get
            {
                if (comparer == null)
                    comparer = new FeatureEqualityComparer();

                return comparer;
            }
        }
        
        #endregion

        #region IEqualityComparer<Feature> Members

        public bool Equals(Feature item1, Feature item2)
        {
            // Two features with the same Id are equal even if their geometry or columns differ,
            // and two null Ids also count as equal.
            return ((item1.Id == item2.Id));
        }

        public int GetHashCode(Feature item)
        {
            // The hash comes from the Id, matching Equals.
            return item.Id == null ? 0 : item.Id.GetHashCode();
        }

        #endregion
    }
}
