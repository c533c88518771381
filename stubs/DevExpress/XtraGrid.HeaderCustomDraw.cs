// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite, not served): the custom drawing of a
// column header (its bounds can be widened or its painting taken over), as 026's header merger hooks it.
// The grid raises it (RaiseCustomDrawColumnHeader) as it draws each header.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Drawing
{
    public class ColumnHeaderObjectInfoArgs
    {
        public ColumnHeaderObjectInfoArgs(GridColumn column, Rectangle bounds) { Column = column; Bounds = bounds; }

        public GridColumn Column { get; private set; }
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Graphics graphics, GridColumn column, Rectangle bounds)
        {
            Graphics = graphics;
            Column = column;
            Info = new DevExpress.XtraGrid.Drawing.ColumnHeaderObjectInfoArgs(column, bounds);
        }

        public Graphics Graphics { get; private set; }
        public GridColumn Column { get; private set; }
        public DevExpress.XtraGrid.Drawing.ColumnHeaderObjectInfoArgs Info { get; private set; }
        public Rectangle Bounds { get { return Info.Bounds; } }
        public bool Handled { get; set; }
    }

    public partial class GridView
    {
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        /// <summary>Lets the handlers see (and change or take over) a header before it is drawn; true when one took it over.</summary>
        public bool RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e)
        {
            CustomDrawColumnHeader?.Invoke(this, e);
            return e.Handled;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        /// <summary>The width the column takes when visible (0 when hidden).</summary>
        public int VisibleWidth { get { return Visible ? Width : 0; } }
    }
}
