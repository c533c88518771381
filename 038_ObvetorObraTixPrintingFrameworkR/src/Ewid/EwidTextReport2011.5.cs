using System.Drawing.Printing;
using System.Windows.Forms;
using Obvetor.ObraTix.Common;
using Obvetor.ObraTix.Common.Extensions;
using Obvetor.ObraTix.Common.Extensions.Drawing.Printing;
using Obvetor.ObraTix.Common.Helpers;
using Obvetor.ObraTix.Common.ModuleTypes;
using Obvetor.ObraTix.Common.ModuleTypes.EWID;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.PrintingFramework.Reports.EWID;
using Obvetor.ObraTix.PrintingFramework.Reports.EWID.Meldunek;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2011 : ReportTemplate
    {
    }
}
