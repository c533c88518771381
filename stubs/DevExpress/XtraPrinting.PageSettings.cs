// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms suite, not served): the printing system's
// page settings (orientation, margins) and its document's scaling, as 026's page settings read them.
// No document is built or printed.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public partial class XtraPageSettingsBase
    {
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
    }

    public partial class Document
    {
        public float ScaleFactor { get; set; } = 1f;
        public int AutoFitToPagesWidth { get; set; }
    }

    public partial class PrintingSystemBase
    {
        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();
        public Document Document { get; } = new Document();
    }
}
