/*
 * A list of feature source columns that adds a lookup by column name on top of the ordinary list
 * operations.
 */
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class FeatureSourceColumnList : List<FeatureSourceColumn>
    {
        public FeatureSourceColumnList()
        {
        }

        public FeatureSourceColumnList(IEnumerable<FeatureSourceColumn> collection)
            : base(collection)
        {
        }

        public FeatureSourceColumn GetByName(string columnName)
        {
            // The name match is exact and case-sensitive. The first match wins, and null is
            // returned when no column matches.
            return this.FirstOrDefault(item => item.ColumnName == columnName);
        }
    }
}
