/*
 * A DevExpress wizard dialog that exports a grid, a tree list, a rich-edit document or a report to
 * a file, or gathers a recipient address when IsEmail is set. A constructor or LoadContent stores
 * the source, sets the export type and fills the format list for that type. The page-changing
 * handler routes the user through the pages: format, then column parameters (grid and tree list
 * only), then file or e-mail, then a summary. It also enforces the XLS row and column limits and a
 * cap on the total number of cells. On Finish the deferred content handler runs first, then the
 * matching Export method writes the file, restores column visibility and editor export modes,
 * raises DocumentExported and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWizard;
using System.Drawing.Imaging;

namespace Obvetor.ObraTix.GUIFramework
{
    public partial class ExportGridForm : ObvetorForm
    {
        /// <summary>
        /// Selects which source field is used and which format list SetExportFormats offers;
        /// ReportImage and Report both use the report field and differ only in their format lists
        /// and export method.
        /// </summary>
        public enum ExportType
        {
            Grid,
            TreeList,
            Report,
            ReportImage,
            RichEdit
        }

        /// <summary>
        /// Drives every type switch in this class; it is set by the deferred constructor or by the
        /// LoadContent overload that was called last.
        /// </summary>
        private ExportType type;
        /// <summary>
        /// Backing field for IsEmail; it chooses between the e-mail page and the file page and
        /// selects the summary text. Any LoadContent call resets it to false.
        /// </summary>
        private Boolean isEmail;
        private GridControl grid;
        /// <summary>
        /// Columns whose editor export mode SetExportMode changed during the current export;
        /// RevertExportMode walks this list afterwards. SetExportMode replaces the list on each
        /// call.
        /// </summary>
        private List<GridColumn> gridColumns;
        private TreeList tree;
        private RichEditControl richEdit;
        private XtraReport report;
        /// <summary>
        /// Tree-list counterpart of gridColumns, filled by SetExportMode and read by
        /// RevertExportMode.
        /// </summary>
        private List<TreeListColumn> treeColumns;
        /// <summary>
        /// Caller-supplied column names. VisibleColumns shows these columns for the duration of an
        /// export and hides them again afterwards, whatever column option the user picked.
        /// </summary>
        private List<String> hideColumns;
        /// <summary>
        /// Caller-supplied band names for a banded grid view. They are shown during export and
        /// hidden again afterwards, in the same way as hideColumns.
        /// </summary>
        private List<String> hideBands;
        /// <summary>
        /// Hidden columns found by LoadContent that the user could show from the customization
        /// form. They are made visible only when the second column option is chosen. The list stays
        /// null when no such column exists, so every reader checks it for null first.
        /// </summary>
        private List<object> innerHideColumns;
        /// <summary>
        /// Hidden bands of a banded grid view, collected and used in the same way as
        /// innerHideColumns.
        /// </summary>
        private List<object> innerHideBands;
        /// <summary>
        /// When non-null this path takes precedence over the file edit everywhere: in
        /// GetExportFilePath, in the path check on the file page and in the Finish check.
        /// </summary>
        private String fileName;
        /// <summary>
        /// Created only when IsEmail is set to true and cleared when it is set to false;
        /// TextEditReceipentEmail_TextChanged uses its presence to decide whether any address can
        /// enable Next.
        /// </summary>
        private Regex emailRegex;

        /// <summary>
        /// Deferred source loader. It is called with false when leaving the format page while no
        /// source is loaded yet, and with true on Finish just before exporting. It receives this
        /// form, so it can call a LoadContent overload to supply the data.
        /// </summary>
        private Action<ExportGridForm, Boolean> loadContentHandler;

        /// <summary>
        /// Deferred-loading constructor: no source is stored yet, so only the format list for the
        /// given type is filled. The source arrives later through loadContentHandler. The image
        /// flag is kept only for the ReportImage property; the type argument alone decides the
        /// formats.
        /// </summary>
        public ExportGridForm(ExportType exportType, bool image, Action<ExportGridForm, Boolean> loadContentHandler)
        {
            InitializeComponent();

            this.type = exportType;
            this.reportImage = image;
            this.loadContentHandler = loadContentHandler;
            this.SetExportFormats(this.type);
        }

        /// <summary>
        /// Each of these four constructors builds the controls first and then loads the source.
        /// That order matters, because LoadContent writes to the format radio group and to the
        /// wizard's finish text.
        /// </summary>
        public ExportGridForm(GridControl grid)
        {
            InitializeComponent();

            this.LoadContent(grid);
        }

        public ExportGridForm(TreeList tree)
        {
            InitializeComponent();

            this.LoadContent(tree);
        }

        public ExportGridForm(RichEditControl richEdit)
        {
            InitializeComponent();

            this.LoadContent(richEdit);
        }

        public ExportGridForm(XtraReport report, bool image)
        {
            InitializeComponent();

            this.LoadContent(report, image);
        }

        /// <summary>
        /// Raised only after an export returns true, and before the dialog sets DialogResult.OK and
        /// closes.
        /// </summary>
        public event EventHandler DocumentExported;

        public override int FormType
        {
            get { return -11; }
        }

        /// <summary>
        /// Set only by the deferred constructor; the LoadContent overloads record image mode in the
        /// type field instead.
        /// </summary>
        private bool reportImage;
        /// <summary>
        /// Raport jest w formie tyko grafiki.
        /// </summary>
        public bool ReportImage
        {
            get { return this.reportImage; }
        }

        /// <summary>
        /// Column names are looked up by name in the grid's main view or in the tree list's
        /// Columns. Set this before Finish, because the export methods read it at export time.
        /// </summary>
        public List<String> HideColumns
        {
            get { return this.hideColumns; }
            set { this.hideColumns = value; }
        }

        /// <summary>
        /// Band names are looked up in the Bands of a banded grid main view and are used only when
        /// the export type is Grid.
        /// </summary>
        public List<String> HideBands
        {
            get { return this.hideBands; }
            set { this.hideBands = value; }
        }

        public String FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        /// <summary>
        /// Reads and writes the recipient text box directly. Setting it fires that box's
        /// TextChanged handler, which re-validates the address and updates Next on the e-mail page.
        /// </summary>
        public String ReceipentEmail
        {
            get { return this.textEditReceipentEmail.Text; }
            set { this.textEditReceipentEmail.Text = value; }
        }

        /// <summary>
        /// Because every LoadContent call sets this to false, set it after the constructor, or
        /// after any later LoadContent call, for e-mail mode to take effect.
        /// </summary>
        public Boolean IsEmail
        {
            get { return this.isEmail; }
            set
            {
                this.isEmail = value;

                if (this.isEmail)
                {
                    this.wizardControlExport.FinishText = "Wyślij";

                    // The pattern has only lowercase letter ranges and the Regex is built without
                    // IgnoreCase, so uppercase letters in an address are not matched by those
                    // ranges.
                    this.emailRegex = new Regex(@"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?");
                }
                else
                {
                    this.wizardControlExport.FinishText = "Zatwierdź";

                    this.emailRegex = null;
                }
            }
        }

        /// <summary>
        /// True for the tabular formats xls, xlsx, csv and dbf. It indexes Items with
        /// SelectedIndex, so a format must be selected before this is read.
        /// </summary>
        public bool IsRawExportFormat
        {
            get
            {
                return "xls".Equals(this.radioGroupFormat.Properties.Items[radioGroupFormat.SelectedIndex].Value.ToString())
                    || "xlsx".Equals(this.radioGroupFormat.Properties.Items[radioGroupFormat.SelectedIndex].Value.ToString())
                    || "csv".Equals(this.radioGroupFormat.Properties.Items[radioGroupFormat.SelectedIndex].Value.ToString())
                    || "dbf".Equals(this.radioGroupFormat.Properties.Items[radioGroupFormat.SelectedIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Narrower test than IsRawExportFormat: only the two Excel formats. Like that property, it
        /// needs a selected format.
        /// </summary>
        public bool IsRawExportFormatWithColumns
        {
            get
            {
                return "xls".Equals(this.radioGroupFormat.Properties.Items[radioGroupFormat.SelectedIndex].Value.ToString())
                    || "xlsx".Equals(this.radioGroupFormat.Properties.Items[radioGroupFormat.SelectedIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Returns the folder of the chosen file so the surrounding framework can store it.
        /// Path.GetDirectoryName can throw on a malformed path, and any exception is turned into
        /// null.
        /// </summary>
        public override String GetCustomStateObject()
        {
            try { return Path.GetDirectoryName(this.buttonEditFile.Text); }
            catch { return null; }
        }

        /// <summary>
        /// Rebuilds a default target from a stored folder by appending the base name Raport1. For
        /// example "C:\Exports" and "C:\Exports\" both give "C:\Exports\Raport1". GetExportFilePath
        /// adds the extension of the selected format later, because this path has none.
        /// </summary>
        public override void ApplyCustomStateObject(String xml)
        {
            if (!String.IsNullOrEmpty(xml))
                this.buttonEditFile.Text = String.Format(xml.EndsWith("\\") ? "{0}Raport1" : "{0}\\Raport1", xml);
        }

        /// <summary>
        /// Collects everything in the grid that is hidden but could be shown by the user, so that
        /// the all-columns option can reveal it during export. Then the format list is refilled for
        /// a grid.
        /// </summary>
        public void LoadContent(GridControl grid)
        {
            this.IsEmail = false;

            this.grid = grid;
            this.type = ExportType.Grid;

            // Bands are collected only for a banded view. Bands hidden with
            // ShowInCustomizationForm off are left out, so they stay hidden in every export.
            if ((this.grid.MainView is BandedGridView))
            {
                foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand band in (this.grid.MainView as BandedGridView).Bands)
                {
                    if (!band.Visible && band.OptionsBand.ShowInCustomizationForm)
                    {
                        if (this.innerHideBands == null)
                            this.innerHideBands = new List<object>();

                        this.innerHideBands.Add(band);
                    }
                }
            }

            // The main view is treated as a GridView; a BandedGridView derives from GridView, so
            // banded views take this path as well.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in ((this.grid.MainView as GridView)).Columns)
            {
                if (!column.Visible && column.CanShowInCustomizationForm)
                {
                    if (this.innerHideColumns == null)
                        this.innerHideColumns = new List<object>();

                    this.innerHideColumns.Add(column);
                }
            }

            this.SetExportFormats(this.type);
        }

        /// <summary>
        /// Same collection of hidden but customizable columns as for a grid. A tree list has no
        /// bands, so innerHideBands is not touched.
        /// </summary>
        public void LoadContent(TreeList tree)
        {
            this.IsEmail = false;

            this.tree = tree;
            this.type = ExportType.TreeList;

            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in this.tree.Columns)
            {
                if (!column.Visible && column.OptionsColumn.ShowInCustomizationForm)
                {
                    if (this.innerHideColumns == null)
                        this.innerHideColumns = new List<object>();

                    this.innerHideColumns.Add(column);
                }
            }

            this.SetExportFormats(this.type);
        }

        /// <summary>
        /// A rich-edit document has no columns, so only the type and the format list change.
        /// </summary>
        public void LoadContent(RichEditControl richEdit)
        {
            this.IsEmail = false;

            this.richEdit = richEdit;
            this.type = ExportType.RichEdit;

            this.SetExportFormats(this.type);
        }

        /// <summary>
        /// The image flag chooses between two export types that share the report field. It decides
        /// whether image formats or document formats are offered.
        /// </summary>
        public void LoadContent(XtraReport report, bool image)
        {
            this.IsEmail = false;

            this.report = report;

            if (image)
                this.type = ExportType.ReportImage;
            else
                this.type = ExportType.Report;

            this.SetExportFormats(this.type);
        }

        /// <summary>
        /// Replaces the designer's item list. Each item's value is the lowercase extension; it is
        /// the key in the Export switches and in IsDisplayValueMode, and the suffix added by
        /// GetExportFilePath and used in the save dialog filter. Grid and TreeList get the same
        /// eight formats and Report the same list without dbf. RichEdit gets word-processor formats
        /// and ReportImage gets image formats plus html, pdf and mht.
        /// </summary>
        private void SetExportFormats(ExportType exportType)
        {
            this.radioGroupFormat.Properties.Items.Clear();

            switch (exportType)
            {
                case ExportType.Grid:
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("rtf", "RTF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("html", "HTML"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("mht", "MHT"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("pdf", "PDF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("xls", "XLS"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("xlsx", "XLSX"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("csv", "CSV"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("dbf", "DBF"));
                    break;
                case ExportType.TreeList:
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("rtf", "RTF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("html", "HTML"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("mht", "MHT"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("pdf", "PDF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("xls", "XLS"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("xlsx", "XLSX"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("csv", "CSV"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("dbf", "DBF"));
                    break;
                case ExportType.RichEdit:
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("doc", "DOC"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("docx", "DOCX"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("odt", "ODT"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("rtf", "RTF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("html", "HTML"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("mht", "MHT"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("pdf", "PDF"));
                    break;
                case ExportType.Report:
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("rtf", "RTF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("html", "HTML"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("mht", "MHT"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("pdf", "PDF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("xls", "XLS"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("xlsx", "XLSX"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("csv", "CSV"));
                    break;
                case ExportType.ReportImage:
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("bmp", "BMP"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("jpeg", "JPEG"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("png", "PNG"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("wmf", "WMF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("html", "HTML"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("pdf", "PDF"));
                    this.radioGroupFormat.Properties.Items.Add(new RadioGroupItem("mht", "MHT"));
                    break;
            }
        }

        /// <summary>
        /// Returns null when the path is usable and otherwise a message for the user. The folder
        /// check comes first: "C:\missing\a.pdf" gives the missing-folder message even if the name
        /// is fine. Any exception, such as a malformed path rejected by FileInfo or a path with no
        /// parent folder, gives the generic invalid-name message.
        /// </summary>
        private String CheckFilePath(String filePath)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(filePath);

                if (!fileInfo.Directory.Exists)
                    return "Wybrany katalog nie istnieje";

                // Only the file name part is scanned here; characters in the folder part are left
                // to the FileInfo constructor and the folder existence check.
                char[] invalidFileChars = Path.GetInvalidFileNameChars();
                String name = fileInfo.Name;
                for (int i = 0; i < invalidFileChars.Length; i++)
                {
                    if (name.IndexOf(invalidFileChars[i]) >= 0)
                        return "Podana nazwa pliku zawiera niedozwolone znaki";
                }
            }
            catch
            {
                return "Podana nazwa pliku jest nieprawidłowa";
            }

            return null;
        }

        /// <summary>
        /// Works in three nested stages. First, caller-hidden columns and bands, and with the
        /// all-columns option the customizable hidden ones, are shown under one
        /// BeginUpdate/EndUpdate. The outer try/finally hides them again even if the export throws.
        /// The inner try/finally restores editor export modes. Any exception reaches the catch, is
        /// shown to the user and makes the method return false, so Finish keeps the wizard open.
        /// </summary>
        private Boolean ExportGrid()
        {
            try
            {
                this.grid.BeginUpdate();

                if (this.hideColumns != null)
                {
                    this.VisibleColumns(this.hideColumns, true);
                }
                if (this.hideBands != null)
                {
                    this.VisibleBands(this.hideBands, true);
                }

                // Index 1 is the second column option in the designer; only that option reveals
                // the collected hidden columns and bands.
                if (this.radioGroupColumns.SelectedIndex == 1)
                {
                    if (this.innerHideColumns != null)
                    {
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.innerHideColumns)
                            column.Visible = true;
                    }

                    if (this.grid.MainView is DevExpress.XtraGrid.Views.BandedGrid.BandedGridView && this.innerHideBands != null)
                    {
                        foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand band in this.innerHideBands)
                            band.Visible = true;
                    }
                }

                this.grid.EndUpdate();

                // Everything from here on runs after the columns have been made visible, so this
                // finally must hide them again on every path.
                try
                {
                String filePath = this.GetExportFilePath();

                // Document-like formats (pdf, rtf, html, mht) switch editors that export Value to
                // DisplayText. Tabular formats switch editors set to DisplayText to Value. For
                // example, a pdf export turns a Value-mode editor into DisplayText, and the
                // finally block sets it back to Value.
                if (this.IsDisplayValueMode())
                {
                    this.SetExportMode(ExportMode.Value, ExportMode.DisplayText);
                }
                else
                {
                    this.SetExportMode(ExportMode.DisplayText, ExportMode.Value);
                }

                try
                {
                // The format key is the value of the selected radio item as set by
                // SetExportFormats, so an unknown key writes nothing and the method still returns
                // true.
                switch (this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString())
                {
                    case "csv":
                        // The separator comes from the combo box on the format page, which is
                        // visible only while csv is selected.
                        TextExportOptions csvOptions = new TextExportOptions(this.GetSelectedSeparator());
                        this.grid.ExportToText(filePath, csvOptions);
                        break;
                    case "pdf":
                        this.grid.ExportToPdf(filePath);
                        break;
                    case "rtf":
                        this.grid.ExportToRtf(filePath);
                        break;
                    case "html":
                        HtmlExportOptions htmlOptions = new HtmlExportOptions();
                        htmlOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.grid.ExportToHtml(filePath, htmlOptions);
                        break;
                    case "xls":
                        // Cell values are exported as text, and vertical grid lines in the sheet
                        // follow the view's print setting; true is the fallback when there is no
                        // main view.
                        XlsExportOptions xlsOptions = new XlsExportOptions(TextExportMode.Text);
                        xlsOptions.ExportMode = XlsExportMode.SingleFile;

                        GridView view = (GridView)this.grid.MainView;
                        if (view != null)
                            xlsOptions.ShowGridLines = view.OptionsPrint.PrintVertLines;
                        else
                            xlsOptions.ShowGridLines = true;

                        this.grid.ExportToXls(filePath, xlsOptions);
                        break;
                    case "xlsx":
                        XlsxExportOptions xlsxOptions = new XlsxExportOptions(TextExportMode.Text);
                        xlsxOptions.ExportMode = XlsxExportMode.SingleFile;

                        GridView view2 = (GridView)this.grid.MainView;
                        if (view2 != null)
                            xlsxOptions.ShowGridLines = view2.OptionsPrint.PrintVertLines;
                        else
                            xlsxOptions.ShowGridLines = true;

                        this.grid.ExportToXlsx(filePath, xlsxOptions);
                        break;
                    case "mht":
                        MhtExportOptions mhtOptions = new MhtExportOptions();
                        mhtOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.grid.ExportToMht(filePath, mhtOptions);
                        break;
                    case "dbf":
                        // The dbf format is written by a separate exporter class instead of a grid
                        // export method.
                        ExportGridToDbf exporter = new ExportGridToDbf();
                        exporter.Export(this.grid, filePath);
                        break;
                }
                }
                finally
                {
                // Passes the mode that SetExportMode searched for, so every recorded column,
                // including those forced to DisplayText by their tag, is set to that mode.
                if (this.IsDisplayValueMode())
                {
                    this.RevertExportMode(ExportMode.Value);
                }
                else
                {
                    this.RevertExportMode(ExportMode.DisplayText);
                }
                }
                }
                finally
                {
                // Mirrors the first stage in reverse: the revealed hidden columns and bands are
                // hidden first, then the caller's named columns and bands.
                this.grid.BeginUpdate();

                // spowrotem chowamy wszystkie kolumny jak byly schowane
                if (this.radioGroupColumns.SelectedIndex == 1)
                {
                    if (this.innerHideColumns != null)
                    {
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.innerHideColumns)
                            column.Visible = false;
                    }

                    if (this.grid.MainView is DevExpress.XtraGrid.Views.BandedGrid.BandedGridView && this.innerHideBands != null)
                    {
                        foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand band in this.innerHideBands)
                            band.Visible = false;
                    }
                }
                if (this.hideColumns != null)
                {
                    this.VisibleColumns(this.hideColumns, false);
                }
                if (this.hideBands != null)
                {
                    this.VisibleBands(this.hideBands, false);
                }

                this.grid.EndUpdate();
                }

                // Reached only when nothing threw, including the restore steps in the finally
                // blocks.
                return true;
            }
            catch (Exception exception)
            {
                // The message box shows only the exception message, and false tells
                // WizardControlExport_FinishClick to cancel the finish.
                XtraMessageBox.Show("Wystąpił błąd podczas eksprotu danych:\n" + exception.Message, "Eksport danych");

                return false;
            }
        }

        /// <summary>
        /// Same structure as ExportGrid without bands: caller columns and, with the all-columns
        /// option, customizable hidden columns are shown, exported and then hidden again inside
        /// nested finally blocks.
        /// </summary>
        private Boolean ExportTreeList()
        {
            try
            {
                this.tree.BeginUpdate();

                if (this.hideColumns != null)
                    this.VisibleColumns(this.hideColumns, true);

                if (this.radioGroupColumns.SelectedIndex == 1)
                {
                    if (this.innerHideColumns != null)
                    {
                        foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in this.innerHideColumns)
                            column.Visible = true;
                    }
                }

                this.tree.EndUpdate();

                try
                {
                String filePath = this.GetExportFilePath();

                if (this.IsDisplayValueMode())
                {
                    this.SetExportMode(ExportMode.Value, ExportMode.DisplayText);
                }
                else
                {
                    this.SetExportMode(ExportMode.DisplayText, ExportMode.Value);
                }

                try
                {
                switch (this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString())
                {
                    case "csv":
                        TextExportOptions csvOptions = new TextExportOptions(this.GetSelectedSeparator());
                        this.tree.ExportToText(filePath, csvOptions);
                        break;
                    case "pdf":
                        this.tree.ExportToPdf(filePath);
                        break;
                    case "rtf":
                        this.tree.ExportToRtf(filePath);
                        break;
                    case "html":
                        HtmlExportOptions htmlOptions = new HtmlExportOptions();
                        htmlOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.tree.ExportToHtml(filePath, htmlOptions);
                        break;
                    case "xls":
                        // Unlike the xlsx branch and the grid's xls branch, no ExportMode is
                        // assigned here, so the XlsExportOptions default applies; grid lines
                        // follow the tree's print setting.
                        XlsExportOptions xlsOptions = new XlsExportOptions(TextExportMode.Text);
                        xlsOptions.ShowGridLines = this.tree.OptionsPrint.PrintVertLines;
                        this.tree.ExportToXls(filePath, xlsOptions);
                        break;
                    case "xlsx":
                        XlsxExportOptions xlsxOptions = new XlsxExportOptions(TextExportMode.Text);
                        xlsxOptions.ExportMode = XlsxExportMode.SingleFile;
                        xlsxOptions.ShowGridLines = this.tree.OptionsPrint.PrintVertLines;
                        this.tree.ExportToXlsx(filePath, xlsxOptions);
                        break;
                    case "mht":
                        MhtExportOptions mhtOptions = new MhtExportOptions();
                        mhtOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.tree.ExportToMht(filePath, mhtOptions);
                        break;
                    case "dbf":
                        ExportTreeListToDbf exporter = new ExportTreeListToDbf();
                        exporter.Export(this.tree, filePath);
                        break;
                }
                }
                finally
                {
                if (this.IsDisplayValueMode())
                {
                    this.RevertExportMode(ExportMode.Value);
                }
                else
                {
                    this.RevertExportMode(ExportMode.DisplayText);
                }
                }
                }
                finally
                {
                this.tree.BeginUpdate();
                // spowrotem chowamy wszystkie kolumny jak byly schowane
                if (this.radioGroupColumns.SelectedIndex == 1)
                {
                    if (this.innerHideColumns != null)
                    {
                        foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in this.innerHideColumns)
                            column.Visible = false;
                    }
                }
                if (this.hideColumns != null)
                    this.VisibleColumns(this.hideColumns, false);

                this.tree.EndUpdate();
                }

                return true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show("Wystąpił błąd podczas eksprotu danych:\n" + exception.Message, "Eksport danych");

                return false;
            }
        }

        /// <summary>
        /// A non-null fileName wins over the file edit. The extension of the selected format is
        /// appended only when the path has none: "C:\Exports\Raport1" with pdf selected becomes
        /// "C:\Exports\Raport1.pdf", while "C:\Exports\data.txt" stays unchanged whatever format is
        /// chosen.
        /// </summary>
        private string GetExportFilePath()
        {
            string filePath = (this.fileName == null) ? this.buttonEditFile.EditValue.ToString() : this.fileName;

            if (!Path.HasExtension(filePath))
                filePath += String.Format(".{0}", this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString());

            return filePath;
        }

        /// <summary>
        /// SetExportMode and RevertExportMode act only for the Grid and TreeList types, so for a
        /// rich-edit document they change nothing. IsDisplayValueMode returns false for doc, docx
        /// and odt.
        /// </summary>
        private Boolean ExportRichEdit()
        {
            try
            {
                String filePath = this.GetExportFilePath();

                if (this.IsDisplayValueMode())
                {
                    this.SetExportMode(ExportMode.Value, ExportMode.DisplayText);
                }
                else
                {
                    this.SetExportMode(ExportMode.DisplayText, ExportMode.Value);
                }

                switch (this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString())
                {
                    case "pdf":
                        this.richEdit.ExportToPdf(filePath);
                        break;
                    case "doc":
                        // The rich-edit formats map onto DocumentFormat values: docx is OpenXml
                        // and odt is OpenDocument. Only pdf goes through a separate export call.
                        this.richEdit.SaveDocument(filePath, DocumentFormat.Doc);
                        break;
                    case "docx":
                        this.richEdit.SaveDocument(filePath, DocumentFormat.OpenXml);
                        break;
                    case "odt":
                        this.richEdit.SaveDocument(filePath, DocumentFormat.OpenDocument);
                        break;
                    case "rtf":
                        this.richEdit.SaveDocument(filePath, DocumentFormat.Rtf);
                        break;
                    case "html":
                        this.richEdit.SaveDocument(filePath, DocumentFormat.Html);
                        break;
                    case "mht":
                        this.richEdit.SaveDocument(filePath, DocumentFormat.Mht);
                    break;
                }

                if (this.IsDisplayValueMode())
                {
                    this.RevertExportMode(ExportMode.Value);
                }
                else
                {
                    this.RevertExportMode(ExportMode.DisplayText);
                }

                return true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show("Wystąpił błąd podczas eksportu danych:\n" + exception.Message, "Eksport danych");

                return false;
            }
        }

        /// <summary>
        /// Exports the whole report with the chosen format's options. As in ExportRichEdit, the
        /// export-mode calls do nothing for this type, and any exception is shown and turned into a
        /// false result.
        /// </summary>
        private Boolean ExportReport()
        {
            try
            {
                String filePath = this.GetExportFilePath();

                if (this.IsDisplayValueMode())
                {
                    this.SetExportMode(ExportMode.Value, ExportMode.DisplayText);
                }
                else
                {
                    this.SetExportMode(ExportMode.DisplayText, ExportMode.Value);
                }

                switch (this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString())
                {
                    // The csv separator is read here from the format page's combo box, just as for
                    // grids and tree lists.
                    case "csv":
                        TextExportOptions csvOptions = new TextExportOptions(this.GetSelectedSeparator());
                        this.report.ExportToText(filePath, csvOptions);
                        break;
                    case "pdf":
                        this.report.ExportToPdf(filePath);
                        break;
                    case "rtf":
                        this.report.ExportToRtf(filePath);
                        break;
                    case "html":
                        HtmlExportOptions htmlOptions = new HtmlExportOptions();
                        htmlOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.report.ExportToHtml(filePath, htmlOptions);
                        break;
                    case "xls":
                        XlsExportOptions xlsOptions = new XlsExportOptions(TextExportMode.Text);
                        xlsOptions.ExportMode = XlsExportMode.SingleFile;
                        this.report.ExportToXls(filePath, xlsOptions);
                        break;
                    case "xlsx":
                        XlsxExportOptions xlsxOptions = new XlsxExportOptions(TextExportMode.Text);
                        xlsxOptions.ExportMode = XlsxExportMode.SingleFile;
                        this.report.ExportToXlsx(filePath, xlsxOptions);
                        break;
                    case "mht":
                        MhtExportOptions mhtOptions = new MhtExportOptions();
                        mhtOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.report.ExportToMht(filePath, mhtOptions);
                        break;
                    case "dbf":
                        break;
                }

                if (this.IsDisplayValueMode())
                {
                    this.RevertExportMode(ExportMode.Value);
                }
                else
                {
                    this.RevertExportMode(ExportMode.DisplayText);
                }

                return true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show("Wystąpił błąd podczas eksportu danych:\n" + exception.Message, "Eksport danych");

                return false;
            }
        }

        /// <summary>
        /// Image formats wrap the System.Drawing ImageFormat in ImageExportOptions; html, mht and
        /// pdf use the same calls as ExportReport. The export-mode calls do nothing for this type.
        /// </summary>
        private Boolean ExportReportImage()
        {
            try
            {
                String filePath = this.GetExportFilePath();

                if (this.IsDisplayValueMode())
                {
                    this.SetExportMode(ExportMode.Value, ExportMode.DisplayText);
                }
                else
                {
                    this.SetExportMode(ExportMode.DisplayText, ExportMode.Value);
                }

                switch (this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString())
                {
                    case "bmp":
                        ImageExportOptions options0 = new ImageExportOptions(ImageFormat.Bmp);
                        this.report.ExportToImage(filePath, options0);
                        break;
                    case "jpeg":
                        ImageExportOptions options1 = new ImageExportOptions(ImageFormat.Jpeg);
                        this.report.ExportToImage(filePath, options1);
                        break;
                    case "png":
                        ImageExportOptions options2 = new ImageExportOptions(ImageFormat.Png);
                        this.report.ExportToImage(filePath, options2);
                        break;
                    case "wmf":
                        ImageExportOptions options3 = new ImageExportOptions(ImageFormat.Wmf);
                        this.report.ExportToImage(filePath, options3);
                        break;
                    case "html":
                        HtmlExportOptions htmlOptions = new HtmlExportOptions();
                        htmlOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.report.ExportToHtml(filePath, htmlOptions);
                        break;
                    case "mht":
                        MhtExportOptions mhtOptions = new MhtExportOptions();
                        mhtOptions.ExportMode = HtmlExportMode.SingleFile;
                        this.report.ExportToMht(filePath, mhtOptions);
                        break;
                    case "pdf":
                        this.report.ExportToPdf(filePath);
                        break;
                }

                if (this.IsDisplayValueMode())
                {
                    this.RevertExportMode(ExportMode.Value);
                }
                else
                {
                    this.RevertExportMode(ExportMode.DisplayText);
                }

                return true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show("Wystąpił błąd podczas eksportu danych:\n" + exception.Message, "Eksport danych");

                return false;
            }
        }

        private void SimpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        /// <summary>
        /// Next on the format page is enabled as soon as a format is selected. The first selection
        /// enables the file edit. Every later change clears the path, so an extension chosen for
        /// the previous format is not kept. If the file edit is still disabled and nothing is
        /// selected, it is left as is.
        /// </summary>
        private void RadioGroupFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.wpChooseFormat.AllowNext = this.radioGroupFormat.SelectedIndex >= 0;
 
            if (!this.buttonEditFile.Enabled && this.radioGroupFormat.SelectedIndex >= 0)
            {
                this.buttonEditFile.Enabled = true;
            }
            else if (this.buttonEditFile.Enabled)
            {
                this.buttonEditFile.EditValue = String.Empty;
            }

            // The csv separator controls are shown only for csv, the one format whose export reads
            // GetSelectedSeparator.
            if ((this.radioGroupFormat.EditValue as String).Equals("csv"))
            {
                this.labelControlSeparator.Visible = true;
                this.comboBoxEditSeparator.Visible = true;
            }
            else
            {
                this.labelControlSeparator.Visible = false;
                this.comboBoxEditSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Looks up each name in the grid main view's or the tree's Columns and sets its
        /// visibility; other export types are ignored. Any exception stops the loop at that name
        /// and is shown in a message box, so the names after it keep their previous visibility.
        /// </summary>
        private void VisibleColumns(List<String> columns, Boolean visible)
        {
            try
            {
                if (this.type == ExportType.Grid)
                {
                    GridView view = (this.grid.MainView as GridView);

                    foreach (String name in columns)
                    {
                        view.Columns[name].Visible = visible;
                    }
                }
                else if (this.type == ExportType.TreeList)
                {
                    foreach (String name in columns)
                    {
                        this.tree.Columns[name].Visible = visible;
                    }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.ToString(), "VisibleBands");
            }
        }

        /// <summary>
        /// Used only for grids. The main view is cast with as, so a non-banded view yields null and
        /// the first band name throws into the catch. As in VisibleColumns, the loop stops at the
        /// first failing name.
        /// </summary>
        private void VisibleBands(List<String> bands, Boolean visible)
        {
            try
            {
                if (this.type == ExportType.Grid)
                {
                    BandedGridView view = (this.grid.MainView as BandedGridView);

                    foreach (String caption in bands)
                    {
                        view.Bands[caption].Visible = visible;
                    }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.ToString(), "VisibleBands");
            }
        }

        /// <summary>
        /// Maps the two labelled combo entries to control characters: "Tabulator" gives "\t" and
        /// "Nowa linia" gives "\r\n". The comma and semicolon entries are returned unchanged.
        /// </summary>
        private String GetSelectedSeparator()
        {
            if ((this.comboBoxEditSeparator.EditValue as String) == "Nowa linia")
                return "\r\n";
            else if ((this.comboBoxEditSeparator.EditValue as String) == "Tabulator")
                return "\t";

            return this.comboBoxEditSeparator.EditValue.ToString();
        }

        private void BackgroundLoadData(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            String message = (String)e.Argument;
        }

        /// <summary>
        /// Rebuilds the list of changed columns on each call and considers only columns with a
        /// repository editor. A column tagged ForceDisplayText is set to DisplayText whatever the
        /// format. Any other column is switched only when its editor currently uses
        /// exportModeSearch. For example, with csv a DisplayText editor becomes Value and is
        /// recorded, while a Value editor is left alone and not recorded.
        /// </summary>
        private void SetExportMode(ExportMode exportModeSearch, ExportMode exportMode)
        {
            if (this.type == ExportType.Grid)
            {
                GridView view = (this.grid.MainView as GridView);

                this.gridColumns = new List<GridColumn>();

                foreach (GridColumn column in view.Columns)
                {
                    if (column.ColumnEdit != null)
                    {
                        // dzięki temu przypisaniu ustawiamy na displaytext te kolumny ktorych nie chcemy z uwagi na ich specyfike exportowac jako smarttag, 
                        // np slownik - spacje, min/max wartosci itp, 
						// zeby działało należy ustawić na kolumnie obliczeniowayej tag na `ForceDisplayText'!!
                        if ("ForceDisplayText".Equals(column.Tag))
                        {
                            column.ColumnEdit.ExportMode = ExportMode.DisplayText;
                            this.gridColumns.Add(column);
                        }
                        else if (column.ColumnEdit.ExportMode == exportModeSearch)
                        {
                            column.ColumnEdit.ExportMode = exportMode;
                            this.gridColumns.Add(column);
                        }
                    }
                }
            }
            else if (this.type == ExportType.TreeList)
            {
                // Tree-list branch with the same rules; for other export types neither list is
                // touched.
                this.treeColumns = new List<TreeListColumn>();

                foreach (TreeListColumn column in this.tree.Columns)
                {
                    if (column.ColumnEdit != null)
                    {
                        if ("ForceDisplayText".Equals(column.Tag))
                        {
                            column.ColumnEdit.ExportMode = ExportMode.DisplayText;
                            this.treeColumns.Add(column);
                        }
                        else if (column.ColumnEdit.ExportMode == exportModeSearch)
                        {
                            column.ColumnEdit.ExportMode = exportMode;
                            this.treeColumns.Add(column);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets every column recorded by the last SetExportMode to the given mode. It returns early
        /// when nothing was recorded, and it does nothing for export types other than Grid and
        /// TreeList.
        /// </summary>
        private void RevertExportMode(ExportMode exportMode)
        {
            if (this.type == ExportType.Grid)
            {
                if (this.gridColumns == null || this.gridColumns.Count == 0)
                    return;

                foreach (GridColumn column in this.gridColumns)
                {
                    column.ColumnEdit.ExportMode = exportMode;
                }
            }
            else if (this.type == ExportType.TreeList)
            {
                if (this.treeColumns == null || this.treeColumns.Count == 0)
                    return;

                foreach (TreeListColumn column in this.treeColumns)
                {
                    column.ColumnEdit.ExportMode = exportMode;
                }
            }
        }

        /// <summary>
        /// Decides the direction of SetExportMode: true for the document formats pdf, rtf, html and
        /// mht, false for the tabular formats. Keys not listed, such as doc or png, also give
        /// false.
        /// </summary>
        private Boolean IsDisplayValueMode()
        {
            switch (this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString())
            {
                case "csv":
                    return false;
                case "pdf":
                    return true;
                case "rtf":
                    return true;
                case "html":
                    return true;
                case "xls":
                    return false;
                case "xlsx":
                    return false;
                case "mht":
                    return true;
                case "dbf":
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Builds the dialog from the selected format, for example the filter "PDF(*.pdf)|*.pdf"
        /// with the default extension pdf. Overwrite prompting is off because the page-changing
        /// handler asks about an existing file when leaving the file page. Next is enabled only
        /// when the user confirms a name.
        /// </summary>
        private void ButtonEditFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.ValidateNames = true;
            saveFileDialog.OverwritePrompt = false;
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value as String;
            saveFileDialog.Filter = this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Description + "(*." + this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value + ")|*." + this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value;

            DialogResult result = saveFileDialog.ShowDialog(this);

            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                this.wpChooseFile.AllowNext = true;
                // Setting Text fires ButtonEditFile_TextChanged, which repeats the AllowNext
                // decision while the file page is shown.
                this.buttonEditFile.Text = saveFileDialog.FileName;
            }
            else
            {
                this.wpChooseFile.AllowNext = false;
            }
        }

        /// <summary>
        /// Edits made while another page is shown, such as the reset in
        /// RadioGroupFormat_SelectedIndexChanged or ApplyCustomStateObject, are ignored here.
        /// SelectedPageChanging recomputes Next whenever it enters the file page.
        /// </summary>
        private void ButtonEditFile_TextChanged(object sender, EventArgs e)
        {
            if (this.isEmail || this.wizardControlExport.SelectedPage != this.wpChooseFile)
                return;

            if (!String.IsNullOrEmpty(this.buttonEditFile.Text))
            {
                this.wpChooseFile.AllowNext = true;
            }
            else
            {
                this.wpChooseFile.AllowNext = false;
            }
        }

        /// <summary>
        /// The wizard's cancel button closes the whole dialog with a Cancel result.
        /// </summary>
        private void WizardControlExport_CancelClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// Runs only when a target exists, either fileName or a non-empty file edit; the e-mail
        /// path passes through the same check. The content handler is called with true before
        /// exporting. A failed export sets e.Cancel, which keeps the wizard open on the summary
        /// page; a successful one raises DocumentExported and closes the dialog with OK.
        /// </summary>
        private void WizardControlExport_FinishClick(object sender, CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // EditValue is converted with ToString, so this check needs the file edit to hold a
            // value.
            if (this.fileName != null || !String.IsNullOrEmpty((this.buttonEditFile.EditValue).ToString()))
            {
                if (this.loadContentHandler != null)
                {
                    this.loadContentHandler.Invoke(this, true);
                }

                if (this.type == ExportType.Grid)
                {
                    e.Cancel = !this.ExportGrid();
                }
                else if (this.type == ExportType.TreeList)
                {
                    e.Cancel = !this.ExportTreeList();
                }
                else if (this.type == ExportType.RichEdit)
                {
                    e.Cancel = !this.ExportRichEdit();
                }
                else if (this.type == ExportType.Report)
                {
                    e.Cancel = !this.ExportReport();
                }
                else if (this.type == ExportType.ReportImage)
                {
                    e.Cancel  =!this.ExportReportImage();
                }

                this.Cursor = Cursors.Default;

                // Subscribers are notified while the form is still open, before DialogResult is
                // set and Close is called.
                if (!e.Cancel && this.DocumentExported != null)
                {
                    this.DocumentExported(this, EventArgs.Empty);
                }

                if (!e.Cancel)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Routes the pages and validates each step. Forward moves go from format to params or to
        /// file/email, then on to the summary. Reports and rich-edit documents skip the params
        /// page. Backward moves follow the same routing in reverse, so the page order set in the
        /// designer is not used for these transitions.
        /// </summary>
        private void WizardControlExport_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.Direction == Direction.Forward)
            {
                if (e.PrevPage == this.wpChooseFormat)
                {
                    // When no source is loaded yet (the deferred constructor), the handler gets a
                    // chance to call LoadContent. If it still supplies nothing, the dialog closes
                    // with Cancel.
                    if (this.tree == null && this.grid == null && this.report == null && this.richEdit == null)
                    {
                        if (this.loadContentHandler != null)
                        {
                            this.loadContentHandler.Invoke(this, false);
                        }

                        if (this.tree == null && this.grid == null && this.report == null && this.richEdit == null)
                        {
                            this.Close();
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }

                    // These types have no column options, so the params page is skipped; Next on
                    // the file page is recomputed because its TextChanged handler ignores edits
                    // made while other pages are shown.
                    if (this.type == ExportType.Report || this.type == ExportType.ReportImage || this.type == ExportType.RichEdit)
                    {
                        e.Page = (this.isEmail) ? this.wpChooseEmail : this.wpChooseFile;

                        this.wpChooseFile.AllowNext = !String.IsNullOrEmpty(this.buttonEditFile.Text);
                    }
                    else if (this.radioGroupFormat.SelectedIndex >= 0 && this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex] != null && this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value != null && "xls".Equals(this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString()) && (this.tree != null && this.tree.AllNodesCount > 65535 || this.grid != null && this.grid.MainView != null && this.grid.MainView.RowCount > 65535))
                    {
                        XtraMessageBox.Show("Eksport do formatu XLS nie jest możliwy.\nIlość wierszy przekracza maksymalną ilość dla formatu XLS (65535).", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        e.Page = this.wpChooseFormat;
                    }
                    else
                    {
                        e.Page = this.wpChooseParams;
                    }
                }
                else if (e.PrevPage == this.wpChooseParams)
                {
                    if (this.isEmail)
                    {
                        e.Page = this.wpChooseEmail;
                    }
                    else
                    {
                        // The row count comes from the tree's AllNodesCount, else from the grid
                        // main view's RowCount, else 0. The column count comes from the tree, else
                        // from a GridView main view, else 0.
                        int nodes = (this.tree == null) ? ((this.grid == null || this.grid.MainView == null) ? 0 : this.grid.MainView.RowCount) : this.tree.AllNodesCount;
                        int cols = (this.tree == null) ? ((this.grid == null || this.grid.MainView == null || !(this.grid.MainView is GridView)) ? 0 : (this.grid.MainView as GridView).Columns.Count) : this.tree.Columns.Count;
                        
                        // Customizable hidden columns are subtracted whatever column option was
                        // chosen: 300 columns with 50 such hidden ones count as 250 and pass the
                        // XLS limit of 255.
                        if (cols - (this.innerHideColumns != null ? this.innerHideColumns.Count : 0) > 255 && this.radioGroupFormat.SelectedIndex >= 0 && this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex] != null && this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value != null && "xls".Equals(this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString()))
                        {
                            XtraMessageBox.Show("Eksport do formatu XLS nie jest możliwy.\nIlość kolumn przekracza maksymalną ilość dla formatu XLS (255).", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            e.Page = this.wpChooseFormat;
                        }
                        else if (nodes * (cols - (this.innerHideColumns != null ? this.innerHideColumns.Count : 0)) > 1000000)
                        {
                            XtraMessageBox.Show("Zbyt duża ilość danych do eksportu (maksymalnie 1 000 000 komórek).\nEksport zostanie anulowany.", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            this.Close();
                        }
                        else
                        {
                            e.Page = this.wpChooseFile;

                            this.wpChooseFile.AllowNext = !String.IsNullOrEmpty(this.buttonEditFile.Text);
                        }
                    }
                }
                else if (e.PrevPage == this.wpChooseFile)
                {
                    // The path is checked before the overwrite question, and fileName again takes
                    // precedence over the file edit.
                    String message = null;

                    if (this.fileName != null)
                    {
                        message = this.CheckFilePath(this.fileName);
                    }
                    else
                    {
                        message = this.CheckFilePath(this.buttonEditFile.EditValue.ToString());
                    }

                    if (!String.IsNullOrEmpty(message))
                    {
                        this.Cursor = Cursors.Default;

                        XtraMessageBox.Show(message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        e.Cancel = true;
                    }
                    else if (File.Exists(this.GetExportFilePath()))
                    {
                        if (XtraMessageBox.Show("Czy chcesz zastąpić istniejący plik?", "Wybrany plik już istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            e.Page = this.wpCompleted;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Page = this.wpCompleted;
                    }
                }

                // Rebuilds the summary each time the summary page is entered, replacing the
                // designer's FinishText template. It shows the format key, the column option for
                // grids and tree lists, and then either the recipient or the full export path.
                if (e.Page == this.wpCompleted)
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendLine(String.Format("Wybrany format: {0}", this.radioGroupFormat.Properties.Items[this.radioGroupFormat.SelectedIndex].Value.ToString()));
                    message.AppendLine();

                    if (this.type == ExportType.Grid || this.type == ExportType.TreeList)
                    {
                        message.AppendLine("Parametry:");
                        message.AppendLine(this.radioGroupColumns.Properties.Items[this.radioGroupColumns.SelectedIndex].Value.ToString());
                        message.AppendLine();
                    }

                    if (this.isEmail)
                    {
                        message.AppendLine("Adres e-mail odbiorcy:");
                        message.Append(this.ReceipentEmail);
                    }
                    else
                    {
                        message.AppendLine("Eksport do pliku:");
                        message.Append(this.GetExportFilePath());
                    }

                    this.wpCompleted.FinishText = message.ToString();
                }

                return;
            }
            else
            {
                // Going back from the summary returns to the e-mail or file page. Going back from
                // either of those returns to the format page for types without column options and
                // to the params page otherwise.
                if (e.PrevPage == this.wpCompleted)
                {
                    e.Page = this.isEmail ? this.wpChooseEmail : this.wpChooseFile;
                }
                else if (e.PrevPage == this.wpChooseEmail || e.PrevPage == this.wpChooseFile)
                {
                    e.Page = (this.type == ExportType.Report || this.type == ExportType.ReportImage || this.type == ExportType.RichEdit) ? this.wpChooseFormat : this.wpChooseParams;

                    return;
                }
            }
        }

        /// <summary>
        /// Next on the e-mail page is enabled only while the text matches emailRegex; outside
        /// e-mail mode the regex is null and Next stays disabled.
        /// </summary>
        private void TextEditReceipentEmail_TextChanged(object sender, EventArgs e)
        {
            if (this.emailRegex != null)
            {
                bool match = this.emailRegex.IsMatch(this.ReceipentEmail);

                this.wpChooseEmail.AllowNext = match;
            }
            else
            {
                this.wpChooseEmail.AllowNext = false;
            }
        }
    }
}
