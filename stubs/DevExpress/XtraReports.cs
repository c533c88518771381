// Stand-in for DevExpress.XtraReports (the report engine of the DevExpress WinForms suite), which no
// registry serves. The engine is not rebuilt: the report object model and its text export are in
// XtraReports.UI.cs.
using System;
using System.ComponentModel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        public string DisplayName { get; set; }
    }
}
