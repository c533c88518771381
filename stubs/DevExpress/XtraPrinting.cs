// Stand-in for DevExpress.XtraPrinting (export options and printing localization of the DevExpress
// WinForms suite), which no registry serves: plain option objects read by the grid and tree exports.
using System.Text;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode
    {
        Value,
        Text
    }

    public enum HtmlExportMode
    {
        SingleFile,
        SingleFilePageByPage,
        DifferentFiles
    }

    public enum XlsExportMode
    {
        SingleFile,
        DifferentFiles
    }

    public enum XlsxExportMode
    {
        SingleFile,
        SingleFilePageByPage,
        DifferentFiles
    }

    public class ExportOptionsBase
    {
    }

    public class TextExportOptions : ExportOptionsBase
    {
        public TextExportOptions() : this("\t") { }
        public TextExportOptions(string separator) { Separator = separator; }
        public TextExportOptions(string separator, Encoding encoding) : this(separator) { Encoding = encoding; }

        public string Separator { get; set; }
        public Encoding Encoding { get; set; }
        public TextExportMode TextExportMode { get; set; }
        public bool QuoteStringsWithSeparators { get; set; }
    }

    public class HtmlExportOptions : ExportOptionsBase
    {
        public HtmlExportMode ExportMode { get; set; }
        public string Title { get; set; }
    }

    public class MhtExportOptions : HtmlExportOptions
    {
    }

    public class XlsExportOptions : ExportOptionsBase
    {
        public XlsExportOptions() { }
        public XlsExportOptions(TextExportMode mode) { TextExportMode = mode; }

        public TextExportMode TextExportMode { get; set; }
        public XlsExportMode ExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public string SheetName { get; set; }
    }

    public class XlsxExportOptions : ExportOptionsBase
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode mode) { TextExportMode = mode; }

        public TextExportMode TextExportMode { get; set; }
        public XlsxExportMode ExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public string SheetName { get; set; }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public class PreviewLocalizer
    {
        public static PreviewLocalizer Active { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public class ImageExportOptions : ExportOptionsBase
    {
        public ImageExportOptions() { }
        public ImageExportOptions(System.Drawing.Imaging.ImageFormat format) { Format = format; }

        public System.Drawing.Imaging.ImageFormat Format { get; set; }
        public int Resolution { get; set; } = 96;
    }
}
