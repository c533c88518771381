/*
 * Makes one grid column's header look as if it spans the next visible column as well. The
 * constructor stops both columns from being moved and subscribes to header painting. On every
 * paint the handler looks up the neighbour again, skips drawing the neighbour's header and widens
 * the merged column's header by the neighbour's visible width.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    public class GridViewHeaderMerger
    {
        private GridView gridView;
        private GridColumn columnToMerge;

        public GridViewHeaderMerger(GridView gridView, GridColumn columnToMerge)
        {
            this.gridView = gridView;
            this.columnToMerge = columnToMerge;
            columnToMerge.OptionsColumn.AllowMove = false;
            // The neighbour is found at construction time and is locked too, so dragging can't
            // split the pair. It is null when the merged column is the last visible one.
            GridColumn nextColumn = GetNextColumn();
            if (nextColumn != null)
            {
                nextColumn.OptionsColumn.AllowMove = false;
            }
            this.gridView.CustomDrawColumnHeader += GridView_CustomDrawColumnHeader;
        }

        private GridColumn GetNextColumn()
        {
            // The last visible column has no right-hand neighbour, so nothing is merged.
            if (columnToMerge.VisibleIndex == this.gridView.VisibleColumns.Count - 1)
            {
                return null;
            }
            return gridView.VisibleColumns[columnToMerge.VisibleIndex + 1];
        }

        private void GridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridColumn nextCol = GetNextColumn();
            if (nextCol == null)
            {
                return;
            }
            if (e.Column == nextCol)
            {
                // Marking the event handled stops the neighbour's header from being drawn, which
                // leaves its area to the widened header.
                e.Handled = true;
                return;
            }
            if (e.Column != columnToMerge)
            {
                return;
            }
            Rectangle rect = e.Info.Bounds;
            // For example, a 80 px header next to a 120 px neighbour is drawn 200 px wide.
            rect.Width = rect.Width + nextCol.VisibleWidth;
            e.Info.Bounds = rect;
        }
    }
}
