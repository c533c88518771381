/*
 * Prints one logistic item as a report section: its name, the text from
 * ReportHelperFunctions.GetKsisFullPath, its serial and registration numbers, and, when present, a
 * count row. LoadData must run before printing because it fills the labels and decides whether the
 * count row is visible. Detail_BeforePrint then moves the count labels to sit just after their
 * measured values. It also widens xrLabelKsisEdit to the usable page width of the enclosing master
 * report.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using Obvetor.ObraTix.Model.Entities.BSIS;
using System.Drawing;
using Obvetor.ObraTix.Model.Entities;

namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    public partial class LogisticDetailsReport : XtraReport
    {
        public LogisticDetailsReport()
        {
            InitializeComponent();
        }

        public void LoadData(BSISLogistic logistic, int withdrawCount)
        {
            // The count row shows only when NoTotal exceeds 1. A null BsisState or a NoTotal of 1
            // hides all four count labels.
            if (logistic.BsisState != null && logistic.BsisState.NoTotal > 1)
            {
                xrLabelWithdrawCountEdit.Text = withdrawCount.ToString();
                xrLabelTotalCountEdit.Text = logistic.BsisState.NoTotal.ToString();
            }
            else
            {
                xrLabelWithdrawCount.Visible = false;
                xrLabelWithdrawCountEdit.Visible = false;
                xrLabelTotalCount.Visible = false;
                xrLabelTotalCountEdit.Visible = false;
            }

            xrLabelNameEdit.Text = logistic.Name;
            xrLabelKsisEdit.Text = ReportHelperFunctions.GetKsisFullPath(logistic);
            xrLabelSerNoEdit.Text = logistic.SerialNo;
            xrLabelEwidNoEdit.Text = logistic.RegistrationNo;
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            // The large maximum width keeps the measured text from wrapping, so the next label
            // starts where the value's text actually ends.
            SizeF s1 = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelWithdrawCountEdit.Text, 
                xrLabelWithdrawCountEdit.Font, 10000, StringFormat.GenericDefault,
                System.Drawing.GraphicsUnit.Display);

            // For example, Left 42 with a text width of 20 puts xrLabelWithdrawCount at X 62, and
            // then xrLabelTotalCountEdit at 62 + 149 = 211.
            var point = new Point
            {
                X = xrLabelWithdrawCountEdit.Left + (int)s1.Width,
                Y = xrLabelWithdrawCount.Top
            };

            xrLabelWithdrawCount.Location = point;

            var point1 = new Point
            {
                X = point.X + xrLabelWithdrawCount.Size.Width,
                Y = point.Y
            };

            xrLabelTotalCountEdit.Location = point1;

            SizeF s2 = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelTotalCountEdit.Text,
                xrLabelTotalCountEdit.Font, 10000, StringFormat.GenericDefault,
                System.Drawing.GraphicsUnit.Display);

            var point2 = new Point
            {
                X = xrLabelTotalCountEdit.Left + (int)s2.Width,
                Y = xrLabelTotalCount.Top
            };

            xrLabelTotalCount.Location = point2;

            // When nested two levels deep, the grandparent's page settings are used, otherwise the
            // parent's. In either case the label stops 5 units short of the usable right edge. A
            // standalone report keeps the designer width of 508.
            if (MasterReport != null && MasterReport.MasterReport != null)
                xrLabelKsisEdit.Width = Convert.ToInt32(MasterReport.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width) -
                                        (int)xrLabelKsisEdit.LocationF.X - 5;
            else if (MasterReport != null)
                xrLabelKsisEdit.Width = Convert.ToInt32(MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width) -
                                        (int)xrLabelKsisEdit.LocationF.X - 5;
        }
    }
}
