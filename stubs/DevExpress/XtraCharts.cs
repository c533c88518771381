// Stand-in for DevExpress.XtraCharts (the charts of the DevExpress WinForms suite), which no registry
// serves. A chart is its series (name and data source) and its layout, saved and loaded as XML that
// names the series; nothing is drawn.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraCharts.Native;

namespace DevExpress.XtraCharts
{
    public partial class Series
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public string Name { get; set; }
        public object DataSource { get; set; }
    }

    public class SeriesCollection : List<Series>
    {
    }
}

namespace DevExpress.XtraCharts.Native
{
    /// <summary>The chart model behind a chart control or a report chart.</summary>
    public class Chart
    {
        public SeriesCollection Series { get; } = new SeriesCollection();

        /// <summary>Writes the layout: one Series element a series, by name.</summary>
        public void SaveToStream(Stream stream)
        {
            new XElement("Chart", Series.Select(s => new XElement("Series", new XAttribute("Name", s.Name ?? string.Empty)))).Save(stream);
        }

        /// <summary>Reads a layout and replaces the series by those it names (a Series element, or an
        /// item of a SeriesSerializable list, with a Name).</summary>
        public void LoadFromStream(Stream stream)
        {
            XDocument layout = XDocument.Load(stream);
            Series.Clear();
            foreach (XElement e in layout.Descendants())
            {
                bool isSeries = e.Name.LocalName == "Series" || (e.Parent != null && e.Parent.Name.LocalName == "SeriesSerializable");
                if (isSeries && e.Attribute("Name") != null) Series.Add(new Series(e.Attribute("Name").Value));
            }
        }
    }

    public interface IChartContainer
    {
        Chart Chart { get; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRChart : XRControl, IChartContainer
    {
        public Chart Chart { get; } = new Chart();
        public DevExpress.XtraCharts.SeriesCollection Series { get { return Chart.Series; } }

        public void LoadFromStream(Stream stream) { Chart.LoadFromStream(stream); }
        public void SaveToStream(Stream stream) { Chart.SaveToStream(stream); }
    }
}
