/*
 * Fills a printable incident card, built on DevExpress XtraReports, from one Incident. LoadData
 * stores the incident and picks its main notice, then calls GetVehiclesLists. That method sorts
 * the dispatched units and fills two row lists, which LoadData binds to two grids before it writes
 * the address, road, caller, time, register number and creator labels. The three BeforePrint
 * handlers run at print time and size or place labels to the printable width, which comes from the
 * master report when this card is embedded. The constructor must run before LoadData, and LoadData
 * must run before printing, because the handlers and grids read state that these calls set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.ObraTix.Model.Entities.Incidents;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraEditors.Repository;

namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    /// <summary>
    /// Karta interwencji (operacyjna). Drukowana po pozytywnym uruchomieniu
    /// sil i srodkow (ze wspomaganiem lub bez).
    /// </summary>
    public class IncidentCardReport : ReportTemplate
    {
        #region fields

        /// <summary>
        /// LoadData sets this field, and GetVehiclesLists reads it, so GetVehiclesLists relies on
        /// LoadData having assigned it first.
        /// </summary>
        private Incident incident;

        /// <summary>
        /// Holds the notice that GetMainNotice returned, which may be null; the caller name and
        /// phone labels read it.
        /// </summary>
        private Notice notice;
        /// <summary>
        /// Holds the rows of the combined dispatched and uncalled grid. This one instance stays
        /// bound as the grid's DataSource and is cleared and refilled on each load.
        /// </summary>
        private List<VehicleOnPlace> onPlaceList;
        /// <summary>
        /// Holds the rows of the grid of units that were dispatched but did not leave; like
        /// onPlaceList, it is reused across loads.
        /// </summary>
        private List<NoAction> noActionList;

        #endregion

        #region constructors

        /// <summary>
        /// Domyslny konstruktor.
        /// </summary>
        public IncidentCardReport()
        {
            // Creates every control and column, so the caption and CanShrink assignments below
            // must come after it.
            InitializeComponent();

            // This lets the container shrink when its grid is hidden.
            winControlContainerDispatchedNoAction.CanShrink = true;

            
            // The captions set in InitializeComponent hold a literal backslash-n. These
            // assignments replace it with a real line break so the header prints on two lines.
            gridColumnNoActionCar.Caption = "Nazwa jednostki\nrodzaj samochodu";
            // The designer captions of the two banded columns contain a plain space rather than a
            // backslash-n, and this assignment also replaces them with a two-line header.
            bandedGridColumnDispatchedCar.Caption = "Nazwa jednostki\nrodzaj samochodu";
            bandedGridColumnNoCallCar.Caption = "Nazwa jednostki\nrodzaj samochodu";

            // The lists are created once here; later loads fill them in place and never replace
            // them.
            onPlaceList = new List<VehicleOnPlace>();
            noActionList = new List<NoAction>();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Laduje dane o zdarzeniu do raportu, zgodnie z parametrami.
        /// </summary>
        public void LoadData(Incident incident)
        {
            // Must be assigned before GetVehiclesLists, which reads
            // this.incident.DispatchedBSISList.
            this.incident = incident;

            // A null result is allowed and leaves the caller labels empty further down.
            this.notice = GetMainNotice(incident);

            // Refills both field lists in place, so the bindings on the next lines point at data
            // that is already complete.
            GetVehiclesLists();
            gridControlDispatched.DataSource = onPlaceList;

            gridControlDispatchedNoAction.DataSource = noActionList;

            // The heading and the no-action grid are shown only when the list has entries.
            this.winControlContainerDispatchedNoAction.Visible = this.noActionList.Count > 0;
            this.xrLabelDispatchedNoAction.Visible = this.noActionList.Count > 0;

            // Miejsce zdarzenia
            StringBuilder incidentLocality = new StringBuilder();
            // Example: locality "A", municipality "B", street "C", point "5", apartment "3" give
            // "A (gm. B), C 5/3".
            incidentLocality.Append(this.incident.LocFullLocality);
            // The municipality suffix is added only when LocAdm exists and GetMunicipality returns
            // a value.
            if ((this.incident.LocAdm != null) &&
                (this.incident.LocAdm.GetMunicipality() != null))
            {
                incidentLocality.AppendFormat(" (gm. {0})", this.incident.LocAdm.GetMunicipality().ToString());
            }
            // The comma is added only when a locality or municipality precedes the street.
            if (incidentLocality.Length > 0)
                incidentLocality.Append(", ");
            // The street and address point are always joined by a single space, even when one of
            // them is empty.
            incidentLocality.AppendFormat("{0} {1}", this.incident.LocStreet, this.incident.LocAddrPoint);
            if (!String.IsNullOrEmpty(this.incident.LocApartment))
            {
                incidentLocality.Append("/");
                incidentLocality.Append(this.incident.LocApartment);
            }
            // The address label is multiline, and Detail_BeforePrint later widens it, so a long
            // address wraps instead of being cut.
            this.xrLabelIncidentAddressEdit.Text = incidentLocality.ToString();


            //Numer drogi i pikietaż
            this.xrLabelRoadNumberValue.Text = incident.LocRoadNumber;
            // The chainage prints with two decimals, e.g. 12.5 becomes "12.50", using the current
            // culture's separator. With no value the label is empty.
            this.xrLabelRoadChainageValue.Text = incident.LocRoadChainage.HasValue ? this.incident.LocRoadChainage.Value.ToString("f2") : String.Empty;
            
            // The object name and the description are copied as they are; a null value leaves the
            // label empty.
            this.xrLabelObjectEdit.Text = this.incident.LocObjectName;
            this.xrLabelIncidentEdit.Text = this.incident.Description;
            // The caller's name and phone come from the main notice and stay empty when no notice
            // is flagged Main.
            this.xrLabelSurnameEdit.Text = notice != null ? notice.SrcSurname + " " + notice.SrcName : string.Empty;
            // The same null check applies as for the name above, so the name and phone are filled
            // together or not at all.
            this.xrLabelPhoneNumberEdit.Text = notice != null ? notice.SrcPhoneNo : string.Empty;
            // The time prints as day-month-year, then hours and minutes in 24-hour form; with no
            // inception the label is blanked instead of keeping its designer text.
            if (this.incident.Inception != null)
            {
                this.xrLabelDateTimeEdit.Text = ((DateTime)this.incident.Inception).ToString("dd-MM-yyyy HH:mm");
            }
            else
                this.xrLabelDateTimeEdit.Text = String.Empty;

            // The number needs at least 12 characters. For a 12-character number, characters 0 to
            // 6 fill the first seven boxes and 8 to 11 fill the last four. Index 7 is not printed;
            // the "-" label sits between the seventh and eighth boxes. A shorter number leaves all
            // boxes unchanged.
            if (!String.IsNullOrEmpty(incident.EwidNo) && incident.EwidNo.Length > 11)
            {
                // Each box gets a single character of the number, taken with its position in the
                // string.
                this.xrLabelEwid1.Text = incident.EwidNo[0].ToString();
                this.xrLabelEwid2.Text = incident.EwidNo[1].ToString();
                this.xrLabelEwid3.Text = incident.EwidNo[2].ToString();
                this.xrLabelEwid4.Text = incident.EwidNo[3].ToString();
                this.xrLabelEwid5.Text = incident.EwidNo[4].ToString();
                this.xrLabelEwid6.Text = incident.EwidNo[5].ToString();
                this.xrLabelEwid7.Text = incident.EwidNo[6].ToString();
                this.xrLabelEwid8.Text = incident.EwidNo[8].ToString();
                this.xrLabelEwid9.Text = incident.EwidNo[9].ToString();
                this.xrLabelEwid10.Text = incident.EwidNo[10].ToString();
                this.xrLabelEwid11.Text = incident.EwidNo[11].ToString();
            }
            // This is the user logged in when the card is loaded.
            this.xrLabelCreator.Text = "Sporządził: "+Framework.LoggedUser.UserName;
            
        }

        /// <summary>
        /// Zwraca glowne zgloszenie
        /// </summary>
        /// <param name="incident">Zdarzenie</param>
        /// <returns>Glowne zgloszenie</returns>
        private Notice GetMainNotice(Incident incident)
        {
            Notice notice = null;
            // "First" means first in the order of Incident2NoticeList as the incident supplies it.
            foreach (var n in incident.Incident2NoticeList)
            {
                // The first notice flagged Main is taken. Null is returned when the list has none.
                if (n.Main)
                {
                    notice = n.Notice;
                    break;
                }
            }
            return notice;
        }

        /// <summary>
        /// Sorts the incident's dispatched elements by GetDispatchTime and sorts vehicle entries
        /// into three groups: uncalled, did not leave, and other. It turns the did-not-leave group
        /// into NoAction rows right away. It then pairs the other and uncalled groups into
        /// VehicleOnPlace rows.
        /// </summary>
        private void GetVehiclesLists()
        {
            // Clearing first lets LoadData run again on the same report without duplicating rows.
            this.onPlaceList.Clear();
            this.noActionList.Clear();
            // These locals hide the fields of the same name. They hold the raw entries, while
            // this.onPlaceList receives the combined rows.
            List<DispatchedBSIS> onPlaceList = new List<DispatchedBSIS>();
            List<DispatchedBSIS> noCallList = new List<DispatchedBSIS>();
            int i = 1;
            // Sorting by GetDispatchTime puts units with no Event10, Event20 or Event30 last,
            // because those get DateTime.MaxValue. ToArray fixes the order before the loop starts
            // filling the lists.
            foreach (DispatchedBSIS bsis in this.incident.DispatchedBSISList.OrderBy(d => GetDispatchTime(d)).ToArray())
            {
                // Only vehicle elements that have a dispatch record reach the card. Entries of
                // other kinds, or without a Dispatch, are dropped from every list.
                if (bsis.Dispatch != null && bsis.BsisType == BSISElementKind.Vehicles)
                {
                    // NoCall is checked first, so a unit that arrived uncalled always goes to the
                    // right half of the combined grid, whatever its outcome.
                    if (bsis.Dispatch.NoCall)
                    {
                        // Uncalled units wait in this local list until the pairing loop below.
                        noCallList.Add(bsis);
                    }
                    else if (bsis.Dispatch.Outcome == DispatchOutcome.BSISDidntLeave)
                    {
                        // This grid numbers its rows on its own, from 1, in the sorted order. The
                        // counter i is used only here.
                        this.noActionList.Add(new NoAction()
                        {
                            Lp = i++,
                            NoActionCar = this.GetOuName(bsis) + "\n" + bsis.BsisName,
                            DispatchDateTime = bsis.Dispatch.Event10
                        });
                    }
                    else
                    {
                        // Units that were dispatched and did leave go to the local list for the
                        // left half of the combined grid.
                        onPlaceList.Add(bsis);
                    }
                }
            }

            // The combined grid pairs the n-th dispatched unit with the n-th uncalled unit in one
            // row, so it has as many rows as the longer list. Example: 3 dispatched and 1 uncalled
            // give 3 rows, and rows 2 and 3 have an empty right half.
            int maxCount = (onPlaceList.Count > noCallList.Count) ? onPlaceList.Count : noCallList.Count;
            // With both local lists empty, maxCount is 0, so the combined grid gets no rows.
            for (int n = 0; n < maxCount; n++)
            {
                VehicleOnPlace vehicle = new VehicleOnPlace();
                // The row number is 1-based and counts rows of the combined grid, not units.
                vehicle.Lp = n + 1;
                if (n < onPlaceList.Count)
                {
                    // The cell holds the unit name, a line break and the vehicle name; the memo
                    // editor on that column shows it on two lines.
                    vehicle.DispatchedCar = this.GetOuName(onPlaceList[n]) + "\n" + onPlaceList[n].BsisName;
                    // Event10 fills the dispatch column and Event50 fills the return column; a
                    // null value leaves that cell empty.
                    vehicle.DispatchDateTime = onPlaceList[n].Dispatch.Event10;
                    vehicle.ComebackDateTime = onPlaceList[n].Dispatch.Event50;
                }
                if (n < noCallList.Count)
                {
                    vehicle.NoCallCar = this.GetOuName(noCallList[n]) + "\n" + noCallList[n].BsisName;
                    // Event30 fills the arrival column and Event40 fills the departure column of
                    // the uncalled half.
                    vehicle.Arrival = noCallList[n].Dispatch.Event30;
                    vehicle.Departure = noCallList[n].Dispatch.Event40;
                }
                // The row goes into the field list bound to the grid, not into the local list that
                // hides the field's name.
                this.onPlaceList.Add(vehicle);
            }
        }

        /// <summary>
        /// Czas wysylki
        /// </summary>
        /// <param name="bsis">Jednostka</param>
        /// <returns>Czas wysylki</returns>
        private DateTime GetDispatchTime(DispatchedBSIS bsis)
        {
            // The first non-null time wins, checked in the order Event10, Event20, Event30.
            if (bsis.Dispatch != null)
            {
                // Units are sorted by dispatch time and then by an alerting time or an arrival
                // time, so units dispatched later still sort by their nearest known time.
                if (bsis.Dispatch.Event10 != null)
                    return (DateTime)bsis.Dispatch.Event10;
                if (bsis.Dispatch.Event20 != null)
                    return (DateTime)bsis.Dispatch.Event20;
                if (bsis.Dispatch.Event30 != null)
                    return (DateTime)bsis.Dispatch.Event30;
            }
            // MaxValue makes entries with no known time sort after all others.
            return DateTime.MaxValue;
        }

        /// <summary>
        /// Zwraca nazwe jednostki
        /// </summary>
        /// <param name="bsis">jednostka</param>
        /// <returns>Ndzwa jednostki</returns>
        private string GetOuName(DispatchedBSIS bsis)
        {
            // The name comes from OuName, then the dispatch's BsisUserOU, then FromService. The
            // result can still be null or empty. Dispatch must be non-null here, which the callers
            // ensure by filtering on it.
            string name = bsis.OuName;
            // The fallbacks are tried only while the name is still null or empty.
            if (String.IsNullOrEmpty(name) && bsis.Dispatch.BsisUserOU != null)
            {
                name = bsis.Dispatch.BsisUserOU.Name;
            }
            if (String.IsNullOrEmpty(name) && bsis.Dispatch.FromService != null)
            {
                name = bsis.Dispatch.FromService.Name;
            }
            return name;
        }

        #endregion
        #region private classes

        /// <summary>
        /// Holds one row of the banded grid. Its property names match the FieldName of the banded
        /// columns (Lp, DispatchedCar, DispatchDateTime, ComebackDateTime, NoCallCar, Arrival,
        /// Departure), so renaming a property breaks that column's binding.
        /// </summary>
        private class VehicleOnPlace
        {            
            private int lp;

            public int Lp
            {
                get { return lp; }
                set { lp = value; }
            }
        
            /// <summary>
            /// Stays null in rows past the end of the dispatched list, which gives an empty left
            /// half.
            /// </summary>
            private string dispatchedCar;

            public string DispatchedCar
            {
                get { return dispatchedCar; }
                set { dispatchedCar = value; }
            }

            private DateTime? dispatchDateTime;

            public DateTime? DispatchDateTime
            {
                get { return dispatchDateTime; }
                set { dispatchDateTime = value; }
            }

            private DateTime? comebackDateTime;

            public DateTime? ComebackDateTime
            {
                get { return comebackDateTime; }
                set { comebackDateTime = value; }
            }

            /// <summary>
            /// Stays null in rows past the end of the uncalled list, which gives an empty right
            /// half.
            /// </summary>
            private string noCallCar;

            public string NoCallCar
            {
                get { return noCallCar; }
                set { noCallCar = value; }
            }

            private DateTime? arrival;

            public DateTime? Arrival
            {
                get { return arrival; }
                set { arrival = value; }
            }

            private DateTime? departure;

            public DateTime? Departure
            {
                get { return departure; }
                set { departure = value; }
            }
        }

        /// <summary>
        /// Holds one row of the did-not-leave grid, bound by FieldName to Lp, NoActionCar and
        /// DispatchDateTime.
        /// </summary>
        private class NoAction
        {
            private int lp;

            public int Lp
            {
                get { return lp; }
                set { lp = value; }
            }

            private string noActionCar;

            public string NoActionCar
            {
                get { return noActionCar; }
                set { noActionCar = value; }
            }

            /// <summary>
            /// Stores the raw time; only the getter turns it into text.
            /// </summary>
            private DateTime? dispatchDateTime;

            /// <summary>
            /// The value is returned as preformatted text, with the date and time on separate
            /// lines, and is empty when no time is set.
            /// </summary>
            public object DispatchDateTime
            {
                get { 
                    if (this.dispatchDateTime != null)
                    {
                        // Example: a time of 14:07 prints as the day-month-year date, a line
                        // break, then "14:07". The getter returns a string, so the column's custom
                        // display format has no DateTime to format.
                        return ((DateTime)this.dispatchDateTime).ToString("dd-MM-yyyy")+"\n"+((DateTime)this.dispatchDateTime).ToString("HH:mm");
                    }
                    return String.Empty;
                }
                // The setter accepts null or a boxed DateTime; any other object type makes the
                // cast throw InvalidCastException.
                set { dispatchDateTime = (DateTime?)value; }
            }
        }

        #endregion

        
        #region event handlers

        /// <summary>
        /// Runs before the Detail band prints and stretches the two grid headings and the two
        /// multiline value labels to the printable width.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int width = 0;
            if (MasterReport != null)
            {
                // Inside a master report, the master's usable page width is used. Standalone, it
                // is the page width minus both margins. Both cases leave a 5-unit slack. Example:
                // page 827 with margins 100 and 100 gives 622.
                width = (int)MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            }
            else
            {
                width = this.PageWidth - Margins.Left - this.Margins.Right - 5;
            }
            // Both headings take the full computed width, so their centered text stays centered on
            // the page.
            xrLabelDispatched.Width = width;
            xrLabelDispatchedNoAction.Width = width;
            // The multiline labels stretch from their own left edge to 6 units short of the
            // computed width.
            xrLabelIncidentEdit.WidthF = width - xrLabelIncidentEdit.LocationF.X - 6;
            // Example: with a width of 622 and the designer's left edge of 217.7084, the address
            // label gets about 398.29.
            xrLabelIncidentAddressEdit.WidthF = width - xrLabelIncidentAddressEdit.LocationF.X - 6;
        }

        /// <summary>
        /// Runs before the report footer prints and right-aligns the signature block, the creator
        /// text and its header to the printable width.
        /// </summary>
        private void ReportFooter_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Uses the same width rule as Detail_BeforePrint, with the same 5-unit slack.
            int width = 0;
            if (MasterReport != null)
            {
                width = (int)MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            }
            else
            {
                width = this.PageWidth - Margins.Left - this.Margins.Right - 5;
            }

            // The very large width limit keeps the measured text on a single line.
            var size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(this.xrLabelCreator.Text, this.xrLabelCreator.Font,10000,
                System.Drawing.StringFormat.GenericDefault, System.Drawing.GraphicsUnit.Display);

            // The signature and creator labels share one left edge and width, right-aligned to the
            // page. The wider of the fixed signature label and the measured creator text (plus 5)
            // decides that width.
            if (this.xrLabelDispatcher.WidthF >= size.Width)
            {
                // Example: with a width of 622 and the designer's signature width of 147.5, both
                // labels start at 474.5 and are 147.5 wide.
                this.xrLabelDispatcher.LeftF = width - this.xrLabelDispatcher.WidthF;
                this.xrLabelCreator.LeftF = xrLabelDispatcher.LeftF;
                this.xrLabelCreator.WidthF = this.xrLabelDispatcher.WidthF;
            }
            else
            {
                // Example: a measured text width of 200 with a page width of 622 puts the creator
                // at left 417 with width 205, and the signature label copies both values.
                this.xrLabelCreator.LeftF = width - size.Width-5;
                this.xrLabelCreator.WidthF = size.Width+5;
                      
                this.xrLabelDispatcher.LeftF = this.xrLabelCreator.LeftF;
                this.xrLabelDispatcher.WidthF = this.xrLabelCreator.WidthF;
                
            }
            // The creator header is placed directly to the left of the creator text.
            this.xrLabelCreatorHeader.LeftF = this.xrLabelCreator.LeftF - this.xrLabelCreatorHeader.WidthF;

        }

        /// <summary>
        /// Runs before the bottom margin prints and stretches the footnote label to the printable
        /// width.
        /// </summary>
        private void BottomMargin_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int width = 0;
            if (MasterReport != null)
            {
                width = (int)MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            }
            else
            {
                width = this.PageWidth - Margins.Left - this.Margins.Right - 5;
            }
            // The footnote explains the "1)" mark that is printed next to the description field in
            // the Detail band.
            xrLabel2.WidthF = width;
        }
        #endregion

        #region hidden fields from System.ComponentModel.IContainer

        /// <summary>
        /// Disposes the components container when disposing is true, then always calls the base
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentAddress;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private XRLabel xrLabelDateTime;
        private XRLabel xrLabelPhoneNumber;
        private XRLabel xrLabelSurname;
        private XRLabel xrLabelIncident;
        private XRLabel xrLabelObject;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDispatched;
        private XRLabel xrLabelDateTimeEdit;
        private XRLabel xrLabelPhoneNumberEdit;
        private XRLabel xrLabelSurnameEdit;
        private XRLabel xrLabelIncidentEdit;
        private XRLabel xrLabelObjectEdit;
        private XRLabel xrLabelIncidentAddressEdit;
        /// <summary>
        /// Hosts the no-action grid control inside the report; the constructor sets CanShrink on
        /// it, and LoadData hides it when there are no rows.
        /// </summary>
        private WinControlContainer winControlContainerDispatchedNoAction;
        private DevExpress.XtraGrid.GridControl gridControlDispatchedNoAction;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDispatchedNoAction;
        private XRLabel xrLabelDispatchedNoAction;
        /// <summary>
        /// Hosts the combined banded grid inside the report; it is shown whether or not it has
        /// rows.
        /// </summary>
        private WinControlContainer winControlContainerDispatched;
        private DevExpress.XtraGrid.GridControl gridControlDispatched;
        private XRLabel xrLabelEwid;
        private XRLabel xrLabelEwidPause;
        private XRLabel xrLabelEwid11;
        private XRLabel xrLabelEwid10;
        private XRLabel xrLabelEwid9;
        private XRLabel xrLabelEwid8;
        private XRLabel xrLabelEwid7;
        private XRLabel xrLabelEwid6;
        private XRLabel xrLabelEwid5;
        private XRLabel xrLabelEwid4;
        private XRLabel xrLabelEwid3;
        private XRLabel xrLabelEwid2;
        private XRLabel xrLabelEwid1;
        private XRLabel xrLabelDispatcher;
        private XRLabel xrLabelCreatorCard;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private XRLabel xrLabel1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNoActionCar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDispatchDateTime;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewDispatched;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnLp;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnDispatchedCar;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnDispatchDateTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnComebackDateTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnNoCallCar;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnArrival;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnDeparture;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private XRLabel xrLabel2;
        private XRLabel xrLabelRoadChainageValue;
        private XRLabel xrLabelRoadChainage;
        private XRLabel xrLabelRoadNumberValue;
        private XRLabel xrLabelRoadNumber;

        #endregion

        #region plutext

        /// <summary>
        /// Creates and lays out every control. It places the labels and register boxes in Detail,
        /// the footnote in BottomMargin and the signature label in ReportFooter. It binds the grid
        /// columns by FieldName to the row classes above and uses memo editors so cells can hold
        /// line breaks. It also attaches the three BeforePrint handlers. The BeginInit and EndInit
        /// pairs hold off the grids' and the report's initialization until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDispatcher = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCreatorCard = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwidPause = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwid = new DevExpress.XtraReports.UI.XRLabel();
            this.winControlContainerDispatchedNoAction = new DevExpress.XtraReports.UI.WinControlContainer();
            this.gridControlDispatchedNoAction = new DevExpress.XtraGrid.GridControl();
            this.gridViewDispatchedNoAction = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnLp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumnNoActionCar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDispatchDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xrLabelDispatchedNoAction = new DevExpress.XtraReports.UI.XRLabel();
            this.winControlContainerDispatched = new DevExpress.XtraReports.UI.WinControlContainer();
            this.gridControlDispatched = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewDispatched = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnLp = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnDispatchedCar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnDispatchDateTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnComebackDateTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnNoCallCar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnArrival = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnDeparture = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xrLabelDispatched = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDateTimeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPhoneNumberEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSurnameEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelObjectEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentAddressEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPhoneNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSurname = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncident = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelObject = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRoadNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRoadNumberValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRoadChainage = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRoadChainageValue = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDispatchedNoAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDispatchedNoAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDispatched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewDispatched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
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
            this.xrLabelRoadChainageValue,
            this.xrLabelRoadChainage,
            this.xrLabelRoadNumberValue,
            this.xrLabelRoadNumber,
            this.xrLabel1,
            this.xrLabelEwidPause,
            this.xrLabelEwid11,
            this.xrLabelEwid10,
            this.xrLabelEwid9,
            this.xrLabelEwid8,
            this.xrLabelEwid7,
            this.xrLabelEwid6,
            this.xrLabelEwid5,
            this.xrLabelEwid4,
            this.xrLabelEwid3,
            this.xrLabelEwid2,
            this.xrLabelEwid1,
            this.xrLabelEwid,
            this.winControlContainerDispatchedNoAction,
            this.xrLabelDispatchedNoAction,
            this.winControlContainerDispatched,
            this.xrLabelDispatched,
            this.xrLabelDateTimeEdit,
            this.xrLabelPhoneNumberEdit,
            this.xrLabelSurnameEdit,
            this.xrLabelIncidentEdit,
            this.xrLabelObjectEdit,
            this.xrLabelIncidentAddressEdit,
            this.xrLabel7,
            this.xrLabelDateTime,
            this.xrLabelPhoneNumber,
            this.xrLabelSurname,
            this.xrLabelIncident,
            this.xrLabelObject,
            this.xrLabelIncidentAddress});
            this.Detail.HeightF = 423F;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.LocationFloat = new DevExpress.Utils.PointFloat(527F, 23.83334F);
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelApplication
            // 
            this.xrLabelApplication.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23.83334F);
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2});
            this.BottomMargin.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.BottomMargin_BeforePrint);
            this.BottomMargin.Controls.SetChildIndex(this.xrLineApplication, 0);
            this.BottomMargin.Controls.SetChildIndex(this.xrLabelApplication, 0);
            this.BottomMargin.Controls.SetChildIndex(this.xrPageInfoCount, 0);
            this.BottomMargin.Controls.SetChildIndex(this.xrLabel2, 0);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelDispatcher});
            this.ReportFooter.HeightF = 186F;
            this.ReportFooter.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ReportFooter_BeforePrint);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelDispatcher, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsContent, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsHeader, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreator, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreatorHeader, 0);
            // 
            // xrLineApplication
            // 
            this.xrLineApplication.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20.83333F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(109F, 69.00002F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(6F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = ":";
            // 
            // xrLabelDispatcher
            // 
            this.xrLabelDispatcher.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatcher.KeepTogether = true;
            this.xrLabelDispatcher.LocationFloat = new DevExpress.Utils.PointFloat(479.5F, 127F);
            this.xrLabelDispatcher.Multiline = true;
            this.xrLabelDispatcher.Name = "xrLabelDispatcher";
            this.xrLabelDispatcher.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatcher.SizeF = new System.Drawing.SizeF(147.5F, 48F);
            this.xrLabelDispatcher.StylePriority.UseBackColor = false;
            this.xrLabelDispatcher.StylePriority.UseFont = false;
            this.xrLabelDispatcher.StylePriority.UseTextAlignment = false;
            this.xrLabelDispatcher.Text = ".............................................\r\n(podpis dyspozytora)";
            this.xrLabelDispatcher.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabelCreatorCard
            // 
            this.xrLabelCreatorCard.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCreatorCard.LocationFloat = new DevExpress.Utils.PointFloat(480.5F, 430F);
            this.xrLabelCreatorCard.Name = "xrLabelCreatorCard";
            this.xrLabelCreatorCard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCreatorCard.SizeF = new System.Drawing.SizeF(147.5F, 23F);
            this.xrLabelCreatorCard.StylePriority.UseBackColor = false;
            this.xrLabelCreatorCard.StylePriority.UseFont = false;
            this.xrLabelCreatorCard.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorCard.Text = "Sporządził";
            this.xrLabelCreatorCard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwidPause
            // 
            this.xrLabelEwidPause.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabelEwidPause.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwidPause.LocationFloat = new DevExpress.Utils.PointFloat(138.5421F, 400.0832F);
            this.xrLabelEwidPause.Name = "xrLabelEwidPause";
            this.xrLabelEwidPause.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwidPause.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwidPause.StylePriority.UseBorders = false;
            this.xrLabelEwidPause.StylePriority.UseFont = false;
            this.xrLabelEwidPause.StylePriority.UseTextAlignment = false;
            this.xrLabelEwidPause.Text = "-";
            this.xrLabelEwidPause.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid11
            // 
            this.xrLabelEwid11.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid11.LocationFloat = new DevExpress.Utils.PointFloat(217.7084F, 400.0832F);
            this.xrLabelEwid11.Name = "xrLabelEwid11";
            this.xrLabelEwid11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid11.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid11.StylePriority.UseBorders = false;
            this.xrLabelEwid11.StylePriority.UseFont = false;
            this.xrLabelEwid11.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid10
            // 
            this.xrLabelEwid10.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid10.LocationFloat = new DevExpress.Utils.PointFloat(197.9166F, 400.0832F);
            this.xrLabelEwid10.Name = "xrLabelEwid10";
            this.xrLabelEwid10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid10.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid10.StylePriority.UseBorders = false;
            this.xrLabelEwid10.StylePriority.UseFont = false;
            this.xrLabelEwid10.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid9
            // 
            this.xrLabelEwid9.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid9.LocationFloat = new DevExpress.Utils.PointFloat(178.1256F, 400.0833F);
            this.xrLabelEwid9.Name = "xrLabelEwid9";
            this.xrLabelEwid9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid9.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid9.StylePriority.UseBorders = false;
            this.xrLabelEwid9.StylePriority.UseFont = false;
            this.xrLabelEwid9.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid8
            // 
            this.xrLabelEwid8.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid8.LocationFloat = new DevExpress.Utils.PointFloat(158.3338F, 400.0832F);
            this.xrLabelEwid8.Name = "xrLabelEwid8";
            this.xrLabelEwid8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid8.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid8.StylePriority.UseBorders = false;
            this.xrLabelEwid8.StylePriority.UseFont = false;
            this.xrLabelEwid8.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid7
            // 
            this.xrLabelEwid7.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid7.LocationFloat = new DevExpress.Utils.PointFloat(118.7504F, 400.0832F);
            this.xrLabelEwid7.Name = "xrLabelEwid7";
            this.xrLabelEwid7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid7.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid7.StylePriority.UseBorders = false;
            this.xrLabelEwid7.StylePriority.UseFont = false;
            this.xrLabelEwid7.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid6
            // 
            this.xrLabelEwid6.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid6.LocationFloat = new DevExpress.Utils.PointFloat(98.95865F, 400.0832F);
            this.xrLabelEwid6.Name = "xrLabelEwid6";
            this.xrLabelEwid6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid6.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid6.StylePriority.UseBorders = false;
            this.xrLabelEwid6.StylePriority.UseFont = false;
            this.xrLabelEwid6.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid5
            // 
            this.xrLabelEwid5.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid5.LocationFloat = new DevExpress.Utils.PointFloat(79.16692F, 400.0833F);
            this.xrLabelEwid5.Name = "xrLabelEwid5";
            this.xrLabelEwid5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid5.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid5.StylePriority.UseBorders = false;
            this.xrLabelEwid5.StylePriority.UseFont = false;
            this.xrLabelEwid5.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid4
            // 
            this.xrLabelEwid4.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid4.LocationFloat = new DevExpress.Utils.PointFloat(59.37519F, 400.0832F);
            this.xrLabelEwid4.Name = "xrLabelEwid4";
            this.xrLabelEwid4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid4.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid4.StylePriority.UseBorders = false;
            this.xrLabelEwid4.StylePriority.UseFont = false;
            this.xrLabelEwid4.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid3
            // 
            this.xrLabelEwid3.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid3.LocationFloat = new DevExpress.Utils.PointFloat(39.58346F, 400.0833F);
            this.xrLabelEwid3.Name = "xrLabelEwid3";
            this.xrLabelEwid3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid3.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid3.StylePriority.UseBorders = false;
            this.xrLabelEwid3.StylePriority.UseFont = false;
            this.xrLabelEwid3.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid2
            // 
            this.xrLabelEwid2.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid2.LocationFloat = new DevExpress.Utils.PointFloat(19.79173F, 400.0833F);
            this.xrLabelEwid2.Name = "xrLabelEwid2";
            this.xrLabelEwid2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid2.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid2.StylePriority.UseBorders = false;
            this.xrLabelEwid2.StylePriority.UseFont = false;
            this.xrLabelEwid2.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid1
            // 
            this.xrLabelEwid1.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom);
            this.xrLabelEwid1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 400.0832F);
            this.xrLabelEwid1.Name = "xrLabelEwid1";
            this.xrLabelEwid1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid1.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
            this.xrLabelEwid1.StylePriority.UseBorders = false;
            this.xrLabelEwid1.StylePriority.UseFont = false;
            this.xrLabelEwid1.StylePriority.UseTextAlignment = false;
            this.xrLabelEwid1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEwid
            // 
            this.xrLabelEwid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwid.LocationFloat = new DevExpress.Utils.PointFloat(0F, 377.0833F);
            this.xrLabelEwid.Name = "xrLabelEwid";
            this.xrLabelEwid.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwid.SizeF = new System.Drawing.SizeF(301.0417F, 23F);
            this.xrLabelEwid.StylePriority.UseFont = false;
            this.xrLabelEwid.Text = "zarejestrowano w ewidencji zdarzeń z numerem:";
            // 
            // winControlContainerDispatchedNoAction
            // 
            this.winControlContainerDispatchedNoAction.LocationFloat = new DevExpress.Utils.PointFloat(0F, 293.6667F);
            this.winControlContainerDispatchedNoAction.Name = "winControlContainerDispatchedNoAction";
            this.winControlContainerDispatchedNoAction.SizeF = new System.Drawing.SizeF(627F, 83.41669F);
            this.winControlContainerDispatchedNoAction.WinControl = this.gridControlDispatchedNoAction;
            // 
            // gridControlDispatchedNoAction
            // 
            this.gridControlDispatchedNoAction.Location = new System.Drawing.Point(0, 0);
            this.gridControlDispatchedNoAction.MainView = this.gridViewDispatchedNoAction;
            this.gridControlDispatchedNoAction.Name = "gridControlDispatchedNoAction";
            this.gridControlDispatchedNoAction.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
            this.gridControlDispatchedNoAction.Size = new System.Drawing.Size(602, 80);
            this.gridControlDispatchedNoAction.TabIndex = 2;
            this.gridControlDispatchedNoAction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDispatchedNoAction});
            // 
            // gridViewDispatchedNoAction
            // 
            this.gridViewDispatchedNoAction.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewDispatchedNoAction.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridViewDispatchedNoAction.ColumnPanelRowHeight = 36;
            this.gridViewDispatchedNoAction.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnLp,
            this.gridColumnNoActionCar,
            this.gridColumnDispatchDateTime});
            this.gridViewDispatchedNoAction.GridControl = this.gridControlDispatchedNoAction;
            this.gridViewDispatchedNoAction.Name = "gridViewDispatchedNoAction";
            this.gridViewDispatchedNoAction.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewDispatchedNoAction.OptionsView.AllowHtmlDrawHeaders = true;
            this.gridViewDispatchedNoAction.OptionsView.ColumnAutoWidth = false;
            this.gridViewDispatchedNoAction.OptionsView.RowAutoHeight = true;
            this.gridViewDispatchedNoAction.OptionsView.ShowDetailButtons = false;
            this.gridViewDispatchedNoAction.OptionsView.ShowGroupPanel = false;
            this.gridViewDispatchedNoAction.OptionsView.ShowIndicator = false;
            // 
            // gridColumnLp
            // 
            this.gridColumnLp.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnLp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumnLp.Caption = "Lp.";
            this.gridColumnLp.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnLp.FieldName = "Lp";
            this.gridColumnLp.MaxWidth = 50;
            this.gridColumnLp.MinWidth = 30;
            this.gridColumnLp.Name = "gridColumnLp";
            this.gridColumnLp.Visible = true;
            this.gridColumnLp.VisibleIndex = 0;
            this.gridColumnLp.Width = 30;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // gridColumnNoActionCar
            // 
            this.gridColumnNoActionCar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnNoActionCar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumnNoActionCar.Caption = "Nazwa jednostki\\nrodzaj samochodu";
            this.gridColumnNoActionCar.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnNoActionCar.FieldName = "NoActionCar";
            this.gridColumnNoActionCar.Name = "gridColumnNoActionCar";
            this.gridColumnNoActionCar.Visible = true;
            this.gridColumnNoActionCar.VisibleIndex = 1;
            // 
            // gridColumnDispatchDateTime
            // 
            this.gridColumnDispatchDateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnDispatchDateTime.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumnDispatchDateTime.Caption = "Data i godzina zadysponowania";
            this.gridColumnDispatchDateTime.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnDispatchDateTime.DisplayFormat.FormatString = "dd-MM-yyyy \\n HH:mm";
            this.gridColumnDispatchDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnDispatchDateTime.FieldName = "DispatchDateTime";
            this.gridColumnDispatchDateTime.MaxWidth = 140;
            this.gridColumnDispatchDateTime.MinWidth = 140;
            this.gridColumnDispatchDateTime.Name = "gridColumnDispatchDateTime";
            this.gridColumnDispatchDateTime.Visible = true;
            this.gridColumnDispatchDateTime.VisibleIndex = 2;
            this.gridColumnDispatchDateTime.Width = 140;
            // 
            // xrLabelDispatchedNoAction
            // 
            this.xrLabelDispatchedNoAction.CanShrink = true;
            this.xrLabelDispatchedNoAction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatchedNoAction.LocationFloat = new DevExpress.Utils.PointFloat(0F, 270.6667F);
            this.xrLabelDispatchedNoAction.Name = "xrLabelDispatchedNoAction";
            this.xrLabelDispatchedNoAction.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatchedNoAction.SizeF = new System.Drawing.SizeF(627F, 22.99994F);
            this.xrLabelDispatchedNoAction.StylePriority.UseFont = false;
            this.xrLabelDispatchedNoAction.StylePriority.UseTextAlignment = false;
            this.xrLabelDispatchedNoAction.Text = "ZADYSPONOWANE JEDNOSTKI, KTÓRE NIE WYJECHAŁY DO AKCJI";
            this.xrLabelDispatchedNoAction.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // winControlContainerDispatched
            // 
            this.winControlContainerDispatched.LocationFloat = new DevExpress.Utils.PointFloat(0F, 174.7917F);
            this.winControlContainerDispatched.Name = "winControlContainerDispatched";
            this.winControlContainerDispatched.SizeF = new System.Drawing.SizeF(627F, 78.16672F);
            this.winControlContainerDispatched.WinControl = this.gridControlDispatched;
            // 
            // gridControlDispatched
            // 
            this.gridControlDispatched.Location = new System.Drawing.Point(0, 0);
            this.gridControlDispatched.MainView = this.bandedGridViewDispatched;
            this.gridControlDispatched.Name = "gridControlDispatched";
            this.gridControlDispatched.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControlDispatched.Size = new System.Drawing.Size(602, 75);
            this.gridControlDispatched.TabIndex = 0;
            this.gridControlDispatched.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewDispatched});
            // 
            // bandedGridViewDispatched
            // 
            this.bandedGridViewDispatched.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.bandedGridViewDispatched.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridViewDispatched.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5});
            this.bandedGridViewDispatched.ColumnPanelRowHeight = 36;
            this.bandedGridViewDispatched.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumnLp,
            this.bandedGridColumnDispatchedCar,
            this.bandedGridColumnDispatchDateTime,
            this.bandedGridColumnComebackDateTime,
            this.bandedGridColumnNoCallCar,
            this.bandedGridColumnArrival,
            this.bandedGridColumnDeparture});
            this.bandedGridViewDispatched.GridControl = this.gridControlDispatched;
            this.bandedGridViewDispatched.Name = "bandedGridViewDispatched";
            this.bandedGridViewDispatched.OptionsDetail.EnableMasterViewMode = false;
            this.bandedGridViewDispatched.OptionsPrint.UsePrintStyles = true;
            this.bandedGridViewDispatched.OptionsView.AllowHtmlDrawHeaders = true;
            this.bandedGridViewDispatched.OptionsView.ColumnAutoWidth = false;
            this.bandedGridViewDispatched.OptionsView.RowAutoHeight = true;
            this.bandedGridViewDispatched.OptionsView.ShowDetailButtons = false;
            this.bandedGridViewDispatched.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewDispatched.OptionsView.ShowIndicator = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.bandedGridColumnLp);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 30;
            // 
            // bandedGridColumnLp
            // 
            this.bandedGridColumnLp.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnLp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnLp.Caption = "Lp.";
            this.bandedGridColumnLp.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnLp.FieldName = "Lp";
            this.bandedGridColumnLp.MinWidth = 30;
            this.bandedGridColumnLp.Name = "bandedGridColumnLp";
            this.bandedGridColumnLp.Visible = true;
            this.bandedGridColumnLp.Width = 30;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Zadysponowane";
            this.gridBand2.Columns.Add(this.bandedGridColumnDispatchedCar);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 100;
            // 
            // bandedGridColumnDispatchedCar
            // 
            this.bandedGridColumnDispatchedCar.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnDispatchedCar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnDispatchedCar.Caption = "Nazwa jednostki rodzaj samochodu";
            this.bandedGridColumnDispatchedCar.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnDispatchedCar.CustomizationCaption = "Nazwa jednostki rodzaj samochodu - disp";
            this.bandedGridColumnDispatchedCar.FieldName = "DispatchedCar";
            this.bandedGridColumnDispatchedCar.MinWidth = 100;
            this.bandedGridColumnDispatchedCar.Name = "bandedGridColumnDispatchedCar";
            this.bandedGridColumnDispatchedCar.Visible = true;
            this.bandedGridColumnDispatchedCar.Width = 100;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Data i godzina";
            this.gridBand3.Columns.Add(this.bandedGridColumnDispatchDateTime);
            this.gridBand3.Columns.Add(this.bandedGridColumnComebackDateTime);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 130;
            // 
            // bandedGridColumnDispatchDateTime
            // 
            this.bandedGridColumnDispatchDateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnDispatchDateTime.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnDispatchDateTime.Caption = "zadyspono wania";
            this.bandedGridColumnDispatchDateTime.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnDispatchDateTime.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
            this.bandedGridColumnDispatchDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumnDispatchDateTime.FieldName = "DispatchDateTime";
            this.bandedGridColumnDispatchDateTime.MinWidth = 65;
            this.bandedGridColumnDispatchDateTime.Name = "bandedGridColumnDispatchDateTime";
            this.bandedGridColumnDispatchDateTime.Visible = true;
            this.bandedGridColumnDispatchDateTime.Width = 65;
            // 
            // bandedGridColumnComebackDateTime
            // 
            this.bandedGridColumnComebackDateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnComebackDateTime.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnComebackDateTime.Caption = "powrotu";
            this.bandedGridColumnComebackDateTime.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnComebackDateTime.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
            this.bandedGridColumnComebackDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumnComebackDateTime.FieldName = "ComebackDateTime";
            this.bandedGridColumnComebackDateTime.MinWidth = 65;
            this.bandedGridColumnComebackDateTime.Name = "bandedGridColumnComebackDateTime";
            this.bandedGridColumnComebackDateTime.Visible = true;
            this.bandedGridColumnComebackDateTime.Width = 65;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "Przybyłe bez wezwania";
            this.gridBand4.Columns.Add(this.bandedGridColumnNoCallCar);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 100;
            // 
            // bandedGridColumnNoCallCar
            // 
            this.bandedGridColumnNoCallCar.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnNoCallCar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnNoCallCar.Caption = "Nazwa jednostki rodzaj samochodu";
            this.bandedGridColumnNoCallCar.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnNoCallCar.CustomizationCaption = "Nazwa jednostki rodzaj samochodu - NoCall";
            this.bandedGridColumnNoCallCar.FieldName = "NoCallCar";
            this.bandedGridColumnNoCallCar.MinWidth = 100;
            this.bandedGridColumnNoCallCar.Name = "bandedGridColumnNoCallCar";
            this.bandedGridColumnNoCallCar.Visible = true;
            this.bandedGridColumnNoCallCar.Width = 100;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "Data i godzina";
            this.gridBand5.Columns.Add(this.bandedGridColumnArrival);
            this.gridBand5.Columns.Add(this.bandedGridColumnDeparture);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 130;
            // 
            // bandedGridColumnArrival
            // 
            this.bandedGridColumnArrival.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnArrival.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnArrival.Caption = "przybycia";
            this.bandedGridColumnArrival.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnArrival.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
            this.bandedGridColumnArrival.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumnArrival.FieldName = "Arrival";
            this.bandedGridColumnArrival.MinWidth = 65;
            this.bandedGridColumnArrival.Name = "bandedGridColumnArrival";
            this.bandedGridColumnArrival.Visible = true;
            this.bandedGridColumnArrival.Width = 65;
            // 
            // bandedGridColumnDeparture
            // 
            this.bandedGridColumnDeparture.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumnDeparture.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridColumnDeparture.Caption = "odjazdu";
            this.bandedGridColumnDeparture.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnDeparture.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
            this.bandedGridColumnDeparture.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumnDeparture.FieldName = "Departure";
            this.bandedGridColumnDeparture.MinWidth = 65;
            this.bandedGridColumnDeparture.Name = "bandedGridColumnDeparture";
            this.bandedGridColumnDeparture.Visible = true;
            this.bandedGridColumnDeparture.Width = 65;
            // 
            // xrLabelDispatched
            // 
            this.xrLabelDispatched.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatched.LocationFloat = new DevExpress.Utils.PointFloat(0F, 151.7917F);
            this.xrLabelDispatched.Name = "xrLabelDispatched";
            this.xrLabelDispatched.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatched.SizeF = new System.Drawing.SizeF(627F, 23.00002F);
            this.xrLabelDispatched.StylePriority.UseFont = false;
            this.xrLabelDispatched.StylePriority.UseTextAlignment = false;
            this.xrLabelDispatched.Text = "ZADYSPONOWANE JEDNOSTKI ORAZ PRZYBYŁE BEZ WEZWANIA";
            this.xrLabelDispatched.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelDateTimeEdit
            // 
            this.xrLabelDateTimeEdit.AutoWidth = true;
            this.xrLabelDateTimeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDateTimeEdit.LocationFloat = new DevExpress.Utils.PointFloat(397.9167F, 115F);
            this.xrLabelDateTimeEdit.Name = "xrLabelDateTimeEdit";
            this.xrLabelDateTimeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDateTimeEdit.SizeF = new System.Drawing.SizeF(177.0833F, 23F);
            this.xrLabelDateTimeEdit.StylePriority.UseFont = false;
            this.xrLabelDateTimeEdit.Text = "Data i godzina";
            this.xrLabelDateTimeEdit.WordWrap = false;
            // 
            // xrLabelPhoneNumberEdit
            // 
            this.xrLabelPhoneNumberEdit.AutoWidth = true;
            this.xrLabelPhoneNumberEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelPhoneNumberEdit.LocationFloat = new DevExpress.Utils.PointFloat(75.00003F, 115F);
            this.xrLabelPhoneNumberEdit.Name = "xrLabelPhoneNumberEdit";
            this.xrLabelPhoneNumberEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPhoneNumberEdit.SizeF = new System.Drawing.SizeF(182.2916F, 23F);
            this.xrLabelPhoneNumberEdit.StylePriority.UseFont = false;
            this.xrLabelPhoneNumberEdit.Text = "Nr telefonu";
            this.xrLabelPhoneNumberEdit.WordWrap = false;
            // 
            // xrLabelSurnameEdit
            // 
            this.xrLabelSurnameEdit.AutoWidth = true;
            this.xrLabelSurnameEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSurnameEdit.LocationFloat = new DevExpress.Utils.PointFloat(157.2917F, 92.00001F);
            this.xrLabelSurnameEdit.Name = "xrLabelSurnameEdit";
            this.xrLabelSurnameEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSurnameEdit.SizeF = new System.Drawing.SizeF(261.4584F, 23F);
            this.xrLabelSurnameEdit.StylePriority.UseFont = false;
            this.xrLabelSurnameEdit.Text = "Nazwisko zgłaszającego";
            this.xrLabelSurnameEdit.WordWrap = false;
            // 
            // xrLabelIncidentEdit
            // 
            this.xrLabelIncidentEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentEdit.LocationFloat = new DevExpress.Utils.PointFloat(115F, 69.00002F);
            this.xrLabelIncidentEdit.Multiline = true;
            this.xrLabelIncidentEdit.Name = "xrLabelIncidentEdit";
            this.xrLabelIncidentEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentEdit.SizeF = new System.Drawing.SizeF(502.9999F, 23F);
            this.xrLabelIncidentEdit.StylePriority.UseFont = false;
            this.xrLabelIncidentEdit.Text = "Co się zdarzyło";
            // 
            // xrLabelObjectEdit
            // 
            this.xrLabelObjectEdit.AutoWidth = true;
            this.xrLabelObjectEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelObjectEdit.LocationFloat = new DevExpress.Utils.PointFloat(48.95837F, 46F);
            this.xrLabelObjectEdit.Name = "xrLabelObjectEdit";
            this.xrLabelObjectEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelObjectEdit.SizeF = new System.Drawing.SizeF(86.4584F, 23F);
            this.xrLabelObjectEdit.StylePriority.UseFont = false;
            this.xrLabelObjectEdit.Text = "Obiekt";
            this.xrLabelObjectEdit.WordWrap = false;
            // 
            // xrLabelIncidentAddressEdit
            // 
            this.xrLabelIncidentAddressEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentAddressEdit.LocationFloat = new DevExpress.Utils.PointFloat(217.7084F, 0F);
            this.xrLabelIncidentAddressEdit.Multiline = true;
            this.xrLabelIncidentAddressEdit.Name = "xrLabelIncidentAddressEdit";
            this.xrLabelIncidentAddressEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentAddressEdit.SizeF = new System.Drawing.SizeF(409.2916F, 22.99999F);
            this.xrLabelIncidentAddressEdit.StylePriority.UseFont = false;
            this.xrLabelIncidentAddressEdit.Text = "Dokładny adres miejsca zdarzenia";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(96.99999F, 69.00002F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(12F, 23F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "1)";
            // 
            // xrLabelDateTime
            // 
            this.xrLabelDateTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(300F, 115F);
            this.xrLabelDateTime.Name = "xrLabelDateTime";
            this.xrLabelDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDateTime.SizeF = new System.Drawing.SizeF(97.91669F, 23F);
            this.xrLabelDateTime.StylePriority.UseFont = false;
            this.xrLabelDateTime.Text = "Data i godzina:";
            // 
            // xrLabelPhoneNumber
            // 
            this.xrLabelPhoneNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelPhoneNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 115F);
            this.xrLabelPhoneNumber.Name = "xrLabelPhoneNumber";
            this.xrLabelPhoneNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPhoneNumber.SizeF = new System.Drawing.SizeF(75.00003F, 23F);
            this.xrLabelPhoneNumber.StylePriority.UseFont = false;
            this.xrLabelPhoneNumber.Text = "Nr telefonu:";
            // 
            // xrLabelSurname
            // 
            this.xrLabelSurname.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSurname.LocationFloat = new DevExpress.Utils.PointFloat(0F, 92.00001F);
            this.xrLabelSurname.Name = "xrLabelSurname";
            this.xrLabelSurname.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSurname.SizeF = new System.Drawing.SizeF(157.2917F, 23F);
            this.xrLabelSurname.StylePriority.UseFont = false;
            this.xrLabelSurname.Text = "Nazwisko zgłaszającego:";
            // 
            // xrLabelIncident
            // 
            this.xrLabelIncident.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncident.LocationFloat = new DevExpress.Utils.PointFloat(0F, 69.00002F);
            this.xrLabelIncident.Name = "xrLabelIncident";
            this.xrLabelIncident.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncident.SizeF = new System.Drawing.SizeF(97F, 23F);
            this.xrLabelIncident.StylePriority.UseFont = false;
            this.xrLabelIncident.Text = "Co się zdarzyło";
            // 
            // xrLabelObject
            // 
            this.xrLabelObject.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelObject.LocationFloat = new DevExpress.Utils.PointFloat(0F, 46F);
            this.xrLabelObject.Name = "xrLabelObject";
            this.xrLabelObject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelObject.SizeF = new System.Drawing.SizeF(48.95837F, 23F);
            this.xrLabelObject.StylePriority.UseFont = false;
            this.xrLabelObject.Text = "Obiekt:";
            // 
            // xrLabelIncidentAddress
            // 
            this.xrLabelIncidentAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelIncidentAddress.Name = "xrLabelIncidentAddress";
            this.xrLabelIncidentAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentAddress.SizeF = new System.Drawing.SizeF(217.7084F, 23F);
            this.xrLabelIncidentAddress.StylePriority.UseFont = false;
            this.xrLabelIncidentAddress.Text = "Dokładny adres miejsca zdarzenia:";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(627F, 20.83333F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "1) dla potrzeb ratownictwa chemicznego i radiacyjnego wpisać rodzaj substancji, źr" +
                "ódło informacji o nazwie substancji, czy substancja się pali, czy są poszkodowan" +
                "i.";
            // 
            // xrLabelRoadNumber
            // 
            this.xrLabelRoadNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelRoadNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 22.99999F);
            this.xrLabelRoadNumber.Name = "xrLabelRoadNumber";
            this.xrLabelRoadNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRoadNumber.SizeF = new System.Drawing.SizeF(88F, 23F);
            this.xrLabelRoadNumber.StylePriority.UseFont = false;
            this.xrLabelRoadNumber.Text = "Numer drogi:";
            // 
            // xrLabelRoadNumberValue
            // 
            this.xrLabelRoadNumberValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelRoadNumberValue.LocationFloat = new DevExpress.Utils.PointFloat(88.00002F, 22.99999F);
            this.xrLabelRoadNumberValue.Name = "xrLabelRoadNumberValue";
            this.xrLabelRoadNumberValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRoadNumberValue.SizeF = new System.Drawing.SizeF(129.7083F, 23F);
            this.xrLabelRoadNumberValue.StylePriority.UseFont = false;
            this.xrLabelRoadNumberValue.Text = "Numer drogi";
            // 
            // xrLabelRoadChainage
            // 
            this.xrLabelRoadChainage.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelRoadChainage.LocationFloat = new DevExpress.Utils.PointFloat(217.7084F, 22.99999F);
            this.xrLabelRoadChainage.Name = "xrLabelRoadChainage";
            this.xrLabelRoadChainage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRoadChainage.SizeF = new System.Drawing.SizeF(60.41669F, 23F);
            this.xrLabelRoadChainage.StylePriority.UseFont = false;
            this.xrLabelRoadChainage.Text = "Pikietaż drogi:";
            // 
            // xrLabelRoadChainageValue
            // 
            this.xrLabelRoadChainageValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelRoadChainageValue.LocationFloat = new DevExpress.Utils.PointFloat(278.1251F, 22.99999F);
            this.xrLabelRoadChainageValue.Name = "xrLabelRoadChainageValue";
            this.xrLabelRoadChainageValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRoadChainageValue.SizeF = new System.Drawing.SizeF(151.3332F, 23F);
            this.xrLabelRoadChainageValue.StylePriority.UseFont = false;
            this.xrLabelRoadChainageValue.Text = "Pikietaż drogi";
            // 
            // IncidentCardReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDispatchedNoAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDispatchedNoAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDispatched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewDispatched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
