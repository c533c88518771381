// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite, not served): what the printed reports
// (038) set on their grids: print appearances and options, display formats, repository items, a view
// taking another view's columns. The cell merge, cell style and column display text events are
// declared; the grid raises the cell style and display text events as it draws (XtraGrid.DrawingAndInput.cs), not the merge.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }

    public partial class RepositoryItem
    {
        public string Name { get; set; }
        public string NullText { get; set; }
        public bool AutoHeight { get; set; } = true;
    }
}

namespace DevExpress.Utils
{
    public partial class AppearanceOptions
    {
        public bool UseBorderColor { get; set; }
    }

    public partial class AppearanceObject
    {
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Color BackColor2 { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public partial class GridColumnCollection
    {
        public void RemoveAt(int index) { Remove(this[index]); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public partial class ColumnView
    {
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>The data source of the view's grid.</summary>
        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }
        public BorderStyles BorderStyle { get; set; }

        /// <summary>Takes the columns (field, caption, visibility, width, format) of another view.</summary>
        public void Assign(BaseView source, bool copyEvents)
        {
            // copyEvents is never read and only the columns are copied, with their name, field,
            // caption, width, editor, visibility and display format, while DevExpress's Assign
            // also copies the source view's settings and, when copyEvents is true, its event
            // handlers.
            ColumnView view = source as ColumnView;
            if (view == null) return;
            Columns.Clear();
            foreach (GridColumn c in view.Columns)
            {
                GridColumn copy = new GridColumn { Name = c.Name, FieldName = c.FieldName, Caption = c.Caption, Width = c.Width, ColumnEdit = c.ColumnEdit };
                Columns.Add(copy);
                copy.Visible = c.Visible;
                copy.VisibleIndex = c.VisibleIndex;
                copy.DisplayFormat.FormatType = c.DisplayFormat.FormatType;
                copy.DisplayFormat.FormatString = c.DisplayFormat.FormatString;
            }
        }

        /// <summary>Column widths follow the content; the stand-in grid has no layout, so widths stay.</summary>
        public void BestFitColumns() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CellMergeEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public int RowHandle1 { get; set; }
        public int RowHandle2 { get; set; }
        public object CellValue1 { get; set; }
        public object CellValue2 { get; set; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public object CellValue { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public partial class GridView
    {
        public event CellMergeEventHandler CellMerge;
        public event RowCellStyleEventHandler RowCellStyle;

        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public int ColumnPanelRowHeight { get; set; } = -1;
    }

    /// <summary>The appearances of a grid view's printed parts.</summary>
    public class GridViewPrintAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public partial class GridViewAppearances
    {
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public partial class GridOptionsView
    {
        public bool AllowCellMerge { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool AllowHtmlDrawHeaders { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public bool AllowRowSizing { get; set; }
    }
}
