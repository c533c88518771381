/*
 * Fills a printed report with daily and year-to-date counts taken from one DailyInformation
 * object. The constructor builds five tables stacked down one detail band, each under a one-line
 * sentence label. LoadData copies each property of the data object into the label or cell with the
 * matching name. SwitchBordersVisibility turns the frame lines of all five tables on or off
 * together. Callers construct the report, call LoadData with a non-null object, and may toggle
 * borders at any point after construction.
 */
using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    /// <summary>
    /// Adds the body sections to what ReportTemplate already provides: the title, date, address,
    /// creator and comment labels and the page counter, whose style-priority flags
    /// InitializeComponent clears.
    /// </summary>
    public class DailyInformationReport : ReportTemplate
    {
        /// <summary>
        /// All cells and tables exist only after InitializeComponent returns, so LoadData and
        /// SwitchBordersVisibility work only on a constructed instance.
        /// </summary>
        public DailyInformationReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the five tables get borders; the five sentence labels above them never do. The
        /// cells set no Borders of their own in this class, so they show whatever the table setting
        /// gives them.
        /// </summary>
        public void SwitchBordersVisibility(bool visible)
        {
            // The choice is all four sides or none, so a partial frame such as an outer box only
            // cannot be produced here.
            this.xrTableInterwencje.Borders = visible ? DevExpress.XtraPrinting.BorderSide.All : DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableInterwencjeRok.Borders = visible ? DevExpress.XtraPrinting.BorderSide.All : DevExpress.XtraPrinting.BorderSide.None;
            this.xrTablePoszkodowani.Borders = visible ? DevExpress.XtraPrinting.BorderSide.All : DevExpress.XtraPrinting.BorderSide.None;
            this.xrTablePoszkodowaniRok.Borders = visible ? DevExpress.XtraPrinting.BorderSide.All : DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableZastepy.Borders = visible ? DevExpress.XtraPrinting.BorderSide.All : DevExpress.XtraPrinting.BorderSide.None;
        }

        /// <summary>
        /// Each call overwrites every value cell and sentence label, so calling it again with new
        /// data refreshes the whole report. A null argument throws at the first property access.
        /// Cells are matched by field name, not by table position, so reordering cells in
        /// InitializeComponent does not affect this method.
        /// </summary>
        public void LoadData(DailyInformation data)
        {
            // The total is printed as supplied and is not summed from the category cells below, so
            // the sentence and the cells agree only if the data agree; for example, an Interwencje
            // of 12 prints "Straż Pożarna interweniowała 12 razy, w tym:".
            this.xrLabelInterwencje.Text = "Straż Pożarna interweniowała " + data.Interwencje + " razy, w tym:";
            // The Pozary column has four subcategory cells in rows 2 to 5 of xrTableInterwencje,
            // and row 6 of that column stays blank.
            this.xrTableCellPozary.Text = data.Pozary.ToString();
            this.xrTableCellPozaryMale.Text = data.PozaryMale.ToString();
            this.xrTableCellPozarySrednie.Text = data.PozarySrednie.ToString();
            this.xrTableCellPozaryDuze.Text = data.PozaryDuze.ToString();
            this.xrTableCellPozaryBduze.Text = data.PozaryBduze.ToString();
            // The Mz column is the longest, with five subcategory cells filling rows 2 to 6.
            this.xrTableCellMz.Text = data.Mz.ToString();
            this.xrTableCellMzMale.Text = data.MzMale.ToString();
            this.xrTableCellMzLokalne.Text = data.MzLokalne.ToString();
            this.xrTableCellMzSrednie.Text = data.MzSrednie.ToString();
            this.xrTableCellMzDuze.Text = data.MzDuze.ToString();
            this.xrTableCellMzGigantyczne.Text = data.MzGigantyczne.ToString();
            // The Af column has three subcategory cells, so its cells in rows 5 and 6 stay blank.
            this.xrTableCellAf.Text = data.Af.ToString();
            this.xrTableCellAfZlosliwe.Text = data.AfZlosliwe.ToString();
            this.xrTableCellAfDobraWiara.Text = data.AfDobraWiara.ToString();
            this.xrTableCellAfInstalacja.Text = data.AfInstalacja.ToString();

            // Two totals share one sentence; for example, Zastepy 30 and Strazacy 120 give "W
            // działaniach zaangażowanych było: 30 zastępów i 120 strażaków, w tym:".
            this.xrLabelZastepy.Text = "W działaniach zaangażowanych było: " + data.Zastepy + " zastępów i " + data.Strazacy + " strażaków, w tym:";
            // These six cells form a 2×3 grid: the row is Zastepy or Strazacy, and the column is
            // Pozary, Mz or Af.
            this.xrTableCellZastepyPozary.Text = data.ZastepyPozary.ToString();
            this.xrTableCellZastepyMz.Text = data.ZastepyMz.ToString();
            this.xrTableCellZastepyAf.Text = data.ZastepyAf.ToString();
            this.xrTableCellStrazacyPozary.Text = data.StrazacyPozary.ToString();
            this.xrTableCellStrazacyMz.Text = data.StrazacyMz.ToString();
            this.xrTableCellStrazacyAf.Text = data.StrazacyAf.ToString();

            // The overall Poszkodowani figure is printed independently of the twelve breakdown
            // cells that follow.
            this.xrLabelPoszkodowani.Text = "W zdarzeniach było poszkodowanych ogółem: " + data.Poszkodowani + " osób, w tym:";
            // The twelve cells cover every combination of Smiert or Ranni, Ogolem, Ratownicy or
            // Inni, and Pozary or Mz. Each combination lands in row 11, 12 or 13 of
            // xrTablePoszkodowani.
            this.xrTableCellSmiertOgolemPozary.Text = data.SmiertOgolemPozary.ToString();
            this.xrTableCellSmiertRatownicyPozary.Text = data.SmiertRatownicyPozary.ToString();
            this.xrTableCellSmiertInniPozary.Text = data.SmiertInniPozary.ToString();
            this.xrTableCellSmiertOgolemMz.Text = data.SmiertOgolemMz.ToString();
            this.xrTableCellSmiertRatownicyMz.Text = data.SmiertRatownicyMz.ToString();
            this.xrTableCellSmiertInniMz.Text = data.SmiertInniMz.ToString();
            this.xrTableCellRanniOgolemPozary.Text = data.RanniOgolemPozary.ToString();
            this.xrTableCellRanniRatownicyPozary.Text = data.RanniRatownicyPozary.ToString();
            this.xrTableCellRanniInniPozary.Text = data.RanniInniPozary.ToString();
            this.xrTableCellRanniOgolemMz.Text = data.RanniOgolemMz.ToString();
            this.xrTableCellRanniRatownicyMz.Text = data.RanniRatownicyMz.ToString();
            this.xrTableCellRanniInniMz.Text = data.RanniInniMz.ToString();

            // The year shown comes from data.DateTo, so the year-to-date heading follows the end
            // of the reported period. A period ending on the first days of a year is therefore
            // labelled with that new year.
            this.xrLabelInterwencjeRok.Text = "Akcje interwencyjne od początku " + data.DateTo.Year + " roku: " + data.InterwencjeRok + " razy, w tym:";
            // The year-to-date block mirrors the daily block cell for cell, with the Rok suffix on
            // both the cell and the property names.
            this.xrTableCellPozaryRok.Text = data.PozaryRok.ToString();
            this.xrTableCellPozaryMaleRok.Text = data.PozaryMaleRok.ToString();
            this.xrTableCellPozarySrednieRok.Text = data.PozarySrednieRok.ToString();
            this.xrTableCellPozaryDuzeRok.Text = data.PozaryDuzeRok.ToString();
            this.xrTableCellPozaryBduzeRok.Text = data.PozaryBduzeRok.ToString();
            this.xrTableCellMzRok.Text = data.MzRok.ToString();
            this.xrTableCellMzMaleRok.Text = data.MzMaleRok.ToString();
            this.xrTableCellMzLokalneRok.Text = data.MzLokalneRok.ToString();
            this.xrTableCellMzSrednieRok.Text = data.MzSrednieRok.ToString();
            this.xrTableCellMzDuzeRok.Text = data.MzDuzeRok.ToString();
            this.xrTableCellMzGigantyczneRok.Text = data.MzGigantyczneRok.ToString();
            this.xrTableCellAfRok.Text = data.AfRok.ToString();
            this.xrTableCellAfZlosliweRok.Text = data.AfZlosliweRok.ToString();
            this.xrTableCellAfDobraWiaraRok.Text = data.AfDobraWiaraRok.ToString();
            this.xrTableCellAfInstalacjaRok.Text = data.AfInstalacjaRok.ToString();

            this.xrLabelPoszkodowaniRok.Text = "W zdarzeniach od początku roku było poszkodowanych ogółem " + data.PoszkodowaniRok + " osób, w tym:";
            this.xrTableCellSmiertOgolemPozaryRok.Text = data.SmiertOgolemPozaryRok.ToString();
            this.xrTableCellSmiertRatownicyPozaryRok.Text = data.SmiertRatownicyPozaryRok.ToString();
            this.xrTableCellSmiertInniPozaryRok.Text = data.SmiertInniPozaryRok.ToString();
            this.xrTableCellSmiertOgolemMzRok.Text = data.SmiertOgolemMzRok.ToString();
            this.xrTableCellSmiertRatownicyMzRok.Text = data.SmiertRatownicyMzRok.ToString();
            this.xrTableCellSmiertInniMzRok.Text = data.SmiertInniMzRok.ToString();
            this.xrTableCellRanniOgolemPozaryRok.Text = data.RanniOgolemPozaryRok.ToString();
            this.xrTableCellRanniRatownicyPozaryRok.Text = data.RanniRatownicyPozaryRok.ToString();
            this.xrTableCellRanniInniPozaryRok.Text = data.RanniInniPozaryRok.ToString();
            this.xrTableCellRanniOgolemMzRok.Text = data.RanniOgolemMzRok.ToString();
            this.xrTableCellRanniRatownicyMzRok.Text = data.RanniRatownicyMzRok.ToString();
            this.xrTableCellRanniInniMzRok.Text = data.RanniInniMzRok.ToString();
        }

        #region Designer generated code

        /// <summary>
        /// The container is released only on an explicit dispose (disposing true) and only if it
        /// was assigned. The base call always runs, so the controls owned by ReportTemplate are
        /// released in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skipped when components is null, which avoids a NullReferenceException during
            // disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control first, then brackets all property setting between BeginInit and
        /// EndInit on the five tables and the report itself. Layout updates are deferred until the
        /// matching EndInit calls at the end. A new table needs its own balanced pair. Each label
        /// sits 25 units above its table: 0/25, 137.5/162.5, 225/250, 325/350 and 475/500. All rows
        /// have weight 0.6, so a table's height splits evenly; for example, 90 divided by 6 rows
        /// gives 15 per row.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrLabelInterwencje = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableInterwencje = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAf = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryMale = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzMale = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfZlosliwe = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozarySrednie = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzLokalne = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfDobraWiara = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryDuze = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzSrednie = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfInstalacja = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryBduze = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzDuze = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzGigantyczne = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelZastepy = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableZastepy = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZastepyPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZastepyAf = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZastepyMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrazacyPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrazacyMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrazacyAf = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelPoszkodowani = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTablePoszkodowani = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertOgolemPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertOgolemMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniOgolemPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniOgolemMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertRatownicyPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertRatownicyMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniRatownicyPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniRatownicyMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell73 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertInniPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertInniMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniInniPozary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniInniMz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelInterwencjeRok = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableInterwencjeRok = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell79 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryMaleRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell81 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzMaleRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell83 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfZlosliweRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell85 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozarySrednieRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell87 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzLokalneRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell89 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfDobraWiaraRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell91 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryDuzeRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell93 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzSrednieRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell95 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAfInstalacjaRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell97 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPozaryBduzeRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell99 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzDuzeRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell101 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell102 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell103 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell104 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell105 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMzGigantyczneRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell107 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell108 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelPoszkodowaniRok = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTablePoszkodowaniRok = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell109 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell110 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell114 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell111 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell112 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell113 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell115 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertOgolemPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertOgolemMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell118 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniOgolemPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniOgolemMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell121 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertRatownicyPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertRatownicyMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell124 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniRatownicyPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniRatownicyMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell127 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertInniPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSmiertInniMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell130 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniInniPozaryRok = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRanniInniMzRok = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableInterwencje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableZastepy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableInterwencjeRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowaniRok)).BeginInit();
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
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCommentsHeader
            // 
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCommentsContent
            // 
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelZastepy,
            this.xrTableZastepy,
            this.xrTablePoszkodowaniRok,
            this.xrLabelPoszkodowaniRok,
            this.xrTablePoszkodowani,
            this.xrLabelInterwencjeRok,
            this.xrTableInterwencjeRok,
            this.xrLabelPoszkodowani,
            this.xrTableInterwencje,
            this.xrLabelInterwencje});
            this.Detail.HeightF = 560F;
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelApplication
            // 
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            // 
            // xrLabelInterwencje
            // 
            this.xrLabelInterwencje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelInterwencje.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelInterwencje.Name = "xrLabelInterwencje";
            this.xrLabelInterwencje.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelInterwencje.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelInterwencje.StylePriority.UseFont = false;
            this.xrLabelInterwencje.Text = "xrLabelInterwencje";
            // 
            // xrTableInterwencje
            // 
            this.xrTableInterwencje.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrTableInterwencje.Name = "xrTableInterwencje";
            this.xrTableInterwencje.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableInterwencje.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6});
            this.xrTableInterwencje.SizeF = new System.Drawing.SizeF(626F, 90F);
            this.xrTableInterwencje.StylePriority.UseFont = false;
            this.xrTableInterwencje.StylePriority.UsePadding = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrTableCellPozary,
            this.xrTableCell5,
            this.xrTableCellMz,
            this.xrTableCell4,
            this.xrTableCellAf});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 0.6D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.Text = "POŻARY";
            this.xrTableCell6.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozary
            // 
            this.xrTableCellPozary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPozary.Name = "xrTableCellPozary";
            this.xrTableCellPozary.StylePriority.UseFont = false;
            this.xrTableCellPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozary.Text = "x";
            this.xrTableCellPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozary.Weight = 0.28753994219600204D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.Text = "MIEJSCOWE ZAGROŻENIA";
            this.xrTableCell5.Weight = 0.7623800637242133D;
            // 
            // xrTableCellMz
            // 
            this.xrTableCellMz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellMz.Name = "xrTableCellMz";
            this.xrTableCellMz.StylePriority.UseFont = false;
            this.xrTableCellMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellMz.Text = "x";
            this.xrTableCellMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMz.Weight = 0.2703674974532934D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.Text = "ALARMY FAŁSZYWE";
            this.xrTableCell4.Weight = 0.689696717186096D;
            // 
            // xrTableCellAf
            // 
            this.xrTableCellAf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellAf.Name = "xrTableCellAf";
            this.xrTableCellAf.StylePriority.UseFont = false;
            this.xrTableCellAf.StylePriority.UseTextAlignment = false;
            this.xrTableCellAf.Text = "x";
            this.xrTableCellAf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAf.Weight = 0.31030328281390396D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrTableCellPozaryMale,
            this.xrTableCell9,
            this.xrTableCellMzMale,
            this.xrTableCell11,
            this.xrTableCellAfZlosliwe});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.6D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "Małe";
            this.xrTableCell7.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryMale
            // 
            this.xrTableCellPozaryMale.Name = "xrTableCellPozaryMale";
            this.xrTableCellPozaryMale.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryMale.Text = "x";
            this.xrTableCellPozaryMale.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryMale.Weight = 0.28753994219600204D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Text = "Małe";
            this.xrTableCell9.Weight = 0.7623800637242133D;
            // 
            // xrTableCellMzMale
            // 
            this.xrTableCellMzMale.Name = "xrTableCellMzMale";
            this.xrTableCellMzMale.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzMale.Text = "x";
            this.xrTableCellMzMale.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzMale.Weight = 0.2703674974532934D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Text = "Złośliwe";
            this.xrTableCell11.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfZlosliwe
            // 
            this.xrTableCellAfZlosliwe.Name = "xrTableCellAfZlosliwe";
            this.xrTableCellAfZlosliwe.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfZlosliwe.Text = "x";
            this.xrTableCellAfZlosliwe.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfZlosliwe.Weight = 0.31030328281390396D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell13,
            this.xrTableCellPozarySrednie,
            this.xrTableCell15,
            this.xrTableCellMzLokalne,
            this.xrTableCell17,
            this.xrTableCellAfDobraWiara});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.6D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Text = "Średnie";
            this.xrTableCell13.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozarySrednie
            // 
            this.xrTableCellPozarySrednie.Name = "xrTableCellPozarySrednie";
            this.xrTableCellPozarySrednie.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozarySrednie.Text = "x";
            this.xrTableCellPozarySrednie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozarySrednie.Weight = 0.28753994219600204D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Text = "Lokalne";
            this.xrTableCell15.Weight = 0.7623800637242133D;
            // 
            // xrTableCellMzLokalne
            // 
            this.xrTableCellMzLokalne.Name = "xrTableCellMzLokalne";
            this.xrTableCellMzLokalne.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzLokalne.Text = "x";
            this.xrTableCellMzLokalne.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzLokalne.Weight = 0.2703674974532934D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Text = "W dobrej wierze";
            this.xrTableCell17.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfDobraWiara
            // 
            this.xrTableCellAfDobraWiara.Name = "xrTableCellAfDobraWiara";
            this.xrTableCellAfDobraWiara.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfDobraWiara.Text = "x";
            this.xrTableCellAfDobraWiara.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfDobraWiara.Weight = 0.31030328281390396D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19,
            this.xrTableCellPozaryDuze,
            this.xrTableCell21,
            this.xrTableCellMzSrednie,
            this.xrTableCell23,
            this.xrTableCellAfInstalacja});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.6D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Text = "Duże";
            this.xrTableCell19.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryDuze
            // 
            this.xrTableCellPozaryDuze.Name = "xrTableCellPozaryDuze";
            this.xrTableCellPozaryDuze.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryDuze.Text = "x";
            this.xrTableCellPozaryDuze.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryDuze.Weight = 0.28753994219600204D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Text = "Średnie";
            this.xrTableCell21.Weight = 0.7623800637242133D;
            // 
            // xrTableCellMzSrednie
            // 
            this.xrTableCellMzSrednie.Name = "xrTableCellMzSrednie";
            this.xrTableCellMzSrednie.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzSrednie.Text = "x";
            this.xrTableCellMzSrednie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzSrednie.Weight = 0.2703674974532934D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Text = "Z instalacji wykrywania";
            this.xrTableCell23.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfInstalacja
            // 
            this.xrTableCellAfInstalacja.Name = "xrTableCellAfInstalacja";
            this.xrTableCellAfInstalacja.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfInstalacja.Text = "x";
            this.xrTableCellAfInstalacja.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfInstalacja.Weight = 0.31030328281390396D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.xrTableCellPozaryBduze,
            this.xrTableCell27,
            this.xrTableCellMzDuze,
            this.xrTableCell29,
            this.xrTableCell30});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.6D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Text = "Bardzo duże";
            this.xrTableCell25.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryBduze
            // 
            this.xrTableCellPozaryBduze.Name = "xrTableCellPozaryBduze";
            this.xrTableCellPozaryBduze.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryBduze.Text = "x";
            this.xrTableCellPozaryBduze.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryBduze.Weight = 0.28753994219600204D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Text = "Duże";
            this.xrTableCell27.Weight = 0.7623800637242133D;
            // 
            // xrTableCellMzDuze
            // 
            this.xrTableCellMzDuze.Name = "xrTableCellMzDuze";
            this.xrTableCellMzDuze.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzDuze.Text = "x";
            this.xrTableCellMzDuze.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzDuze.Weight = 0.2703674974532934D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Weight = 0.689696717186096D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.StylePriority.UseTextAlignment = false;
            this.xrTableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell30.Weight = 0.31030328281390396D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.xrTableCell32,
            this.xrTableCell33,
            this.xrTableCellMzGigantyczne,
            this.xrTableCell35,
            this.xrTableCell36});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.6D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Weight = 0.6797124966264914D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.StylePriority.UseTextAlignment = false;
            this.xrTableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell32.Weight = 0.28753994219600204D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Text = "Gigantyczne";
            this.xrTableCell33.Weight = 0.7623800637242133D;
            // 
            // xrTableCellMzGigantyczne
            // 
            this.xrTableCellMzGigantyczne.Name = "xrTableCellMzGigantyczne";
            this.xrTableCellMzGigantyczne.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzGigantyczne.Text = "x";
            this.xrTableCellMzGigantyczne.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzGigantyczne.Weight = 0.2703674974532934D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Weight = 0.689696717186096D;
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.StylePriority.UseTextAlignment = false;
            this.xrTableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell36.Weight = 0.31030328281390396D;
            // 
            // xrLabelZastepy
            // 
            this.xrLabelZastepy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelZastepy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 137.5F);
            this.xrLabelZastepy.Name = "xrLabelZastepy";
            this.xrLabelZastepy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelZastepy.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelZastepy.StylePriority.UseFont = false;
            this.xrLabelZastepy.Text = "xrLabelZastepy";
            // 
            // xrTableZastepy
            // 
            this.xrTableZastepy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 162.5F);
            this.xrTableZastepy.Name = "xrTableZastepy";
            this.xrTableZastepy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableZastepy.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow7,
            this.xrTableRow8,
            this.xrTableRow9});
            this.xrTableZastepy.SizeF = new System.Drawing.SizeF(626F, 45.00002F);
            this.xrTableZastepy.StylePriority.UseFont = false;
            this.xrTableZastepy.StylePriority.UsePadding = false;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell37,
            this.xrTableCell38,
            this.xrTableCell39,
            this.xrTableCell41});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 0.6D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.StylePriority.UseFont = false;
            this.xrTableCell37.Weight = 0.5368390787462878D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.StylePriority.UseFont = false;
            this.xrTableCell38.StylePriority.UseTextAlignment = false;
            this.xrTableCell38.Text = "POŻARY";
            this.xrTableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell38.Weight = 0.44755887214158546D;
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.StylePriority.UseFont = false;
            this.xrTableCell41.Text = "ALARMY FAŁSZYWE";
            this.xrTableCell41.Weight = 0.5447247319517446D;
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.StylePriority.UseFont = false;
            this.xrTableCell39.Text = "MIEJSCOWE ZAGROŻENIA";
            this.xrTableCell39.Weight = 0.5952082587663209D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell43,
            this.xrTableCellZastepyPozary,
            this.xrTableCellZastepyMz,
            this.xrTableCellZastepyAf});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 0.6D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.Text = "ZASTĘPY";
            this.xrTableCell43.Weight = 0.5368390787462878D;
            // 
            // xrTableCellZastepyPozary
            // 
            this.xrTableCellZastepyPozary.Name = "xrTableCellZastepyPozary";
            this.xrTableCellZastepyPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellZastepyPozary.Text = "x";
            this.xrTableCellZastepyPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZastepyPozary.Weight = 0.44755887214158546D;
            // 
            // xrTableCellZastepyAf
            // 
            this.xrTableCellZastepyAf.Name = "xrTableCellZastepyAf";
            this.xrTableCellZastepyAf.StylePriority.UseTextAlignment = false;
            this.xrTableCellZastepyAf.Text = "x";
            this.xrTableCellZastepyAf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZastepyAf.Weight = 0.5447247319517446D;
            // 
            // xrTableCellZastepyMz
            // 
            this.xrTableCellZastepyMz.Name = "xrTableCellZastepyMz";
            this.xrTableCellZastepyMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellZastepyMz.Text = "x";
            this.xrTableCellZastepyMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZastepyMz.Weight = 0.5952082587663209D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell49,
            this.xrTableCellStrazacyPozary,
            this.xrTableCellStrazacyMz,
            this.xrTableCellStrazacyAf});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 0.6D;
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Text = "STRAŻACY";
            this.xrTableCell49.Weight = 0.5368390787462878D;
            // 
            // xrTableCellStrazacyPozary
            // 
            this.xrTableCellStrazacyPozary.Name = "xrTableCellStrazacyPozary";
            this.xrTableCellStrazacyPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrazacyPozary.Text = "x";
            this.xrTableCellStrazacyPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrazacyPozary.Weight = 0.44755887214158546D;
            // 
            // xrTableCellStrazacyAf
            // 
            this.xrTableCellStrazacyAf.Name = "xrTableCellStrazacyAf";
            this.xrTableCellStrazacyAf.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrazacyAf.Text = "x";
            this.xrTableCellStrazacyAf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrazacyAf.Weight = 0.5447247319517446D;
            // 
            // xrTableCellStrazacyMz
            // 
            this.xrTableCellStrazacyMz.Name = "xrTableCellStrazacyMz";
            this.xrTableCellStrazacyMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrazacyMz.Text = "x";
            this.xrTableCellStrazacyMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrazacyMz.Weight = 0.5952082587663209D;
            // 
            // xrLabelPoszkodowani
            // 
            this.xrLabelPoszkodowani.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelPoszkodowani.LocationFloat = new DevExpress.Utils.PointFloat(0F, 225F);
            this.xrLabelPoszkodowani.Name = "xrLabelPoszkodowani";
            this.xrLabelPoszkodowani.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPoszkodowani.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelPoszkodowani.StylePriority.UseFont = false;
            this.xrLabelPoszkodowani.Text = "xrLabelPoszkodowani";
            // 
            // xrTablePoszkodowani
            // 
            this.xrTablePoszkodowani.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250F);
            this.xrTablePoszkodowani.Name = "xrTablePoszkodowani";
            this.xrTablePoszkodowani.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTablePoszkodowani.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow13});
            this.xrTablePoszkodowani.SizeF = new System.Drawing.SizeF(626F, 60F);
            this.xrTablePoszkodowani.StylePriority.UseFont = false;
            this.xrTablePoszkodowani.StylePriority.UsePadding = false;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell55,
            this.xrTableCell56,
            this.xrTableCell57,
            this.xrTableCell58,
            this.xrTableCell59,
            this.xrTableCell60});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 0.6D;
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.StylePriority.UseFont = false;
            this.xrTableCell55.Text = "OFIARY ŚMIERTELNE";
            this.xrTableCell55.Weight = 0.6797124966264915D;
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.StylePriority.UseFont = false;
            this.xrTableCell56.StylePriority.UseTextAlignment = false;
            this.xrTableCell56.Text = "Pożary";
            this.xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell56.Weight = 0.34744409555063444D;
            // 
            // xrTableCell60
            // 
            this.xrTableCell60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.StylePriority.UseFont = false;
            this.xrTableCell60.StylePriority.UseTextAlignment = false;
            this.xrTableCell60.Text = "Miejscowe zagrożenia";
            this.xrTableCell60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell60.Weight = 0.6251996439485885D;
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.StylePriority.UseFont = false;
            this.xrTableCell57.StylePriority.UseTextAlignment = false;
            this.xrTableCell57.Text = "Miejscowe zagrożenia";
            this.xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell57.Weight = 0.6325878289560922D;
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.StylePriority.UseFont = false;
            this.xrTableCell58.StylePriority.UseTextAlignment = false;
            this.xrTableCell58.Text = "RANNI";
            this.xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell58.Weight = 0.3402555788667818D;
            // 
            // xrTableCell59
            // 
            this.xrTableCell59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.StylePriority.UseFont = false;
            this.xrTableCell59.StylePriority.UseTextAlignment = false;
            this.xrTableCell59.Text = "Pożary";
            this.xrTableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell59.Weight = 0.37480035605141154D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell61,
            this.xrTableCellSmiertOgolemPozary,
            this.xrTableCellSmiertOgolemMz,
            this.xrTableCell64,
            this.xrTableCellRanniOgolemPozary,
            this.xrTableCellRanniOgolemMz});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 0.6D;
            // 
            // xrTableCell61
            // 
            this.xrTableCell61.Name = "xrTableCell61";
            this.xrTableCell61.Text = "OGÓŁEM";
            this.xrTableCell61.Weight = 0.6797124966264915D;
            // 
            // xrTableCellSmiertOgolemPozary
            // 
            this.xrTableCellSmiertOgolemPozary.Name = "xrTableCellSmiertOgolemPozary";
            this.xrTableCellSmiertOgolemPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertOgolemPozary.Text = "x";
            this.xrTableCellSmiertOgolemPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertOgolemPozary.Weight = 0.34744409555063444D;
            // 
            // xrTableCellSmiertOgolemMz
            // 
            this.xrTableCellSmiertOgolemMz.Name = "xrTableCellSmiertOgolemMz";
            this.xrTableCellSmiertOgolemMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertOgolemMz.Text = "x";
            this.xrTableCellSmiertOgolemMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertOgolemMz.Weight = 0.6325878289560922D;
            // 
            // xrTableCell64
            // 
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.StylePriority.UseTextAlignment = false;
            this.xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell64.Weight = 0.3402555788667818D;
            // 
            // xrTableCellRanniOgolemPozary
            // 
            this.xrTableCellRanniOgolemPozary.Name = "xrTableCellRanniOgolemPozary";
            this.xrTableCellRanniOgolemPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniOgolemPozary.Text = "x";
            this.xrTableCellRanniOgolemPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniOgolemPozary.Weight = 0.37480035605141154D;
            // 
            // xrTableCellRanniOgolemMz
            // 
            this.xrTableCellRanniOgolemMz.Name = "xrTableCellRanniOgolemMz";
            this.xrTableCellRanniOgolemMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniOgolemMz.Text = "x";
            this.xrTableCellRanniOgolemMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniOgolemMz.Weight = 0.6251996439485885D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell67,
            this.xrTableCellSmiertRatownicyPozary,
            this.xrTableCellSmiertRatownicyMz,
            this.xrTableCell70,
            this.xrTableCellRanniRatownicyPozary,
            this.xrTableCellRanniRatownicyMz});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 0.6D;
            // 
            // xrTableCell67
            // 
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.Text = "W tym ratownicy";
            this.xrTableCell67.Weight = 0.6797124966264915D;
            // 
            // xrTableCellSmiertRatownicyPozary
            // 
            this.xrTableCellSmiertRatownicyPozary.Name = "xrTableCellSmiertRatownicyPozary";
            this.xrTableCellSmiertRatownicyPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertRatownicyPozary.Text = "x";
            this.xrTableCellSmiertRatownicyPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertRatownicyPozary.Weight = 0.34744409555063444D;
            // 
            // xrTableCellSmiertRatownicyMz
            // 
            this.xrTableCellSmiertRatownicyMz.Name = "xrTableCellSmiertRatownicyMz";
            this.xrTableCellSmiertRatownicyMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertRatownicyMz.Text = "x";
            this.xrTableCellSmiertRatownicyMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertRatownicyMz.Weight = 0.6325878289560922D;
            // 
            // xrTableCell70
            // 
            this.xrTableCell70.Name = "xrTableCell70";
            this.xrTableCell70.StylePriority.UseTextAlignment = false;
            this.xrTableCell70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell70.Weight = 0.3402555788667818D;
            // 
            // xrTableCellRanniRatownicyPozary
            // 
            this.xrTableCellRanniRatownicyPozary.Name = "xrTableCellRanniRatownicyPozary";
            this.xrTableCellRanniRatownicyPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniRatownicyPozary.Text = "x";
            this.xrTableCellRanniRatownicyPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniRatownicyPozary.Weight = 0.37480035605141154D;
            // 
            // xrTableCellRanniRatownicyMz
            // 
            this.xrTableCellRanniRatownicyMz.Name = "xrTableCellRanniRatownicyMz";
            this.xrTableCellRanniRatownicyMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniRatownicyMz.Text = "x";
            this.xrTableCellRanniRatownicyMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniRatownicyMz.Weight = 0.6251996439485885D;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell73,
            this.xrTableCellSmiertInniPozary,
            this.xrTableCellSmiertInniMz,
            this.xrTableCell76,
            this.xrTableCellRanniInniPozary,
            this.xrTableCellRanniInniMz});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 0.6D;
            // 
            // xrTableCell73
            // 
            this.xrTableCell73.Name = "xrTableCell73";
            this.xrTableCell73.Text = "Inni";
            this.xrTableCell73.Weight = 0.6797124966264915D;
            // 
            // xrTableCellSmiertInniPozary
            // 
            this.xrTableCellSmiertInniPozary.Name = "xrTableCellSmiertInniPozary";
            this.xrTableCellSmiertInniPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertInniPozary.Text = "x";
            this.xrTableCellSmiertInniPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertInniPozary.Weight = 0.34744409555063444D;
            // 
            // xrTableCellSmiertInniMz
            // 
            this.xrTableCellSmiertInniMz.Name = "xrTableCellSmiertInniMz";
            this.xrTableCellSmiertInniMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertInniMz.Text = "x";
            this.xrTableCellSmiertInniMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertInniMz.Weight = 0.6325878289560922D;
            // 
            // xrTableCell76
            // 
            this.xrTableCell76.Name = "xrTableCell76";
            this.xrTableCell76.StylePriority.UseTextAlignment = false;
            this.xrTableCell76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell76.Weight = 0.3402555788667818D;
            // 
            // xrTableCellRanniInniPozary
            // 
            this.xrTableCellRanniInniPozary.Name = "xrTableCellRanniInniPozary";
            this.xrTableCellRanniInniPozary.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniInniPozary.Text = "x";
            this.xrTableCellRanniInniPozary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniInniPozary.Weight = 0.37480035605141154D;
            // 
            // xrTableCellRanniInniMz
            // 
            this.xrTableCellRanniInniMz.Name = "xrTableCellRanniInniMz";
            this.xrTableCellRanniInniMz.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniInniMz.Text = "x";
            this.xrTableCellRanniInniMz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniInniMz.Weight = 0.6251996439485885D;
            // 
            // xrLabelInterwencjeRok
            // 
            this.xrLabelInterwencjeRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelInterwencjeRok.LocationFloat = new DevExpress.Utils.PointFloat(0F, 325F);
            this.xrLabelInterwencjeRok.Name = "xrLabelInterwencjeRok";
            this.xrLabelInterwencjeRok.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelInterwencjeRok.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelInterwencjeRok.StylePriority.UseFont = false;
            this.xrLabelInterwencjeRok.Text = "xrLabelInterwencjeRok";
            // 
            // xrTableInterwencjeRok
            // 
            this.xrTableInterwencjeRok.LocationFloat = new DevExpress.Utils.PointFloat(0F, 350F);
            this.xrTableInterwencjeRok.Name = "xrTableInterwencjeRok";
            this.xrTableInterwencjeRok.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableInterwencjeRok.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow14,
            this.xrTableRow15,
            this.xrTableRow16,
            this.xrTableRow17,
            this.xrTableRow18,
            this.xrTableRow19});
            this.xrTableInterwencjeRok.SizeF = new System.Drawing.SizeF(626F, 90F);
            this.xrTableInterwencjeRok.StylePriority.UseFont = false;
            this.xrTableInterwencjeRok.StylePriority.UsePadding = false;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell40,
            this.xrTableCellPozaryRok,
            this.xrTableCell46,
            this.xrTableCellMzRok,
            this.xrTableCell52,
            this.xrTableCellAfRok});
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 0.6D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.StylePriority.UseFont = false;
            this.xrTableCell40.Text = "POŻARY";
            this.xrTableCell40.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryRok
            // 
            this.xrTableCellPozaryRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPozaryRok.Name = "xrTableCellPozaryRok";
            this.xrTableCellPozaryRok.StylePriority.UseFont = false;
            this.xrTableCellPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryRok.Text = "x";
            this.xrTableCellPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryRok.Weight = 0.28753992391470523D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.StylePriority.UseFont = false;
            this.xrTableCell46.Text = "MIEJSCOWE ZAGROŻENIA";
            this.xrTableCell46.Weight = 0.7623800820055101D;
            // 
            // xrTableCellMzRok
            // 
            this.xrTableCellMzRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellMzRok.Name = "xrTableCellMzRok";
            this.xrTableCellMzRok.StylePriority.UseFont = false;
            this.xrTableCellMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzRok.Text = "x";
            this.xrTableCellMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzRok.Weight = 0.27036749745329347D;
            // 
            // xrTableCell52
            // 
            this.xrTableCell52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.StylePriority.UseFont = false;
            this.xrTableCell52.Text = "ALARMY FAŁSZYWE";
            this.xrTableCell52.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfRok
            // 
            this.xrTableCellAfRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellAfRok.Name = "xrTableCellAfRok";
            this.xrTableCellAfRok.StylePriority.UseFont = false;
            this.xrTableCellAfRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfRok.Text = "x";
            this.xrTableCellAfRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfRok.Weight = 0.31030328281390396D;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell79,
            this.xrTableCellPozaryMaleRok,
            this.xrTableCell81,
            this.xrTableCellMzMaleRok,
            this.xrTableCell83,
            this.xrTableCellAfZlosliweRok});
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 0.6D;
            // 
            // xrTableCell79
            // 
            this.xrTableCell79.Name = "xrTableCell79";
            this.xrTableCell79.Text = "Małe";
            this.xrTableCell79.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryMaleRok
            // 
            this.xrTableCellPozaryMaleRok.Name = "xrTableCellPozaryMaleRok";
            this.xrTableCellPozaryMaleRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryMaleRok.Text = "x";
            this.xrTableCellPozaryMaleRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryMaleRok.Weight = 0.28753992391470523D;
            // 
            // xrTableCell81
            // 
            this.xrTableCell81.Name = "xrTableCell81";
            this.xrTableCell81.Text = "Małe";
            this.xrTableCell81.Weight = 0.7623800820055101D;
            // 
            // xrTableCellMzMaleRok
            // 
            this.xrTableCellMzMaleRok.Name = "xrTableCellMzMaleRok";
            this.xrTableCellMzMaleRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzMaleRok.Text = "x";
            this.xrTableCellMzMaleRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzMaleRok.Weight = 0.27036749745329347D;
            // 
            // xrTableCell83
            // 
            this.xrTableCell83.Name = "xrTableCell83";
            this.xrTableCell83.Text = "Złośliwe";
            this.xrTableCell83.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfZlosliweRok
            // 
            this.xrTableCellAfZlosliweRok.Name = "xrTableCellAfZlosliweRok";
            this.xrTableCellAfZlosliweRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfZlosliweRok.Text = "x";
            this.xrTableCellAfZlosliweRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfZlosliweRok.Weight = 0.31030328281390396D;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell85,
            this.xrTableCellPozarySrednieRok,
            this.xrTableCell87,
            this.xrTableCellMzLokalneRok,
            this.xrTableCell89,
            this.xrTableCellAfDobraWiaraRok});
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Weight = 0.6D;
            // 
            // xrTableCell85
            // 
            this.xrTableCell85.Name = "xrTableCell85";
            this.xrTableCell85.Text = "Średnie";
            this.xrTableCell85.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozarySrednieRok
            // 
            this.xrTableCellPozarySrednieRok.Name = "xrTableCellPozarySrednieRok";
            this.xrTableCellPozarySrednieRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozarySrednieRok.Text = "x";
            this.xrTableCellPozarySrednieRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozarySrednieRok.Weight = 0.28753992391470523D;
            // 
            // xrTableCell87
            // 
            this.xrTableCell87.Name = "xrTableCell87";
            this.xrTableCell87.Text = "Lokalne";
            this.xrTableCell87.Weight = 0.7623800820055101D;
            // 
            // xrTableCellMzLokalneRok
            // 
            this.xrTableCellMzLokalneRok.Name = "xrTableCellMzLokalneRok";
            this.xrTableCellMzLokalneRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzLokalneRok.Text = "x";
            this.xrTableCellMzLokalneRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzLokalneRok.Weight = 0.27036749745329347D;
            // 
            // xrTableCell89
            // 
            this.xrTableCell89.Name = "xrTableCell89";
            this.xrTableCell89.Text = "W dobrej wierze";
            this.xrTableCell89.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfDobraWiaraRok
            // 
            this.xrTableCellAfDobraWiaraRok.Name = "xrTableCellAfDobraWiaraRok";
            this.xrTableCellAfDobraWiaraRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfDobraWiaraRok.Text = "x";
            this.xrTableCellAfDobraWiaraRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfDobraWiaraRok.Weight = 0.31030328281390396D;
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell91,
            this.xrTableCellPozaryDuzeRok,
            this.xrTableCell93,
            this.xrTableCellMzSrednieRok,
            this.xrTableCell95,
            this.xrTableCellAfInstalacjaRok});
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.Weight = 0.6D;
            // 
            // xrTableCell91
            // 
            this.xrTableCell91.Name = "xrTableCell91";
            this.xrTableCell91.Text = "Duże";
            this.xrTableCell91.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryDuzeRok
            // 
            this.xrTableCellPozaryDuzeRok.Name = "xrTableCellPozaryDuzeRok";
            this.xrTableCellPozaryDuzeRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryDuzeRok.Text = "x";
            this.xrTableCellPozaryDuzeRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryDuzeRok.Weight = 0.28753992391470523D;
            // 
            // xrTableCell93
            // 
            this.xrTableCell93.Name = "xrTableCell93";
            this.xrTableCell93.Text = "Średnie";
            this.xrTableCell93.Weight = 0.7623800820055101D;
            // 
            // xrTableCellMzSrednieRok
            // 
            this.xrTableCellMzSrednieRok.Name = "xrTableCellMzSrednieRok";
            this.xrTableCellMzSrednieRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzSrednieRok.Text = "x";
            this.xrTableCellMzSrednieRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzSrednieRok.Weight = 0.27036749745329347D;
            // 
            // xrTableCell95
            // 
            this.xrTableCell95.Name = "xrTableCell95";
            this.xrTableCell95.Text = "Z instalacji wykrywania";
            this.xrTableCell95.Weight = 0.689696717186096D;
            // 
            // xrTableCellAfInstalacjaRok
            // 
            this.xrTableCellAfInstalacjaRok.Name = "xrTableCellAfInstalacjaRok";
            this.xrTableCellAfInstalacjaRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellAfInstalacjaRok.Text = "x";
            this.xrTableCellAfInstalacjaRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellAfInstalacjaRok.Weight = 0.31030328281390396D;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell97,
            this.xrTableCellPozaryBduzeRok,
            this.xrTableCell99,
            this.xrTableCellMzDuzeRok,
            this.xrTableCell101,
            this.xrTableCell102});
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Weight = 0.6D;
            // 
            // xrTableCell97
            // 
            this.xrTableCell97.Name = "xrTableCell97";
            this.xrTableCell97.Text = "Bardzo duże";
            this.xrTableCell97.Weight = 0.6797124966264914D;
            // 
            // xrTableCellPozaryBduzeRok
            // 
            this.xrTableCellPozaryBduzeRok.Name = "xrTableCellPozaryBduzeRok";
            this.xrTableCellPozaryBduzeRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellPozaryBduzeRok.Text = "x";
            this.xrTableCellPozaryBduzeRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPozaryBduzeRok.Weight = 0.28753992391470523D;
            // 
            // xrTableCell99
            // 
            this.xrTableCell99.Name = "xrTableCell99";
            this.xrTableCell99.Text = "Duże";
            this.xrTableCell99.Weight = 0.7623800820055101D;
            // 
            // xrTableCellMzDuzeRok
            // 
            this.xrTableCellMzDuzeRok.Name = "xrTableCellMzDuzeRok";
            this.xrTableCellMzDuzeRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzDuzeRok.Text = "x";
            this.xrTableCellMzDuzeRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzDuzeRok.Weight = 0.27036749745329347D;
            // 
            // xrTableCell101
            // 
            this.xrTableCell101.Name = "xrTableCell101";
            this.xrTableCell101.Weight = 0.689696717186096D;
            // 
            // xrTableCell102
            // 
            this.xrTableCell102.Name = "xrTableCell102";
            this.xrTableCell102.StylePriority.UseTextAlignment = false;
            this.xrTableCell102.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell102.Weight = 0.31030328281390396D;
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell103,
            this.xrTableCell104,
            this.xrTableCell105,
            this.xrTableCellMzGigantyczneRok,
            this.xrTableCell107,
            this.xrTableCell108});
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Weight = 0.6D;
            // 
            // xrTableCell103
            // 
            this.xrTableCell103.Name = "xrTableCell103";
            this.xrTableCell103.Weight = 0.6797124966264914D;
            // 
            // xrTableCell104
            // 
            this.xrTableCell104.Name = "xrTableCell104";
            this.xrTableCell104.StylePriority.UseTextAlignment = false;
            this.xrTableCell104.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell104.Weight = 0.28753992391470523D;
            // 
            // xrTableCell105
            // 
            this.xrTableCell105.Name = "xrTableCell105";
            this.xrTableCell105.Text = "Gigantyczne";
            this.xrTableCell105.Weight = 0.7623800820055101D;
            // 
            // xrTableCellMzGigantyczneRok
            // 
            this.xrTableCellMzGigantyczneRok.Name = "xrTableCellMzGigantyczneRok";
            this.xrTableCellMzGigantyczneRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellMzGigantyczneRok.Text = "x";
            this.xrTableCellMzGigantyczneRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellMzGigantyczneRok.Weight = 0.27036749745329347D;
            // 
            // xrTableCell107
            // 
            this.xrTableCell107.Name = "xrTableCell107";
            this.xrTableCell107.Weight = 0.689696717186096D;
            // 
            // xrTableCell108
            // 
            this.xrTableCell108.Name = "xrTableCell108";
            this.xrTableCell108.StylePriority.UseTextAlignment = false;
            this.xrTableCell108.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell108.Weight = 0.31030328281390396D;
            // 
            // xrLabelPoszkodowaniRok
            // 
            this.xrLabelPoszkodowaniRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelPoszkodowaniRok.LocationFloat = new DevExpress.Utils.PointFloat(0F, 475F);
            this.xrLabelPoszkodowaniRok.Name = "xrLabelPoszkodowaniRok";
            this.xrLabelPoszkodowaniRok.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPoszkodowaniRok.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelPoszkodowaniRok.StylePriority.UseFont = false;
            this.xrLabelPoszkodowaniRok.Text = "xrLabelPoszkodowaniRok";
            // 
            // xrTablePoszkodowaniRok
            // 
            this.xrTablePoszkodowaniRok.LocationFloat = new DevExpress.Utils.PointFloat(0F, 500F);
            this.xrTablePoszkodowaniRok.Name = "xrTablePoszkodowaniRok";
            this.xrTablePoszkodowaniRok.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTablePoszkodowaniRok.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20,
            this.xrTableRow21,
            this.xrTableRow22,
            this.xrTableRow23});
            this.xrTablePoszkodowaniRok.SizeF = new System.Drawing.SizeF(626F, 60F);
            this.xrTablePoszkodowaniRok.StylePriority.UseFont = false;
            this.xrTablePoszkodowaniRok.StylePriority.UsePadding = false;
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell109,
            this.xrTableCell110,
            this.xrTableCell111,
            this.xrTableCell112,
            this.xrTableCell113,
            this.xrTableCell114});
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Weight = 0.6D;
            // 
            // xrTableCell109
            // 
            this.xrTableCell109.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell109.Name = "xrTableCell109";
            this.xrTableCell109.StylePriority.UseFont = false;
            this.xrTableCell109.Text = "OFIARY ŚMIERTELNE";
            this.xrTableCell109.Weight = 0.6797124966264915D;
            // 
            // xrTableCell110
            // 
            this.xrTableCell110.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell110.Name = "xrTableCell110";
            this.xrTableCell110.StylePriority.UseFont = false;
            this.xrTableCell110.StylePriority.UseTextAlignment = false;
            this.xrTableCell110.Text = "Pożary";
            this.xrTableCell110.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell110.Weight = 0.3474442418010089D;
            // 
            // xrTableCell114
            // 
            this.xrTableCell114.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell114.Name = "xrTableCell114";
            this.xrTableCell114.StylePriority.UseFont = false;
            this.xrTableCell114.StylePriority.UseTextAlignment = false;
            this.xrTableCell114.Text = "Miejscowe zagrożenia";
            this.xrTableCell114.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell114.Weight = 0.6251996439485885D;
            // 
            // xrTableCell111
            // 
            this.xrTableCell111.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell111.Name = "xrTableCell111";
            this.xrTableCell111.StylePriority.UseFont = false;
            this.xrTableCell111.StylePriority.UseTextAlignment = false;
            this.xrTableCell111.Text = "Miejscowe zagrożenia";
            this.xrTableCell111.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell111.Weight = 0.6325876827057177D;
            // 
            // xrTableCell112
            // 
            this.xrTableCell112.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell112.Name = "xrTableCell112";
            this.xrTableCell112.StylePriority.UseFont = false;
            this.xrTableCell112.StylePriority.UseTextAlignment = false;
            this.xrTableCell112.Text = "RANNI";
            this.xrTableCell112.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell112.Weight = 0.3402555788667818D;
            // 
            // xrTableCell113
            // 
            this.xrTableCell113.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell113.Name = "xrTableCell113";
            this.xrTableCell113.StylePriority.UseFont = false;
            this.xrTableCell113.StylePriority.UseTextAlignment = false;
            this.xrTableCell113.Text = "Pożary";
            this.xrTableCell113.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell113.Weight = 0.37480035605141154D;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell115,
            this.xrTableCellSmiertOgolemPozaryRok,
            this.xrTableCellSmiertOgolemMzRok,
            this.xrTableCell118,
            this.xrTableCellRanniOgolemPozaryRok,
            this.xrTableCellRanniOgolemMzRok});
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Weight = 0.6D;
            // 
            // xrTableCell115
            // 
            this.xrTableCell115.Name = "xrTableCell115";
            this.xrTableCell115.Text = "OGÓŁEM";
            this.xrTableCell115.Weight = 0.6797124966264915D;
            // 
            // xrTableCellSmiertOgolemPozaryRok
            // 
            this.xrTableCellSmiertOgolemPozaryRok.Name = "xrTableCellSmiertOgolemPozaryRok";
            this.xrTableCellSmiertOgolemPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertOgolemPozaryRok.Text = "x";
            this.xrTableCellSmiertOgolemPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertOgolemPozaryRok.Weight = 0.3474442418010089D;
            // 
            // xrTableCellSmiertOgolemMzRok
            // 
            this.xrTableCellSmiertOgolemMzRok.Name = "xrTableCellSmiertOgolemMzRok";
            this.xrTableCellSmiertOgolemMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertOgolemMzRok.Text = "x";
            this.xrTableCellSmiertOgolemMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertOgolemMzRok.Weight = 0.6325876827057177D;
            // 
            // xrTableCell118
            // 
            this.xrTableCell118.Name = "xrTableCell118";
            this.xrTableCell118.StylePriority.UseTextAlignment = false;
            this.xrTableCell118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell118.Weight = 0.3402555788667818D;
            // 
            // xrTableCellRanniOgolemPozaryRok
            // 
            this.xrTableCellRanniOgolemPozaryRok.Name = "xrTableCellRanniOgolemPozaryRok";
            this.xrTableCellRanniOgolemPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniOgolemPozaryRok.Text = "x";
            this.xrTableCellRanniOgolemPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniOgolemPozaryRok.Weight = 0.37480035605141154D;
            // 
            // xrTableCellRanniOgolemMzRok
            // 
            this.xrTableCellRanniOgolemMzRok.Name = "xrTableCellRanniOgolemMzRok";
            this.xrTableCellRanniOgolemMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniOgolemMzRok.Text = "x";
            this.xrTableCellRanniOgolemMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniOgolemMzRok.Weight = 0.6251996439485885D;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell121,
            this.xrTableCellSmiertRatownicyPozaryRok,
            this.xrTableCellSmiertRatownicyMzRok,
            this.xrTableCell124,
            this.xrTableCellRanniRatownicyPozaryRok,
            this.xrTableCellRanniRatownicyMzRok});
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Weight = 0.6D;
            // 
            // xrTableCell121
            // 
            this.xrTableCell121.Name = "xrTableCell121";
            this.xrTableCell121.Text = "W tym ratownicy";
            this.xrTableCell121.Weight = 0.6797124966264915D;
            // 
            // xrTableCellSmiertRatownicyPozaryRok
            // 
            this.xrTableCellSmiertRatownicyPozaryRok.Name = "xrTableCellSmiertRatownicyPozaryRok";
            this.xrTableCellSmiertRatownicyPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertRatownicyPozaryRok.Text = "x";
            this.xrTableCellSmiertRatownicyPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertRatownicyPozaryRok.Weight = 0.3474442418010089D;
            // 
            // xrTableCellSmiertRatownicyMzRok
            // 
            this.xrTableCellSmiertRatownicyMzRok.Name = "xrTableCellSmiertRatownicyMzRok";
            this.xrTableCellSmiertRatownicyMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertRatownicyMzRok.Text = "x";
            this.xrTableCellSmiertRatownicyMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertRatownicyMzRok.Weight = 0.6325876827057177D;
            // 
            // xrTableCell124
            // 
            this.xrTableCell124.Name = "xrTableCell124";
            this.xrTableCell124.StylePriority.UseTextAlignment = false;
            this.xrTableCell124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell124.Weight = 0.3402555788667818D;
            // 
            // xrTableCellRanniRatownicyPozaryRok
            // 
            this.xrTableCellRanniRatownicyPozaryRok.Name = "xrTableCellRanniRatownicyPozaryRok";
            this.xrTableCellRanniRatownicyPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniRatownicyPozaryRok.Text = "x";
            this.xrTableCellRanniRatownicyPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniRatownicyPozaryRok.Weight = 0.37480035605141154D;
            // 
            // xrTableCellRanniRatownicyMzRok
            // 
            this.xrTableCellRanniRatownicyMzRok.Name = "xrTableCellRanniRatownicyMzRok";
            this.xrTableCellRanniRatownicyMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniRatownicyMzRok.Text = "x";
            this.xrTableCellRanniRatownicyMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniRatownicyMzRok.Weight = 0.6251996439485885D;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell127,
            this.xrTableCellSmiertInniPozaryRok,
            this.xrTableCellSmiertInniMzRok,
            this.xrTableCell130,
            this.xrTableCellRanniInniPozaryRok,
            this.xrTableCellRanniInniMzRok});
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Weight = 0.6D;
            // 
            // xrTableCell127
            // 
            this.xrTableCell127.Name = "xrTableCell127";
            this.xrTableCell127.Text = "Inni";
            this.xrTableCell127.Weight = 0.6797124966264915D;
            // 
            // xrTableCellSmiertInniPozaryRok
            // 
            this.xrTableCellSmiertInniPozaryRok.Name = "xrTableCellSmiertInniPozaryRok";
            this.xrTableCellSmiertInniPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertInniPozaryRok.Text = "x";
            this.xrTableCellSmiertInniPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertInniPozaryRok.Weight = 0.3474442418010089D;
            // 
            // xrTableCellSmiertInniMzRok
            // 
            this.xrTableCellSmiertInniMzRok.Name = "xrTableCellSmiertInniMzRok";
            this.xrTableCellSmiertInniMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellSmiertInniMzRok.Text = "x";
            this.xrTableCellSmiertInniMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSmiertInniMzRok.Weight = 0.6325876827057177D;
            // 
            // xrTableCell130
            // 
            this.xrTableCell130.Name = "xrTableCell130";
            this.xrTableCell130.StylePriority.UseTextAlignment = false;
            this.xrTableCell130.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell130.Weight = 0.3402555788667818D;
            // 
            // xrTableCellRanniInniPozaryRok
            // 
            this.xrTableCellRanniInniPozaryRok.Name = "xrTableCellRanniInniPozaryRok";
            this.xrTableCellRanniInniPozaryRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniInniPozaryRok.Text = "x";
            this.xrTableCellRanniInniPozaryRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniInniPozaryRok.Weight = 0.37480035605141154D;
            // 
            // xrTableCellRanniInniMzRok
            // 
            this.xrTableCellRanniInniMzRok.Name = "xrTableCellRanniInniMzRok";
            this.xrTableCellRanniInniMzRok.StylePriority.UseTextAlignment = false;
            this.xrTableCellRanniInniMzRok.Text = "x";
            this.xrTableCellRanniInniMzRok.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRanniInniMzRok.Weight = 0.6251996439485885D;
            // 
            // DailyInformationReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.BottomMargin,
            this.ReportFooter});
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTableInterwencje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableZastepy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableInterwencjeRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowaniRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Positioned at y 137.5. Its table starts at 162.5 and is 45 high, which gives three rows
        /// of 15: a header row, a Zastepy row and a Strazacy row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelZastepy;
        private DevExpress.XtraReports.UI.XRTable xrTableZastepy;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        /// <summary>
        /// Empty corner cell above the row captions ZASTĘPY and STRAŻACY. Its weight matches those
        /// caption cells, so the columns line up.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell37;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell39;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell41;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell43;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellZastepyPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellZastepyMz;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellZastepyAf;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell49;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellStrazacyPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellStrazacyMz;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellStrazacyAf;
        /// <summary>
        /// Starts at y 500 and is 60 high, so it ends at 560, exactly the Detail band height.
        /// Enlarging any table means moving everything below it and raising Detail.HeightF.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTablePoszkodowaniRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell109;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell110;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell111;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell112;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell113;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell114;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell115;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertOgolemPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertOgolemMzRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell118;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniOgolemPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniOgolemMzRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell121;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertRatownicyPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertRatownicyMzRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell124;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniRatownicyPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniRatownicyMzRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell127;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertInniPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertInniMzRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell130;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniInniPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniInniMzRok;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPoszkodowaniRok;
        /// <summary>
        /// Six columns: a caption column, then Pozary and Mz under the Smiert header, then a column
        /// holding the RANNI header, then Pozary and Mz again. Cells 64, 70 and 76 keep the RANNI
        /// column empty in the data rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTablePoszkodowani;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell55;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell56;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell57;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell58;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell61;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertOgolemPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertOgolemMz;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell64;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniOgolemPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniOgolemMz;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell67;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertRatownicyPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertRatownicyMz;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell70;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniRatownicyPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniRatownicyMz;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell73;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertInniPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSmiertInniMz;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell76;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniInniPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRanniInniMz;
        /// <summary>
        /// Heading for the year-to-date block at y 325. Its text is built in LoadData from
        /// data.DateTo.Year.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelInterwencjeRok;
        /// <summary>
        /// Same six-row grid as xrTableInterwencje at y 350. Its column weights differ from that
        /// table's only in late decimal places, so the columns print aligned.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTableInterwencjeRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell46;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell52;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell79;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryMaleRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell81;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzMaleRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell83;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfZlosliweRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell85;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozarySrednieRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell87;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzLokalneRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell89;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfDobraWiaraRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell91;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryDuzeRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell93;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzSrednieRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell95;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfInstalacjaRok;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell97;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryBduzeRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell99;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzDuzeRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell101;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell102;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell103;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell104;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell105;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzGigantyczneRok;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell107;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell108;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPoszkodowani;
        /// <summary>
        /// Column weights come in caption/value pairs that each sum to about 1, for example 0.6797
        /// + 0.2875. Across 626 units of width, this gives three equal-width column pairs for
        /// Pozary, Mz and Af.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTableInterwencje;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozary;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMz;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAf;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryMale;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzMale;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfZlosliwe;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozarySrednie;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzLokalne;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfDobraWiara;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryDuze;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzSrednie;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAfInstalacja;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPozaryBduze;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzDuze;
        /// <summary>
        /// Cells 29, 30, 31, 32, 35 and 36 have no text and fill the grid where the Pozary and Af
        /// lists are shorter than the Mz list. They keep the right-alignment of their column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMzGigantyczne;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell35;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell36;
        /// <summary>
        /// Placed at the band origin and 23 high, with xrTableInterwencje starting 2 units below it
        /// at y 25.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelInterwencje;

    }
}
