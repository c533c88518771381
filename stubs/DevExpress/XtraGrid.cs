// Stand-in for DevExpress.XtraGrid (the grid control, its views, columns, bands and menus of the
// DevExpress WinForms suite), which no registry serves. The grid control is a plain control holding a
// view; a view holds the columns (and bands) and reads the rows of the grid's data source (a list or a
// DataTable) by the columns' field names; the text export writes those rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl
    {
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            ViewCollection = new List<BaseView>();
            InitView();
        }

        public List<BaseView> ViewCollection { get; private set; }
        public List<BaseView> Views { get { return ViewCollection; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; PopulateColumns(); if (mainView != null) mainView.RefreshData(); ViewChanged(); (mainView as GridView)?.RaiseDataSourceChanged(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                ViewChanged();
            }
        }

        /// <summary>
        /// BeginUpdate here only suspends the control's WinForms layout, while DevExpress's
        /// BeginUpdate locks the grid's repainting until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        /// <summary>
        /// Empty here, while in DevExpress it makes the grid finish its initialization at once, for
        /// instance before its views are used from code.
        /// </summary>
        public void ForceInitialize() { }
        public void RefreshDataSource() { if (mainView != null) mainView.RefreshData(); ViewChanged(); }

        public void ExportToText(string filePath, TextExportOptions options) { MainView.ExportToText(filePath, options); }
        public void ExportToHtml(string filePath, HtmlExportOptions options) { MainView.ExportToHtml(filePath, options); }
        /// <summary>
        /// The options are ignored and the file gets the same plain HTML table as ExportToHtml, not
        /// the single-file MHT archive that DevExpress writes.
        /// </summary>
        public void ExportToMht(string filePath, MhtExportOptions options) { MainView.ExportToHtml(filePath, null); }
        /// <summary>
        /// This and the three exports below always throw here, while DevExpress writes XLS, XLSX,
        /// PDF and RTF files.
        /// </summary>
        public void ExportToXls(string filePath, XlsExportOptions options) { throw new NotSupportedException("The DevExpress stand-in writes no XLS files."); }
        public void ExportToXlsx(string filePath, XlsxExportOptions options) { throw new NotSupportedException("The DevExpress stand-in writes no XLSX files."); }
        public void ExportToPdf(string filePath) { throw new NotSupportedException("The DevExpress stand-in writes no PDF files."); }
        public void ExportToRtf(string filePath) { throw new NotSupportedException("The DevExpress stand-in writes no RTF files."); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowSort { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool Printable { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
    }

    public partial class GridColumn : Component
    {
        private bool visible = true;
        private int visibleIndex = -1;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            Width = 75;
        }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public ColumnView View { get; internal set; }
        public Type ColumnType { get; set; }
        public string DisplayFormatString { get; set; }

        /// <summary>Index in the view's column collection.</summary>
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        /// <summary>Index among the visible columns.</summary>
        public int ColVIndex { get { return Visible ? VisibleIndex : -1; } set { VisibleIndex = value; } }

        public bool Visible
        {
            get { return visible && visibleIndex >= 0; }
            set
            {
                if (value && visibleIndex < 0 && View != null) VisibleIndex = View.Columns.Count(c => c.Visible);
                else if (!value && visibleIndex >= 0) VisibleIndex = -1;
                visible = value;
            }
        }

        /// <summary>The column's place among the view's visible columns (-1: hidden); setting it moves the
        /// column there and the visible columns are numbered again from 0.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visible = value >= 0;
                if (View == null) { visibleIndex = value; return; }
                List<GridColumn> shown = View.Columns.Where(c => c != this && c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ToList();
                visibleIndex = -1;
                if (value >= 0) shown.Insert(Math.Min(value, shown.Count), this);
                for (int i = 0; i < shown.Count; i++) shown[i].visibleIndex = i;
            }
        }

        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }

        public bool CanShowInCustomizationForm { get { return OptionsColumn.ShowInCustomizationForm; } }
    }

    public partial class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count { get { return columns.Count; } }
        public GridColumn this[int index] { get { return columns[index]; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn Add(GridColumn column) { column.View = view; columns.Add(column); return column; }
        public GridColumn AddField(string fieldName) { return Add(new GridColumn { FieldName = fieldName, Name = "col" + fieldName }); }
        public GridColumn AddVisible(string fieldName, string caption) { GridColumn c = AddField(fieldName); c.Caption = caption; c.Visible = true; return c; }
        public void AddRange(GridColumn[] range) { foreach (GridColumn c in range) Add(c); }
        public void Remove(GridColumn column) { columns.Remove(column); }
        public void Clear() { columns.Clear(); }
        public int IndexOf(GridColumn column) { return columns.IndexOf(column); }
        public GridColumn ColumnByFieldName(string fieldName) { return columns.FirstOrDefault(c => c.FieldName == fieldName); }
        public GridColumn ColumnByName(string name) { return columns.FirstOrDefault(c => c.Name == name); }

        public IEnumerator<GridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        public virtual void RefreshData() { }
        public virtual int RowCount { get { return 0; } }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public abstract void ExportToText(string filePath, TextExportOptions options);
        public abstract void ExportToHtml(string filePath, HtmlExportOptions options);
    }

    public partial class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }

        private int focusedRowHandle = -1;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>The focused row (-1: none); a change raises FocusedRowChanged.</summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (focusedRowHandle == value) return;
                int prev = focusedRowHandle;
                focusedRowHandle = value;
                GridControl?.ViewChanged();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
            }
        }

        /// <summary>The value of an unbound column's cell, as the CustomUnboundColumnData handlers give it.</summary>
        public object GetUnboundValue(int rowHandle, GridColumn column)
        {
            CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, rowHandle, GetRow(rowHandle), true);
            CustomUnboundColumnData?.Invoke(this, args);
            return args.Value;
        }

        /// <summary>The rows of the grid's data source: a DataTable's rows or the list's items.</summary>
        public IList GetDataRows()
        {
            object source = GridControl == null ? null : GridControl.DataSource;
            if (source is DataSet ds && ds.Tables.Count > 0) source = ds.Tables[0];
            if (source is DataTable table) return table.DefaultView.Cast<DataRowView>().ToList();
            if (source is IListSource ls) return ls.GetList();
            if (source is IList list) return list;
            if (source is IEnumerable e) return e.Cast<object>().ToList();
            return new object[0];
        }

        public override int RowCount { get { return GetDataRows().Count; } }

        public object GetRow(int rowHandle) { IList rows = GetDataRows(); return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null; }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return CellValue(GetRow(rowHandle), rowHandle, column); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            return pd == null ? null : pd.GetValue(row);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            if (value == null || value == DBNull.Value) return string.Empty;
            if (!string.IsNullOrEmpty(column.DisplayFormatString) && value is IFormattable f) return f.ToString(column.DisplayFormatString.Replace("{0:", "").TrimEnd('}'), null);
            return value.ToString();
        }

        /// <summary>The visible columns in their order, the ones fixed on the left first and on the right last.</summary>
        public List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : c.Fixed == FixedStyle.Right ? 2 : 1).ThenBy(c => c.VisibleIndex).ToList(); }
        }

        /// <summary>Writes the visible columns' captions and the rows' texts, separated by the options' separator.</summary>
        public override void ExportToText(string filePath, TextExportOptions options)
        {
            string sep = options == null || options.Separator == null ? "\t" : options.Separator;
            List<GridColumn> cols = VisibleColumns;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(sep, cols.Select(c => c.GetCaption())));
            for (int r = 0; r < RowCount; r++)
                sb.AppendLine(string.Join(sep, cols.Select(c => GetRowCellDisplayText(r, c))));
            File.WriteAllText(filePath, sb.ToString(), options != null && options.Encoding != null ? options.Encoding : Encoding.UTF8);
        }

        /// <summary>Writes the visible columns and rows as one HTML table.</summary>
        public override void ExportToHtml(string filePath, HtmlExportOptions options)
        {
            List<GridColumn> cols = VisibleColumns;
            // The options are never read and the file is always UTF-8, while DevExpress applies
            // the HtmlExportOptions, such as their character set and title.
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
            sb.Append("<tr>").Append(string.Concat(cols.Select(c => "<th>" + System.Net.WebUtility.HtmlEncode(c.GetCaption()) + "</th>"))).Append("</tr>");
            for (int r = 0; r < RowCount; r++)
                sb.Append("<tr>").Append(string.Concat(cols.Select(c => "<td>" + System.Net.WebUtility.HtmlEncode(GetRowCellDisplayText(r, c)) + "</td>"))).Append("</tr>");
            sb.Append("</table></body></html>");
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row
    }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public partial class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public partial class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintVertLines { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
    }

    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public partial class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;

        /// <summary>A click on a row: focuses it and raises RowClick.</summary>
        public void ClickRow(int rowHandle, MouseEventArgs mouse)
        {
            FocusedRowHandle = rowHandle;
            RowClick?.Invoke(this, new RowClickEventArgs(mouse, rowHandle));
        }

        protected internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e)
        {
            if (PopupMenuShowing != null) PopupMenuShowing(this, e);
        }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs mouse, int rowHandle)
            : base(mouse == null ? MouseButtons.Left : mouse.Button, mouse == null ? 1 : mouse.Clicks, mouse == null ? 0 : mouse.X, mouse == null ? 0 : mouse.Y, mouse == null ? 0 : mouse.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; private set; }
        public GridViewMenu Menu { get; set; }
        public bool Allow { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        private readonly GridBandCollection children;

        public GridBand()
        {
            children = new GridBandCollection(null, this);
            Columns = new GridBandColumnCollection();
            Visible = true;
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public FixedStyle Fixed { get; set; }
        public GridBand ParentBand { get; internal set; }
        public GridBandCollection Collection { get; internal set; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public GridBandCollection Children { get { return children; } }
        public GridBandColumnCollection Columns { get; private set; }

        /// <summary>The top-level band above this one (this one if it has no parent).</summary>
        public GridBand RootBand { get { GridBand b = this; while (b.ParentBand != null) b = b.ParentBand; return b; } }
    }

    public class GridBandCollection : IEnumerable<GridBand>
    {
        private readonly List<GridBand> bands = new List<GridBand>();
        private readonly GridBand owner;

        public GridBandCollection(BandedGridView view, GridBand owner) { this.owner = owner; }

        public int Count { get { return bands.Count; } }
        public GridBand this[int index] { get { return bands[index]; } }
        public GridBand this[string name] { get { return bands.FirstOrDefault(b => b.Name == name || b.Caption == name); } }
        public GridBand Add(GridBand band) { band.ParentBand = owner; band.Collection = this; bands.Add(band); return band; }

        /// <summary>Moves the band to an index of this collection.</summary>
        public void MoveTo(int newIndex, GridBand band)
        {
            if (!bands.Remove(band)) return;
            bands.Insert(Math.Max(0, Math.Min(newIndex, bands.Count)), band);
            for (int i = 0; i < bands.Count; i++) bands[i].VisibleIndex = i;
        }
        public void AddRange(GridBand[] range) { foreach (GridBand b in range) Add(b); }

        public IEnumerator<GridBand> GetEnumerator() { return bands.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return bands.GetEnumerator(); }
    }

    /// <summary>The columns of a band.</summary>
    public class GridBandColumnCollection : List<BandedGridColumn>
    {
        public BandedGridColumn this[string name] { get { return Find(c => c.Name == name); } }
    }

    public class OptionsBand
    {
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
    }

    public class BandedGridColumn : GridColumn
    {
        private GridBand ownerBand;

        public GridBand OwnerBand
        {
            get { return ownerBand; }
            set
            {
                if (ownerBand != null) ownerBand.Columns.Remove(this);
                ownerBand = value;
                if (value != null) value.Columns.Add(this);
            }
        }
    }

    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }

        public GridBandCollection Bands { get; private set; }
    }

    public class AdvBandedGridView : BandedGridView
    {
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The popup menu of a grid view: its items are shown in a context menu.</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }

        public GridView View { get; private set; }
    }

    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view) { Column = column; }

        public GridColumn Column { get; private set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
