/*
 * Fills a printable incident report from one Meldunek object, deciding section by section what is
 * shown. GetVisibility(fullReport) returns a string of '0' and '1' flags, and each flag position
 * controls one group of rows. When a flag is '1', the rows are shown and their cells are filled
 * from the record or from the partial class's Get* helpers. When it is '0', the rows are hidden
 * and their cells are not written. Spacer rows are shown only if at least one flag in their group
 * is set. List sections are resized through UpdateTable before their rows are written by index.
 */
using System;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport : ReportTemplate
    {
        /// <summary>
        /// Takes the report record and a flag that selects which visibility string GetVisibility
        /// returns. The method reads visibility positions up to 39, so that string must have at
        /// least 40 characters or the indexing and Substring calls throw. Position 0 is never read
        /// here.
        /// </summary>
        public void LoadData(Meldunek meldunek, bool fullReport)
        {
            // The title is built in steps: the fixed heading, then a space and the record's full
            // number when Incident is set, then a newline.
            string title = "INFORMACJA ZE ZDARZENIA";
            if (meldunek.Incident != null)
            {
                // The number comes from PelnyNrMeld, but whether it is added depends only on
                // Incident being non-null, not on PelnyNrMeld itself.
                title += " " + meldunek.PelnyNrMeld;
            }
            // The trailing newline is always appended, so the title ends with a line break even
            // when no number was added.
            title += "\n";

            xrLabelTitle1.Text = title;
            // These labels are cleared on every call and nothing later in this method fills them,
            // so no text from an earlier load stays on the printout.
            xrLabelTitle2.Text = string.Empty;
            xrLabelAddress.Text = string.Empty;
            xrLabelDate.Text = string.Empty;
            xrLabelCreator.Text = string.Empty;
            xrLabelCommentsHeader.Text = string.Empty;
            xrLabelCommentsContent.Text = string.Empty;

            // Each character of this string is a flag for one section. Index 1 is coordinates, 2
            // is the BezJop row, 3 is incident type, 4 is commune and address, 5–8 are object
            // data, 9–18 are times and reporting data, and 19 onward are resources, outcomes and
            // signatures.
            string visibility = GetVisibility(fullReport);

            //Lokalizacja
            xrTableRowWspGeogr.Visible = visibility[1] == '1';
            // A cell whose flag is '0' keeps whatever text it already had, because only the row
            // visibility is changed.
            if (visibility[1] == '1')
            {
                // Each coordinate part is empty when its nullable value is missing.
                string DLDesc = meldunek.DlGeogr.HasValue
                    ? "długość = " + StandardOperations.CoordinatesDoubleToString(meldunek.DlGeogr.Value)
                    : string.Empty;
                string SZDesc = meldunek.SzGeogr.HasValue
                    ? "szerokość = " + StandardOperations.CoordinatesDoubleToString(meldunek.SzGeogr.Value)
                    : string.Empty;
                // The two parts are always joined with a space. With both values missing the cell
                // holds a single space, and with only latitude present the text starts with a
                // space.
                xrTableCellWspGeogrEdit.Text = DLDesc + " " + SZDesc;
            }
            // One flag drives both the incident-type row and the rescue-operations row.
            xrTableRowRodzZdarz.Visible = visibility[3] == '1';
            xrTableRowZdarzenieRatownicze.Visible = visibility[3] == '1';
            if (visibility[3] == '1')
            {
                xrTableCellRodzZdarzEdit.Text = GetRodzZdarz(meldunek);
                // The operation type becomes one of three fixed texts.
                switch (meldunek.OperationType)
                {
                    case MeldunekOperationType.Rescue:
                        xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Tak";
                        break;
                    case MeldunekOperationType.NotRescue:
                        xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Nie";
                        break;
                    // Any OperationType other than Rescue or NotRescue, including values added to
                    // the enum later, falls here and prints "Nie określono".
                    default:
                        xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Nie określono";
                        break;
                }
            }

            // The row follows flag 2, while the cell inside it follows the record's BezJop value.
            // With the flag set and BezJop false, the row is visible but its cell is hidden.
            xrTableRowBezJop.Visible = visibility[2] == '1';
            if (visibility[2] == '1')
            {
                // The cell's visibility is only updated when flag 2 is '1'. Otherwise it keeps its
                // previous state.
                xrTableCellBezJop.Visible = meldunek.BezJop;
            }
            // This spacer row is shown when any of flags 1, 2 or 3 is set. Substring(1, 3) covers
            // indices 1 to 3.
            xrTableRowEmpty1.Visible = visibility.Substring(1, 3).Contains("1");
            xrTableRowGmina.Visible = visibility[4] == '1';
            xrTableRowAdres.Visible = visibility[4] == '1';

            if (visibility[4] == '1')
            {
                xrTableCellGminaEdit.Text = GetGmina(meldunek);
                xrTableCellAdresEdit.Text = GetAdres(meldunek);

            }

            xrTableRowObiekt.Visible = visibility[5] == '1';
            if (visibility[5] == '1')
            {
                xrTableCellObiektEdit.Text = meldunek.Obiekt;
            }
            xrTableRowWlasciciel.Visible = visibility[6] == '1';
            if (visibility[6] == '1')
            {
                xrTableCellWlascicielEdit.Text = meldunek.Wlasciciel;
            }
            xrTableRowDzialObiektu.Visible = visibility[7] == '1';
            xrTableRowDzialyDodatkowe.Visible = visibility[7] == '1';
            if (visibility[7] == '1')
            {
                // A category prints as its code, ". " and its name, and a missing category leaves
                // the cell empty. For example, a category with code 2 and name A gives "2. A".
                xrTableCellDzialObiektuEdit.Text = meldunek.Dzial1Category != null ? meldunek.Dzial1Category.Code + ". " + meldunek.Dzial1Category.Name : string.Empty;
                xrTableCellDzialyDodatkoweEdit.Text = meldunek.Dzial2Category != null ? meldunek.Dzial2Category.Code + ". " + meldunek.Dzial2Category.Name : string.Empty;
            }
            xrTableRowKodWlasciciela.Visible = visibility[8] == '1';
            xrTableRowDodatkowyKodWlasciciela.Visible = visibility[8] == '1';
            if (visibility[8] == '1')
            {
                xrTableCellKodWlascicielaEdit.Text = meldunek.KodWl1Category != null ? meldunek.KodWl1Category.Code + ". " + meldunek.KodWl1Category.Name : string.Empty;
                xrTableCellDodatkowyKodWlascicielaEdit.Text = meldunek.KodWl2Category != null ? meldunek.KodWl2Category.Code + ". " + meldunek.KodWl2Category.Name : string.Empty;
            }
            // Substring(4, 5) covers indices 4 to 8, the commune/address, object, owner, section
            // and owner-code flags. This spacer appears if any of them is '1'.
            xrTableRowEmpty2.Visible = visibility.Substring(4, 5).Contains("1");
            xrTableRowZauwazenie.Visible = visibility[9] == '1';
            if (visibility[9] == '1')
            {
                // All dates in this report use the fixed pattern day-month-year and 24-hour time.
                // A null date gives an empty cell through the ?. and ?? chain.
                xrTableCellZauwazenieEdit.Text = meldunek.DataZau?.ToString("dd-MM-yyyy HH:mm") ?? string.Empty;
            }
            // The time rows are not filled in index order: reporting (13) and arrival (14) come
            // between sighting (9) and localisation (10). Their flag positions therefore cannot be
            // inferred from where they sit in this code.
            xrTableRowZgloszenie.Visible = visibility[13] == '1';
            if (visibility[13] == '1')
            {
                xrTableCellZgloszenieEdit.Text = meldunek.DataZgl?.ToString("dd-MM-yyyy HH:mm") ?? string.Empty;
            }
            xrTableRowDojazd.Visible = visibility[14] == '1';
            if (visibility[14] == '1')
            {
                xrTableCellDojazdEdit.Text = meldunek.DataDoj?.ToString("dd-MM-yyyy HH:mm") ?? string.Empty;
            }
            xrTableRowLokalizacja.Visible = visibility[10] == '1';
            if (visibility[10] == '1')
            {
                xrTableCellLokalizacjaEdit.Text = meldunek.DataLok?.ToString("dd-MM-yyyy HH:mm") ?? string.Empty;
            }
            xrTableRowUsuniecie.Visible = visibility[11] == '1';
            if (visibility[11] == '1')
            {
                xrTableCellUsuniecieEdit.Text = meldunek.DataUsu?.ToString("dd-MM-yyyy HH:mm") ?? string.Empty;
            }
            xrTableRowPowrot.Visible = visibility[15] == '1';
            if (visibility[15] == '1')
            {
                xrTableCellPowrotEdit.Text = meldunek.DataPow?.ToString("dd-MM-yyyy HH:mm") ?? string.Empty;
            }
            xrTableRowLacznyCzas.Visible = visibility[16] == '1';
            if (visibility[16] == '1')
            {
                xrTableCellLacznyCzasEdit.Text = meldunek.SumCzasString;
            }
            xrTableRowPierwszyPodmiot.Visible = visibility[12] == '1';
            if (visibility[12] == '1')
            {
                // The distance value is concatenated as-is with " km", so any formatting of the
                // number comes from its own ToString.
                xrTableCellPierwszyPodmiotEdit.Text = meldunek.Kilom1 + " km";
            }
            xrTableRowZauwazeniePrzez.Visible = visibility[17] == '1';
            if (visibility[17] == '1')
            {
                xrTableCellZauwazeniePrzezEdit.Text = GetRodzZauw(meldunek);
            }
            xrTableRowJakZgloszono.Visible = visibility[18] == '1';
            if (visibility[18] == '1')
            {
                xrTableCellJakZgloszonoEdit.Text = GetRodzajZgloszenia(meldunek);
            }
            // Substring(9, 10) covers indices 9 to 18, all time rows plus the who-noticed and
            // how-reported rows. This spacer shows when any of them is set.
            xrTableRowEmpty3.Visible = visibility.Substring(9, 10).Contains("1");

            // Flag 19 controls four rows together, the two headers and the two rows holding the
            // resource counts.
            xrTableRowIloscWDzialaniachRatowniczych.Visible = visibility[19] == '1';
            xrTableRowIloscWDzialaniachRatowniczychEdit.Visible = visibility[19] == '1';
            xrTableRowIloscGrupyPsp.Visible = visibility[19] == '1';
            xrTableRowIloscGrupyPspEdit.Visible = visibility[19] == '1';

            // Every pair below writes one count into the cell ending in S and another into the
            // cell ending in O. Each value is printed with its plain ToString.
            if (visibility[19] == '1')
            {
                xrTableCellJrgS.Text = meldunek.JrgS.ToString();
                xrTableCellJrgO.Text = meldunek.JrgLudz.ToString();
                xrTableCellOspKsrgS.Text = meldunek.OspkS.ToString();
                xrTableCellOspKsrgO.Text = meldunek.OspkLudz.ToString();
                xrTableCellOspInneS.Text = meldunek.OspS.ToString();
                xrTableCellOspInneO.Text = meldunek.OspLudz.ToString();
                xrTableCellGspS.Text = meldunek.GspS.ToString();
                xrTableCellGspO.Text = meldunek.GspLudz.ToString();
                xrTableCellWopS.Text = meldunek.WopS.ToString();
                xrTableCellWopO.Text = meldunek.WopLudz.ToString();
                xrTableCellZspS.Text = meldunek.ZspS.ToString();
                xrTableCellZspO.Text = meldunek.ZspLudz.ToString();
                xrTableCellZsrS.Text = meldunek.ZsrS.ToString();
                xrTableCellZsrO.Text = meldunek.ZsrLudz.ToString();
                xrTableCellInneS.Text = meldunek.InneS.ToString();
                xrTableCellInneO.Text = meldunek.InneLudz.ToString();
                xrTableCellPogRatS.Text = meldunek.PrSp.ToString();
                xrTableCellPogRatO.Text = meldunek.PrLudz.ToString();
                xrTableCellPogEnergS.Text = meldunek.PeSp.ToString();
                xrTableCellPogEnergO.Text = meldunek.PeLudz.ToString();
                xrTableCellPogGazS.Text = meldunek.PgSp.ToString();
                xrTableCellPogGazO.Text = meldunek.PgLudz.ToString();
                xrTableCellSlLesS.Text = meldunek.SlSp.ToString();
                xrTableCellSlLesO.Text = meldunek.SlLudz.ToString();
                xrTableCellWojskoS.Text = meldunek.WojSp.ToString();
                xrTableCellWojskoO.Text = meldunek.WojLudz.ToString();
                xrTableCellPolicjaS.Text = meldunek.PpSp.ToString();
                xrTableCellPolicjaO.Text = meldunek.PpLudz.ToString();
                xrTableCellStrGminnaS.Text = meldunek.SmSp.ToString();
                xrTableCellStrGminnaO.Text = meldunek.SmLudz.ToString();
                xrTableCellPiosS.Text = meldunek.OsSp.ToString();
                xrTableCellPiosO.Text = meldunek.OsLudz.ToString();
                xrTableCellWoprS.Text = meldunek.WoprSp.ToString();
                xrTableCellWoprO.Text = meldunek.WoprLudz.ToString();
                xrTableCellGoprS.Text = meldunek.GoprSp.ToString();
                xrTableCellGoprO.Text = meldunek.GoprLudz.ToString();
                xrTableCellInneSluzbyS.Text = meldunek.InSp.ToString();
                xrTableCellInneSluzbyO.Text = meldunek.InLudz.ToString();
                xrTableCellChemEkoS.Text = meldunek.GsChemEkoS.ToString();
                xrTableCellChemEkoO.Text = meldunek.GsChemEkoLudz.ToString();
                xrTableCellWysokS.Text = meldunek.GsWysS.ToString();
                xrTableCellWysokO.Text = meldunek.GsWysLudz.ToString();
                xrTableCellPoszukS.Text = meldunek.GsPoszS.ToString();
                xrTableCellPoszukO.Text = meldunek.GsPoszLudz.ToString();
                xrTableCellWodNurS.Text = meldunek.GsWodNurS.ToString();
                xrTableCellWodNurO.Text = meldunek.GsWodNurLudz.ToString();
                xrTableCellInnePspS.Text = meldunek.GsInneS.ToString();
                xrTableCellInnePspO.Text = meldunek.GsInneLudz.ToString();
                xrTableCellKwS.Text = meldunek.GoKwS.ToString();
                xrTableCellKwO.Text = meldunek.GoKwLudz.ToString();
                xrTableCellKpS.Text = meldunek.GoKpS.ToString();
                xrTableCellKpO.Text = meldunek.GoKpLudz.ToString();
            }
            // The equipment, action-type, equipment-use, place, agents, UN-number, explosion and
            // help sections each take their text from a Get* helper in this partial class. Each
            // helper is called only when its own flag is set.
            xrTableRowSprzet.Visible = visibility[20] == '1';
            xrTableRowSprzetEdit.Visible = visibility[20] == '1';
            if (visibility[20] == '1')
            {
                xrTableCellSprzetEdit.Text = GetIloscSprzetu(meldunek);
            }
            xrTableRowRodzajDzialan.Visible = visibility[21] == '1';
            xrTableRowRodzajDzialanEdit.Visible = visibility[21] == '1';

            if (visibility[21] == '1')
            {
                xrTableCellRodzajDzialanEdit.Text = GetRodzDzialan(meldunek);
            }
            xrTableRowDzialaniaZUzyciemSprzetu.Visible = visibility[22] == '1';
            xrTableRowDzialaniaZUzyciemSprzetuEdit.Visible = visibility[22] == '1';
            if (visibility[22] == '1')
            {
                xrTableCellDzialaniaZUzyciemSprzetuEdit.Text = GetSprzet(meldunek);
            }
            xrTableRowMiejsceDzialan.Visible = visibility[23] == '1';
            xrTableRowMiejsceDzialanEdit.Visible = visibility[23] == '1';
            if (visibility[23] == '1')
            {
                xrTableCellMiejsceDzialanEdit.Text = GetMiejsceDzialan(meldunek);
            }
            xrTableRowUzyteSrodki.Visible = visibility[24] == '1';
            xrTableRowUzyteSrodkiEdit.Visible = visibility[24] == '1';
            if (visibility[24] == '1')
            {
                xrTableCellUzyteSrodkiEdit.Text = GetUzyteSrodki(meldunek);
            }
            // Flag 25 has no header row of its own here, only the row holding the list text.
            xrTableRowNrOnzEdit.Visible = visibility[25] == '1';
            if (visibility[25] == '1')
            {
                xrTableCellNrOnzEdit.Text = GetOnzList(meldunek);
            }
            xrTableRowWybuchy.Visible = visibility[26] == '1';
            if (visibility[26] == '1')
            {
                xrTableCellWybuchyEdit.Text = GetWybuchy(meldunek);
            }
            xrTableRowUdzielanoPomocy.Visible = visibility[27] == '1';
            xrTableRowUdzielanoPomocyEdit.Visible = visibility[27] == '1';
            if (visibility[27] == '1')
            {
                xrTableCellUdzielanoPomocyEdit.Text = GetUdzielanoPomocy(meldunek);
            }
            xrTableRowWypadki.Visible = visibility[28] == '1';
            xrTableRowWypadkiEdit.Visible = visibility[28] == '1';
            if (visibility[28] == '1')
            {
                // Casualty counts are written in pairs, deaths first and injured second, for each
                // group.
                xrTableCellRatSmiert.Text = meldunek.WypRatS.ToString();
                xrTableCellRatRanni.Text = meldunek.WypRatR.ToString();
                xrTableCellStrSmiert.Text = meldunek.WypPspS.ToString();
                xrTableCellStrRanni.Text = meldunek.WypPspR.ToString();
                xrTableCellInneOsSmiert.Text = meldunek.WypInniS.ToString();
                xrTableCellInneOsRanni.Text = meldunek.WypInniR.ToString();
                xrTableCellDzieciSmiert.Text = meldunek.WypDzS.ToString();
                xrTableCellDzieciRanne.Text = meldunek.WypDzR.ToString();
            }
            xrTableRowDanePersonalne.Visible = visibility[29] == '1';
            xrTableRowDanePersonalneEdit.Visible = visibility[29] == '1';
            if (visibility[29] == '1')
            {
                // A null list and an empty list are treated the same way: the table is resized to
                // zero rows.
                if (meldunek.RanniList != null && meldunek.RanniList.Count > 0)
                {
                    // The table is resized to the list length before the loop. The loop then
                    // writes into Rows[i] for every index below Count, so after UpdateTable the
                    // table must have at least that many rows with at least four cells each.
                    UpdateTable(xrTablePoszkodowani, meldunek.RanniList.Count);
                    for (int i = 0; i < meldunek.RanniList.Count; i++)
                    {
                        xrTablePoszkodowani.Rows[i].Cells[0].Text = meldunek.RanniList[i].ImieINazwisko;
                        // Age is prefixed with "lat ". For example, Wiek 34 prints "lat 34", and a
                        // missing age leaves the cell empty.
                        xrTablePoszkodowani.Rows[i].Cells[1].Text = meldunek.RanniList[i].Wiek.HasValue ? "lat " + meldunek.RanniList[i].Wiek : string.Empty;
                        xrTablePoszkodowani.Rows[i].Cells[2].Text = meldunek.RanniList[i].Plec;
                        xrTablePoszkodowani.Rows[i].Cells[3].Text = meldunek.RanniList[i].Wyp;
                    }
                }
                else
                {
                    // With zero requested rows, no row of this table is written afterwards.
                    UpdateTable(xrTablePoszkodowani, 0);
                }
            }
            xrTableRowWielkoscZdarz.Visible = visibility[30] == '1';
            if (visibility[30] == '1')
            {
                xrTableCellWielkoscZdarzEdit.Text = GetWielkoscZdarz(meldunek);
            }
            xrTableRowWielkoscObiektu.Visible = visibility[31] == '1';
            if (visibility[31] == '1')
            {
                xrTableCellWielkoscObiektuEdit.Text = GetWielkoscObiektu(meldunek);
            }
            xrTableRowStraty.Visible = visibility[32] == '1';
            if (visibility[32] == '1')
            {
                xrTableCellStratyEdit.Text = GetStraty(meldunek);
            }
            xrTableRowUratowano.Visible = visibility[33] == '1';
            if (visibility[33] == '1')
            {
                // The amount and the unit are joined with no space. For example, Uratowano 5
                // prints "5tys.zł.".
                xrTableCellUratowanoEdit.Text = meldunek.Uratowano + "tys.zł.";
            }
            xrTableRowPrzypPrzyczyna.Visible = visibility[34] == '1';
            xrTableRowPrzypPrzyczynaEdit.Visible = visibility[34] == '1';
            xrTableRowPrzypPrzyczynaKodEdit.Visible = visibility[34] == '1';
            if (visibility[34] == '1')
            {
                xrTableCellPrzypPrzyczynaEdit.Text = meldunek.OpisPrzyczyny;
                // The code line shows the name from KodPrzyczynyNazwa, but it is printed only when
                // KodPrzyczyny is non-null.
                xrTableCellPrzypPrzyczynaKodEdit.Text = meldunek.KodPrzyczyny != null ? "KOD: " + meldunek.KodPrzyczynyNazwa : string.Empty;
            }
            xrTableRowDaneOObiekcie.Visible = visibility[35] == '1';
            xrTableRowDaneOObiekcieEdit.Visible = visibility[35] == '1';
            xrTableRowRodzajBudynku.Visible = visibility[35] == '1';
            xrTableRowRodzajBudynkuEdit.Visible = visibility[35] == '1';
            xrTableRowZagrozenieLudzi.Visible = visibility[35] == '1';
            // Flag 35 shows the object-data, building-type and threat-to-people rows together. The
            // threat text comes from the ToDescription extension on ZlCategory.
            if (visibility[35] == '1')
            {
                xrTableCellDaneOObiekcieEdit.Text = GetDaneObiektu(meldunek);
                xrTableCellRodzajBudynkuEdit.Text = GetRodzajBudynku(meldunek);
                xrTableCellZagrozenieLudziValue.Text = meldunek.ZlCategory.ToDescription();
            }
            xrTableRowKierowalDzialaniami.Visible = visibility[36] == '1';
            xrTableRowKierowalDzialaniamiEdit.Visible = visibility[36] == '1';
            if (visibility[36] == '1')
            {
                if (meldunek.KierDzList != null)
                {
                    // Only entries flagged as Management are listed, sorted by date and then by
                    // name. Entries with no date sort before all dated ones, because the default
                    // comparer puts null Nullable values first.
                    var kdList = meldunek.KierDzList.Where(
                        x => x.Flaga == MeldunekKierDzStatus.Management)
                        .OrderBy(x => x.Data)
                        .ThenBy(x => x.NazwiskoIImie).ToList();
                    // If KierDzList is non-null but has no Management entries, the table is
                    // resized to zero rows, just as when the list is null.
                    UpdateTable(xrTableKierowalDzialaniami, kdList.Count);
                    for (int i = 0; i < kdList.Count; i++)
                    {
                        // The rank is added with its trailing space only when it is non-empty, so
                        // an entry without a rank starts directly with the name. Name and position
                        // are always separated by one space.
                        xrTableKierowalDzialaniami.Rows[i].Cells[0].Text =
                            (string.IsNullOrEmpty(kdList[i].StopienName) ? string.Empty : kdList[i].StopienName + " ") +
                            kdList[i].NazwiskoIImie + " " + kdList[i].Stanowisko;
                        xrTableKierowalDzialaniami.Rows[i].Cells[1].Text =
                            kdList[i].Data.HasValue ? kdList[i].Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                    }
                }
                else
                {
                    UpdateTable(xrTableKierowalDzialaniami, 0);
                }
            }
            xrTableRowKoordynacjaDzialan.Visible = visibility[37] == '1';
            xrTableRowKoordynacjaDzialanEdit.Visible = visibility[37] == '1';
            if (visibility[37] == '1')
            {
                if (meldunek.KierDzList != null)
                {
                    // This block repeats the management listing above for the MedicalCoordination
                    // entries and fills a separate table in the same way.
                    var kdList = meldunek.KierDzList.Where(
                        x => x.Flaga == MeldunekKierDzStatus.MedicalCoordination)
                        .OrderBy(x => x.Data)
                        .ThenBy(x => x.NazwiskoIImie).ToList();
                    UpdateTable(xrTableKoordynacjaDzialan, kdList.Count);
                    for (int i = 0; i < kdList.Count; i++)
                    {
                        // The person line is built the same way as in the management table, with
                        // the rank first when present.
                        xrTableKoordynacjaDzialan.Rows[i].Cells[0].Text =
                            (string.IsNullOrEmpty(kdList[i].StopienName) ? string.Empty : kdList[i].StopienName + " ") +
                            kdList[i].NazwiskoIImie + " " + kdList[i].Stanowisko;
                        xrTableKoordynacjaDzialan.Rows[i].Cells[1].Text =
                            kdList[i].Data.HasValue ? kdList[i].Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                    }
                }
                else
                {
                    UpdateTable(xrTableKoordynacjaDzialan, 0);
                }
            }
            xrTableRowDaneOpisowe.Visible = visibility[38] == '1';
            xrTableRowDaneOpisoweEdit.Visible = visibility[38] == '1';
            if (visibility[38] == '1')
            {
                xrTableCellDaneOpisoweEdit.Text = meldunek.MeldunekOpisString;
            }
            xrTableRowSporzadzil.Visible = visibility[39] == '1';
            xrTableRowWprowadzil.Visible = visibility[39] == '1';
            if (visibility[39] == '1')
            {
                // The preparation date is null-checked with != null, which for a nullable value
                // has the same effect as the HasValue check used elsewhere.
                string dataSporzadzilEdit = meldunek.Data != null ? meldunek.Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                // The three parts are joined with single spaces and only the outer spaces are
                // trimmed. A missing place therefore leaves a double space between the name and
                // the date, while a missing date leaves no trailing space.
                xrTableCellSporzadzilEdit.Text = (meldunek.SporzadzilNazwa + " " + meldunek.MiejsceSporzadzenia
                    + " " + dataSporzadzilEdit).Trim();
                string dataWpr = meldunek.DataWprowadzenia.HasValue ? meldunek.DataWprowadzenia.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                // Trim removes the trailing space when there is no entry date. For example, a name
                // with a null DataWprowadzenia prints just the name.
                xrTableCellWprowadzilEdit.Text = (meldunek.WprowadzilNazwa + " " + dataWpr).Trim();
            }
        }
    }
}
