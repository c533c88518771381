/*
 * Part of a DevExpress report that turns a Meldunek's seven building-description flags into one
 * text line and, before each bottom margin prints, stretches the margin's line and labels to the
 * usable page width.
 */
using System;
using System.Drawing.Printing;
using Obvetor.ObraTix.Model.Entities.EWID;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using System.Windows.Forms;
using Obvetor.ObraTix.PrintingFramework.Reports;
using Obvetor.ObraTix.PrintingFramework.Reports.Ewid;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2011 : ReportTemplate
    {
        #region Functions

        /// <summary>
        /// Adds one fixed label per set flag, in flag order; Trim drops only the last space, so
        /// "Wolnostojący; Niski (N - do 12m);" keeps its final semicolon, and no flags give an
        /// empty string.
        /// </summary>
        private string GetRodzajBudynku(Meldunek meldunek)
        {
            string zwrot = string.Empty;
            if (meldunek.OpisOb1)
                zwrot = zwrot + "Wolnostojący; ";
            if (meldunek.OpisOb2)
                zwrot = zwrot + "Kompleks budynków; ";
            if (meldunek.OpisOb3)
                zwrot = zwrot + "Jednokondygnacyjny; ";
            if (meldunek.OpisOb4)
                zwrot = zwrot + "Niski (N - do 12m); ";
            if (meldunek.OpisOb5)
                zwrot = zwrot + "Średniowysoki (SW - od 12 do 25m); ";
            if (meldunek.OpisOb6)
                zwrot = zwrot + "Wysoki (W - od 25 do 55m); ";
            if (meldunek.OpisOb7)
                zwrot = zwrot + "Wysokościowy (WW - powyżej 55m); ";
            return zwrot.Trim();
        }

        #endregion

        private void BottomMargin_BeforePrint(object sender, PrintEventArgs e)
        {
            // Example: usable width 650.7 gives 648; with xrLabel1 100 wide, it starts at 548 and
            // xrLabelApplication gets 538.
            int lineWidth = (int)(PrintingSystem.PageSettings.UsablePageSize.Width - 2);
            xrLineApplication.WidthF = lineWidth;
            xrLabel1.LeftF = lineWidth - xrLabel1.WidthF;
            // Depends on the LeftF set just above, so these two steps must stay in this order.
            xrLabelApplication.WidthF = xrLabel1.LeftF - 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
