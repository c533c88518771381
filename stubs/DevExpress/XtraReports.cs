// Stand-in for DevExpress.XtraReports (the report engine of the DevExpress WinForms suite), which no
// registry serves. The engine is not rebuilt: a report is a component that renders and exports
// nothing, and says so.
using System;
using System.ComponentModel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }

        private static NotSupportedException NoEngine() { return new NotSupportedException("The DevExpress stand-in has no report engine."); }

        public void ExportToText(string path, TextExportOptions options) { throw NoEngine(); }
        public void ExportToPdf(string path) { throw NoEngine(); }
        public void ExportToRtf(string path) { throw NoEngine(); }
        public void ExportToHtml(string path, HtmlExportOptions options) { throw NoEngine(); }
        public void ExportToMht(string path, MhtExportOptions options) { throw NoEngine(); }
        public void ExportToXls(string path, XlsExportOptions options) { throw NoEngine(); }
        public void ExportToXlsx(string path, XlsxExportOptions options) { throw NoEngine(); }
        public void ExportToImage(string path, ImageExportOptions options) { throw NoEngine(); }
    }
}
