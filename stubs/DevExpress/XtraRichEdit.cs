// Stand-in for DevExpress.XtraRichEdit (the rich text editor of the DevExpress WinForms suite), which no
// registry serves. The control shows the text of its HTML (HtmlText) with the <a href> links as links;
// a click on a link raises HyperlinkClick and, unless handled, opens the link. Saved as HTML it writes
// its HTML, as plain text its text; other formats are not written.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        Simple,
        Draft,
        PrintLayout
    }

    public enum DocumentFormat
    {
        Undefined,
        PlainText,
        Rtf,
        Html,
        OpenXml,
        Mht,
        WordML,
        OpenDocument,
        Doc
    }

    public enum DocumentCapability
    {
        Default,
        Disabled,
        Enabled,
        Hidden
    }

    public enum RichEditScrollbarVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public class DocumentSaveOptions
    {
        public DocumentFormat CurrentFormat { get; set; }
        public DocumentFormat DefaultFormat { get; set; }
    }

    public class RichEditBehaviorOptions
    {
        public DocumentCapability ShowPopupMenu { get; set; }
    }

    public class ScrollbarOptions
    {
        public RichEditScrollbarVisibility Visibility { get; set; }
    }

    public class HyperlinkOptions
    {
        public Keys ModifierKeys { get; set; } = Keys.Control;
        public bool ShowToolTip { get; set; } = true;
    }

    public class MailMergeOptions
    {
        public bool KeepLastParagraph { get; set; }
    }

    public class RichEditControlOptions
    {
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
        public ScrollbarOptions HorizontalScrollbar { get; } = new ScrollbarOptions();
        public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
        public HyperlinkOptions Hyperlinks { get; } = new HyperlinkOptions();
        public MailMergeOptions MailMerge { get; } = new MailMergeOptions();
    }

    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public partial class SimpleView
    {
        public Padding Padding { get; set; }
    }

    public class RichEditViewRepository
    {
        public SimpleView SimpleView { get; } = new SimpleView();
    }

    /// <summary>A link of the document: where it leads.</summary>
    public class Hyperlink
    {
        public Hyperlink(string navigateUri) { NavigateUri = navigateUri; }

        public string NavigateUri { get; private set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(Hyperlink hyperlink) { Hyperlink = hyperlink; }

        public Hyperlink Hyperlink { get; private set; }
        public bool Handled { get; set; }
    }

    public partial class RichEditControl : UserControl
    {
        private static readonly Regex anchor = new Regex("<a\\s[^>]*href\\s*=\\s*[\"']([^\"']*)[\"'][^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex lineBreak = new Regex("<br\\s*/?>|</p>|</div>|</tr>", RegexOptions.IgnoreCase);
        private static readonly Regex tag = new Regex("<[^>]+>");
        private readonly LinkLabel view = new TextLinkLabel { Dock = DockStyle.Fill, AutoSize = false };

        /// <summary>A link label that takes no mouse while it shows no text (mono's link label, never
        /// laid out with no text, fails on the mouse over it).</summary>
        internal class TextLinkLabel : LinkLabel
        {
            protected override void OnMouseMove(MouseEventArgs e) { if (Text.Length > 0) base.OnMouseMove(e); }
            protected override void OnMouseDown(MouseEventArgs e) { if (Text.Length > 0) base.OnMouseDown(e); }
            protected override void OnMouseUp(MouseEventArgs e) { if (Text.Length > 0) base.OnMouseUp(e); }
        }
        private string htmlText = string.Empty;

        public RichEditControl()
        {
            Controls.Add(view);
            // Any click on a link raises HyperlinkClick here, because
            // Options.Hyperlinks.ModifierKeys is never consulted; the DevExpress control by
            // default follows a link only on a Ctrl+click.
            view.LinkClicked += (s, e) => OnLinkClicked(e.Link.LinkData as string);
            view.KeyUp += (s, e) => OnKeyUp(e);
        }

        public RichEditViewType ActiveViewType { get; set; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditAppearance Appearance { get; } = new RichEditAppearance();
        public RichEditViewRepository Views { get; } = new RichEditViewRepository();
        /// <summary>
        /// ReadOnly is only stored, and the shown LinkLabel cannot be edited either way, whereas
        /// the DevExpress control takes typing unless ReadOnly is set.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool ShowCaretInReadOnly { get; set; }

        public event HyperlinkClickEventHandler HyperlinkClick;

        public override string Text { get { return view.Text; } set { HtmlText = WebUtility.HtmlEncode(value ?? string.Empty); } }

        /// <summary>The document as HTML; its text and links are shown.</summary>
        public string HtmlText
        {
            get { return htmlText; }
            set
            {
                htmlText = value ?? string.Empty;
                StringBuilder text = new StringBuilder();
                view.Links.Clear();
                var links = new System.Collections.Generic.List<Tuple<int, int, string>>();
                string html = lineBreak.Replace(htmlText, "\n");
                int pos = 0;
                foreach (Match m in anchor.Matches(html))
                {
                    text.Append(Plain(html.Substring(pos, m.Index - pos)));
                    string linkText = Plain(m.Groups[2].Value);
                    links.Add(Tuple.Create(text.Length, linkText.Length, WebUtility.HtmlDecode(m.Groups[1].Value)));
                    text.Append(linkText);
                    pos = m.Index + m.Length;
                }
                text.Append(Plain(html.Substring(pos)));
                view.Text = text.ToString();
                foreach (var l in links)
                    view.Links.Add(l.Item1, l.Item2, l.Item3);
            }
        }

        private static string Plain(string html) { return WebUtility.HtmlDecode(tag.Replace(html, string.Empty)); }

        private void OnLinkClicked(string uri)
        {
            HyperlinkClickEventArgs args = new HyperlinkClickEventArgs(new Hyperlink(uri ?? string.Empty));
            HyperlinkClick?.Invoke(this, args);
            if (!args.Handled && !string.IsNullOrEmpty(uri))
                Process.Start(uri);
        }

        /// <summary>
        /// Only HTML and plain text are written, and the HTML is the string last set rather than
        /// one built from the document; the DevExpress control also saves formats such as RTF and
        /// OpenXml, which throw NotSupportedException here.
        /// </summary>
        public void SaveDocument(string fileName, DocumentFormat format)
        {
            if (format == DocumentFormat.Html)
                File.WriteAllText(fileName, htmlText, Encoding.UTF8);
            else if (format == DocumentFormat.PlainText)
                File.WriteAllText(fileName, view.Text, Encoding.UTF8);
            else
                throw new NotSupportedException("The DevExpress stand-in writes no " + format + " documents.");
        }

        /// <summary>
        /// Always throws, whereas the DevExpress control writes its document to a PDF file.
        /// </summary>
        public void ExportToPdf(string fileName) { throw new NotSupportedException("The DevExpress stand-in writes no PDF files."); }
    }
}
