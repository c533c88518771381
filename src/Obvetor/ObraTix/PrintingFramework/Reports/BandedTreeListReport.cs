using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.GUIFramework.Controls;

namespace Obvetor.ObraTix.PrintingFramework.Reports
{
    /// <summary>
    /// Printable report containing the tree of a <see cref="BandedTreeList"/> under the report's header.
    /// </summary>
    public class BandedTreeListReport : ReportTemplate
    {
        private readonly WinControlContainer winControlContainerTree = new WinControlContainer();

        public BandedTreeListReport()
        {
            winControlContainerTree.Name = "winControlContainerTree";
            winControlContainerTree.SizeF = new System.Drawing.SizeF(626F, 62F);
            Detail.Controls.Add(winControlContainerTree);
        }

        public void LoadTree(BandedTreeList tree)
        {
            winControlContainerTree.WinControl = tree.TreeList;
        }
    }

    /// <summary>
    /// The data of a <see cref="BandedTreeList"/> alone (no header, comments or page note), for the raw exports.
    /// </summary>
    public class RawBandedTreeListReport : XtraReport
    {
        private readonly DetailBand detail = new DetailBand();
        private readonly WinControlContainer winControlContainerTree = new WinControlContainer();

        public RawBandedTreeListReport()
        {
            winControlContainerTree.Name = "winControlContainerTree";
            detail.Controls.Add(winControlContainerTree);
            Bands.Add(detail);
        }

        public void LoadTree(BandedTreeList tree)
        {
            winControlContainerTree.WinControl = tree.TreeList;
        }
    }
}
