// Stand-in for DevExpress.XtraCharts (the charts of the DevExpress WinForms suite, not served), the parts
// that 028's altitude chart calls: a chart control with its series of points (argument, values, tag), an
// XY diagram whose Y axis range can be fixed and which maps a control point to an argument (linear over the
// points' argument range across the control's width), and the hot-track event raised as the mouse moves
// over the chart. The series are drawn as a plain polyline.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public partial class Series
    {
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
    }

    public class SeriesPoint
    {
        public SeriesPoint(double argument, double[] values)
        {
            NumericalArgument = argument;
            Values = values;
        }

        public double NumericalArgument { get; private set; }
        public double[] Values { get; private set; }
        public object Tag { get; set; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class DiagramCoordinates
    {
        public double NumericalArgument { get; set; }
    }

    public class WholeAxisRange
    {
        public bool Auto { get; set; } = true;
        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }

        public void SetMinMaxValues(double min, double max)
        {
            MinValue = min;
            MaxValue = max;
        }
    }

    public class Axis
    {
        public WholeAxisRange WholeRange { get; } = new WholeAxisRange();
    }

    public abstract class Diagram
    {
        internal ChartControl Owner { get; set; }
    }

    public class XYDiagram2D : Diagram
    {
        /// <summary>The argument under a control point: linear over the first series' argument range across the control's width.</summary>
        public DiagramCoordinates PointToDiagram(Point point)
        {
            var points = Owner != null && Owner.Series.Count > 0 ? Owner.Series[0].Points : new SeriesPointCollection();
            if (points.Count == 0 || Owner.Width <= 0) return new DiagramCoordinates();
            double min = points.Min(p => p.NumericalArgument), max = points.Max(p => p.NumericalArgument);
            return new DiagramCoordinates { NumericalArgument = min + (max - min) * point.X / Owner.Width };
        }
    }

    public class XYDiagram : XYDiagram2D
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class ChartHitInfo
    {
        public ChartHitInfo(Point hitPoint, bool inDiagram)
        {
            HitPoint = hitPoint;
            InDiagram = inDiagram;
        }

        public Point HitPoint { get; private set; }
        public bool InDiagram { get; private set; }
    }

    public class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(ChartHitInfo hitInfo) { HitInfo = hitInfo; }

        public ChartHitInfo HitInfo { get; private set; }
    }

    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    /// <summary>A chart: series over an XY diagram, drawn as polylines.</summary>
    public class ChartControl : Control
    {
        private Diagram diagram;

        public ChartControl()
        {
            Diagram = new XYDiagram();
        }

        public SeriesCollection Series { get; } = new SeriesCollection();

        public Diagram Diagram
        {
            get { return diagram; }
            set { diagram = value; if (diagram != null) diagram.Owner = this; }
        }

        public event HotTrackEventHandler ObjectHotTracked;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ObjectHotTracked?.Invoke(this, new HotTrackEventArgs(new ChartHitInfo(e.Location, ClientRectangle.Contains(e.Location))));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Series series in Series)
            {
                var points = series.Points.Where(p => p.Values != null && p.Values.Length > 0).ToList();
                if (points.Count < 2) continue;
                double minX = points.Min(p => p.NumericalArgument), maxX = points.Max(p => p.NumericalArgument);
                double minY = points.Min(p => p.Values[0]), maxY = points.Max(p => p.Values[0]);
                var range = (Diagram as XYDiagram)?.AxisY.WholeRange;
                if (range != null && !range.Auto) { minY = range.MinValue; maxY = range.MaxValue; }
                double w = Math.Max(maxX - minX, 1e-9), h = Math.Max(maxY - minY, 1e-9);
                var pixels = points.Select(p => new PointF((float)((p.NumericalArgument - minX) / w * Width),
                    (float)(Height - (p.Values[0] - minY) / h * Height))).ToArray();
                e.Graphics.DrawLines(Pens.SteelBlue, pixels);
            }
        }
    }
}
