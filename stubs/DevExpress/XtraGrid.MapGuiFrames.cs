// Stand-in for DevExpress XtraGrid (not served): the focused row members that the map GUI frames
// (035) call. Rows stand in their data source's order (a row handle is the data source index).
namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        /// <summary>The focused row's data object (null: none).</summary>
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        /// <summary>The data source index of a row (-1: not a data row).</summary>
        public int GetDataSourceRowIndex(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount ? rowHandle : -1; }

        /// <summary>The row handle of a data source index (-1: no such row).</summary>
        public int GetRowHandle(int dataSourceIndex) { return dataSourceIndex >= 0 && dataSourceIndex < RowCount ? dataSourceIndex : -1; }

        /// <summary>Re-reads the rows: the focus stays on a data row while there is one (the first
        /// when none was focused, the last when the focused one is gone).</summary>
        public override void RefreshData()
        {
            base.RefreshData();
            GridControl?.ViewChanged();
            int count = RowCount;
            if (count == 0) FocusedRowHandle = -1;
            else if (FocusedRowHandle < 0) FocusedRowHandle = 0;
            else if (FocusedRowHandle >= count) FocusedRowHandle = count - 1;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using System;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }

    public partial class ColumnView
    {
        /// <summary>Raised by an editor's value change before the cell takes it (RaiseCellValueChanging).</summary>
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>Raised (RaiseCustomDrawCell) as the grid draws each cell.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public void RaiseCellValueChanging(CellValueChangedEventArgs e) { CellValueChanging?.Invoke(this, e); }
        public void RaiseCellValueChanged(CellValueChangedEventArgs e) { CellValueChanged?.Invoke(this, e); }
        public void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using System;
    using DevExpress.Utils;

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class GridView
    {
        /// <summary>Raised (RaiseRowStyle) as the grid draws each row.</summary>
        public event RowStyleEventHandler RowStyle;

        public void RaiseRowStyle(RowStyleEventArgs e) { RowStyle?.Invoke(this, e); }
    }
}

namespace DevExpress.Utils
{
    /// <summary>When a grid cell's editor opens.</summary>
    public enum EditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click,
        MouseDownFocused,
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsMenu
    {
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public partial class GridOptionsBehavior
    {
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
    }

    public partial class GridView
    {
        /// <summary>The data source index of the focused row (-1: none).</summary>
        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(FocusedRowHandle); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        /// <summary>The column keeps its width when the grid is resized.</summary>
        public bool FixedWidth { get; set; }
    }
}
