using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace Obvetor.Geo.Gui.Helpers
{
    /// <summary>
    /// Row helpers of a grid view: the data rows under a row (a group row's children, or a data
    /// row itself) and selecting a set of rows.
    /// </summary>
    public static class GridViewHelper
    {
        public static int[] GetChildRowsHandlesByRowHandle(this GridView view, int rowHandle)
        {
            if (!view.IsGroupRow(rowHandle))
                return rowHandle >= 0 ? new[] { rowHandle } : new int[0];
            var handles = new List<int>();
            for (int i = 0; i < view.GetChildRowCount(rowHandle); i++)
                handles.AddRange(view.GetChildRowsHandlesByRowHandle(view.GetChildRowHandle(rowHandle, i)));
            return handles.ToArray();
        }

        /// <summary>Selects the rows, after clearing the selection when asked to.</summary>
        public static void SelectRows(this GridView view, IEnumerable<int> rowHandles, bool clearSelection)
        {
            if (clearSelection) view.ClearSelection();
            foreach (int rowHandle in rowHandles.ToList())
                view.SelectRow(rowHandle);
        }
    }
}
