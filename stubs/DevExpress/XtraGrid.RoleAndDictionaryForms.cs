// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite, not served): the grid view's appearances,
// focused column, editor showing hook and focus rectangle, the columns' filter options, unbound type and
// width limit, as 026's role and dictionary forms call them.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public partial class OptionsColumn
    {
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
    }

    public partial class GridColumn
    {
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public int MaxWidth { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    /// <summary>The appearances of a grid view's parts.</summary>
    public partial class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public partial class GridOptionsSelection
    {
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public partial class GridOptionsView
    {
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
    }

    public partial class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public partial class GridView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public GridColumn FocusedColumn { get; set; }

        /// <summary>Raised before a cell's editor opens; a handler may cancel it.</summary>
        public event CancelEventHandler ShowingEditor;

        /// <summary>Opens the focused cell's editor unless a ShowingEditor handler cancels; tells whether it opened.</summary>
        public bool ShowEditor()
        {
            CancelEventArgs args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            return !args.Cancel;
        }
    }
}
