// Stand-in for DevExpress XtraGrid (not served): the grid cell that a custom-draw handler marks
// with an error icon (the database layers manager's table name check).
namespace DevExpress.XtraGrid.Views.Base
{
    public partial class RowCellCustomDrawEventArgs
    {
        /// <summary>The drawn cell (a GridCellInfo); its view info takes the error icon.</summary>
        public object Cell { get; set; } = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; set; } = new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo();
    }
}
