/*
 * Builds an A4 report layout with a header (address, date, two titles), a footer (comments and
 * author) and a bottom margin (application line, page counter), then moves those pieces once a
 * document has been generated. LoadData fills the label texts from a description structure. The
 * constructor hooks the printing system: margin changes made in page setup are copied back into
 * the report's Margins, and a finished page build copies paper kind, name and orientation into the
 * report and regenerates the document. After each print pass, PlaceElements finds the generated
 * bricks of the tagged controls and widens or right-aligns them against the usable page width that
 * GetPageRightmost returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace Obvetor.ObraTix.PrintingFramework
{
    /// <summary>
    /// Docelowe szablony raportów powinny dziedziczyć po klasie ReportTemplate.
    /// </summary>
    public class ReportTemplate : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Flaga, która jest ustawiona w metodzie PrintingSystem_AfterBuildPages.
        /// </summary>
        private bool bulidingDocument = false;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
 
        #region Components
 
        /// <summary>
        /// Protected so derived templates can reach the controls; PlaceElements matches generated
        /// bricks to these exact instances by reference.
        /// </summary>
        protected DevExpress.XtraReports.UI.XRLabel xrLabelTitle1;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelDate;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelTitle2;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelAddress;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelCreatorHeader;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelCreator;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelCommentsHeader;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelCommentsContent;
        protected DevExpress.XtraReports.UI.DetailBand Detail;
        protected DevExpress.XtraReports.UI.XRPageInfo xrPageInfoCount;
        protected DevExpress.XtraReports.UI.XRLabel xrLabelApplication;
        protected DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        protected DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        protected DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        protected DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        protected DevExpress.XtraReports.UI.XRLine xrLineApplication;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
 
        #endregion

        #region Constructors
 
        public ReportTemplate()
        {
            // Runs first so the controls exist before any handler that reads them can fire.
            InitializeComponent();

            // Margin edits made in the page setup dialog flow back into the report's own Margins
            // through this handler.
            PrintingSystem.AfterMarginsChange += new MarginsChangeEventHandler(PrintingSystem_AfterMarginsChange);
            // Fires after pages are built; the handler calls CreateDocument itself, which is why
            // it carries a reentrancy flag.
            PrintingSystem.AfterBuildPages += new EventHandler(PrintingSystem_AfterBuildPages);
            // Each time the report document is produced, the brick layout is corrected against the
            // current page width.
            AfterPrint += new EventHandler(ReportTemplate_AfterPrint);
        }

        #endregion
        /// <summary>
        /// Umieszcza w raporcie dane przekazane do poniższej metody poprzez strukturę.
        /// </summary>
        /// <param name="desc">Struktura zawierająca informację do umieszczenia</param>
        public void LoadData(GUIFramework.ObvetorPageSetup.Description desc)
        {
            xrLabelAddress.Text = desc.Address;
            xrLabelDate.Text = desc.CityDate;
            xrLabelTitle1.Text = desc.Title1;
            // A non-empty title gets a trailing newline when InsertFreespace is set; the label is
            // multiline, so this adds a blank line below the text. An empty title gets no newline,
            // so it adds no height.
            if (!String.IsNullOrEmpty(desc.Title1) && desc.InsertFreespace) xrLabelTitle1.Text += '\n';
            xrLabelTitle2.Text = desc.Title2;
            if (!String.IsNullOrEmpty(desc.Title2) && desc.InsertFreespace) xrLabelTitle2.Text += '\n';
            // When comments are hidden, both labels get empty text instead of keeping whatever
            // they held before.
            if (desc.CommentsVisible)
            {
                xrLabelCommentsHeader.Text = desc.CommentHeader;
                if (!String.IsNullOrEmpty(desc.CommentHeader) && desc.InsertFreespace) xrLabelCommentsHeader.Text += '\n';
                xrLabelCommentsContent.Text = desc.CommentContent;
            }
            else
            {
                xrLabelCommentsHeader.Text = String.Empty;
                xrLabelCommentsContent.Text = String.Empty;
            }
            // The "Sporządził:" caption is shown only when a creator name exists; otherwise both
            // labels are emptied.
            xrLabelCreatorHeader.Text = string.IsNullOrEmpty(desc.Creator) ? string.Empty : "Sporządził:";
            xrLabelCreator.Text = string.IsNullOrEmpty(desc.Creator) ? string.Empty : desc.Creator;
            // Replaces the placeholder text from the designer with the running application's
            // ProductName.
            xrLabelApplication.Text = "Wydruk wykonano z programu " + Application.ProductName + " firmy Miderio Systemy Teleinformatyczne Sp. z o.o.";
        }
        protected NestedBrickIterator GetNestedBrickIterator()
        {
            // Flattens the inner bricks of every page into one list, pages taken in document
            // order, so the iterator can walk all of them in a single pass.
            List<BrickBase> innetBricks =
                (from Page p in
                     base.PrintingSystem.Document.Pages.Cast<Page>()
                 from BrickBase innerBrick in p.InnerBricks
                 select innerBrick).ToList();

            return new NestedBrickIterator(innetBricks);
        }
        /// <summary>
        /// Umieszca elementy na odpowiednich stronach
        /// </summary>
        /// <param name="pageRightmost">Prawa krawędź strony</param>
        protected virtual void PlaceElements(float pageRightmost)
        {
            // Same as the two-argument overload with no vertical shift for the creator labels.
            PlaceElements(pageRightmost, 0f);
        }
        /// <summary>
        /// Umieszca elementy na odpowiednich stronach
        /// </summary>
        protected virtual void PlaceElements(float pageRightmost, float creatorLocationModifier)
        {
            // One list per control; because the bottom-margin and report bands yield one brick per
            // occurrence, entry i of each list is matched by index with entry i of the others.
            List<VisualBrick> anchoredPageInfo = new List<VisualBrick>();
            List<VisualBrick> anchoredLabelApplication = new List<VisualBrick>();
            List<VisualBrick> anchoredLineApplication = new List<VisualBrick>();
            List<VisualBrick> anchoredCommentsHeader = new List<VisualBrick>();
            List<VisualBrick> anchoredCommentsContent = new List<VisualBrick>();
            List<VisualBrick> anchoredCreator = new List<VisualBrick>();
            List<VisualBrick> anchoredCreatorHeader = new List<VisualBrick>();
            List<VisualBrick> anchoredTitle1 = new List<VisualBrick>();
            List<VisualBrick> anchoredTitle2 = new List<VisualBrick>();
            List<VisualBrick> anchoredDate = new List<VisualBrick>();
            NestedBrickIterator nenstedIterator = GetNestedBrickIterator();
            while (nenstedIterator.MoveNext())
            {
                VisualBrick visBrick = nenstedIterator.CurrentBrick as VisualBrick;
                // Only bricks whose Value is the text "Anchored" are kept, the same text set as
                // Tag on the controls in InitializeComponent. xrLabelAddress carries the tag but
                // matches no branch, so its brick stays as laid out.
                if (visBrick != null)
                    if ("Anchored".Equals(visBrick.Value))
                    {
                        if (xrPageInfoCount == visBrick.BrickOwner)
                            anchoredPageInfo.Add(visBrick);
                        else if (xrLabelApplication == visBrick.BrickOwner)
                            anchoredLabelApplication.Add(visBrick);
                        else if (xrLineApplication == visBrick.BrickOwner)
                            anchoredLineApplication.Add(visBrick);
                        else if (xrLabelCommentsHeader == visBrick.BrickOwner)
                            anchoredCommentsHeader.Add(visBrick);
                        else if (xrLabelCommentsContent == visBrick.BrickOwner)
                            anchoredCommentsContent.Add(visBrick);
                        else if (xrLabelCreator == visBrick.BrickOwner)
                            anchoredCreator.Add(visBrick);
                        else if (xrLabelCreatorHeader == visBrick.BrickOwner)
                            anchoredCreatorHeader.Add(visBrick);
                        else if (xrLabelTitle1 == visBrick.BrickOwner)
                            anchoredTitle1.Add(visBrick);
                        else if (xrLabelTitle2 == visBrick.BrickOwner)
                            anchoredTitle2.Add(visBrick);
                        else if (xrLabelDate == visBrick.BrickOwner)
                            anchoredDate.Add(visBrick);
                    }
            }
            for (int i = 0; i < anchoredPageInfo.Count; i++)
            {
                // Right-aligns the page counter with a 2-unit gap: with pageRightmost 1881 and
                // width 100 the brick moves to X = 1779; Y is unchanged.
                anchoredPageInfo[i].Location = new PointF(pageRightmost - anchoredPageInfo[i].Size.Width - 2f, anchoredPageInfo[i].Location.Y);
                if (anchoredLabelApplication.Count > i)
                {
                    // The application label then fills the space left of the counter, less 10
                    // units, so in the example it becomes 1769 wide.
                    anchoredLabelApplication[i].Size = new SizeF(anchoredPageInfo[i].Location.X - 10,
                                                                 anchoredLabelApplication[i].Size.Height);
                    if (anchoredLineApplication.Count > i)
                    {
                        // The line under the label is as wide as the measured text plus 10, capped
                        // at the label width: text 600 wide gives a 610 line, text 1800 wide gives
                        // 1769.
                        SizeF size = BrickGraphics.MeasureString(xrLabelApplication.Text, xrLabelApplication.Font, int.MaxValue, StringFormat.GenericDefault, GraphicsUnit.Document);
                        if (size.Width + 10 > anchoredLabelApplication[i].Size.Width)
                            anchoredLineApplication[i].Size = new SizeF(anchoredLabelApplication[i].Size.Width, anchoredLineApplication[i].Size.Height);
                        else
                            anchoredLineApplication[i].Size = new SizeF(size.Width + 10, anchoredLineApplication[i].Size.Height);
                    }
                }
            }
            // Comment header and content span the whole usable width, minus 2.
            foreach (var item in anchoredCommentsHeader)
                item.Size = new SizeF(pageRightmost - 2, item.Size.Height);
            foreach (var item in anchoredCommentsContent)
                item.Size = new SizeF(pageRightmost - 2, item.Size.Height);

            for (int i = 0; i < anchoredCreator.Count; i++)
            {
                // Measured once per creator brick with no wrapping limit; the width is the text
                // width plus 2.
                SizeF size = BrickGraphics.MeasureString(xrLabelCreator.Text, xrLabelCreator.Font, int.MaxValue,
                    StringFormat.GenericDefault, GraphicsUnit.Document);
                anchoredCreator[i].Size = new SizeF(size.Width + 2, anchoredCreator[i].Size.Height);
                // The brick's current Y cancels out below, so the final Y is the creator height
                // plus the comments content and header heights plus creatorLocationModifier. With
                // heights 25, 67 and 25 and no modifier, Y becomes 117.
                float newLocationY = anchoredCreator[i].Location.Y - anchoredCreator[i].Size.Height;
                if (anchoredCommentsContent.Count > i)
                {
                    newLocationY -= anchoredCommentsContent[i].Size.Height;
                    // The header height is subtracted only when a matching content brick exists as
                    // well.
                    if (anchoredCommentsHeader.Count > i) 
                        newLocationY -= anchoredCommentsHeader[i].Size.Height;
                }
                // Right-aligns the creator name at the page edge.
                anchoredCreator[i].Location = new PointF(pageRightmost - anchoredCreator[i].Size.Width, anchoredCreator[i].Location.Y - newLocationY + creatorLocationModifier);
                if (anchoredCreatorHeader.Count > i)
                {
                    // The caption is sized to its text and given the same vertical treatment,
                    // using its own height.
                    size = BrickGraphics.MeasureString(xrLabelCreatorHeader.Text, xrLabelCreatorHeader.Font, int.MaxValue, StringFormat.GenericDefault, GraphicsUnit.Document);
                    anchoredCreatorHeader[i].Size = new SizeF(size.Width + 2, anchoredCreatorHeader[i].Size.Height);
                    newLocationY = anchoredCreatorHeader[i].Location.Y - anchoredCreatorHeader[i].Size.Height;
                    if (anchoredCommentsContent.Count > i)
                    {
                        newLocationY -= anchoredCommentsContent[i].Size.Height;
                        if (anchoredCommentsHeader.Count > i)
                            newLocationY -= anchoredCommentsHeader[i].Size.Height;
                    }
                    // Puts the caption directly left of the creator name, so both end at the right
                    // edge.
                    anchoredCreatorHeader[i].Location = new PointF(anchoredCreator[i].Location.X - anchoredCreatorHeader[i].Size.Width, anchoredCreatorHeader[i].Location.Y - newLocationY + creatorLocationModifier);
                }
            }
            // Both title labels are stretched to the usable width, so their centred text centres
            // on the page.
            foreach (var item in anchoredTitle1)
                item.Size = new SizeF(pageRightmost - 2, item.Size.Height);
            foreach (var item in anchoredTitle2)
                item.Size = new SizeF(pageRightmost - 2, item.Size.Height);

            foreach (var item in anchoredDate)
            {
                // The date is sized to its measured text plus 2 and right-aligned at the page edge
                // without changing its Y.
                SizeF size = BrickGraphics.MeasureString(xrLabelDate.Text, xrLabelDate.Font, int.MaxValue, StringFormat.GenericDefault, GraphicsUnit.Document);
                item.Size = new SizeF(size.Width + 2, item.Size.Height);
                item.Location = new PointF(pageRightmost - item.Size.Width, item.Location.Y);
            }
        }
        /// <summary>
        /// Pobiera prawą krawędź strony po marginesie.
        /// </summary>
        /// <returns>Prawa krawędź strony po marginesie w jednostkach Document.</returns>
        protected virtual float GetPageRightmost()
        {
            // The page width is converted into Document units (1/300 inch), the units the bricks
            // use.
            DevExpress.XtraReports.UI.ReportUnit reportUnit = ReportUnit;
            if (reportUnit == DevExpress.XtraReports.UI.ReportUnit.HundredthsOfAnInch)
            {
                // The width is taken as hundredths of an inch: 827 becomes 827 × 300 / 100 = 2481.
                return GraphicsUnitConverter.Convert(PrintingSystem.PageSettings.UsablePageSize.Width,
                                                     GraphicsUnit.Inch, GraphicsUnit.Document) / 100f;
            }
            else
            {
                // Otherwise the width is taken as tenths of a millimetre: 2100 becomes 2100 × 300
                // / 25.4 / 10, about 2480.3.
                return  GraphicsUnitConverter.Convert(PrintingSystem.PageSettings.UsablePageSize.Width,
                                                                        GraphicsUnit.Millimeter,
                                                                        GraphicsUnit.Document)/10f;
            }
        }

        #region EventsHandlers
        /// <summary>
        /// Metoda wywołana po zakończeniu procedury drukowania - powoduje wykonanie metody PlaceElements
        /// </summary>
        private void ReportTemplate_AfterPrint(object sender, EventArgs e)
        {
            // Runs after every document generation, including the one started from
            // PrintingSystem_AfterBuildPages.
            PlaceElements(GetPageRightmost());
        }
        /// <summary>
        /// Metoda powoduje ustawienie raportu na dokładnie w takie same jak w komponencie PrintControl - dzięki temu
        /// podgląd raportu jest spójny z widokiem edycji raportu
        /// </summary>
        private void PrintingSystem_AfterBuildPages(object sender, EventArgs e)
        {
            // CreateDocument below builds pages again and raises this event again; the flag makes
            // that nested call return at once, and finally clears it even if generation throws.
            if (bulidingDocument)
                return;
            bulidingDocument = true;
            try
            {
                PrintingSystemBase ps = sender as PrintingSystemBase;
                VerticalContentSplitting vs = VerticalContentSplitting;
                int autoFitToPagesWidthSave = 0;
                float scaleFactorSave = 1f;
                // Scale factor and auto-fit are kept only when the orientation did not change;
                // after a switch between portrait and landscape they stay at 1 and 0.
                bool checkScaleFactorAndAutoFit = (Landscape == ps.PageSettings.Landscape);

                // Copies the paper chosen in the printing system into the report so regeneration
                // uses it.
                PaperKind = ps.PageSettings.PaperKind;
                PaperName = ps.PageSettings.PaperName;
                Landscape = ps.PageSettings.Landscape;
                if (checkScaleFactorAndAutoFit)
                {
                    scaleFactorSave = ps.Document.ScaleFactor;
                    autoFitToPagesWidthSave = ps.Document.AutoFitToPagesWidth;
                }
                // Scaling is switched off before regeneration and again afterwards, so the new
                // document is built and left unscaled before the saved values return.
                ps.Document.ScaleFactor = 1f;
                ps.Document.AutoFitToPagesWidth = 0;

                CreateDocument();

                ps.Document.ScaleFactor = 1f;
                ps.Document.AutoFitToPagesWidth = 0;

                if (checkScaleFactorAndAutoFit)
                {
                    // A saved auto-fit page count wins over the saved scale factor; the two are
                    // not restored together.
                    if (autoFitToPagesWidthSave > 0)
                    {
                        ps.Document.AutoFitToPagesWidth = autoFitToPagesWidthSave;
                    }
                    else
                    {
                        if (ps.Document.ScaleFactor != scaleFactorSave)
                            ps.Document.ScaleFactor = scaleFactorSave;
                    }
                }
                // The splitting mode read at the start is put back after regeneration.
                VerticalContentSplitting = vs;
            }
            finally
            {
                bulidingDocument = false;
            }

        }
        /// <summary>
        /// Metoda powoduje,że wszystkie zmiany wprowadzone w "Page Setup" przekazywane są do szablonu raportu
        /// </summary>
        void PrintingSystem_AfterMarginsChange(object sender, MarginsChangeEventArgs e)
        {
            // Math.Round rounds halves to even, so 49.5 becomes 50 but 48.5 becomes 48.
            int y = Convert.ToInt32(Math.Round(e.Value));
            switch (e.Side)
            {
                case MarginSide.Bottom:
                    // Top and bottom replace the Margins object with a new one built from the
                    // current values.
                    Margins = new System.Drawing.Printing.Margins(Margins.Left, Margins.Right, Margins.Top, y);
                    break;
                case MarginSide.Top:
                    this.Margins = new System.Drawing.Printing.Margins(Margins.Left, Margins.Right, y, Margins.Bottom);
                    break;
                case MarginSide.Left:
                    // Left and right change the existing Margins object in place.
                    Margins.Left = y;
                    break;
                case MarginSide.Right:
                    Margins.Right = y;
                    break;
                case MarginSide.All:
                    // For a change to all sides, the values are copied from the printing system's
                    // page margins; nothing happens if the sender is not a PrintingSystemBase.
                    PrintingSystemBase ps = sender as PrintingSystemBase;
                    if (ps != null)
                        this.Margins = new System.Drawing.Printing.Margins(ps.PageMargins.Left, ps.PageMargins.Right, ps.PageMargins.Top, ps.PageMargins.Bottom);
                    break;
            }
        }
        #endregion

        #region Dispose
 
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container only on an explicit dispose, then lets the base report
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
 
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLineApplication = new DevExpress.XtraReports.UI.XRLine();
            this.xrPageInfoCount = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabelApplication = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabelTitle1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTitle2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDate = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabelCreatorHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCreator = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCommentsHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCommentsContent = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLineApplication,
            this.xrPageInfoCount,
            this.xrLabelApplication});
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLineApplication
            // 
            this.xrLineApplication.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLineApplication.Name = "xrLineApplication";
            this.xrLineApplication.SizeF = new System.Drawing.SizeF(400F, 3F);
            this.xrLineApplication.Tag = "Anchored";
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.Font = new System.Drawing.Font("Arial", 9F);
            this.xrPageInfoCount.Format = "Strona {0}/{1}";
            this.xrPageInfoCount.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            this.xrPageInfoCount.Name = "xrPageInfoCount";
            this.xrPageInfoCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfoCount.SizeF = new System.Drawing.SizeF(100F, 12.58333F);
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            this.xrPageInfoCount.Tag = "Anchored";
            this.xrPageInfoCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelApplication
            // 
            this.xrLabelApplication.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabelApplication.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelApplication.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            this.xrLabelApplication.Name = "xrLabelApplication";
            this.xrLabelApplication.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelApplication.SizeF = new System.Drawing.SizeF(346.875F, 12.58333F);
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            this.xrLabelApplication.Tag = "Anchored";
            this.xrLabelApplication.Text = "Wydruk wykonano z programu ___ firmy Miderio Systemy Teleinformatyczne Sp. z o.o.";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelTitle1,
            this.xrLabelTitle2,
            this.xrLabelAddress,
            this.xrLabelDate});
            this.ReportHeader.HeightF = 137.5F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelTitle1
            // 
            this.xrLabelTitle1.CanShrink = true;
            this.xrLabelTitle1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabelTitle1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 87.5F);
            this.xrLabelTitle1.Multiline = true;
            this.xrLabelTitle1.Name = "xrLabelTitle1";
            this.xrLabelTitle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabelTitle1.SizeF = new System.Drawing.SizeF(627F, 25F);
            this.xrLabelTitle1.StylePriority.UseBackColor = false;
            this.xrLabelTitle1.StylePriority.UseFont = false;
            this.xrLabelTitle1.StylePriority.UsePadding = false;
            this.xrLabelTitle1.StylePriority.UseTextAlignment = false;
            this.xrLabelTitle1.Tag = "Anchored";
            this.xrLabelTitle1.Text = "aa";
            this.xrLabelTitle1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelTitle2
            // 
            this.xrLabelTitle2.CanShrink = true;
            this.xrLabelTitle2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabelTitle2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 112.5F);
            this.xrLabelTitle2.Multiline = true;
            this.xrLabelTitle2.Name = "xrLabelTitle2";
            this.xrLabelTitle2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabelTitle2.SizeF = new System.Drawing.SizeF(627F, 25F);
            this.xrLabelTitle2.StylePriority.UseBackColor = false;
            this.xrLabelTitle2.StylePriority.UseFont = false;
            this.xrLabelTitle2.StylePriority.UsePadding = false;
            this.xrLabelTitle2.StylePriority.UseTextAlignment = false;
            this.xrLabelTitle2.Tag = "Anchored";
            this.xrLabelTitle2.Text = "aa";
            this.xrLabelTitle2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelAddress
            // 
            this.xrLabelAddress.AutoWidth = true;
            this.xrLabelAddress.CanShrink = true;
            this.xrLabelAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelAddress.Multiline = true;
            this.xrLabelAddress.Name = "xrLabelAddress";
            this.xrLabelAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAddress.SizeF = new System.Drawing.SizeF(242F, 83F);
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            this.xrLabelAddress.Tag = "Anchored";
            this.xrLabelAddress.Text = "aa";
            this.xrLabelAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelDate
            // 
            this.xrLabelDate.CanShrink = true;
            this.xrLabelDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelDate.Name = "xrLabelDate";
            this.xrLabelDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDate.SizeF = new System.Drawing.SizeF(368.9584F, 25F);
            this.xrLabelDate.StylePriority.UseBackColor = false;
            this.xrLabelDate.StylePriority.UseFont = false;
            this.xrLabelDate.StylePriority.UseTextAlignment = false;
            this.xrLabelDate.Tag = "Anchored";
            this.xrLabelDate.Text = "aa";
            this.xrLabelDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelDate.WordWrap = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelCreatorHeader,
            this.xrLabelCreator,
            this.xrLabelCommentsHeader,
            this.xrLabelCommentsContent});
            this.ReportFooter.HeightF = 127F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabelCreatorHeader
            // 
            this.xrLabelCreatorHeader.CanShrink = true;
            this.xrLabelCreatorHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCreatorHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 102F);
            this.xrLabelCreatorHeader.Name = "xrLabelCreatorHeader";
            this.xrLabelCreatorHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCreatorHeader.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorHeader.Tag = "Anchored";
            this.xrLabelCreatorHeader.Text = "Sporządził:";
            this.xrLabelCreatorHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.CanShrink = true;
            this.xrLabelCreator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCreator.LocationFloat = new DevExpress.Utils.PointFloat(0F, 102F);
            this.xrLabelCreator.Name = "xrLabelCreator";
            this.xrLabelCreator.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCreator.SizeF = new System.Drawing.SizeF(142F, 25F);
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            this.xrLabelCreator.Tag = "Anchored";
            this.xrLabelCreator.Text = "aa";
            this.xrLabelCreator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelCreator.WordWrap = false;
            // 
            // xrLabelCommentsHeader
            // 
            this.xrLabelCommentsHeader.CanShrink = true;
            this.xrLabelCommentsHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCommentsHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelCommentsHeader.Name = "xrLabelCommentsHeader";
            this.xrLabelCommentsHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabelCommentsHeader.SizeF = new System.Drawing.SizeF(627F, 25F);
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsHeader.Tag = "Anchored";
            this.xrLabelCommentsHeader.Text = "aa";
            this.xrLabelCommentsHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelCommentsContent
            // 
            this.xrLabelCommentsContent.AutoWidth = true;
            this.xrLabelCommentsContent.CanShrink = true;
            this.xrLabelCommentsContent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCommentsContent.KeepTogether = true;
            this.xrLabelCommentsContent.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabelCommentsContent.Multiline = true;
            this.xrLabelCommentsContent.Name = "xrLabelCommentsContent";
            this.xrLabelCommentsContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCommentsContent.SizeF = new System.Drawing.SizeF(627F, 67.00001F);
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsContent.Tag = "Anchored";
            this.xrLabelCommentsContent.Text = "aa";
            this.xrLabelCommentsContent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 1.999982F;
            this.PageFooter.Name = "PageFooter";
            // 
            // ReportTemplate
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter,
            this.PageFooter});
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "12.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
 
        #endregion
    }
}
