/*
 * Fills a printed incident report from one Meldunek record. LoadData gets a string of '0'/'1'
 * flags from GetVisibility, choosing it by fullReport, and each section's rows are shown or hidden
 * by the flag at a fixed index before the section is filled. When a section's flag is '1', its
 * cells take text from the record's properties, either as stored, after formatting, or through
 * helper methods of this class such as GetAdres and GetSprzet. List sections resize their tables
 * with UpdateTable before writing rows. Cells of hidden sections are not written, so they keep any
 * text they already had.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.Exceptions;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.EWID;
using System.Drawing.Printing;
using Obvetor.LogWriter;
using DevExpress.XtraPrinting;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2012 : ReportTemplate
    {
        /// <summary>
        /// Call this before the report is rendered, because it sets both row visibility and cell
        /// text. The visibility string is indexed up to position 39, so GetVisibility must return
        /// at least 40 characters or an IndexOutOfRangeException is thrown. Position 0 is never
        /// read here. fullReport has no effect other than choosing that string.
        /// </summary>
        public void LoadData(Meldunek meldunek, bool fullReport)
        {
            string titleString = "INFORMACJA ZE ZDARZENIA";
            // The incident number is appended only when the record has an Incident. Otherwise the
            // title is the bare heading, still followed by the newline.
            if (meldunek.Incident != null)
            {
                titleString += " " + meldunek.PelnyNrMeld;
            }

            // The trailing newline is kept as part of the label text.
            titleString += "\n";

            this.xrLabelTitle1.Text = titleString;
            // The remaining header and comment labels are blanked, so only the first title label
            // carries text.
            this.xrLabelTitle2.Text = string.Empty;
            this.xrLabelAddress.Text = string.Empty;
            this.xrLabelDate.Text = string.Empty;
            this.xrLabelCreator.Text = string.Empty;
            this.xrLabelCommentsHeader.Text = string.Empty;
            this.xrLabelCommentsContent.Text = string.Empty;

            // Each character of this string controls one section: '1' shows it, and any other
            // character hides it.
            string visibility = this.GetVisibility(fullReport);
            this.xrTableRowWspGeogr.Visible = visibility[1] == '1';
            if (visibility[1] == '1')
            {
                // A missing coordinate contributes an empty part, so with both missing the cell
                // holds a single space. With both present, it reads the longitude first and then
                // the latitude.
                string longitude = meldunek.DlGeogr.HasValue ? "długość = " + StandardOperations.CoordinatesDoubleToString(meldunek.DlGeogr.Value) : string.Empty;
                string latitude = meldunek.SzGeogr.HasValue ? "szerokość = " + StandardOperations.CoordinatesDoubleToString(meldunek.SzGeogr.Value) : string.Empty;
                this.xrTableCellWspGeogrEdit.Text = longitude + " " + latitude;
            }

			// Flag 3 controls two rows: the incident kind from GetRodzZdarz, and the rescue line
			// chosen from OperationType.
			this.xrTableRowRodzZdarz.Visible = visibility[3] == '1';
			this.xrTableRowZdarzenieRatownicze.Visible = visibility[3] == '1';
            if (visibility[3] == '1')
            {
                this.xrTableCellRodzZdarzEdit.Text = this.GetRodzZdarz(meldunek);
                switch (meldunek.OperationType)
                {
                    case MeldunekOperationType.Rescue:
                        this.xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Tak";
                        break;
                    case MeldunekOperationType.NotRescue:
                        this.xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Nie";
                        break;
                    // Any OperationType other than Rescue or NotRescue falls through to here and
                    // prints the undetermined text.
                    default:
                        this.xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Nie określono";
                        break;
                }
            }

            this.xrTableRowBezJop.Visible = visibility[2] == '1';
            if (visibility[2] == '1')
            {
                // Flag 2 shows the row, but the cell inside it is shown only when the record's
                // BezJop is true, so a visible row can still appear empty.
                this.xrTableCellBezJop.Visible = meldunek.BezJop;
            }

            // This spacer row closes the first group. Substring(1, 3) takes flags 1 to 3, so the
            // spacer shows when any of the coordinate, BezJop or incident-kind rows is shown.
            this.xrTableRowEmpty1.Visible = visibility.Substring(1, 3).Contains("1");

            // Flag 4 drives the municipality, address and road rows together.
            this.xrTableRowGmina.Visible = visibility[4] == '1';
            this.xrTableRowAdres.Visible = visibility[4] == '1';
            this.xrTableRowRoad.Visible = visibility[4] == '1';
            if (visibility[4] == '1')
            {
                this.xrTableCellGminaEdit.Text = this.GetGmina(meldunek);
                this.xrTableCellAdresEdit.Text = this.GetAdres(meldunek);
                this.xrTableCellRoadNumberEdit.Text = meldunek.RoadNumber;
                // Chainage is printed with two decimals in the current culture, so 12.5 becomes
                // 12.50. A null chainage leaves the cell empty.
                this.xrTableCellRoadChainageEdit.Text = meldunek.RoadChainage.HasValue ? meldunek.RoadChainage.Value.ToString("f2") : string.Empty;
            }

            this.xrTableRowObiekt.Visible = visibility[5] == '1';
            if (visibility[5] == '1')
            {
                // Flags 5 and 6 copy Obiekt and Wlasciciel into their cells without formatting.
                this.xrTableCellObiektEdit.Text = meldunek.Obiekt;
            }

            this.xrTableRowWlasciciel.Visible = visibility[6] == '1';
            if (visibility[6] == '1')
            {
                this.xrTableCellWlascicielEdit.Text = meldunek.Wlasciciel;
            }

            this.xrTableRowDzialObiektu.Visible = visibility[7] == '1';
            this.xrTableRowDzialyDodatkowe.Visible = visibility[7] == '1';
            if (visibility[7] == '1')
            {
                // Each category cell prints the code and the name joined by a period and a space,
                // so code 3 with name X gives "3. X". A missing category leaves the cell empty.
                this.xrTableCellDzialObiektuEdit.Text = meldunek.Dzial1Category != null ? meldunek.Dzial1Category.Code + ". " + meldunek.Dzial1Category.Name : string.Empty;
                this.xrTableCellDzialyDodatkoweEdit.Text = meldunek.Dzial2Category != null ? meldunek.Dzial2Category.Code + ". " + meldunek.Dzial2Category.Name : string.Empty;
            }

            // Flag 8 shows both owner-code rows, formatted the same way as the department rows
            // above.
            this.xrTableRowKodWlasciciela.Visible = visibility[8] == '1';
            this.xrTableRowDodatkowyKodWlasciciela.Visible = visibility[8] == '1';
            if (visibility[8] == '1')
            {
                this.xrTableCellKodWlascicielaEdit.Text = meldunek.KodWl1Category != null ? meldunek.KodWl1Category.Code + ". " + meldunek.KodWl1Category.Name : string.Empty;
                this.xrTableCellDodatkowyKodWlascicielaEdit.Text = meldunek.KodWl2Category != null ? meldunek.KodWl2Category.Code + ". " + meldunek.KodWl2Category.Name : string.Empty;
            }
            // Substring(4, 5) covers flags 4 to 8, which are the address, object, owner,
            // department and owner-code rows.
            this.xrTableRowEmpty2.Visible = visibility.Substring(4, 5).Contains("1");

            // The timestamps below use day-month-year with a 24-hour clock, and a null time leaves
            // its cell empty. Rows are filled in print order, which does not follow flag order: 9,
            // 13, 14, 10, 11, 15, 16, 12.
            this.xrTableRowZauwazenie.Visible = visibility[9] == '1';
            if (visibility[9] == '1')
            {
                this.xrTableCellZauwazenieEdit.Text = meldunek.DataZau.HasValue ? meldunek.DataZau.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            this.xrTableRowZgloszenie.Visible = visibility[13] == '1';
            if (visibility[13] == '1')
            {
                this.xrTableCellZgloszenieEdit.Text = meldunek.DataZgl.HasValue ? meldunek.DataZgl.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            this.xrTableRowDojazd.Visible = visibility[14] == '1';
            if (visibility[14] == '1')
            {
                this.xrTableCellDojazdEdit.Text = meldunek.DataDoj.HasValue ? meldunek.DataDoj.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            this.xrTableRowLokalizacja.Visible = visibility[10] == '1';
            if (visibility[10] == '1')
            {
                this.xrTableCellLokalizacjaEdit.Text = meldunek.DataLok.HasValue ? meldunek.DataLok.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            this.xrTableRowUsuniecie.Visible = visibility[11] == '1';
            if (visibility[11] == '1')
            {
                this.xrTableCellUsuniecieEdit.Text = meldunek.DataUsu.HasValue ? meldunek.DataUsu.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            this.xrTableRowPowrot.Visible = visibility[15] == '1';
            if (visibility[15] == '1')
            {
                this.xrTableCellPowrotEdit.Text = meldunek.DataPow.HasValue ? meldunek.DataPow.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            this.xrTableRowLacznyCzas.Visible = visibility[16] == '1';
            if (visibility[16] == '1')
            {
                // SumCzasString is shown as supplied, with no formatting applied here.
                this.xrTableCellLacznyCzasEdit.Text = meldunek.SumCzasString;
            }

            this.xrTableRowPierwszyPodmiot.Visible = visibility[12] == '1';
            if (visibility[12] == '1')
            {
                // Kilom1 is joined to " km", so the number format comes from its own string
                // conversion.
                this.xrTableCellPierwszyPodmiotEdit.Text = meldunek.Kilom1 + " km";
            }


            this.xrTableRowZauwazeniePrzez.Visible = visibility[17] == '1';
            if (visibility[17] == '1')
            {
                this.xrTableCellZauwazeniePrzezEdit.Text = this.GetRodzZauw(meldunek);
            }

            this.xrTableRowJakZgloszono.Visible = visibility[18] == '1';
            if (visibility[18] == '1')
            {
                this.xrTableCellJakZgloszonoEdit.Text = this.GetRodzajZgloszenia(meldunek);
            }


            // Substring(9, 10) covers flags 9 to 18: every timing row plus the distance, noticing
            // and reporting rows.
            this.xrTableRowEmpty3.Visible = visibility.Substring(9, 10).Contains("1");

            // Flag 19 shows both the header and the data rows of the two count tables.
            this.xrTableRowIloscWDzialaniachRatowniczych.Visible = visibility[19] == '1';
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Visible = visibility[19] == '1';
            this.xrTableRowIloscGrupyPsp.Visible = visibility[19] == '1';
            this.xrTableRowIloscGrupyPspEdit.Visible = visibility[19] == '1';
            if (visibility[19] == '1')
            {
                // Each participant group fills a pair of cells. The S cell takes the record's
                // count ending in S or Sp, and the O cell takes the matching count ending in Ludz.
                this.xrTableCellJrgS.Text = meldunek.JrgS.ToString();
                this.xrTableCellJrgO.Text = meldunek.JrgLudz.ToString();
                this.xrTableCellOspKsrgS.Text = meldunek.OspkS.ToString();
                this.xrTableCellOspKsrgO.Text = meldunek.OspkLudz.ToString();
                this.xrTableCellOspInneS.Text = meldunek.OspS.ToString();
                this.xrTableCellOspInneO.Text = meldunek.OspLudz.ToString();
                this.xrTableCellGspS.Text = meldunek.GspS.ToString();
                this.xrTableCellGspO.Text = meldunek.GspLudz.ToString();
                this.xrTableCellWopS.Text = meldunek.WopS.ToString();
                this.xrTableCellWopO.Text = meldunek.WopLudz.ToString();
                this.xrTableCellZspS.Text = meldunek.ZspS.ToString();
                this.xrTableCellZspO.Text = meldunek.ZspLudz.ToString();
                this.xrTableCellZsrS.Text = meldunek.ZsrS.ToString();
                this.xrTableCellZsrO.Text = meldunek.ZsrLudz.ToString();
                this.xrTableCellInneS.Text = meldunek.InneS.ToString();
                this.xrTableCellInneO.Text = meldunek.InneLudz.ToString();
                this.xrTableCellPogRatS.Text = meldunek.PrSp.ToString();
                this.xrTableCellPogRatO.Text = meldunek.PrLudz.ToString();
                this.xrTableCellPogEnergS.Text = meldunek.PeSp.ToString();
                this.xrTableCellPogEnergO.Text = meldunek.PeLudz.ToString();
                this.xrTableCellPogGazS.Text = meldunek.PgSp.ToString();
                this.xrTableCellPogGazO.Text = meldunek.PgLudz.ToString();
                this.xrTableCellSlLesS.Text = meldunek.SlSp.ToString();
                this.xrTableCellSlLesO.Text = meldunek.SlLudz.ToString();
                this.xrTableCellWojskoS.Text = meldunek.WojSp.ToString();
                this.xrTableCellWojskoO.Text = meldunek.WojLudz.ToString();
                this.xrTableCellPolicjaS.Text = meldunek.PpSp.ToString();
                this.xrTableCellPolicjaO.Text = meldunek.PpLudz.ToString();
                this.xrTableCellStrGminnaS.Text = meldunek.SmSp.ToString();
                this.xrTableCellStrGminnaO.Text = meldunek.SmLudz.ToString();
                this.xrTableCellPiosS.Text = meldunek.OsSp.ToString();
                this.xrTableCellPiosO.Text = meldunek.OsLudz.ToString();
                this.xrTableCellWoprS.Text = meldunek.WoprSp.ToString();
                this.xrTableCellWoprO.Text = meldunek.WoprLudz.ToString();
                this.xrTableCellGoprS.Text = meldunek.GoprSp.ToString();
                this.xrTableCellGoprO.Text = meldunek.GoprLudz.ToString();
                this.xrTableCellInneSluzbyS.Text = meldunek.InSp.ToString();
                this.xrTableCellInneSluzbyO.Text = meldunek.InLudz.ToString();
                this.xrTableCellChemEkoS.Text = meldunek.GsChemEkoS.ToString();
                this.xrTableCellChemEkoO.Text = meldunek.GsChemEkoLudz.ToString();
                this.xrTableCellWysokS.Text = meldunek.GsWysS.ToString();
                this.xrTableCellWysokO.Text = meldunek.GsWysLudz.ToString();
                this.xrTableCellPoszukS.Text = meldunek.GsPoszS.ToString();
                this.xrTableCellPoszukO.Text = meldunek.GsPoszLudz.ToString();
                this.xrTableCellWodNurS.Text = meldunek.GsWodNurS.ToString();
                this.xrTableCellWodNurO.Text = meldunek.GsWodNurLudz.ToString();
                this.xrTableCellInnePspS.Text = meldunek.GsInneS.ToString();
                this.xrTableCellInnePspO.Text = meldunek.GsInneLudz.ToString();
                this.xrTableCellKwS.Text = meldunek.GoKwS.ToString();
                this.xrTableCellKwO.Text = meldunek.GoKwLudz.ToString();
                this.xrTableCellKpS.Text = meldunek.GoKpS.ToString();
                this.xrTableCellKpO.Text = meldunek.GoKpLudz.ToString();
            }

            // Flags 20 to 24 each pair a header row with an edit row and fill a single cell from a
            // helper method of this class.
            this.xrTableRowSprzet.Visible = visibility[20] == '1';
            this.xrTableRowSprzetEdit.Visible = visibility[20] == '1';
            if (visibility[20] == '1')
            {
                this.xrTableCellSprzetEdit.Text = this.GetIloscSprzetu(meldunek);
            }

            this.xrTableRowRodzajDzialan.Visible = visibility[21] == '1';
            this.xrTableRowRodzajDzialanEdit.Visible = visibility[21] == '1';
            if (visibility[21] == '1')
            {
                this.xrTableCellRodzajDzialanEdit.Text = this.GetRodzDzialan(meldunek);
            }

            this.xrTableRowDzialaniaZUzyciemSprzetu.Visible = visibility[22] == '1';
            this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Visible = visibility[22] == '1';
            if (visibility[22] == '1')
            {
                this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Text = this.GetSprzet(meldunek);
            }

            this.xrTableRowMiejsceDzialan.Visible = visibility[23] == '1';
            this.xrTableRowMiejsceDzialanEdit.Visible = visibility[23] == '1';
            if (visibility[23] == '1')
            {
                this.xrTableCellMiejsceDzialanEdit.Text = this.GetMiejsceDzialan(meldunek);
            }

            this.xrTableRowUzyteSrodki.Visible = visibility[24] == '1';
            this.xrTableRowUzyteSrodkiEdit.Visible = visibility[24] == '1';
            if (visibility[24] == '1')
            {
                this.xrTableCellUzyteSrodkiEdit.Text = this.GetUzyteSrodki(meldunek);
            }

            // Flags 25 and 26 each control a single row, filled from GetOnzList and GetWybuchy.
            this.xrTableRowNrOnzEdit.Visible = visibility[25] == '1';
            if (visibility[25] == '1')
            {
                this.xrTableCellNrOnzEdit.Text = this.GetOnzList(meldunek);
            }

            this.xrTableRowWybuchy.Visible = visibility[26] == '1';
            if (visibility[26] == '1')
            {
                this.xrTableCellWybuchyEdit.Text = this.GetWybuchy(meldunek);
            }

            // Flag 27 shows a header row and an edit row, filled from GetUdzielanoPomocy.
            this.xrTableRowUdzielanoPomocy.Visible = visibility[27] == '1';
            this.xrTableRowUdzielanoPomocyEdit.Visible = visibility[27] == '1';
            if (visibility[27] == '1')
            {
                this.xrTableCellUdzielanoPomocyEdit.Text = this.GetUdzielanoPomocy(meldunek);
            }

            this.xrTableRowWypadki.Visible = visibility[28] == '1';
            this.xrTableRowWypadkiEdit.Visible = visibility[28] == '1';
            if (visibility[28] == '1')
            {
                // Each accident group writes two cells, from the record's counts ending in S and
                // R.
                this.xrTableCellRatSmiert.Text = meldunek.WypRatS.ToString();
                this.xrTableCellRatRanni.Text = meldunek.WypRatR.ToString();
                this.xrTableCellStrSmiert.Text = meldunek.WypPspS.ToString();
                this.xrTableCellStrRanni.Text = meldunek.WypPspR.ToString();
                this.xrTableCellInneOsSmiert.Text = meldunek.WypInniS.ToString();
                this.xrTableCellInneOsRanni.Text = meldunek.WypInniR.ToString();
                this.xrTableCellDzieciSmiert.Text = meldunek.WypDzS.ToString();
                this.xrTableCellDzieciRanne.Text = meldunek.WypDzR.ToString();
            }

            this.xrTableRowDanePersonalne.Visible = visibility[29] == '1';
            this.xrTableRowDanePersonalneEdit.Visible = visibility[29] == '1';
            if (visibility[29] == '1')
            {
                // A null or empty list is not skipped; it reaches UpdateTable as a count of 0 in
                // the else branch.
                if (meldunek.RanniList != null && meldunek.RanniList.Count > 0)
                {
                    // UpdateTable runs before the loop because the loop writes Rows[i] for i up to
                    // Count - 1, using cells 0 to 3. The table must therefore have that many rows
                    // once UpdateTable returns.
                    this.UpdateTable(this.xrTablePoszkodowani, meldunek.RanniList.Count);
                    for (int i = 0; i < meldunek.RanniList.Count; i++)
                    {
                        this.xrTablePoszkodowani.Rows[i].Cells[0].Text = meldunek.RanniList[i].ImieINazwisko;
                        // Age is prefixed with "lat ", so 34 becomes "lat 34". A missing age
                        // leaves the cell empty.
                        this.xrTablePoszkodowani.Rows[i].Cells[1].Text = meldunek.RanniList[i].Wiek.HasValue ? "lat " + meldunek.RanniList[i].Wiek.Value.ToString() : string.Empty;
                        this.xrTablePoszkodowani.Rows[i].Cells[2].Text = meldunek.RanniList[i].Plec;
                        this.xrTablePoszkodowani.Rows[i].Cells[3].Text = meldunek.RanniList[i].Wyp;
                    }
                }
                else
                {
                    this.UpdateTable(this.xrTablePoszkodowani, 0);
                }
            }

            // Flags 30 to 32 each fill one cell from a helper method of this class.
            this.xrTableRowWielkoscZdarz.Visible = visibility[30] == '1';
            if (visibility[30] == '1')
            {
                this.xrTableCellWielkoscZdarzEdit.Text = this.GetWielkoscZdarz(meldunek);
            }

            this.xrTableRowWielkoscObiektu.Visible = visibility[31] == '1';
            if (visibility[31] == '1')
            {
                this.xrTableCellWielkoscObiektuEdit.Text = this.GetWielkoscObiektu(meldunek);
            }

            this.xrTableRowStraty.Visible = visibility[32] == '1';
            if (visibility[32] == '1')
            {
                this.xrTableCellStratyEdit.Text = this.GetStraty(meldunek);
            }

            this.xrTableRowUratowano.Visible = visibility[33] == '1';
            if (visibility[33] == '1')
            {
                // The amount is joined directly to the "tys.zł." suffix, with no space between
                // them.
                this.xrTableCellUratowanoEdit.Text = meldunek.Uratowano + "tys.zł.";
            }

            // Flag 34 controls four rows: a header, the free-text description, and the two code
            // lines.
            this.xrTableRowPrzypPrzyczyna.Visible = visibility[34] == '1';
            this.xrTableRowPrzypPrzyczynaEdit.Visible = visibility[34] == '1';
            this.xrTableRowPrzypPrzyczynaKodEdit.Visible = visibility[34] == '1';
            this.xrTableRowPrzypPrzyczynaKodUEEdit.Visible = visibility[34] == '1';
            if (visibility[34] == '1')
            {
                this.xrTableCellPrzypPrzyczynaEdit.Text = meldunek.OpisPrzyczyny;
                // The code line is written only when KodPrzyczyny is non-null, but its text comes
                // from KodPrzyczynyNazwa. The EU code line follows the same pattern, gated on
                // IblCategory.
                this.xrTableCellPrzypPrzyczynaKodEdit.Text = meldunek.KodPrzyczyny != null ? "KOD: " + meldunek.KodPrzyczynyNazwa : string.Empty;
                this.xrTableCellPrzypPrzyczynaKodUEEdit.Text = meldunek.IblCategory != null ? "KOD UE: " + meldunek.IblCategoryNazwa : string.Empty;
            }

            // Flag 35 controls five rows: the object data, the building type, and the row for
            // ZlCategory.
            this.xrTableRowDaneOObiekcie.Visible = visibility[35] == '1';
            this.xrTableRowDaneOObiekcieEdit.Visible = visibility[35] == '1';
            this.xrTableRowRodzajBudynku.Visible = visibility[35] == '1';
            this.xrTableRowRodzajBudynkuEdit.Visible = visibility[35] == '1';
            this.xrTableRowZagrozenieLudzi.Visible = visibility[35] == '1';
            if (visibility[35] == '1')
            {
                this.xrTableCellDaneOObiekcieEdit.Text = this.GetDaneObiektu(meldunek);
                this.xrTableCellRodzajBudynkuEdit.Text = this.GetRodzajBudynku(meldunek);
                this.xrTableCellZagrozenieLudziValue.Text = meldunek.ZlCategory.ToDescription();
            }

            this.xrTableRowKierowalDzialaniami.Visible = visibility[36] == '1';
            this.xrTableRowKierowalDzialaniamiEdit.Visible = visibility[36] == '1';
            if (visibility[36] == '1')
            {
                if (meldunek.KierDzList != null)
                {
                    // Only entries flagged Management are kept. They are ordered by Data, with
                    // undated entries first because the default comparer for nullable values sorts
                    // null lowest, and ties are broken by name.
                    List<MeldunekKierDz> kierDz = meldunek.KierDzList.Where(x => x.Flaga == MeldunekKierDzStatus.Management).OrderBy(x => x.Data).ThenBy(x => x.NazwiskoIImie).ToList();
                    this.UpdateTable(this.xrTableKierowalDzialaniami, kierDz.Count);
                    for (int i = 0; i < kierDz.Count; i++)
                    {
                        // The rank name and a space are prefixed only when present, so a person
                        // without a rank starts with the name. The position follows after a space.
                        this.xrTableKierowalDzialaniami.Rows[i].Cells[0].Text = (string.IsNullOrEmpty(kierDz[i].StopienName) ? string.Empty : kierDz[i].StopienName + " ") + kierDz[i].NazwiskoIImie + " " + kierDz[i].Stanowisko;
                        this.xrTableKierowalDzialaniami.Rows[i].Cells[1].Text = kierDz[i].Data.HasValue ? kierDz[i].Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                    }
                }
                else
                {
                    // A null list sizes the table for zero rows. A non-null list with no
                    // Management entries reaches the same count through kierDz.Count.
                    this.UpdateTable(this.xrTableKierowalDzialaniami, 0);
                }
            }

            this.xrTableRowKoordynacjaDzialan.Visible = visibility[37] == '1';
            this.xrTableRowKoordynacjaDzialanEdit.Visible = visibility[37] == '1';
            if (visibility[37] == '1')
            {
                if (meldunek.KierDzList != null)
                {
                    // This uses the same KierDzList as above, filtered to MedicalCoordination
                    // entries instead, so one list feeds both tables.
                    List<MeldunekKierDz> kordDz = meldunek.KierDzList.Where(x => x.Flaga == MeldunekKierDzStatus.MedicalCoordination).OrderBy(x => x.Data).ThenBy(x => x.NazwiskoIImie).ToList();
                    this.UpdateTable(this.xrTableKoordynacjaDzialan, kordDz.Count);
                    for (int i = 0; i < kordDz.Count; i++)
                    {
                        this.xrTableKoordynacjaDzialan.Rows[i].Cells[0].Text = (string.IsNullOrEmpty(kordDz[i].StopienName) ? string.Empty : kordDz[i].StopienName + " ") + kordDz[i].NazwiskoIImie + " " + kordDz[i].Stanowisko;
                        this.xrTableKoordynacjaDzialan.Rows[i].Cells[1].Text = kordDz[i].Data.HasValue ? kordDz[i].Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                    }
                }
                else
                {
                    this.UpdateTable(this.xrTableKoordynacjaDzialan, 0);
                }
            }

            // Flag 38 toggles all thirteen controls of the descriptive block at once: twelve table
            // rows and the rich-text control.
            bool visIP4 = visibility[38] == '1';
            this.xrTableRowDaneOpisowe.Visible = visIP4;
            this.xrTableRow9.Visible = visIP4;
            this.xrTableRowDaneOpisoweEdit1.Visible = visIP4;
            this.xrTableRow28.Visible = visIP4;
            this.xrTableRowDaneOpisoweEdit2.Visible = visIP4;
            this.xrTableRow30.Visible = visIP4;
            this.xrTableRowDaneOpisoweEdit3.Visible = visIP4;
            this.xrTableRow32.Visible = visIP4;
            this.xrTableRowDaneOpisoweEdit4.Visible = visIP4;
            this.xrTableRow34.Visible = visIP4;
            this.xrTableRowDaneOpisoweEdit5.Visible = visIP4;
            this.xrTableRow36.Visible = visIP4;
            this.xrRichTextOpis6.Visible = visIP4;
            if (visIP4)
            {
                this.xrTableCellDaneOpisoweEdit1.Text = meldunek.MeldunekOpis1String;
                this.xrTableCellDaneOpisoweEdit2.Text = meldunek.MeldunekOpis2String;
                this.xrTableCellDaneOpisoweEdit3.Text = meldunek.MeldunekOpis3String;
                this.xrTableCellDaneOpisoweEdit4.Text = meldunek.MeldunekOpis4String;
                this.xrTableCellDaneOpisoweEdit5.Text = meldunek.MeldunekOpis5String;
                // The sixth description is bound rather than assigned: the rich-text control's
                // Html property reads MeldunekOpis6String from the record, so that text is
                // rendered as HTML. A binding is added on each call that has this flag set.
                this.xrRichTextOpis6.DataBindings.Add("Html", meldunek, "MeldunekOpis6String");
            }

            this.xrTableRowSporzadzil.Visible = visibility[39] == '1';
            this.xrTableRowWprowadzil.Visible = visibility[39] == '1';
            if (visibility[39] == '1')
            {
                // Trim removes spaces only at the ends. A missing time disappears cleanly, but an
                // empty MiejsceSporzadzenia in the middle still leaves two spaces between the name
                // and the time.
                string sporzDataTime = meldunek.Data.HasValue ? meldunek.Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                this.xrTableCellSporzadzilEdit.Text = (meldunek.SporzadzilNazwa + " " + meldunek.MiejsceSporzadzenia + " " + sporzDataTime).Trim();
                // Who entered the record follows the same pattern, with no place part, so a
                // missing time leaves only the trimmed name.
                string wprDataTime = meldunek.DataWprowadzenia.HasValue ? meldunek.DataWprowadzenia.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                this.xrTableCellWprowadzilEdit.Text = (meldunek.WprowadzilNazwa + " " + wprDataTime).Trim();
            }
        }
    }
}
