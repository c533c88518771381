using System.Drawing.Printing;
using System.Windows.Forms;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.EWID;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2011 : ReportTemplate
    {
    }
}
