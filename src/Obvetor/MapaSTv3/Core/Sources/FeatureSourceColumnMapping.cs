/*
 * Pairs one feature source column with an enabled flag and a replacement name. A new mapping
 * starts enabled and keeps the column's current name, so it means "keep this column unchanged"
 * until a caller edits it.
 */
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class FeatureSourceColumnMapping
    {
        private FeatureSourceColumn featureSourceColumn;
        private bool columnEnabled;
        private string newColumnName;

        public FeatureSourceColumnMapping(FeatureSourceColumn featureSourceColumn)
        {
            this.featureSourceColumn = featureSourceColumn;
            this.columnEnabled = true;
            // This dereferences the column, so passing null throws here. Assigning the property
            // later does not refresh NewColumnName.
            this.newColumnName = this.featureSourceColumn.ColumnName;
        }

        public FeatureSourceColumn FeatureSourceColumn
        {
            get { return featureSourceColumn; }
            set { featureSourceColumn = value; }
        }

        public bool ColumnEnabled
        {
            get { return columnEnabled; }
            set { columnEnabled = value; }
        }

        public string NewColumnName
        {
            get { return newColumnName; }
            set { newColumnName = value; }
        }
    }
}
