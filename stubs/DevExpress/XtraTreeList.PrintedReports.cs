// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite, not served): what the printed
// reports (038) set on their tree lists: print appearances and options, columns copied to another tree.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        public TreeListPrintAppearances AppearancePrint { get; } = new TreeListPrintAppearances();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        /// <summary>Builds the nodes from the data source now (a tree never shown on a form).</summary>
        public void ForceInitialize() { UpdateDataSource(true); }

        /// <summary>Column widths follow the content; the stand-in tree has no layout, so widths stay.</summary>
        public void BestFitColumns() { }
    }

    /// <summary>The appearances of a tree list's printed parts.</summary>
    public class TreeListPrintAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
    }

    public partial class TreeListOptionsPrint
    {
        public bool PrintTreeButtons { get; set; } = true;
        public bool PrintReportFooter { get; set; } = true;

        public void Assign(TreeListOptionsPrint source)
        {
            PrintTree = source.PrintTree; PrintHorzLines = source.PrintHorzLines; PrintVertLines = source.PrintVertLines;
            PrintPageHeader = source.PrintPageHeader; PrintAllNodes = source.PrintAllNodes; AutoWidth = source.AutoWidth;
            UsePrintStyles = source.UsePrintStyles; PrintTreeButtons = source.PrintTreeButtons; PrintReportFooter = source.PrintReportFooter;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn
    {
        public int SortIndex { get; set; } = -1;
    }

    public partial class TreeListColumnCollection
    {
        /// <summary>Puts copies of these columns (field, caption, width, visibility, editor) into another collection.</summary>
        public void AssignTo(TreeListColumnCollection destination)
        {
            destination.Clear();
            foreach (TreeListColumn c in this)
            {
                TreeListColumn copy = destination.Add(new TreeListColumn { Name = c.Name, FieldName = c.FieldName, Caption = c.Caption, Width = c.Width, ColumnEdit = c.ColumnEdit });
                copy.Visible = c.Visible;
                copy.VisibleIndex = c.VisibleIndex;
            }
        }
    }
}
