/*
 * Fills a printable card for one incident: LoadData copies data from an Incident and its main
 * notice into the labels laid out in the detail band. Multi-part texts (incident address, reporter
 * data, dispatched units, dispatchers) are built with StringBuilder, and line breaks separate
 * their parts inside multiline labels. Just before the detail band prints, Detail_BeforePrint
 * widens the multiline labels to the right edge of the usable page. LoadData must run before
 * printing, or the labels show their design-time placeholder texts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    /// <summary>
    /// Karta zgłoszenia zdarzenia.
    /// </summary>
    public partial class DispatchRequestCardReport : ReportTemplate
    {
        /// <summary>
        /// Incident last passed to LoadData.
        /// </summary>
        Incident incident;

        /// <summary>
        /// Notice linked to that incident as main, or null when no link is marked main.
        /// </summary>
        Notice notice;

        public DispatchRequestCardReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ładuje dane z modelu programu do szablonu.
        /// </summary>
        /// <param name="incident">Incydent do załadowania.</param>
        public void LoadData(Incident incident)
        {
            this.incident = incident;
            this.notice = GetMainNotice(incident);

            // Print time comes from the business clock, formatted as day-month-year with 24-hour
            // hours and minutes.
            xrLabelPrintingDateTimeEdit.Text = Framework.GetBusinessTime().ToString("dd-MM-yyyy HH:mm");

            // An incident without an inception time gets an empty field rather than a placeholder.
            if (this.incident.Inception.HasValue)
                xrLabelDateTimeEdit.Text = this.incident.Inception.Value.ToString("dd-MM-yyyy HH:mm");
            else
                xrLabelDateTimeEdit.Text = string.Empty;

            StringBuilder localization = new StringBuilder();
            // Each administrative level is appended only when present, and only the municipality
            // part ends with a line break, so when the municipality is missing "Miejscowość:"
            // continues on the same line.
            if (this.incident.LocAdm != null)
            {
                if (this.incident.LocAdm.GetRegion() != null)
                {
                    localization.Append("Gmina: woj.");
                    localization.Append(this.incident.LocAdm.GetRegion().ToString());
                }
                if (this.incident.LocAdm.GetDistrict() != null)
                {
                    localization.Append(" / pow.");
                    localization.Append(this.incident.LocAdm.GetDistrict().ToString());
                }
                if (this.incident.LocAdm.GetMunicipality() != null)
                {
                    localization.Append(" / gm.");
                    localization.AppendLine(this.incident.LocAdm.GetMunicipality().ToString());
                }
            }
            localization.Append("Miejscowość: ");
            localization.AppendLine(this.incident.LocFullLocality);
            localization.Append("Adres: ");
            localization.Append(this.incident.LocStreet);
            localization.Append(" ");
            localization.Append(this.incident.LocAddrPoint);
            // The apartment is appended after a slash only when non-empty, so street "Polna",
            // point "5" and apartment "3" give "Polna 5/3", and with no apartment just "Polna 5".
            if (!string.IsNullOrEmpty(this.incident.LocApartment))
            {
                localization.Append("/");
                localization.Append(this.incident.LocApartment);
            }

            xrLabelAddressEdit.Text = localization.ToString();

            // LocObject is optional; without it both the location description and the directions
            // are left blank.
            xrLabelLocalizationEdit.Text = this.incident.LocObject != null ? this.incident.LocObject.Description : string.Empty;

            xrLabelIncidentTypeEdit.Text = this.incident.IncidentType.Name;

            xrLabelIncidentDescriptionEdit.Text = this.incident.Description;

            xrLabelDirectionEdit.Text = this.incident.LocObject != null ? this.incident.LocObject.DirectionsDescription : string.Empty;

            // Without a main notice this label is not set and keeps its designer text "Adres".
            if (this.notice != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Zgłosił: ");
                sb.Append(this.notice.SrcSurname);
                sb.Append(" ");
                sb.AppendLine(this.notice.SrcName);
                sb.Append("Miejscowość: ");
                sb.AppendLine(this.notice.SrcLocality);
                sb.Append("Adres: ");
                sb.Append(this.notice.SrcStreet);
                sb.Append(" ");
                sb.Append(this.notice.SrcAddrPoint);
                if (!string.IsNullOrEmpty(this.notice.SrcApartment))
                {
                    sb.Append("/");
                    sb.Append(this.notice.SrcApartment);
                }
                sb.AppendLine();

                xrLabelNoticeAddressEdit.Text = sb.ToString();
            }

            StringBuilder dispatchs = new StringBuilder();
            List<Model.Entities.BSIS.BSISPerson> dispatchers = new List<Model.Entities.BSIS.BSISPerson>();
            // Only top-level entries (null DispatchedBsisParentId) are listed; entries with a
            // parent are skipped entirely, including their creators.
            foreach (var d in incident.DispatchedBSISList)
            {
                if (d.DispatchedBsisParentId == null)
                {
                    dispatchs.Append(d.BsisName);
                    dispatchs.Append(" (");
                    string ou = d.OuName;
                    // The unit name falls back from the entry's own OuName to the dispatch user's
                    // unit, then to the source service; if all are empty the parentheses stay
                    // empty.
                    if (string.IsNullOrEmpty(ou) && d.Dispatch.BsisUserOU != null)
                        ou = d.Dispatch.BsisUserOU.Name;
                    if (string.IsNullOrEmpty(ou) && d.Dispatch.FromService != null)
                        ou = d.Dispatch.FromService.Name;
                    dispatchs.Append(ou);
                    dispatchs.AppendLine(")");
                    // Contains keeps each creator once, by BSISPerson equality, in the order first
                    // seen, so the dispatcher list has no repeats even when one person dispatched
                    // several units.
                    if (d.Creator != null && d.Creator.BSISUser != null
                        && !dispatchers.Contains(d.Creator.BSISUser))
                        dispatchers.Add(d.Creator.BSISUser);
                }
            }

            StringBuilder sb1 = new StringBuilder();
            // One line per dispatcher, with the unit name in parentheses only when the person has
            // one.
            for (int i = 0; i < dispatchers.Count; i++)
            {
                sb1.Append(dispatchers[i].Name);
                if (dispatchers[i].UserOU != null)
                {
                    sb1.Append(" (" + dispatchers[i].UserOU.Name + ")");
                }
                sb1.AppendLine();
            }

            xrLabelDispatchesEdit.Text = dispatchs.ToString();
            xrLabelDispatcherEdit.Text = sb1.ToString();
        }

        /// <summary>
        /// Zwraca główne zgłoszenie przypisane do incydentu.
        /// </summary>
        /// <param name="incident">Incydent</param>
        /// <returns>Główne zgłoszenie.</returns>
        private Notice GetMainNotice(Incident incident)
        {
            Notice mainNotice = null;

            // The first link flagged Main wins; null is returned when no link is flagged.
            foreach (var n in incident.Incident2NoticeList)
            {
                if (n.Main)
                {
                    mainNotice = n.Notice;
                    break;
                }
            }

            return mainNotice;
        }

        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int width = 0;
            // When this report is embedded in a master report, the master's usable page width is
            // used; otherwise its own page width minus both margins; 5 units are held back in both
            // cases.
            if (MasterReport != null)
            {
                width = (int)MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            }
            else
            {
                width = PageWidth - Margins.Left - Margins.Right - 5;
            }

            // Each multiline label is stretched from its left edge to that width; for width 650
            // and LeftF 112.5, the cast gives 112, so the label becomes 538 wide.
            xrLabelAddressEdit.Width = width - (int)xrLabelAddressEdit.LeftF;
            xrLabelLocalizationEdit.Width = width - (int)xrLabelLocalizationEdit.LeftF;
            xrLabelNoticeAddressEdit.Width = width - (int)xrLabelNoticeAddressEdit.LeftF;
            xrLabelDispatchesEdit.Width = width - (int)xrLabelDispatchesEdit.LeftF;
            xrLabelDispatcherEdit.Width = width - (int)xrLabelDispatcherEdit.LeftF;
        }
    }
}
