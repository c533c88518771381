/*
 * Fills a printed confirmation of units taking part in an incident, with a grid of dispatch rows
 * and a header text describing when and where the incident happened. LoadData must be called
 * before printing: it stores the dispatch and print mode, builds DispatchRow items through
 * GetDispatchedList, RowFromDispatch and SubRowFromDispatch, binds them to the grid, and writes
 * the confirmation label. Each top-level dispatch becomes a numbered row, followed by one sub-row
 * per crew member numbered "n.k". When the detail band prints, Detail_BeforePrint moves the
 * report-number label to the right edge of the usable page width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.Incidents;
using System.Text;

namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    public partial class DispatchConfirmationReport : ReportTemplate
    {
        /// <summary>
        /// The dispatch passed to LoadData; in the PrintOu and PrintSis modes it selects which rows
        /// are listed.
        /// </summary>
        DispatchedBSIS bsis;
        /// <summary>
        /// The selected print mode; GetDispatchedList switches on this field and not on its own
        /// parameter.
        /// </summary>
        DispatchPrintType printType;

        public DispatchConfirmationReport()
        {
            InitializeComponent();
        }

        public void LoadData(DispatchedBSIS bsis, DispatchPrintType printType)
        {
            this.bsis = bsis;
            // This must be assigned before GetDispatchedList runs, because that method reads the
            // field; if it is not, the rows follow the previous mode.
            this.printType = printType;

            var rowSource = GetDispatchedList(bsis, printType);
            this.gridControlDispatches.DataSource = rowSource;

            var sb = new StringBuilder();
            sb.Append("udziału w zdarzeniu");
            // If the dispatch or its incident is missing, the label shows only the opening phrase,
            // without a date or an address.
            if ((bsis.Dispatch != null) && (bsis.Dispatch.Incident != null))
            {
                if (bsis.Dispatch.Incident.Inception != null)
                {
                    sb.Append(" w dniu: ");
                    sb.Append(((DateTime)bsis.Dispatch.Incident.Inception).ToString("dd-MM-yyyy HH:mm"));
                }
                sb.Append("\nadres miejsca zdarzenia: ");
                sb.Append(bsis.Dispatch.Incident.LocFullLocality);
                // The comma goes in only when both locality and street are present; for example,
                // locality "A", street "B", point "5" and apartment "2" give "A, B 5/2".
                if ((!string.IsNullOrEmpty(bsis.Dispatch.Incident.LocFullLocality))
                    && (!string.IsNullOrEmpty(bsis.Dispatch.Incident.LocStreet)))
                    sb.Append(", ");
                sb.Append(bsis.Dispatch.Incident.LocStreet);
                sb.Append(" ");
                sb.Append(bsis.Dispatch.Incident.LocAddrPoint);
                if (!string.IsNullOrEmpty(bsis.Dispatch.Incident.LocApartment))
                {
                    sb.Append("/");
                    sb.Append(bsis.Dispatch.Incident.LocApartment);
                }
            }
            this.xrLabelConfirmation.Text = sb.ToString();
        }

        /// <summary>
        /// Returns an empty list for any mode other than the three handled cases.
        /// </summary>
        private List<DispatchRow> GetDispatchedList(DispatchedBSIS bsis, DispatchPrintType printType)
        {
            var result = new List<DispatchRow>();

            switch (this.printType)
            {
                case DispatchPrintType.PrintAll:
                    if (bsis.Dispatch != null && bsis.Dispatch.Incident != null && bsis.Dispatch.Incident.DispatchedBSISList != null)
                    {
                        // The counter goes up only for entries that produce a row, so numbering
                        // stays 1, 2, 3 with no gaps, even when child entries are skipped.
                        int lpDispatchId = 1;
                        foreach (var dispatch in bsis.Dispatch.Incident.DispatchedBSISList)
                        {
                            // Only entries with no parent are listed; entries that have a parent
                            // are left out of the numbering.
                            if (dispatch.DispatchedBsisParentId == null)
                            {
                                result.Add(RowFromDispatch(dispatch, lpDispatchId.ToString()));
                                if (dispatch.Dispatch.DispatchedCrewList != null)
                                {
                                    for (int lpCrewId = 0; lpCrewId < dispatch.Dispatch.DispatchedCrewList.Count; lpCrewId++)
                                    {
                                        var lp =  lpDispatchId.ToString() + "." + (lpCrewId + 1).ToString();
                                        result.Add(SubRowFromDispatch(dispatch.Dispatch.DispatchedCrewList[lpCrewId], lp));
                                    }
                                }
                                lpDispatchId++;
                            }
                        }
                    }    
                    
                    break;
                case DispatchPrintType.PrintOu:
                    // Keeps only top-level entries that belong to the same unit as the given
                    // dispatch: a matching BsisUserOuId when one is set, or otherwise a matching
                    // FromServiceId when both unit ids are null.
                    if (bsis.Dispatch != null && bsis.Dispatch.Incident != null && bsis.Dispatch.Incident.DispatchedBSISList != null)
                    {
                        int lpDispatchId = 1;
                        foreach (var dispatch in bsis.Dispatch.Incident.DispatchedBSISList)
                        {
                            // drukujemy jednostek albo BSISy pasujące do BSISa przesłanego
                            if (((dispatch.Dispatch != null) 
                                    && (dispatch.Dispatch.BsisUserOuId != null) 
                                    && (dispatch.Dispatch.BsisUserOuId == bsis.Dispatch.BsisUserOuId)
                                    && (dispatch.DispatchedBsisParentId == null))
                                || ((dispatch.Dispatch.BsisUserOuId == null)
                                    && (bsis.Dispatch.BsisUserOuId == null)
                                    && (bsis.Dispatch.FromServiceId == dispatch.Dispatch.FromServiceId)
                                    && (dispatch.DispatchedBsisParentId == null)))
                            {
                                result.Add(RowFromDispatch(dispatch, lpDispatchId.ToString()));
                                if (dispatch.Dispatch.DispatchedCrewList != null)
                                {
                                    for (int lpCrewId = 0; lpCrewId < dispatch.Dispatch.DispatchedCrewList.Count; lpCrewId++)
                                    {
                                        var lp =  lpDispatchId.ToString() + "." + (lpCrewId + 1).ToString();
                                        result.Add(SubRowFromDispatch(dispatch.Dispatch.DispatchedCrewList[lpCrewId], lp));
                                    }
                                }
                                lpDispatchId++;
                            }
                        }
                    }
                    break;
                case DispatchPrintType.PrintSis:
                    // Lists only the given dispatch, always numbered "1", and its crew members as
                    // "1.1", "1.2", and so on.
                    result.Add(RowFromDispatch(bsis, "1"));
                    if (bsis.Dispatch.DispatchedCrewList != null)
                    {
                        for (int lpCrewId = 0; lpCrewId < bsis.Dispatch.DispatchedCrewList.Count; lpCrewId++)
                        {
                            var lp = "1." + (lpCrewId + 1).ToString();
                            result.Add(SubRowFromDispatch(bsis.Dispatch.DispatchedCrewList[lpCrewId], lp));
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds a main row; the unit name falls back from OuName to BsisUserOU.Name and then to
        /// FromService.Name, and the dispatch name follows it on a second line.
        /// </summary>
        private DispatchRow RowFromDispatch(DispatchedBSIS bsis, string lp)
        {
            var result = new DispatchRow();

            result.Lp = lp;
            result.IsCrewRow = false;

            string ouName = bsis.OuName;
            if (string.IsNullOrEmpty(ouName) && (bsis.Dispatch.BsisUserOU != null))
                ouName = bsis.Dispatch.BsisUserOU.Name;
            if (string.IsNullOrEmpty(ouName) && (bsis.Dispatch.FromService != null))
                ouName = bsis.Dispatch.FromService.Name;
            result.Ou = ouName + "\n" + bsis.BsisName;

            // People holds the crew count, and stays null when the crew list is missing or empty.
            if ((bsis.Dispatch.DispatchedCrewList != null) && (bsis.Dispatch.DispatchedCrewList.Count > 0))
                result.People = bsis.Dispatch.DispatchedCrewList.Count.ToString();
            if (bsis.Dispatch.Event20 != null && bsis.Dispatch.Event50 != null)
            {
                // For example, a gap of 26 hours 5 minutes between Event20 and Event50 gives
                // TotalHours 26.08, which prints as "26:05", so hours can go past 24.
                TimeSpan timeSpan = (TimeSpan)(bsis.Dispatch.Event50 - bsis.Dispatch.Event20);
                result.Time = Math.Floor(timeSpan.TotalHours) + ":" + timeSpan.Minutes.ToString("00");
            }

            return result;
        }

        /// <summary>
        /// A crew row fills only the number and the People cell, which takes the crew member's
        /// name; the unit and time cells stay blank.
        /// </summary>
        private DispatchRow SubRowFromDispatch(DispatchedCrew crew, string lp)
        {
            DispatchRow result = new DispatchRow();
            result.Lp = lp;
            result.IsCrewRow = true;
            result.People = crew.BsisName;

            return result;
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            int rightX = 0;

            // A report nested in a master report measures against the master's usable page width;
            // a standalone one uses its page width minus the left and right margins.
            if (this.MasterReport != null)
                rightX = (int)this.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            else
                rightX = this.PageWidth - this.Margins.Left - this.Margins.Right - 5;

            // For example, page width 850, margins of 100 and 100, and label width 253.125 give
            // rightX 645, which places the label at X 391.875.
            xrLabel1.LocationF = new PointF(rightX - xrLabel1.WidthF, xrLabel1.LocationF.Y);
        }

        /// <summary>
        /// Row object bound to the grid, whose columns read its properties by field name; IsCrewRow
        /// has no column, and Remarks is never filled here, so that column prints empty.
        /// </summary>
        private class DispatchRow
        {
            private bool isCrewRow;
            private string lp;
            private string ou;
            private string people;
            private string time;
            private string remarks;

            public bool IsCrewRow
            {
                get { return isCrewRow; }
                set { isCrewRow = value; }
            }
            public string Lp
            {
                get { return lp; }
                set { lp = value; }
            }
            public string Ou
            {
                get { return ou; }
                set { ou = value; }
            }
            public string People
            {
                get { return people; }
                set { people = value; }
            }
            public string Time
            {
                get { return time; }
                set { time = value; }
            }
            public string Remarks
            {
                get { return remarks; }
                set { remarks = value; }
            }
        }

       
    }
}
