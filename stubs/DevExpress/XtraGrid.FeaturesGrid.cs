// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite, not served): the custom column sort,
// the hit information, row selection, copying and grouping settings of a grid view, as 035's
// features grid calls them (DataSourceChanged raised as the grid's data source is set). The stand-in
// grid keeps its rows flat: grouped columns are recorded (and EndGrouping raised) but no group rows are
// made, so every row handle is a data row.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
        }

        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public bool Handled { get; set; }
        public int Result { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, GroupPanel, Column, ColumnButton, RowIndicator, EmptyRow }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = int.MinValue;
        public GridColumn Column { get; set; }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public event DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler CustomColumnSort;

        private readonly List<GridColumn> groupedColumns = new List<GridColumn>();
        private readonly SortedSet<int> selectedRows = new SortedSet<int>();

        public event EventHandler DataSourceChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler EndGrouping;

        /// <summary>The first row shown.</summary>
        public int TopRowIndex { get; set; }
        public int DataRowCount { get { return RowCount; } }
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public int BestFitMaxRowCount { get; set; } = -1;
        public object Images { get; set; }
        public IList<GridColumn> GroupedColumns { get { return groupedColumns.AsReadOnly(); } }

        /// <summary>The grid's data source was set.</summary>
        internal void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }

        internal void GroupBy(GridColumn column)
        {
            if (!groupedColumns.Contains(column)) groupedColumns.Add(column);
            EndGrouping?.Invoke(this, EventArgs.Empty);
        }

        public void ClearGrouping()
        {
            groupedColumns.Clear();
            EndGrouping?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Drops the columns' sort orders.</summary>
        public void ClearSorting()
        {
            foreach (GridColumn column in Columns) column.SortOrder = DevExpress.Data.ColumnSortOrder.None;
        }

        /// <summary>Drops the columns' filters (the stand-in grid filters by none).</summary>
        public void ClearColumnsFilter()
        {
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }

        /// <summary>Opens the column chooser (the stand-in has none to show).</summary>
        public void ShowCustomization() { }

        public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle != int.MinValue; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return int.MinValue; }

        public System.Data.DataRow GetDataRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            return row is System.Data.DataRowView view ? view.Row : row as System.Data.DataRow;
        }

        public int[] GetSelectedRows() { return selectedRows.Count > 0 ? selectedRows.ToArray() : (FocusedRowHandle >= 0 ? new[] { FocusedRowHandle } : new int[0]); }
        public void SelectRow(int rowHandle) { if (rowHandle >= 0 && rowHandle < RowCount) selectedRows.Add(rowHandle); GridControl?.ViewChanged(); }
        public void UnselectRow(int rowHandle) { selectedRows.Remove(rowHandle); GridControl?.ViewChanged(); }
        public void ClearSelection() { selectedRows.Clear(); GridControl?.ViewChanged(); }

        /// <summary>Puts the selected rows on the clipboard: their visible cells' texts, tab separated, a line a row.</summary>
        public void CopyToClipboard()
        {
            var columns = VisibleColumns;
            string text = string.Join(Environment.NewLine, GetSelectedRows().Select(row =>
                string.Join("\t", columns.Select(column => GetRowCellDisplayText(row, column)))));
            if (text.Length > 0) System.Windows.Forms.Clipboard.SetText(text);
        }

        /// <summary>What lies at a point of the grid: the header row on top (when shown), then one row of
        /// 20 pixels a data row from TopRowIndex, in the drawn columns.</summary>
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(System.Drawing.Point point)
        {
            return GridControl != null ? GridControl.HitTest(point) : new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo();
        }

        /// <summary>Compares two cell values as the column's custom sort handlers decide, else as text.</summary>
        public int CompareColumnValues(GridColumn column, object value1, object value2)
        {
            var args = new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs(column, value1, value2);
            CustomColumnSort?.Invoke(this, args);
            return args.Handled ? args.Result : string.Compare(Convert.ToString(value1), Convert.ToString(value2), StringComparison.CurrentCulture);
        }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string FieldNameSortGroup { get; set; } = string.Empty;

        /// <summary>Groups the view's rows by this column.</summary>
        public void Group()
        {
            (View as DevExpress.XtraGrid.Views.Grid.GridView)?.GroupBy(this);
        }
    }

    public partial class OptionsColumn
    {
        public DevExpress.Utils.DefaultBoolean AllowGroup { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public DevExpress.Utils.DefaultBoolean FilterBySortField { get; set; }
    }

    public partial class GridColumnCollection
    {
        public void Insert(int index, GridColumn column)
        {
            Add(column);
            column.VisibleIndex = index;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public DevExpress.XtraEditors.WaitAnimationOptions WaitAnimationOptions { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum WaitAnimationOptions { Default, Indicator, Panel }
}

namespace DevExpress.XtraGrid
{
    /// <summary>The export forms without options: text and CSV are written, the others are refused as with options.</summary>
    public partial class GridControl
    {
        public void ExportToText(string filePath) { ExportToText(filePath, new DevExpress.XtraPrinting.TextExportOptions()); }
        public void ExportToCsv(string filePath) { ExportToText(filePath, new DevExpress.XtraPrinting.TextExportOptions(",")); }
        public void ExportToXls(string filePath) { ExportToXls(filePath, null); }
        public void ExportToXlsx(string filePath) { ExportToXlsx(filePath, null); }
    }
}
