/*
 * Builds DevExpress XtraGrid columns from the columns an SwdFeature reports. Only columns marked
 * visible and having a non-empty name are kept, and each one becomes a new GridColumn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Features.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace Obvetor.MapaSTv3.Core.Features
{
    public static class SwdFeatureExtensions
    {
        public static IEnumerable<GridColumn> GetGridColumns(this SwdFeature thisFeature)
        {
            List<GridColumn> columns = new List<GridColumn>();

            // Hidden columns and columns with a null or empty name are dropped here, because the
            // name is the only key the grid column gets.
            IEnumerable<ISwdFeatureColumn> featureColumns = thisFeature
                .GetColumns()
                .Where(item => item.VisibleInFeature && !String.IsNullOrEmpty(item.ColumnName));

            foreach (var featureColumn in featureColumns)
            {
                GridColumn column = new GridColumn();

                column.Caption = featureColumn.ColumnName;
                // Caption and FieldName both come from the column name, so the header shows the
                // raw name and binding needs a data field of exactly that name.
                column.FieldName = featureColumn.ColumnName;
                column.VisibleIndex = featureColumn.VisibleIndex;

                columns.Add(column);
            }

            return columns;
        }
    }
}
