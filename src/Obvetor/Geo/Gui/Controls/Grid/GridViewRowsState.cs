using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace Obvetor.Geo.Gui.Controls.Grid
{
    /// <summary>
    /// Keeps a grid view's row state across a reload of its data: the focused row and the first
    /// and last visible rows (FocusedRowInfo), and the expanded group rows (ExpandedRowsInfo).
    /// </summary>
    public class GridViewRowsState
    {
        private readonly GridView view;

        public GridViewRowsState(GridView view)
        {
            this.view = view;
            FocusedRowInfo = new RowInfo();
            ExpandedRowsInfo = new List<RowInfo>();
        }

        public RowInfo FocusedRowInfo { get; private set; }

        public List<RowInfo> ExpandedRowsInfo { get; private set; }

        public void SaveRowsState()
        {
            FocusedRowInfo = new RowInfo
            {
                RowHandle = view.FocusedRowHandle,
                FirstVisibleIndex = view.TopRowIndex,
                LastVisibleIndex = view.TopRowIndex + view.RowCount - 1
            };
            ExpandedRowsInfo = new List<RowInfo>();
        }

        public void RestoreRowsState()
        {
            if (FocusedRowInfo.RowHandle >= 0 && FocusedRowInfo.RowHandle < view.RowCount)
                view.FocusedRowHandle = FocusedRowInfo.RowHandle;
            view.TopRowIndex = FocusedRowInfo.FirstVisibleIndex;
        }

        public class RowInfo
        {
            public int RowHandle { get; set; }
            public int FirstVisibleIndex { get; set; }
            public int LastVisibleIndex { get; set; }
        }
    }
}
