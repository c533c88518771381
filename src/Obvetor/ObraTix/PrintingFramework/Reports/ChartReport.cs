using System.IO;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports
{
    /// <summary>
    /// Printable report containing a copy of a chart (its layout and series' data).
    /// </summary>
    public class ChartReport : ReportTemplate
    {
        private readonly XRChart xrChart = new XRChart();

        public ChartReport()
        {
            xrChart.Name = "xrChart";
            xrChart.SizeF = new System.Drawing.SizeF(626F, 300F);
            Detail.Controls.Add(xrChart);
        }

        /// <summary>Copies the chart's layout, then binds each copied series to the source series' data.</summary>
        public void CopyChart(IChartContainer chartContainer)
        {
            using (MemoryStream layout = new MemoryStream())
            {
                chartContainer.Chart.SaveToStream(layout);
                layout.Position = 0;
                xrChart.LoadFromStream(layout);
            }
            for (int i = 0; i < xrChart.Series.Count && i < chartContainer.Chart.Series.Count; i++)
            {
                xrChart.Series[i].DataSource = chartContainer.Chart.Series[i].DataSource;
            }
        }
    }
}
