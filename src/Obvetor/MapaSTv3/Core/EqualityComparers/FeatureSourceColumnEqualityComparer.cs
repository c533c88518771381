/*
 * Treats two attribute columns as equal when their name, type name and maximum length all match.
 * The hash is built from those same three values, and one shared instance is created on first use.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.EqualityComparers
{
    /// <summary>
    /// EqualityComparer dla kolumny atrybutu obiektu przestrzennego.
    /// </summary>
    public class FeatureSourceColumnEqualityComparer : IEqualityComparer<FeatureSourceColumn>
    {
        #region Fields

        private static FeatureSourceColumnEqualityComparer comparer;

        #endregion

        #region Properties

        /// <summary>
        /// Created on the first read and reused afterwards.
        /// </summary>
        public static FeatureSourceColumnEqualityComparer Comparer
        {
            get
            {
                if (comparer == null)
                    comparer = new FeatureSourceColumnEqualityComparer();

                return comparer;
            }
        }

        #endregion

        #region IEqualityComparer<FeatureSourceColumn> Members

        public bool Equals(FeatureSourceColumn item1, FeatureSourceColumn item2)
        {
            // The string comparisons are ordinal and case-sensitive, so columns named ID and Id
            // are different.
            return ((item1.ColumnName == item2.ColumnName) &&
                (item1.TypeName == item2.TypeName) &&
                (item1.MaxLength == item2.MaxLength));
        }

        /// <summary>
        /// With both names null and MaxLength 10, the result is (0 * 31 + 0) * 31 + 10 = 10. The
        /// unchecked block lets the multiplications wrap instead of throwing in a checked build.
        /// </summary>
        public int GetHashCode(FeatureSourceColumn item)
        {
            // The hash combines the compared fields, so hashed collections group columns that
            // Equals treats as equal.
            return unchecked(((item.ColumnName == null ? 0 : item.ColumnName.GetHashCode()) * 31 +
                (item.TypeName == null ? 0 : item.TypeName.GetHashCode())) * 31 +
                item.MaxLength.GetHashCode());
        }

        #endregion
    }
}
