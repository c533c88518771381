using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports
{
    /// <summary>
    /// Printable report containing a <see cref="GridControl"/> (the grid is placed in the detail band).
    /// </summary>
    public class GridReport : ReportTemplate
    {
        private readonly WinControlContainer winControlContainerGrid = new WinControlContainer();

        public GridReport()
        {
            winControlContainerGrid.Name = "winControlContainerGrid";
            winControlContainerGrid.SizeF = new System.Drawing.SizeF(626F, 62F);
            Detail.Controls.Add(winControlContainerGrid);
        }

        /// <summary>Places the source grid on the report.</summary>
        public void LoadGrid(GridControl grid)
        {
            winControlContainerGrid.WinControl = grid;
        }
    }
}
