// Stand-in for DevExpress.XtraReports.UI (the report object model of the DevExpress WinForms suite),
// which no registry serves. A report is a plain object model: bands holding controls (labels, tables
// of rows and cells, panels, pictures, lines, rich texts, hosted win controls) with what the reports
// set on them. ReadContent() gives back each control's text in band order, and the exports write that
// content as plain text. No renderer is rebuilt: no page is laid out, printed or shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }
    public enum PageInfo { None, Number, NumberOfTotal, RomNumber, DateTime, UserName, Total }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
    }

    /// <summary>The controls of a band, panel or report, in the order they were added (a control added again stays in its place).</summary>
    public class XRControlCollection : List<XRControl>
    {
        private readonly XRControl owner;

        public XRControlCollection(XRControl owner) { this.owner = owner; }

        public new void Add(XRControl control) { control.Parent = owner; if (!Contains(control)) base.Add(control); }
        public void SetChildIndex(XRControl control, int index) { if (Remove(control)) Insert(Math.Min(index, Count), control); }
        public void AddRange(XRControl[] controls) { foreach (XRControl c in controls) Add(c); }
        public XRControl this[string name] { get { return Find(c => c.Name == name); } }
    }

    public class XRControl : Component, ISupportInitialize
    {
        private XRControlCollection controls;
        private PointFloat location = new PointFloat(0, 0);
        private SizeF size = new SizeF(100, 23);

        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public object Tag { get; set; }
        public float Dpi { get; set; } = 100f;
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get { return controls ?? (controls = new XRControlCollection(this)); } }

        public PointFloat LocationFloat { get { return location; } set { location = value; } }
        public PointF LocationF { get { return new PointF(location.X, location.Y); } set { location = new PointFloat(value.X, value.Y); } }
        public Point Location { get { return Point.Round(LocationF); } set { LocationF = value; } }
        public virtual SizeF SizeF { get { return size; } set { size = value; } }
        public Size Size { get { return Size.Round(SizeF); } set { SizeF = value; } }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public int Width { get { return (int)WidthF; } set { WidthF = value; } }
        public int Height { get { return (int)HeightF; } set { HeightF = value; } }
        public int Left { get { return (int)LeftF; } set { LeftF = value; } }
        public int Top { get { return (int)TopF; } set { TopF = value; } }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public float LeftF { get { return location.X; } set { location = new PointFloat(value, location.Y); } }
        public float TopF { get { return location.Y; } set { location = new PointFloat(location.X, value); } }
        public float RightF { get { return LeftF + WidthF; } }
        public float BottomF { get { return TopF + HeightF; } }
        public RectangleF BoundsF { get { return new RectangleF(LeftF, TopF, WidthF, HeightF); } }

        /// <summary>The report this control stands in (through its parents).</summary>
        public XtraReport Report { get { XRControl c = this; while (c != null && !(c is XtraReport)) c = c.Parent; return (XtraReport)c; } }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        protected virtual void OnBeforePrint(PrintEventArgs e) { if (BeforePrint != null) BeforePrint(this, e); }
        protected virtual void OnAfterPrint(EventArgs e) { if (AfterPrint != null) AfterPrint(this, e); }

        /// <summary>Raises BeforePrint on this control and its children, as a document build would (a
        /// handler may cancel a control's print, which then leaves its children out).</summary>
        internal void RaisePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            OnBeforePrint(e);
            if (e.Cancel) return;
            foreach (XRControl c in Children.ToList()) c.RaisePrint();
            OnAfterPrint(EventArgs.Empty);
        }

        /// <summary>The controls below this one, in order (table rows, row cells, band controls).</summary>
        protected internal virtual IEnumerable<XRControl> Children { get { return controls ?? Enumerable.Empty<XRControl>(); } }

        /// <summary>The content of this control as text lines (a visible control's text, its children's lines after it).</summary>
        protected internal virtual void WriteContent(List<string> lines, string separator)
        {
            if (!Visible) return;
            if (!string.IsNullOrEmpty(Text)) lines.Add(Text);
            foreach (XRControl c in Children) c.WriteContent(lines, separator);
        }

        /// <summary>The brick a document build makes for this control (no page is laid out here).</summary>
        protected virtual VisualBrick CreateBrick(VisualBrick[] childrenBricks) { return new VisualBrick(this); }
        protected virtual void PutStateToBrick(VisualBrick brick, PrintingSystemBase ps) { }
        protected virtual bool CanAddControl(Type componentType, XRControl control) { return true; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A control property bound to a data member of an object.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }

        /// <summary>The bound value (the data member read from the data source).</summary>
        public object GetValue()
        {
            if (DataSource == null) return null;
            System.Reflection.PropertyInfo p = DataSource.GetType().GetProperty(DataMember);
            return p == null ? null : p.GetValue(DataSource, null);
        }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            XRBinding b = new XRBinding(propertyName, dataSource, dataMember);
            Add(b);
            return b;
        }
        public XRBinding this[string propertyName] { get { return Find(b => b.PropertyName == propertyName); } }
    }

    public class XRLabel : XRControl
    {
        public XRLabel() { }
        public bool AutoWidth { get; set; }
        public bool ProcessDuplicates { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
        public XRTableRow Row { get { return Parent as XRTableRow; } }
    }

    public class XRTableCellCollection : List<XRTableCell>
    {
        private readonly XRTableRow owner;

        public XRTableCellCollection(XRTableRow owner) { this.owner = owner; }

        public new void Add(XRTableCell cell) { cell.Parent = owner; base.Add(cell); }
        public void AddRange(XRTableCell[] cells) { foreach (XRTableCell c in cells) Add(c); }
        public new void Insert(int index, XRTableCell cell) { cell.Parent = owner; base.Insert(index, cell); }
        public XRTableCell this[string name] { get { return Find(c => c.Name == name); } }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }

        public double Weight { get; set; } = 1;
        public XRTableCellCollection Cells { get; private set; }
        public XRTable Table { get { return Parent as XRTable; } }

        public void InsertCell(XRTableCell cell, int index) { Cells.Insert(index, cell); }

        protected internal override IEnumerable<XRControl> Children { get { return Cells.Cast<XRControl>(); } }

        /// <summary>A row is one line: its visible cells' texts joined by the separator; the controls
        /// placed in its cells (a nested table, ...) follow.</summary>
        protected internal override void WriteContent(List<string> lines, string separator)
        {
            if (!Visible) return;
            List<XRTableCell> cells = Cells.Where(c => c.Visible).ToList();
            List<string> texts = cells.Select(c => c.Text ?? string.Empty).ToList();
            if (texts.Any(t => t.Length > 0)) lines.Add(string.Join(separator, texts));
            foreach (XRTableCell cell in cells)
                foreach (XRControl c in cell.Children) c.WriteContent(lines, separator);
        }
    }

    public class XRTableRowCollection : List<XRTableRow>
    {
        private readonly XRTable owner;

        public XRTableRowCollection(XRTable owner) { this.owner = owner; }

        public new void Add(XRTableRow row) { row.Parent = owner; base.Add(row); }
        public void AddRange(XRTableRow[] rows) { foreach (XRTableRow r in rows) Add(r); }
        public new void Insert(int index, XRTableRow row) { row.Parent = owner; base.Insert(index, row); }
        public XRTableRow FirstRow { get { return Count > 0 ? this[0] : null; } }
        public XRTableRow LastRow { get { return Count > 0 ? this[Count - 1] : null; } }
    }

    public class XRTable : XRControl
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }

        public XRTableRowCollection Rows { get; private set; }

        protected internal override IEnumerable<XRControl> Children { get { return Rows.Cast<XRControl>(); } }

        public void SuspendLayout() { }
        public void ResumeLayout() { }
    }

    public class XRPanel : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRLine : XRControl
    {
        public int LineWidth { get; set; } = 1;
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; }
        public string Format { get; set; }
    }

    public class XRRichText : XRControl
    {
        public string Rtf { get; set; }
        public string Html { get; set; }
        public string SerializableRtfString { get { return Rtf; } set { Rtf = value; } }

        /// <summary>The text read from the bound Html or Rtf when set, else the plain text.</summary>
        protected internal override void WriteContent(List<string> lines, string separator)
        {
            if (!Visible) return;
            XRBinding b = DataBindings["Html"] ?? DataBindings["Rtf"];
            string text = b != null ? Convert.ToString(b.GetValue()) : (Html ?? Text);
            if (!string.IsNullOrEmpty(text)) lines.Add(text);
        }
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        protected internal override IEnumerable<XRControl> Children
        {
            get { return ReportSource == null ? Enumerable.Empty<XRControl>() : new XRControl[] { ReportSource }; }
        }
    }

    /// <summary>A Windows Forms control placed on a report; its content is a grid's rows (the visible
    /// columns' display texts) or else the control's text.</summary>
    public class WinControlContainer : XRControl
    {
        public System.Windows.Forms.Control WinControl { get; set; }
        public bool SyncBounds { get; set; }

        protected internal override void WriteContent(List<string> lines, string separator)
        {
            if (!Visible || WinControl == null) return;
            DevExpress.XtraGrid.GridControl grid = WinControl as DevExpress.XtraGrid.GridControl;
            DevExpress.XtraGrid.Views.Base.ColumnView view = grid == null ? null : grid.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
            if (view != null)
            {
                for (int r = 0; r < view.RowCount; r++)
                    lines.Add(string.Join(separator, view.VisibleColumns.Select(c => view.GetRowCellDisplayText(r, c))));
            }
            else if (!string.IsNullOrEmpty(WinControl.Text)) lines.Add(WinControl.Text);
        }
    }

    public class Band : XRControl
    {
        public PageBreak PageBreak { get; set; }
        public virtual BandKind BandKind { get { return BandKind.None; } }
    }

    public enum PageBreak { None, BeforeBand, AfterBand }
    public enum BandKind { None, TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, ReportFooter, PageFooter, BottomMargin }

    public class DetailBand : Band { public override BandKind BandKind { get { return BandKind.Detail; } } }
    public class TopMarginBand : Band { public override BandKind BandKind { get { return BandKind.TopMargin; } } }
    public class BottomMarginBand : Band { public override BandKind BandKind { get { return BandKind.BottomMargin; } } }
    public class ReportHeaderBand : Band { public override BandKind BandKind { get { return BandKind.ReportHeader; } } }
    public class ReportFooterBand : Band { public bool PrintAtBottom { get; set; } public override BandKind BandKind { get { return BandKind.ReportFooter; } } }
    public class PageHeaderBand : Band { public override BandKind BandKind { get { return BandKind.PageHeader; } } }
    public class PageFooterBand : Band { public override BandKind BandKind { get { return BandKind.PageFooter; } } }
    public class GroupHeaderBand : Band { public override BandKind BandKind { get { return BandKind.GroupHeader; } } }
    public class GroupFooterBand : Band { public override BandKind BandKind { get { return BandKind.GroupFooter; } } }

    public class BandCollection : List<Band>
    {
        private readonly XtraReport owner;

        public BandCollection(XtraReport owner) { this.owner = owner; }

        public new void Add(Band band) { band.Parent = owner; if (!Contains(band)) base.Add(band); }
        public void AddRange(Band[] bands) { foreach (Band b in bands) Add(b); }
        public Band this[string name] { get { return Find(b => b.Name == name); } }
        public Band GetBandByType(Type type) { return Find(b => type.IsInstanceOfType(b)); }
        public Band this[BandKind kind] { get { return Find(b => b.BandKind == kind); } }
    }

    public partial class XtraReport : Band
    {
        private PrintingSystemBase printingSystem;

        public XtraReport() { Bands = new BandCollection(this); }

        public BandCollection Bands { get; private set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public int PageWidth { get; set; } = 827;
        public int PageHeight { get; set; } = 1169;
        public ReportUnit ReportUnit { get; set; }
        public string PaperName { get; set; }
        public string Version { get; set; }
        public string PrinterName { get; set; }
        public VerticalContentSplitting VerticalContentSplitting { get; set; }
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public XtraReport MasterReport { get { return Parent == null ? null : Parent.Report; } }
        public PrintingSystemBase PrintingSystem { get { return printingSystem ?? (printingSystem = new PrintingSystemBase()); } }

        protected internal override IEnumerable<XRControl> Children { get { return Bands.Cast<XRControl>(); } }

        /// <summary>Builds the document: raises the bands' and controls' print events (there is no page layout).</summary>
        public void CreateDocument() { RaisePrint(); }
        public void CreateDocument(bool buildPagesInBackground) { CreateDocument(); }

        /// <summary>The report's content: one line a label or a table row, in band order.</summary>
        public List<string> ReadContent(string separator = "\t")
        {
            List<string> lines = new List<string>();
            foreach (Band b in Bands) b.WriteContent(lines, separator);
            return lines;
        }

        private void WriteText(string path, string separator)
        {
            CreateDocument();
            File.WriteAllLines(path, ReadContent(separator), Encoding.UTF8);
        }

        public void ExportToText(string path) { WriteText(path, "\t"); }
        public void ExportToText(string path, TextExportOptions options) { WriteText(path, options == null ? "\t" : options.Separator); }
        public void ExportToText(Stream stream)
        {
            CreateDocument();
            byte[] bytes = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, ReadContent()) + Environment.NewLine);
            stream.Write(bytes, 0, bytes.Length);
        }
        public void ExportToPdf(string path) { WriteText(path, "\t"); }
        public void ExportToRtf(string path) { WriteText(path, "\t"); }
        public void ExportToHtml(string path, HtmlExportOptions options) { WriteText(path, "\t"); }
        public void ExportToMht(string path, MhtExportOptions options) { WriteText(path, "\t"); }
        public void ExportToXls(string path, XlsExportOptions options) { WriteText(path, "\t"); }
        public void ExportToXlsx(string path, XlsxExportOptions options) { WriteText(path, "\t"); }
        public void ExportToImage(string path, ImageExportOptions options) { WriteText(path, "\t"); }

        private static NotSupportedException NoRenderer() { return new NotSupportedException("The DevExpress stand-in has no report renderer: a report can be read or exported as text only."); }

        /// <summary>The previews build the document and show no window (there is no renderer).</summary>
        public void ShowPreview() { CreateDocument(); }
        public void ShowPreviewDialog() { CreateDocument(); }
        public void ShowRibbonPreviewDialog() { CreateDocument(); }
        public void Print() { throw NoRenderer(); }
        public void Print(string printerName) { throw NoRenderer(); }
    }
}

namespace DevExpress.XtraReports
{
    /// <summary>Names the property a control binds by default (read by the report designer only).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultBindablePropertyAttribute : Attribute
    {
        public DefaultBindablePropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }
}

namespace DevExpress.XtraReports.Design.TypeConverters
{
    // Property-grid converters of the report designer: the stand-in has no designer, so they convert
    // as the framework's own converters do.
    public class FontTypeConverter : FontConverter { }
    public class ExternalEnumTypeConverter : EnumConverter { public ExternalEnumTypeConverter(Type type) : base(type) { } }
    public class BooleanTypeConverter : BooleanConverter { }
}
