/*
 * Fills a printed incident card from one incident and lays it out to fit the page. The constructor
 * initializes the designer layout, adjusts the two grid captions and creates two DispatchRow
 * lists. LoadData must be called before printing. It picks the main notice, splits the incident's
 * dispatched units between the two grids, and writes address, road, object, description, reporter,
 * inception time and register-number boxes into the labels. The BeforePrint handlers for the
 * detail, footer and bottom margin then stretch or right-align labels to the usable width, which
 * comes from the master report when there is one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
	/// <summary>
	/// Rozszerzona karta zgłoszenia pożaru lub miejscowego zagrożenia.
	/// </summary>
    public partial class IncidentCardExtendedReport : ReportTemplate
    {
        #region Prywatne zmienne

        /// <summary>
        /// Zdarzenie.
        /// </summary>
		private Incident incident;

        /// <summary>
        /// Główne zgłoszenie.
        /// </summary>
		private Notice notice;

        /// <summary>
        /// Lista zadysponownych jednostek ochrony przeciwpożarowej z listy i siatki.
        /// </summary>
        private List<DispatchRow> vehiclesPspList;

        /// <summary>
        /// Lista zadysponownych pozostałych jednostek z listy i siatki.
        /// </summary>
        private List<DispatchRow> otherList;

        #endregion

        #region Konstruktor

        /// <summary>
		/// Inicjalizuje nową instancję klasy <code>IncidentCardExtendedReport</code>.
		/// </summary>
		public IncidentCardExtendedReport()
		{
			InitializeComponent();

            // This runs after InitializeComponent, because the designer sets these captions with a
            // slash; the line break lets the header wrap over two lines.
            gridColumnNameVehiclesPsp.Caption = "Nazwa jednostki\nrodzaj samochodu";
            gridColumnNameOther.Caption = "Nazwa jednostki\nsiła/środek";

            // These list instances are created once and rebound on every LoadData.
            // GetDispatchLists clears them first, so loading a second incident replaces the rows
            // instead of adding to them.
            this.vehiclesPspList = new List<DispatchRow>();
            this.otherList = new List<DispatchRow>();
		}

		#endregion

        #region Ładowanie danych

        /// <summary>
        /// Wczytuje dane zdarzenia.
        /// </summary>
        /// <param name="incident">Zdarzenie.</param>
		public void LoadData(Incident incident)
		{
			this.incident = incident;
            // The result is null when no link is flagged Main, and the reporter labels below then
            // fall back to empty text.
            this.notice = GetMainNotice(incident);

            GetDispatchLists();

            gridControlVehiclesPsp.DataSource = vehiclesPspList;
            gridControlOther.DataSource = otherList;

            StringBuilder sb = new StringBuilder();
            // Example: locality "A" with municipality "B", street "C", point "5" and apartment "2"
            // gives "A (gm. B), C 5/2". When there is no locality and no municipality, the comma
            // is left out.
            sb.Append(this.incident.LocFullLocality);
            if (this.incident.LocAdm != null && this.incident.LocAdm.GetMunicipality() != null)
                sb.AppendFormat(" (gm. {0})", this.incident.LocAdm.GetMunicipality().ToString());
            if (sb.Length > 0)
                sb.Append(", ");
            sb.AppendFormat("{0} {1}", this.incident.LocStreet, this.incident.LocAddrPoint);
            if (!String.IsNullOrEmpty(this.incident.LocApartment))
            {
                sb.Append("/");
                sb.Append(this.incident.LocApartment);
            }
            xrLabelIncidentAddressEdit.Text = sb.ToString();

            xrLabelRoadNumberValue.Text = this.incident.LocRoadNumber;
            // The "f2" format always prints two decimals, so a chainage of 12.5 appears as
            // "12.50". A null chainage leaves the label empty.
            xrLabelRoadChainageValue.Text = this.incident.LocRoadChainage.HasValue ? this.incident.LocRoadChainage.Value.ToString("f2") : String.Empty;

            xrLabelObjectEdit.Text = this.incident.LocObjectName;
            xrLabelIncidentEdit.Text = this.incident.Description;

			// The surname comes before the first name.
			xrLabelSurnameEdit.Text = this.notice != null ? this.notice.SrcSurname + " " + this.notice.SrcName : String.Empty;

			xrLabelPhoneNumberEdit.Text = this.notice != null ? this.notice.SrcPhoneNo : String.Empty;

            if (this.incident.Inception.HasValue)
                xrLabelDateTimeEdit.Text = this.incident.Inception.Value.ToString("dd-MM-yyyy HH:mm");
            else
                xrLabelDateTimeEdit.Text = String.Empty;

            // A number of at least 12 characters is needed, since index 11 is read. Characters 0–6
            // fill the first seven boxes and 8–11 fill the last four. Index 7 is never copied; a
            // fixed dash label sits between the two groups of boxes. With a shorter or empty
            // number, the boxes keep whatever text they already had.
            if (!String.IsNullOrEmpty(this.incident.EwidNo) && this.incident.EwidNo.Length > 11)
            {
                xrLabelEwid1.Text = this.incident.EwidNo[0].ToString();
                xrLabelEwid2.Text = this.incident.EwidNo[1].ToString();
                xrLabelEwid3.Text = this.incident.EwidNo[2].ToString();
                xrLabelEwid4.Text = this.incident.EwidNo[3].ToString();
                xrLabelEwid5.Text = this.incident.EwidNo[4].ToString();
                xrLabelEwid6.Text = this.incident.EwidNo[5].ToString();
                xrLabelEwid7.Text = this.incident.EwidNo[6].ToString();
                xrLabelEwid8.Text = this.incident.EwidNo[8].ToString();
                xrLabelEwid9.Text = this.incident.EwidNo[9].ToString();
                xrLabelEwid10.Text = this.incident.EwidNo[10].ToString();
                xrLabelEwid11.Text = this.incident.EwidNo[11].ToString();
            }

			xrLabelCreator.Text = "Sporządził: " + Framework.LoggedUser.UserName;
		}

        #endregion

        #region Prywatne metody

        /// <summary>
        /// Zwraca główne zgłoszenie.
        /// </summary>
        /// <param name="incident">Zdarzenie.</param>
        /// <returns>Główne zgłoszenie.</returns>
        private Notice GetMainNotice(Incident incident)
        {
            Notice mainNotice = null;

            // Only the first link flagged Main is used; any later Main links are ignored.
            foreach (Incident2Notice incident2Notice in incident.Incident2NoticeList)
            {
                if (incident2Notice.Main)
                {
                    mainNotice = incident2Notice.Notice;
                    break;
                }
            }

            return mainNotice;
        }

        /// <summary>
        /// Wyznaczenie list zadysponowanych jednostek między listą a siatkę.
        /// </summary>
        private void GetDispatchLists()
        {
            this.vehiclesPspList.Clear();
            this.otherList.Clear();

            int vehiclePspLp = 1;
            int otherLp = 1;

            // Rows are sorted by GetDispatchTime. OrderBy is stable, so units with equal times
            // keep their list order, and units with no time sort last.
            foreach (DispatchedBSIS bsis in incident.DispatchedBSISList.OrderBy(d => GetDispatchTime(d)).ToArray())
            {
                // Units with no dispatch are skipped. Units with a parent dispatched unit are
                // skipped too, so only top-level units get a row. GetOuName and GetAdditionalInfo
                // dereference Dispatch and depend on this check.
                if (bsis.Dispatch == null)
                    continue;

                if (bsis.DispatchedBsisParentId != null)
                    continue;

                DispatchRow dispatchRow = new DispatchRow();
                // TrimEnd drops trailing line feeds left by empty parts. For example, "OU\nBSIS\n"
                // with no additional info becomes "OU\nBSIS".
                dispatchRow.Name = String.Format("{0}\n{1}\n{2}", GetOuName(bsis), bsis.BsisName, GetAdditionalInfo(bsis)).TrimEnd('\n');
                // The nullable event times are stored as-is. The DispatchRow getters format them
                // as "dd-MM-yyyy", a line feed, then "HH:mm", or "-" when a time is missing.
                dispatchRow.DispatchTime = bsis.Dispatch.Event10;
                dispatchRow.DepartureTime = bsis.Dispatch.Event20;
                dispatchRow.ArrivalTime = bsis.Dispatch.Event30;
                dispatchRow.FinishTime = bsis.Dispatch.Event40;
                dispatchRow.ReturnTime = bsis.Dispatch.Event50;

                // A row goes to the first grid only when all four conditions hold. Any other unit,
                // including one with no user organization unit or service, falls to the second
                // grid.
                if (bsis.BsisType == BSISElementKind.People &&
                    bsis.Dispatch.BsisUserOU != null && bsis.Dispatch.BsisUserOU.TypeId != (long)OrganizationUnitTypes.Other &&
                    bsis.Dispatch.BsisUserOU.OUService != null && bsis.Dispatch.BsisUserOU.OUService.Id == (long)OrganizationUnitServices.PSP)
                {
                    // Each grid has its own counter starting at 1, so both grids number their rows
                    // 1, 2, 3 and so on independently.
                    dispatchRow.Lp = vehiclePspLp++;
                    vehiclesPspList.Add(dispatchRow);
                }
                else
                {
                    dispatchRow.Lp = otherLp++;
                    otherList.Add(dispatchRow);
                }
            }
        }

        /// <summary>
        /// Zwraca datę-czas zadysponownia jednostki.
        /// </summary>
        /// <param name="bsis">Jednostka.</param>
        /// <returns>Data-czas zadysponownia.</returns>
        private DateTime GetDispatchTime(DispatchedBSIS bsis)
        {
            // The first available time is used, trying Event10, then Event20, then Event30. For
            // example, a unit with only Event30 set sorts by that time.
            if (bsis.Dispatch != null)
            {
                if (bsis.Dispatch.Event10.HasValue)
                    return bsis.Dispatch.Event10.Value;
                else if (bsis.Dispatch.Event20.HasValue)
                    return bsis.Dispatch.Event20.Value;
                else if (bsis.Dispatch.Event30.HasValue)
                    return bsis.Dispatch.Event30.Value;
            }

            // MaxValue places units with no usable time after all the others.
            return DateTime.MaxValue;
        }

        /// <summary>
        /// Zwraca nazwę jednostki.
        /// </summary>
        /// <param name="bsis">Jednostka.</param>
        /// <returns>Nazwa jednostki.</returns>
        private string GetOuName(DispatchedBSIS bsis)
        {
            // The name falls back in order: the unit's own OuName, then the dispatch's user
            // organization unit, then its source service. It stays null or empty when all three
            // are missing.
            string name = bsis.OuName;

            if (String.IsNullOrEmpty(name) && bsis.Dispatch.BsisUserOU != null)
                name = bsis.Dispatch.BsisUserOU.Name;

            if (String.IsNullOrEmpty(name) && bsis.Dispatch.FromService != null)
                name = bsis.Dispatch.FromService.Name;

            return name;
        }

        /// <summary>
        /// Zwraca dodatkowe informacje o dyspozycji.
        /// </summary>
        /// <param name="bsis">Obiekty.</param>
        /// <returns>Dodatkowe informacje o dyspozycji.</returns>
        private string GetAdditionalInfo(DispatchedBSIS bsis)
        {
            // Each flag that is set adds one "- ..." line, in this fixed order. An empty result
            // adds nothing to the row name once it is trimmed.
            StringBuilder sb = new StringBuilder();

            if (bsis.Dispatch.Outcome == DispatchOutcome.Cancelled)
                sb.AppendLine("- dyspozycja anulowana");

            if (bsis.Dispatch.Outcome == DispatchOutcome.BSISDidntLeave)
                sb.AppendLine("- nie wyjechał");

            if (bsis.Dispatch.NoCall)
                sb.AppendLine("- bez wezwania");

            if (bsis.Dispatch.CrewExchange)
                sb.AppendLine("- podmiana obsady");

            if (bsis.Dispatch.OperationalGroup)
                sb.AppendLine("- grupa operacyjna");

            if (bsis.Dispatch.Reserve != null)
                sb.AppendLine("- w ramach odwodu " + bsis.Dispatch.Reserve.ReserveName);

            // For these two events, time comes before date, such as "14:05, 03-02-2020", the
            // reverse of the grid columns.
            if (bsis.Dispatch.Event45.HasValue)
				sb.AppendFormat("- przedysponowany {0}, {1}\n", bsis.Dispatch.Event45.Value.ToString("HH:mm"), bsis.Dispatch.Event45.Value.ToString("dd-MM-yyyy"));

			if (bsis.Dispatch.Event22.HasValue)
				sb.AppendFormat("- zawrócony z trasy {0}, {1}\n", bsis.Dispatch.Event22.Value.ToString("HH:mm"), bsis.Dispatch.Event22.Value.ToString("dd-MM-yyyy"));

            return sb.ToString();
        }

        #endregion

        #region Formatowanie i obsługa zdarzeń

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            int width = 0;

            if (this.MasterReport != null)
            {
                // When embedded in a master report, the width comes from that report's usable page
                // width. Otherwise it is this report's page width minus both margins. Both paths
                // subtract 5.
                width = (int)this.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            }
            else
            {
                width = this.PageWidth - this.Margins.Left - this.Margins.Right - 5;
            }

            xrLabelVehiclesPsp.Width = width;
            xrLabelOther.Width = width;

            xrLabelOther.WidthF = width;
            // Each value label ends 6 units short of the computed width. For example, with width
            // 622 the object label at X = 50 gets 622 − 50 − 6 = 566.
            xrLabelIncidentEdit.WidthF = width - xrLabelIncidentEdit.LocationF.X - 6;
            xrLabelIncidentAddressEdit.WidthF = width - xrLabelIncidentAddressEdit.LocationF.X - 6;
            xrLabelObjectEdit.WidthF = width - xrLabelObjectEdit.LocationF.X - 6;
        }

        private void ReportFooter_BeforePrint(object sender, PrintEventArgs e)
        {
            int width = 0;

            if (this.MasterReport != null)
            {
                width = (int)this.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
            }
            else
            {
                width = this.PageWidth - this.Margins.Left - this.Margins.Right - 5;
            }

            // The width is measured at 10000 so the creator text is measured on a single line
            // without wrapping.
            SizeF size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelCreator.Text, xrLabelCreator.Font, 10000, StringFormat.GenericDefault, GraphicsUnit.Display);

            // If the signature label is at least as wide as the creator text, it is right-aligned
            // and the creator label copies its left edge and width. Otherwise both get the text
            // width plus 5 and are right-aligned together. For example, with width 622 and a text
            // width of 100, the 147.5-wide signature label starts at 474.5.
            if (xrLabelDispatcher.WidthF >= size.Width)
            {
                xrLabelDispatcher.LeftF = width - xrLabelDispatcher.WidthF;
                xrLabelCreator.LeftF = xrLabelDispatcher.LeftF;
                xrLabelCreator.WidthF = xrLabelDispatcher.WidthF;
            }
            else
            {
                xrLabelCreator.LeftF = width - size.Width - 5;
                xrLabelCreator.WidthF = size.Width + 5;
                xrLabelDispatcher.LeftF = xrLabelCreator.LeftF;
                xrLabelDispatcher.WidthF = xrLabelCreator.WidthF;
            }

            // The creator header is placed so it ends exactly where the creator label starts,
            // keeping the two side by side.
            xrLabelCreatorHeader.LeftF = xrLabelCreator.LeftF - xrLabelCreatorHeader.WidthF;
        }

        private void GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Cells whose text is exactly "-" are drawn at 18 points and centered, so placeholders
            // for missing values stand out.
            if (e.CellValue.ToString() == "-")
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, 18f);
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
        }

        #endregion

		private void BottomMargin_BeforePrint(object sender, PrintEventArgs e)
		{
			int width = 0;

			if (this.MasterReport != null)
			{
				width = (int)this.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width - 5;
			}
			else
			{
				width = this.PageWidth - this.Margins.Left - this.Margins.Right - 5;
			}

			// The footnote label is stretched to the same usable width as the other bands.
			xrLabel2.WidthF = width;
		}
    }
}
