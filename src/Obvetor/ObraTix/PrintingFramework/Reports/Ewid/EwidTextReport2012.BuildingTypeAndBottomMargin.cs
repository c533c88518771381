/*
 * Formats part of a report: it turns a report entry's seven building-type flags into one text line
 * and lays out the bottom-margin line and labels to fit the usable page width. It also frees the
 * designer components when the report is disposed.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2012 : ReportTemplate
    {
        #region Protected methods
        protected override void Dispose(bool disposing)
        {
            // Components are freed only on an explicit dispose, never from a finalizer, and only
            // if any were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Pobiera opisany kategortii budynku 
        /// </summary>
        private string GetRodzajBudynku(Meldunek meldunek)
        {
            // Each set flag adds its text followed by "; ". Trim drops only the trailing space, so
            // the final ";" stays. If no flag is set, the result is an empty string.
            string rodzaj = string.Empty;
            if (meldunek.OpisOb1)
                rodzaj += "Wolnostojący; ";
            if (meldunek.OpisOb2)
                rodzaj += "Kompleks budynków; ";
            if (meldunek.OpisOb3)
                rodzaj += "Jednokondygnacyjny; ";
            if (meldunek.OpisOb4)
                rodzaj += "Niski (N - do 12m); ";
            if (meldunek.OpisOb5)
                rodzaj += "Średniowysoki (SW - od 12 do 25m); ";
            if (meldunek.OpisOb6)
                rodzaj += "Wysoki (W - od 25 do 55m); ";
            if (meldunek.OpisOb7)
                rodzaj += "Wysokościowy (WW - powyżej 55m); ";
            return rodzaj.Trim();
        }

        private void BottomMargin_BeforePrint(object sender, PrintEventArgs e)
        {
            //obliczam szerokość i pozycję zmiennych w formularzum
            int pageWidth = (int)(this.PrintingSystem.PageSettings.UsablePageSize.Width - 2);
            // Usable width 650.7 gives 648 after subtracting 2 and truncating.
            xrLineApplication.WidthF = pageWidth;
            // With width 648 and a 100-wide xrLabel1, its left edge moves to 548, so the label
            // ends flush with the right edge.
            xrLabel1.LeftF = pageWidth - xrLabel1.WidthF;
            // Continuing the example, xrLabelApplication gets width 538, leaving a 10-unit gap
            // before xrLabel1.
            xrLabelApplication.WidthF = xrLabel1.LeftF - 10;
        }
    }
}
