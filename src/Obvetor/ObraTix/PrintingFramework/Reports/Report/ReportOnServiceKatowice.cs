/*
 * Prints a shift report as one Detail band with a signature footer, built from controls already on
 * screen plus a ShiftReport object. The constructor must call InitializeComponent first. It then
 * copies the layout of three screen grids into report-owned grids and binds each one to its screen
 * grid's data source. Next it fills two fixed tables with crew and mobile-chemical figures, and
 * builds two trees of incident counts through FillShiftMeldsTree and FillYearDiffMeldsTree, each
 * only after that tree's columns have been copied. SumChemMobile supplies the mobile stock total
 * and percentage that decide whether the alert label shows. The chemical grid's quantity text is
 * trimmed by a display-text handler, and its columns are refit to the data around printing.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Printing;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using System.ComponentModel;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.BSIS;

#endregion

namespace Obvetor.ObraTix.PrintingFramework.Reports.Report
{
    /// <summary>
    /// Raport Oficera Dyżurnego Komendy Powiatu
    /// </summary>
    public class ReportOnServiceKatowice : ReportTemplate
    {
        #region Private Data Members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Second title line, directly under xrLabelHeader; the constructor replaces its designer
        /// text with the secondHeader argument.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelSecondHeader;
        /// <summary>
        /// Top title line at the very top of Detail; its text comes from the header argument.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelHeader;
        /// <summary>
        /// Embeds gridControlOnService in the report so the WinForms grid is drawn on the page,
        /// just below the xrLabel1 heading.
        /// </summary>
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        /// <summary>
        /// Report-owned grid for the on-service list; it gets rows only by sharing the DataSource
        /// of the screen grid passed to the constructor.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlOnService;
        /// <summary>
        /// Created empty in InitializeComponent; it receives its columns and options from the
        /// onService screen view through Assign.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOnService;
        /// <summary>
        /// Bold heading placed just above winControlContainer1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Holds gridControlSiSStandby in the left half of the page, beside the chemical grid
        /// container on the right.
        /// </summary>
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer2;
        /// <summary>
        /// Mirrors the sisStandby screen grid and gets its layout and data the same way as
        /// gridControlOnService.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlSiSStandby;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSiSStandby;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        /// <summary>
        /// The three name labels sit in xrPanel1 on one row at y 51.67, under the dotted signature
        /// lines. Each keeps its angle-bracket placeholder only until the constructor runs.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelTaker;
        private DevExpress.XtraReports.UI.XRLabel xrLabelModifier;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGiver;
        /// <summary>
        /// Captions for the three signatories sit left to right at x 0, 210.1 and 424. Their widths
        /// match the name labels below them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        /// <summary>
        /// Heading directly above xrLabelNote near the bottom of Detail; CanGrow is off, so its
        /// height stays fixed.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        /// <summary>
        /// Footer panel that groups the captions, dotted lines and names. CanGrow is off, and it is
        /// the only control this class adds to ReportFooter, which is set to PrintAtBottom.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        /// <summary>
        /// Dotted signature lines, bottom-aligned so that the dots sit right above the name row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        /// <summary>
        /// Last control in Detail, at y 383.3; its text comes from report.Notes.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelNote;

        #endregion
        #region Methods

        /// <summary>
        /// Builds the report from the screen controls that display the same data. The grid views
        /// and trees supply the layout, and report supplies the figures and signatories. report,
        /// report.ReportKatowice and every view or tree argument are dereferenced without checks.
        /// </summary>
        public ReportOnServiceKatowice(
            ShiftReport report,
            string header,
            string secondHeader,
            DevExpress.XtraGrid.Views.Grid.GridView onService,
            DevExpress.XtraGrid.Views.Grid.GridView sisStandby,
            DevExpress.XtraGrid.Views.Grid.GridView chemicals,
            DevExpress.XtraTreeList.TreeList shiftMelds,
            DevExpress.XtraTreeList.TreeList diffMelds)
            : base()
        {

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The handler is attached before Assign copies the screen view's own handlers, so both
            // sets run on the report view.
            advBandedGridViewChem.CustomColumnDisplayText += AdvBandedGridViewChem_CustomColumnDisplayText;

            // Both heading texts from the designer are placeholders only. The strings the caller
            // passes replace them before any data is added.
            this.xrLabelHeader.Text = header;
            // The second heading starts at y 33.4, which equals the first heading's height, so the
            // two lines stack without a gap.
            this.xrLabelSecondHeader.Text = secondHeader;

            // Assign copies the columns, layout and options of the screen views into the report's
            // own views. The true argument also copies the source view's event handlers.
            this.gridViewOnService.Assign(onService, true);
            this.gridViewSiSStandby.Assign(sisStandby, true);
            this.advBandedGridViewChem.Assign(chemicals, true);

            // Assign does not carry the data, so each report grid is bound to the same DataSource
            // object as its screen counterpart. The grid then prints the rows as they are when
            // printing happens.
            gridControlOnService.DataSource = onService.DataSource;
            gridControlSiSStandby.DataSource = sisStandby.DataSource;
            // Rows reach the chemical grid through the shared DataSource. Their quantity text is
            // then reshaped by AdvBandedGridViewChem_CustomColumnDisplayText.
            gridControlChemicals.DataSource = chemicals.DataSource;

            // Each crew figure is written with plain ToString and no format string, so it prints
            // in its type's default text form under the current culture.
            this.xrTableCellX.Text = report.ReportKatowice.CrewSumMinState.ToString();
            this.xrTableCellY.Text = report.ReportKatowice.CrewDiffAllFromMin.ToString();
            // Green only when the difference is exactly zero. Any other value, above or below,
            // prints red.
            this.xrTableCellY.ForeColor = report.ReportKatowice.CrewDiffAllFromMin == 0 ? Color.Green : Color.Red;
            // Z, P and S follow the same pattern as X; only Y also gets a colour.
            this.xrTableCellZ.Text = report.ReportKatowice.CrewSumStateJrgPjrg.ToString();
            this.xrTableCellP.Text = report.ReportKatowice.CrewSumState.ToString();
            this.xrTableCellS.Text = report.ReportKatowice.CrewSumAll.ToString();                                                          

            // Both locals are out arguments, so SumChemMobile must run before the three chemical
            // cells below can read them.
            double sum, prc;
            SumChemMobile(report, out sum, out prc);

            // "0.000" uses the current culture's decimal separator, which matches the "0,000"
            // placeholder text in the designer.
            this.xrTableCell12.Text = report.ReportKatowice.ChemicalMobileQuantity.ToString("0.000");
            // This cell sits under the "Stan m3" caption and shows the summed CurrentQuantity of
            // the mobile chemicals only.
            this.xrTableCell13.Text = sum.ToString("0.000");
            // Rounding to three decimals affects only the text, and the alert test below uses the
            // unrounded prc. For example, prc 59.9996 prints as "60.000" and still shows the
            // alert.
            this.xrTableCell14.Text = prc.ToString("0.000");
            // The alert is shown when the mobile stock is strictly below 60% of the agreed
            // quantity. Exactly 60.000 hides it, and so does anything above.
            this.xrLabelAlert.Visible = (prc < 60);

            // Columns must be copied before the Fill methods run, because AppendNode maps each
            // value array onto the columns by position. The order is caption, then the first
            // figure, then the second.
            shiftMelds.Columns.AssignTo(this.treeListShiftMelds.Columns);
            // This replaces the print options set in InitializeComponent, such as AutoWidth,
            // PrintAllNodes and PrintTreeButtons, with those of the screen tree.
            this.treeListShiftMelds.OptionsPrint.Assign(shiftMelds.OptionsPrint);
            // Nodes are appended to a tree that InitializeComponent leaves empty, so the printed
            // tree holds exactly the rows this call adds.
            FillShiftMeldsTree(report.ReportKatowice);

            // The order matches the shift tree: columns first, then print options, then rows. This
            // way the three-value arrays in FillYearDiffMeldsTree land in the copied columns.
            diffMelds.Columns.AssignTo(this.treeListDiffMelds.Columns);
            this.treeListDiffMelds.OptionsPrint.Assign(diffMelds.OptionsPrint);
            FillYearDiffMeldsTree(report.ReportKatowice);

            // A missing signatory prints an empty line rather than the placeholder text set in
            // InitializeComponent.
            if (report.PassingBsis != null)
            {
                // Each signatory object is read only for its Name. The passing person fills the
                // left column, under "Zdający".
                this.xrLabelGiver.Text = report.PassingBsis.Name;
            }
            else
            {
                this.xrLabelGiver.Text = String.Empty;
            }
            if (report.SupervisorBsis != null)
            {
                // The supervisor fills the middle column, captioned "Dokonujący zmiany".
                this.xrLabelModifier.Text = report.SupervisorBsis.Name;
            }
            else
            {
                this.xrLabelModifier.Text = String.Empty;
            }
            if (report.TakingOverBsis != null)
            {
                // The taking-over person fills the right-hand column, under "Przyjmujący".
                this.xrLabelTaker.Text = report.TakingOverBsis.Name;
            }
            else
            {
                this.xrLabelTaker.Text = String.Empty;
            }

            // The label is multiline, so line breaks in Notes are kept in the printout.
            this.xrLabelNote.Text = report.Notes;

        }

        /// <summary>
        /// Fits the chemical grid's column widths to the bound data before the grid is rendered
        /// into the report.
        /// </summary>
        protected override void OnBeforePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            // Base handling runs first. The chemical grid is then fitted while its data source
            // already holds the rows that are about to print.
            base.OnBeforePrint(e);
            this.advBandedGridViewChem.BestFitColumns();
        }

        /// <summary>
        /// Repeats the column fit after base printing completes, so the chemical view's widths
        /// match its data again after each print pass.
        /// </summary>
        protected override void OnAfterPrint(EventArgs e)
        {
            base.OnAfterPrint(e);
            // This is the same call as in OnBeforePrint; it runs only after base.OnAfterPrint has
            // returned.
            this.advBandedGridViewChem.BestFitColumns();
        }

        /// <summary>
        /// Reformats only the three quantity columns with up to three decimals and no trailing
        /// zeros. For example, 12.5 becomes "12.5", 3.0 becomes "3" and 1.23456 becomes "1.235".
        /// </summary>
        private void AdvBandedGridViewChem_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Lower-casing makes the field-name match case-insensitive. A column renamed to
            // anything other than these three keeps the default display text.
            string c = e.Column.FieldName.ToLower();
            if (c == "minquantity" || c=="maxquantity" || c=="currentquantity")
                e.DisplayText = String.Format("{0:0.###}", Convert.ToDouble(e.Value));
        }

        /// <summary>
        /// Totals CurrentQuantity over the chemicals flagged IsMobile only and expresses it as a
        /// percentage of ChemicalMobileQuantity. With no mobile chemicals, sum is 0 and so is the
        /// percentage. report.ReportKatowice and its KwChemicalList are dereferenced and must not
        /// be null.
        /// </summary>
        private void SumChemMobile(ShiftReport report, out double sum, out double prc)
        {
            // An out parameter must be assigned on every path. The value 0 is also the result when
            // no chemical is mobile.
            sum = 0;
            // ToArray runs the filter once, so the Length test and Sum work on the same snapshot.
            // A null KwChemicalList or a null item in it throws here.
            var chemArray = report.ReportKatowice.KwChemicalList.Where(x => x.IsMobile).ToArray();
            if (chemArray != null && chemArray.Length > 0)
            {
                // For example, mobile items holding 12.5 and 2.5 give a sum of 15. Non-mobile
                // items never count, however large they are.
                sum = chemArray.Sum(x => x.CurrentQuantity);                
            }
            prc = 0;
            // If the agreed quantity is zero or negative, the division is skipped and the
            // percentage stays 0. The constructor then shows the below-60% alert even though no
            // stock was agreed.
            if (report.ReportKatowice.ChemicalMobileQuantity > 0)
            {
                // Left-to-right evaluation gives (sum / agreed) * 100, a percentage and not a
                // fraction. For example, an agreed quantity of 20 with mobile stock of 12.5 + 2.5
                // gives 15 / 20 * 100 = 75.
                prc = sum / report.ReportKatowice.ChemicalMobileQuantity*100;
            }
        }

        /// <summary>
        /// Builds the year-against-previous-year tree. Every row is { caption, this year's value,
        /// previous year's value }. The last AppendNode argument is the node tag: top-level nodes
        /// are 1 to 4, children of 1 are 11 to 13, and their children add a third digit, for
        /// example 111 or 125.
        /// </summary>
        private void FillYearDiffMeldsTree(ShiftReportKatowice reportKatowice)
        {
            // A null parent makes this a top-level node. Its figures come straight from the totals
            // properties and are not summed from the child rows, so the two can differ if the
            // model's values do.
            var root = treeListDiffMelds.AppendNode(
                                new object[]
                                {
                                    "Ogółem",
                                    reportKatowice.MeldYearAll,
                                    reportKatowice.MeldPrevYearAll                                   
                                },
                                null,
                                1);
            // root11 is kept so that the four fire-size rows below can attach to it; it is itself
            // a child of the totals row.
            var root11 = treeListDiffMelds.AppendNode(
                                new object[]
                                {
                                   "Pożary",
                                    reportKatowice.MeldYearFireAll,
                                    reportKatowice.MeldPrevYearFireAll
                                },
                               root,
                               11);
            // Size rows are leaves, so the nodes returned for them are not kept.
            treeListDiffMelds.AppendNode(
                               new object[]
                                {
                                   "Małe",
                                    reportKatowice.MeldYearFireSmall,
                                    reportKatowice.MeldPrevYearFireSmall
                                },
                               root11,
                               111);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Średnie",
                                    reportKatowice.MeldYearFireMedium,
                                    reportKatowice.MeldPrevYearFireMedium
                                },
                               root11,
                               112);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Duże",
                                    reportKatowice.MeldYearFireBig,
                                    reportKatowice.MeldPrevYearFireBig
                                },
                               root11,
                               113);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Bardzo duże",
                                    reportKatowice.MeldYearFireVeryBig,
                                    reportKatowice.MeldPrevYearFireVeryBig
                                },
                               root11,
                               114);

            // Second branch under the totals row, with five size rows where the fire branch has
            // four.
            var root12 = treeListDiffMelds.AppendNode(
                                new object[]
                                {
                                   "Miejscowe zagrożenia",
                                    reportKatowice.MeldYearMzAll,
                                    reportKatowice.MeldPrevYearMzAll
                                },
                               root,
                               12);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Małe",
                                    reportKatowice.MeldYearMzSmall,
                                    reportKatowice.MeldPrevYearMzSmall
                                },
                               root12,
                               121);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Lokalne",
                                    reportKatowice.MeldYearMzLocal,
                                    reportKatowice.MeldPrevYearMzLocal
                                },
                               root12,
                               122);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Średnie",
                                    reportKatowice.MeldYearMzMedium,
                                    reportKatowice.MeldPrevYearMzMedium
                                },
                               root12,
                               123);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Duże",
                                    reportKatowice.MeldYearMzBig,
                                    reportKatowice.MeldPrevYearMzBig
                                },
                               root12,
                               124);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Gigant. lub klęska żywiołowa",
                                    reportKatowice.MeldYearMzVeryBig,
                                    reportKatowice.MeldPrevYearMzVeryBig
                                },
                               root12,
                               125);

            // Third and last branch under the totals row, holding three kinds of false alarm
            // tagged 131 to 133.
            var root13 = treeListDiffMelds.AppendNode(
                               new object[]
                                {
                                   "Alarmy fałszywe",
                                    reportKatowice.MeldYearAfAll,
                                    reportKatowice.MeldPrevYearAfAll
                                },
                               root,
                               13);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Złośliwe",
                                    reportKatowice.MeldYearAfMalicious,
                                    reportKatowice.MeldPrevYearAfMalicious
                                },
                               root13,
                               131);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "W dobrej wierze",
                                    reportKatowice.MeldYearAfGoodFaith,
                                    reportKatowice.MeldPrevYearAfGoodFaith
                                },
                               root13,
                               132);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Z instalacji wykrywania",
                                    reportKatowice.MeldYearAfInstalation,
                                    reportKatowice.MeldPrevYearAfInstalation
                                },
                               root13,
                               133);
            // Losses are passed as strings formatted "0.00" with the current culture. The value
            // columns therefore mix numbers and text, and this row sorts and aligns as text.
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Straty ogółem",
                                    reportKatowice.MeldYearAllLost.ToString("0.00"),
                                    reportKatowice.MeldPrevYearAllLost.ToString("0.00")
                                },
                               null,
                               2);
            // Top-level sibling of the totals row, not a child of it. Top-level tags are one
            // digit, and their children add a second.
            var root3 = treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Ofiary śmiertelne",
                                    reportKatowice.DeadAllYear,
                                    reportKatowice.DeadAllPrevYear
                                },
                               null,
                               3);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Ratownicy",
                                    reportKatowice.DeadRescuersYear,
                                    reportKatowice.DeadRescuersPrevYear
                                },
                               root3,
                               31);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Inne osoby",
                                    reportKatowice.DeadOthersYear,
                                    reportKatowice.DeadOthersPrevYear
                                },
                               root3,
                               32);
            // Last top-level node. With its two children, tagged 41 and 42, the tree ends with
            // four top-level nodes and 23 rows in all.
            var root4 = treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Ranni",
                                    reportKatowice.WoundedAllYear,
                                    reportKatowice.WoundedAllPrevYear
                                },
                               null,
                               4);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Ratownicy",
                                    reportKatowice.WoundedRescuersYear,
                                    reportKatowice.WoundedRescuersPrevYear
                                },
                               root4,
                               41);
            treeListDiffMelds.AppendNode(
                              new object[]
                                {
                                   "Inne osoby",
                                    reportKatowice.WoundedOthersYear,
                                    reportKatowice.WoundedOthersPrevYear
                                },
                               root4,
                               42);

            // Expanding every node means the printout shows all levels whatever PrintAllNodes was
            // copied from the screen tree. Column widths are fitted only after all rows exist, so
            // they account for every caption.
            treeListDiffMelds.ExpandAll();
            treeListDiffMelds.BestFitColumns();
        }

        /// <summary>
        /// Builds the shift tree. Every row is { caption, incident count, losses }. It uses the
        /// same tag scheme as the year tree but has only the node tagged 1 and its descendants.
        /// </summary>
        private void FillShiftMeldsTree(ShiftReportKatowice reportKatowice)
        {

            // The second value in each row is a losses figure passed as stored, with no "0.00"
            // formatting, unlike the losses row of the year tree.
            var root = treeListShiftMelds.AppendNode(
                                new object[]
                                {
                                    "Ogółem",
                                    reportKatowice.MeldShiftAll,
                                    reportKatowice.MeldShiftAllLost                                    
                                },
                                null,
                                1);
            // Parent for the four fire-size rows and itself a child of the totals row; its tags
            // and shape match the fire branch of the year tree.
            var root11 = treeListShiftMelds.AppendNode(
                                new object[]
                                {
                                   "Pożary",
                                    reportKatowice.MeldShiftFireAll,
                                    reportKatowice.MeldShiftFireAllLost                                    
                                },
                               root,
                               11);
                       
            // Fire-size leaves carry the count and the losses for that size only.
            treeListShiftMelds.AppendNode(
                               new object[]
                                {
                                   "Małe",
                                    reportKatowice.MeldShiftFireSmall,
                                    reportKatowice.MeldShiftFireSmallLost                                    
                                },
                                root11, 111);
            treeListShiftMelds.AppendNode(
                               new object[]
                                {
                                   "Średnie",
                                    reportKatowice.MeldShiftFireMedium,
                                    reportKatowice.MeldShiftFireMediumLost                                    
                                },
                                root11, 112);
            treeListShiftMelds.AppendNode(
                               new object[]
                                {
                                   "Duże",
                                    reportKatowice.MeldShiftFireBig,
                                    reportKatowice.MeldShiftFireBigLost                                    
                                },
                                root11, 113);
            treeListShiftMelds.AppendNode(
                               new object[]
                                {
                                   "Bardzo duże",
                                    reportKatowice.MeldShiftFireVeryBig,
                                    reportKatowice.MeldShiftFireVeryBigLost
                                },
                                root11, 114);

            
            // Local-hazard branch under the totals row, with five leaves tagged 121 to 125.
            var root12 = treeListShiftMelds.AppendNode(
                                new object[]
                                {
                                   "Miejscowe zagrożenia",
                                    reportKatowice.MeldShiftMzAll,
                                    reportKatowice.MeldShiftMzAllLost                                    
                                },
                               root,
                               12);

            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Małe",
                                    reportKatowice.MeldShiftMzSmall,
                                    reportKatowice.MeldShiftMzSmallLost                                    
                                },
                               root12,
                               121);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Lokalne",
                                    reportKatowice.MeldShiftMzLocal,
                                    reportKatowice.MeldShiftMzLocalLost                                    
                                },
                               root12,
                               122);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Średnie",
                                    reportKatowice.MeldShiftMzMedium,
                                    reportKatowice.MeldShiftMzMediumLost                                    
                                },
                               root12,
                               123);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Duże",
                                    reportKatowice.MeldShiftMzBig,
                                    reportKatowice.MeldShiftMzBigLost                                    
                                },
                               root12,
                               124);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Gigant. lub klęska żywiołowa",
                                    reportKatowice.MeldShiftMzVeryBig,
                                    reportKatowice.MeldShiftMzVeryBigLost
                                },
                               root12,
                               125);

            // False alarms carry no losses figure, so the literal 0 is printed in the losses
            // column for this node and its three children.
            var root13 = treeListShiftMelds.AppendNode(
                               new object[]
                                {
                                   "Alarmy fałszywe",
                                    reportKatowice.MeldShiftAfAll,
                                    0
                                },
                               root,
                               13);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Złośliwe",
                                    reportKatowice.MeldShiftAfMalicious,
                                    0
                                },
                               root13,
                               131);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "W dobrej wierze",
                                    reportKatowice.MeldShiftAfGoodFaith,
                                    0
                                },
                               root13,
                               132);
            treeListShiftMelds.AppendNode(
                              new object[]
                                {
                                   "Z instalacji wykrywania",
                                    reportKatowice.MeldShiftAfInstalation,
                                    0
                                },
                               root13,
                               133);

            // As in the year tree, all nodes are expanded and widths are fitted only after the
            // last row. Here that is 16 rows under a single top-level node.
            treeListShiftMelds.ExpandAll();
            treeListShiftMelds.BestFitColumns();

        }
        #endregion
        #region Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components owned by the designer container are disposed here. Everything else
            // is left to the base report.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether disposing is true or false, after the container cleanup
            // above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrLabelHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSecondHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlOnService = new DevExpress.XtraGrid.GridControl();
            this.gridViewOnService = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlSiSStandby = new DevExpress.XtraGrid.GridControl();
            this.gridViewSiSStandby = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winControlContainer2 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelGiver = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelModifier = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTaker = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNote = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.treeListShiftMelds = new DevExpress.XtraTreeList.TreeList();
            this.winControlContainer4 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.treeListDiffMelds = new DevExpress.XtraTreeList.TreeList();
            this.winControlContainer5 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellX = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZ = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellP = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlChemicals = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridViewChem = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.winControlContainer6 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelAlert = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOnService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOnService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSiSStandby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSiSStandby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShiftMelds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDiffMelds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlChemicals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewChem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // xrLabelTitle1
            // 
            this.xrLabelTitle1.StylePriority.UseBackColor = false;
            this.xrLabelTitle1.StylePriority.UseFont = false;
            this.xrLabelTitle1.StylePriority.UsePadding = false;
            this.xrLabelTitle1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelDate
            // 
            this.xrLabelDate.StylePriority.UseBackColor = false;
            this.xrLabelDate.StylePriority.UseFont = false;
            this.xrLabelDate.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelTitle2
            // 
            this.xrLabelTitle2.StylePriority.UseBackColor = false;
            this.xrLabelTitle2.StylePriority.UseFont = false;
            this.xrLabelTitle2.StylePriority.UsePadding = false;
            this.xrLabelTitle2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelAddress
            // 
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCreatorHeader
            // 
            this.xrLabelCreatorHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 77F);
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorHeader.Visible = false;
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.LocationFloat = new DevExpress.Utils.PointFloat(0F, 77F);
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            this.xrLabelCreator.Visible = false;
            // 
            // xrLabelCommentsHeader
            // 
            this.xrLabelCommentsHeader.LocationFloat = new DevExpress.Utils.PointFloat(0.9999752F, 0F);
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsHeader.Visible = false;
            // 
            // xrLabelCommentsContent
            // 
            this.xrLabelCommentsContent.LocationFloat = new DevExpress.Utils.PointFloat(0.9999752F, 10F);
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsContent.Visible = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelAlert,
            this.xrTable2,
            this.xrLabelNote,
            this.xrLabel7,
            this.winControlContainer1,
            this.xrLabel1,
            this.xrLabelSecondHeader,
            this.xrLabelHeader,
            this.xrLabel3,
            this.winControlContainer5,
            this.xrTable1,
            this.xrLabel6,
            this.winControlContainer4,
            this.xrLabel2,
            this.winControlContainer2,
            this.xrLabel4,
            this.xrLabel8,
            this.winControlContainer6});
            this.Detail.HeightF = 405.2916F;
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;

            // 
            // xrLabelHeader
            // 
            this.xrLabelHeader.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelHeader.LocationFloat = new DevExpress.Utils.PointFloat(0.9999752F, 0F);
            this.xrLabelHeader.Name = "xrLabelHeader";
            this.xrLabelHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelHeader.SizeF = new System.Drawing.SizeF(627F, 33.41668F);
            this.xrLabelHeader.StylePriority.UseFont = false;
            this.xrLabelHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelHeader.Text = "Raport Numer / Zmiana";
            this.xrLabelHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabelSecondHeader.LocationFloat = new DevExpress.Utils.PointFloat(0.9998481F, 33.41668F);
            this.xrLabelSecondHeader.Name = "xrLabelSecondHeader";
            this.xrLabelSecondHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSecondHeader.SizeF = new System.Drawing.SizeF(627.0001F, 28.54166F);
            this.xrLabelSecondHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelSecondHeader.Text = "z przebiegu służby z dnia godziny";
            this.xrLabelSecondHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(221.7224F, 61.95834F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(178.2776F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Obsada osobowa";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.gridControlOnService.Location = new System.Drawing.Point(0, 0);
            this.gridControlOnService.MainView = this.gridViewOnService;
            this.gridControlOnService.Name = "gridControlOnService";
            this.gridControlOnService.Size = new System.Drawing.Size(603, 33);
            this.gridControlOnService.TabIndex = 0;
            gridControlOnService.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewOnService });
            // 
            // gridViewOnService
            // 
            this.gridViewOnService.GridControl = this.gridControlOnService;
            this.gridViewOnService.Name = "gridViewOnService";
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 84.95833F);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new System.Drawing.SizeF(628F, 34F);
            this.winControlContainer1.WinControl = this.gridControlOnService;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(110.379F, 242.9584F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(99.74596F, 22.99995F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Baza sprzętu";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // gridControlSiSStandby
            // 
            this.gridControlSiSStandby.Location = new System.Drawing.Point(0, 0);
            this.gridControlSiSStandby.MainView = this.gridViewSiSStandby;
            this.gridControlSiSStandby.Name = "gridControlSiSStandby";
            this.gridControlSiSStandby.Size = new System.Drawing.Size(300, 81);
            this.gridControlSiSStandby.TabIndex = 1;
            gridControlSiSStandby.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSiSStandby });
            // 
            // gridViewSiSStandby
            // 
            this.gridViewSiSStandby.GridControl = this.gridControlSiSStandby;
            this.gridViewSiSStandby.Name = "gridViewSiSStandby";
            // 
            // winControlContainer2
            // 
            this.winControlContainer2.LocationFloat = new DevExpress.Utils.PointFloat(1.000055F, 265.9584F);
            this.winControlContainer2.Name = "winControlContainer2";
            this.winControlContainer2.SizeF = new System.Drawing.SizeF(312.1249F, 84.00015F);
            this.winControlContainer2.WinControl = this.gridControlSiSStandby;
            // 
            // xrLabel7
            // 
            this.xrLabel7.CanGrow = false;
            this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(238.824F, 360.3333F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(160.1626F, 22.99994F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Notatnik oficera dyżurnego";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(423.9583F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(203.0417F, 22.99994F);
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "Przyjmujący";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(210.125F, 0F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(213.8333F, 22.99994F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "Dokonujący zmiany";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 0F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(210.1249F, 22.99994F);
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.Text = "Zdający";
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabelGiver.LocationFloat = new DevExpress.Utils.PointFloat(0F, 51.66674F);
            this.xrLabelGiver.Name = "xrLabelGiver";
            this.xrLabelGiver.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGiver.SizeF = new System.Drawing.SizeF(210.1249F, 22.99994F);
            this.xrLabelGiver.StylePriority.UseTextAlignment = false;
            this.xrLabelGiver.Text = "<Zdający>";
            this.xrLabelGiver.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabelModifier.LocationFloat = new DevExpress.Utils.PointFloat(210.1249F, 51.66674F);
            this.xrLabelModifier.Name = "xrLabelModifier";
            this.xrLabelModifier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelModifier.SizeF = new System.Drawing.SizeF(213.8333F, 22.99994F);
            this.xrLabelModifier.StylePriority.UseTextAlignment = false;
            this.xrLabelModifier.Text = "<Dokonujący zmiany>";
            this.xrLabelModifier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabelTaker.LocationFloat = new DevExpress.Utils.PointFloat(423.9583F, 51.66674F);
            this.xrLabelTaker.Name = "xrLabelTaker";
            this.xrLabelTaker.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTaker.SizeF = new System.Drawing.SizeF(203.0417F, 22.99994F);
            this.xrLabelTaker.StylePriority.UseTextAlignment = false;
            this.xrLabelTaker.Text = "<Przyjmujący>";
            this.xrLabelTaker.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrPanel1.CanGrow = false;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9,
            this.xrLabel10,
            this.xrLabel11,
            this.xrLabelGiver,
            this.xrLabelModifier,
            this.xrLabelTaker,
            this.xrLabel12,
            this.xrLabel13,
            this.xrLabel14});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2.333321F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(627F, 74.66669F);

            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 28.66678F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(210.1249F, 22.99994F);
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = ". . . . . . . . . . . . . . . . . . . . . . ";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;

            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(210.1249F, 28.66678F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(213.8333F, 22.99994F);
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = ". . . . . . . . . . . . . . . . . . . . . . ";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;

            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(423.9584F, 28.66675F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(203.0417F, 22.99994F);
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            this.xrLabel14.Text = ". . . . . . . . . . . . . . . . . . . . . . ";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabelNote
            // 
            this.xrLabelNote.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.xrLabelNote.LocationFloat = new DevExpress.Utils.PointFloat(0F, 383.3333F);
            this.xrLabelNote.Multiline = true;
            this.xrLabelNote.Name = "xrLabelNote";
            this.xrLabelNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNote.SizeF = new System.Drawing.SizeF(627.9999F, 21.95825F);
            this.xrLabelNote.StylePriority.UseFont = false;
            this.xrLabelNote.StylePriority.UseTextAlignment = false;
            this.xrLabelNote.Text = "xrLabelNote";
            this.xrLabelNote.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(52.74126F, 118.9583F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(209.125F, 25.00006F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "W czasie służby przyjęto meldunków";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.treeListShiftMelds.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7F);
            this.treeListShiftMelds.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeListShiftMelds.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 7F);
            this.treeListShiftMelds.Appearance.Row.Options.UseFont = true;
            this.treeListShiftMelds.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 6F);
            this.treeListShiftMelds.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.treeListShiftMelds.AppearancePrint.Row.Font = new System.Drawing.Font("Tahoma", 6F);
            this.treeListShiftMelds.AppearancePrint.Row.Options.UseFont = true;
            this.treeListShiftMelds.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeListShiftMelds.Location = new System.Drawing.Point(0, 0);
            this.treeListShiftMelds.Name = "treeListShiftMelds";
            this.treeListShiftMelds.OptionsPrint.AutoWidth = false;
            this.treeListShiftMelds.OptionsPrint.PrintAllNodes = true;
            this.treeListShiftMelds.OptionsPrint.PrintReportFooter = false;
            this.treeListShiftMelds.OptionsPrint.PrintTreeButtons = false;
            this.treeListShiftMelds.Size = new System.Drawing.Size(299, 25);
            this.treeListShiftMelds.TabIndex = 3;
            // 
            // winControlContainer4
            // 
            this.winControlContainer4.LocationFloat = new DevExpress.Utils.PointFloat(0.9999911F, 143.9584F);
            this.winControlContainer4.Name = "winControlContainer4";
            this.winControlContainer4.SizeF = new System.Drawing.SizeF(311F, 26F);
            this.winControlContainer4.WinControl = this.treeListShiftMelds;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(343.1248F, 118.9583F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(260.7086F, 25.00006F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Akcje interwencyjne w porównaniu z ubiegłym";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.treeListDiffMelds.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7F);
            this.treeListDiffMelds.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeListDiffMelds.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 7F);
            this.treeListDiffMelds.Appearance.Row.Options.UseFont = true;
            this.treeListDiffMelds.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 6F);
            this.treeListDiffMelds.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.treeListDiffMelds.AppearancePrint.Row.Font = new System.Drawing.Font("Tahoma", 6F);
            this.treeListDiffMelds.AppearancePrint.Row.Options.UseFont = true;
            this.treeListDiffMelds.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeListDiffMelds.Location = new System.Drawing.Point(0, 0);
            this.treeListDiffMelds.Name = "treeListDiffMelds";
            this.treeListDiffMelds.OptionsPrint.AutoWidth = false;
            this.treeListDiffMelds.OptionsPrint.PrintAllNodes = true;
            this.treeListDiffMelds.OptionsPrint.PrintReportFooter = false;
            this.treeListDiffMelds.OptionsPrint.PrintTreeButtons = false;
            this.treeListDiffMelds.Size = new System.Drawing.Size(291, 95);
            this.treeListDiffMelds.TabIndex = 4;
            // 
            // winControlContainer5
            // 
            this.winControlContainer5.LocationFloat = new DevExpress.Utils.PointFloat(324.9998F, 143.9584F);
            this.winControlContainer5.Name = "winControlContainer5";
            this.winControlContainer5.SizeF = new System.Drawing.SizeF(303.0001F, 99.00004F);
            this.winControlContainer5.WinControl = this.treeListDiffMelds;
            // 
            // xrTable1
            // 
            this.xrTable1.BorderColor = System.Drawing.Color.LightGray;
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 192.9584F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(312.0001F, 49.99998F);
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;

            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell5});
            this.xrTableRow1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.StylePriority.UseFont = false;
            this.xrTableRow1.StylePriority.UseTextAlignment = false;
            this.xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableRow1.Weight = 1D;

            this.xrTableCell1.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Text = "Minimalny uzgodniony stan";
            this.xrTableCell1.Weight = 0.4960500551247857D;

            this.xrTableCell2.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.Text = "Strażacy w podziale";
            this.xrTableCell2.Weight = 0.23978378883124096D;

            this.xrTableCell3.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.Text = "SK";
            this.xrTableCell3.Weight = 0.1331252695726792D;

            this.xrTableCell5.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.Text = "Łącznie";
            this.xrTableCell5.Weight = 0.13312524946886595D;

            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell11,
            this.xrTableCellX,
            this.xrTableCellY,
            this.xrTableCellZ,
            this.xrTableCellP,
            this.xrTableCellS});
            this.xrTableRow2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.StylePriority.UseFont = false;
            this.xrTableRow2.StylePriority.UseTextAlignment = false;
            this.xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableRow2.Weight = 1D;

            this.xrTableCell11.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.Text = "KW + KM + KP";
            this.xrTableCell11.Weight = 0.28286093887400765D;

            this.xrTableCellX.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCellX.Name = "xrTableCellX";
            this.xrTableCellX.StylePriority.UseFont = false;
            this.xrTableCellX.Text = "0";
            this.xrTableCellX.Weight = 0.14828562189707103D;

            this.xrTableCellY.Font = new System.Drawing.Font("Times New Roman", 7F, System.Drawing.FontStyle.Bold);
            this.xrTableCellY.Name = "xrTableCellY";
            this.xrTableCellY.StylePriority.UseFont = false;
            this.xrTableCellY.Text = "0";
            this.xrTableCellY.Weight = 0.1308028504541775D;

            this.xrTableCellZ.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCellZ.Name = "xrTableCellZ";
            this.xrTableCellZ.StylePriority.UseFont = false;
            this.xrTableCellZ.Text = "0";
            this.xrTableCellZ.Weight = 0.27163866873522374D;

            this.xrTableCellP.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCellP.Name = "xrTableCellP";
            this.xrTableCellP.StylePriority.UseFont = false;
            this.xrTableCellP.Text = "0";
            this.xrTableCellP.Weight = 0.15081079566967054D;

            this.xrTableCellS.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableCellS.Name = "xrTableCellS";
            this.xrTableCellS.StylePriority.UseFont = false;
            this.xrTableCellS.Text = "0";
            this.xrTableCellS.Weight = 0.15081074780240183D;

            this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 169.9584F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(312F, 23F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UsePadding = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Kontrola minimalnych stanów";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.xrLabel8.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(333.1248F, 242.9583F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(284.8752F, 22.99998F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "Wojewódzka baza chemicznych środków gaśniczych";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

            this.gridControlChemicals.Location = new System.Drawing.Point(0, 0);
            this.gridControlChemicals.MainView = this.advBandedGridViewChem;
            this.gridControlChemicals.Name = "gridControlChemicals";
            this.gridControlChemicals.Size = new System.Drawing.Size(291, 33);
            this.gridControlChemicals.TabIndex = 5;
            gridControlChemicals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.advBandedGridViewChem });
            // 
            // advBandedGridViewChem
            // 
            this.advBandedGridViewChem.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.advBandedGridViewChem.GridControl = this.gridControlChemicals;
            this.advBandedGridViewChem.Name = "advBandedGridViewChem";
            this.advBandedGridViewChem.OptionsView.ShowColumnHeaders = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Name = "gridBand1";

            this.winControlContainer6.LocationFloat = new DevExpress.Utils.PointFloat(324.9998F, 265.9585F);
            this.winControlContainer6.Name = "winControlContainer6";
            this.winControlContainer6.SizeF = new System.Drawing.SizeF(303.0002F, 33.99997F);
            this.winControlContainer6.WinControl = this.gridControlChemicals;
            // 
            // xrTable2
            // 
            this.xrTable2.BorderWidth = 0F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(324.9998F, 299.9585F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow4});
            this.xrTable2.SizeF = new System.Drawing.SizeF(302.0004F, 50F);
            this.xrTable2.StylePriority.UseBorderWidth = false;

            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrTableCell7,
            this.xrTableCell8,
            this.xrTableCell9});
            this.xrTableRow3.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.StylePriority.UseFont = false;
            this.xrTableRow3.Weight = 1D;

            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell6.Weight = 1.7760755210112258D;

            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "m3";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell7.Weight = 0.42259962107723287D;

            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "Stan m3";
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell8.Weight = 0.4006627889515991D;

            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "Ilość %";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell9.Weight = 0.400662068959942D;

            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell10,
            this.xrTableCell12,
            this.xrTableCell13,
            this.xrTableCell14});
            this.xrTableRow4.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.StylePriority.UseFont = false;
            this.xrTableRow4.Weight = 1D;

            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "Środek mobilny uzgodniony z KG PSP";
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell10.Weight = 1.776075521011226D;

            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "0,000";
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell12.Weight = 0.42259962107723287D;

            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "0,000";
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell13.Weight = 0.40066400156912707D;

            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "0,000";
            this.xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell14.Weight = 0.4006608563424141D;

            this.xrLabelAlert.Font = new System.Drawing.Font("Times New Roman", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabelAlert.LocationFloat = new DevExpress.Utils.PointFloat(369.12f, 349f);
            this.xrLabelAlert.Name = "xrLabelAlert";
            this.xrLabelAlert.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAlert.SizeF = new System.Drawing.SizeF(257f, 20.92f);
            this.xrLabelAlert.StylePriority.UseFont = false;
            this.xrLabelAlert.Text = "Powiadomić KCKRiOL środek mobilny poniżej 60%";



            // 
            // ReportOnServiceKatowice
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Margins = new System.Drawing.Printing.Margins(100, 99, 100, 100);
            this.Version = "12.1";
            this.ReportFooter.HeightF = 102F;
            this.ReportFooter.PrintAtBottom = true;
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1});
            this.ReportFooter.Controls.SetChildIndex(this.xrPanel1, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsContent, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsHeader, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreator, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreatorHeader, 0);
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOnService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOnService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSiSStandby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSiSStandby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShiftMelds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDiffMelds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlChemicals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewChem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        /// <summary>
        /// Heading above the year tree, in the right column at x 343.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer5;
        /// <summary>
        /// Year-against-previous-year tree. Its designer print options are overwritten from the
        /// screen tree before FillYearDiffMeldsTree adds rows.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListDiffMelds;
        /// <summary>
        /// Heading above xrTable1 in the left column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer4;
        /// <summary>
        /// Shift tree held by winControlContainer4 in the left column; its rows come only from
        /// FillShiftMeldsTree.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListShiftMelds;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        /// <summary>
        /// Minimum-state table with a caption row of four cells over a value row of six. The first
        /// value cell holds a fixed caption.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        /// <summary>
        /// X, Z, P and S take their text from the ReportKatowice crew figures; only Y is also
        /// coloured.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellX;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellZ;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellP;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellS;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer6;
        /// <summary>
        /// Chemical grid in the right column; its main view is an AdvBandedGridView with column
        /// headers turned off in the designer.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlChemicals;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        /// <summary>
        /// Carries the extra CustomColumnDisplayText handler and is refit in both OnBeforePrint and
        /// OnAfterPrint.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewChem;
        /// <summary>
        /// The single band that InitializeComponent adds to the chemical view.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        /// <summary>
        /// Mobile-chemical summary placed right under the chemical grid: a caption row and a value
        /// row of four cells each.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        /// <summary>
        /// Shows the agreed mobile quantity taken from ChemicalMobileQuantity, under the "m3"
        /// caption.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        /// <summary>
        /// Alert label placed below xrTable2. Its visibility is decided only in the constructor,
        /// from prc.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelAlert;
    }
}
