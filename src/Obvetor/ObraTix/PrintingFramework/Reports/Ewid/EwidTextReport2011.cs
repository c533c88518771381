/*
 * Fills a DevExpress text report about one Meldunek record by copying its fields into labels,
 * table cells and three repeating tables. LoadData first sets the title and blanks the other
 * header labels. It then gets a string of '0'/'1' flags from GetVisibility and works through it
 * one section at a time. For each flag it sets the Visible property of that section's rows, and
 * only when the flag is '1' does it format and write the section's values. Lookups and lists are
 * turned into text by the report's Get... helpers, and UpdateTable sizes each repeating table
 * before its rows are filled. The fullReport argument only reaches GetVisibility, so it changes
 * which sections appear, not how values are formatted.
 */
using System.Linq;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2011 : ReportTemplate
    {
        /// <summary>
        /// Rows are switched on or off before their text is set, and text is assigned only inside
        /// the '1' branch. A hidden section's cells are never written and keep whatever text they
        /// already held.
        /// </summary>
        public void LoadData(Meldunek meldunek, bool fullReport)
        {
            // The record number is appended only when Incident is set. PelnyNrMeld is not read
            // otherwise, so a record without an incident gets the bare heading followed by a
            // newline.
            string title = "INFORMACJA ZE ZDARZENIA";

            if (meldunek.Incident != null)
                title += " " + meldunek.PelnyNrMeld;

            title += "\n";

            // Only the first title label receives content. The second title, address, date,
            // creator and both comment labels are set to empty strings, so nothing in those
            // controls comes from the record.
            xrLabelTitle1.Text = title;
            xrLabelTitle2.Text = string.Empty;
            xrLabelAddress.Text = string.Empty;
            xrLabelDate.Text = string.Empty;
            xrLabelCreator.Text = string.Empty;
            xrLabelCommentsHeader.Text = string.Empty;
            xrLabelCommentsContent.Text = string.Empty;

            // Flags are read by position, from index 1 up to index 39, and index 0 is never read
            // here. The string must therefore be at least 40 characters long, or indexing throws
            // IndexOutOfRangeException. A position is a section switch, not a display order:
            // several later flags control rows placed above earlier ones.
            string visibility = GetVisibility(fullReport);

            xrTableRowWspGeogr.Visible = visibility[1] == '1';

            if (visibility[1] == '1')
            {
                // Each part is empty when its coordinate has no value, and the two parts are
                // always joined by a space. With only DlGeogr set the cell ends in a trailing
                // space. With neither set it holds a single space rather than an empty string.
                string d = meldunek.DlGeogr.HasValue ? "długość = " + StandardOperations.CoordinatesDoubleToString(meldunek.DlGeogr.Value) : string.Empty;
                string s = meldunek.SzGeogr.HasValue ? "szerokość = " + StandardOperations.CoordinatesDoubleToString(meldunek.SzGeogr.Value) : string.Empty;
                xrTableCellWspGeogrEdit.Text = d + " " + s;
            }

            // Flag 3 drives two rows at once: the kind of incident and the rescue-operation line.
            xrTableRowRodzZdarz.Visible = visibility[3] == '1';
            xrTableRowZdarzenieRatownicze.Visible = visibility[3] == '1';

            if (visibility[3] == '1')
            {
                xrTableCellRodzZdarzEdit.Text = GetRodzZdarz(meldunek);

                // Only Rescue and NotRescue get a yes or no answer. Any other OperationType value
                // falls to the default branch and prints the "not specified" text.
                switch (meldunek.OperationType)
                {
                    case MeldunekOperationType.Rescue:
                        xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Tak";
                        break;

                    case MeldunekOperationType.NotRescue:
                        xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Nie";
                        break;

                    default:
                        xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE: Nie określono";
                        break;
                }
            }

            // Flag 2 controls the row, but the cell inside it is shown only when BezJop is true.
            // With the flag on and BezJop false, the row stays in the layout with its cell hidden.
            xrTableRowBezJop.Visible = visibility[2] == '1';

            if (visibility[2] == '1')
            {
                xrTableCellBezJop.Visible = meldunek.BezJop;
            }

            // This is a spacer row, shown when any of flags 1, 2 or 3 is on. Substring(1, 3) takes
            // exactly those three characters, so "0100..." shows it and "0000..." hides it.
            xrTableRowEmpty1.Visible = visibility.Substring(1, 3).Contains("1");

            // Flag 4 drives three rows: the municipality, the address and the road row, which
            // holds both a road number and a chainage cell.
            xrTableRowGmina.Visible = visibility[4] == '1';
            xrTableRowAdres.Visible = visibility[4] == '1';
            xrTableRowRoad.Visible = visibility[4] == '1';

            if (visibility[4] == '1')
            {
                xrTableCellGminaEdit.Text = GetGmina(meldunek);
                xrTableCellAdresEdit.Text = GetAdres(meldunek);
                xrTableCellRoadNumberEdit.Text = meldunek.RoadNumber;
                // Chainage is printed with two decimals in the current culture, so 12.5 becomes
                // "12.50" (or "12,50" under a comma-decimal culture). A missing value leaves the
                // cell empty.
                xrTableCellRoadChainageEdit.Text = meldunek.RoadChainage.HasValue ? meldunek.RoadChainage.Value.ToString("f2") : string.Empty;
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
                // Each category is printed as its code, a dot and its name, so code 3 with name
                // "X" gives "3. X". A null category gives an empty cell rather than an exception.
                xrTableCellDzialObiektuEdit.Text = meldunek.Dzial1Category != null ? meldunek.Dzial1Category.Code.ToString() + ". " + meldunek.Dzial1Category.Name : string.Empty;
                xrTableCellDzialyDodatkoweEdit.Text = meldunek.Dzial2Category != null ? meldunek.Dzial2Category.Code.ToString() + ". " + meldunek.Dzial2Category.Name : string.Empty;
            }

            xrTableRowKodWlasciciela.Visible = visibility[8] == '1';
            xrTableRowDodatkowyKodWlasciciela.Visible = visibility[8] == '1';

            if (visibility[8] == '1')
            {
                xrTableCellKodWlascicielaEdit.Text = meldunek.KodWl1Category != null ? meldunek.KodWl1Category.Code.ToString() + ". " + meldunek.KodWl1Category.Name : string.Empty;
                xrTableCellDodatkowyKodWlascicielaEdit.Text = meldunek.KodWl2Category != null ? meldunek.KodWl2Category.Code.ToString() + ". " + meldunek.KodWl2Category.Name : string.Empty;
            }

            // This spacer follows the object block and appears when any of flags 4 to 8 is on.
            // Substring(4, 5) covers exactly positions 4, 5, 6, 7 and 8.
            xrTableRowEmpty2.Visible = visibility.Substring(4, 5).Contains("1");

            // The time rows are laid out in the order flags 9, 13, 14, 10, 11, 15, 16, then flag
            // 12. That is not their numeric order, so when changing one row, match it by its flag
            // index and not by its place on the page.
            xrTableRowZauwazenie.Visible = visibility[9] == '1';

            if (visibility[9] == '1')
            {
                // Every timestamp in this method uses the pattern "dd-MM-yyyy HH:mm": day, month
                // and four-digit year joined by hyphens, then a 24-hour time. A missing value
                // leaves the cell empty.
                xrTableCellZauwazenieEdit.Text = meldunek.DataZau.HasValue ? meldunek.DataZau.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            xrTableRowZgloszenie.Visible = visibility[13] == '1';

            if (visibility[13] ==  '1')
            {
                xrTableCellZgloszenieEdit.Text = meldunek.DataZgl.HasValue ? meldunek.DataZgl.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            xrTableRowDojazd.Visible = visibility[14] == '1';

            if (visibility[14] == '1')
            {
                xrTableCellDojazdEdit.Text = meldunek.DataDoj.HasValue ? meldunek.DataDoj.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            xrTableRowLokalizacja.Visible = visibility[10] == '1';

            if (visibility[10] == '1')
            {
                xrTableCellLokalizacjaEdit.Text = meldunek.DataLok.HasValue ? meldunek.DataLok.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            xrTableRowUsuniecie.Visible = visibility[11] == '1';

            if (visibility[11] == '1')
            {
                xrTableCellUsuniecieEdit.Text = meldunek.DataUsu.HasValue ? meldunek.DataUsu.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            xrTableRowPowrot.Visible = visibility[15] == '1';

            if (visibility[15] == '1')
            {
                xrTableCellPowrotEdit.Text = meldunek.DataPow.HasValue ? meldunek.DataPow.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
            }

            xrTableRowLacznyCzas.Visible = visibility[16] == '1';

            if (visibility[16] == '1')
            {
                // SumCzasString is written as given, with no extra formatting here.
                xrTableCellLacznyCzasEdit.Text = meldunek.SumCzasString;
            }

            xrTableRowPierwszyPodmiot.Visible = visibility[12] == '1';

            if (visibility[12] == '1')
            {
                // The number is concatenated with a unit suffix, so a Kilom1 of 5 prints "5 km". A
                // null value would print just " km".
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

            // This spacer closes the timing block and appears when any of flags 9 to 18 is on.
            // Substring(9, 10) spans positions 9 through 18 inclusive.
            xrTableRowEmpty3.Visible = visibility.Substring(9, 10).Contains("1");

            // Flag 19 shows four rows together: two headers and two value rows for the counts of
            // units and people involved.
            xrTableRowIloscWDzialaniachRatowniczych.Visible = visibility[19] == '1';
            xrTableRowIloscWDzialaniachRatowniczychEdit.Visible = visibility[19] == '1';
            xrTableRowIloscGrupyPsp.Visible = visibility[19] == '1';
            xrTableRowIloscGrupyPspEdit.Visible = visibility[19] == '1';

            if (visibility[19] == '1')
            {
                // Cells come in pairs, with the ...S cell taking a unit or equipment count and the
                // ...O cell taking the matching people count (the ...Ludz property). Each value is
                // written with ToString exactly as stored.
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

            xrTableRowSprzet.Visible = visibility[20] == '1';
            xrTableRowSprzetEdit.Visible = visibility[20] == '1';

            if (visibility[20] == '1')
            {
                // The sections from flag 20 to flag 27 each pair a header row with an edit row,
                // and their text comes wholly from the matching Get... helper.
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

            // The UN-number section has only an edit row, so flag 25 toggles a single row with no
            // header of its own.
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
                // Accident counts are written in pairs of deaths then injuries, for rescuers,
                // staff, other people and children, in that order.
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
                // A null list and an empty list are treated alike, and both end in the else branch
                // with a zero-row table.
                if (meldunek.RanniList != null && meldunek.RanniList.Count > 0)
                {
                    // UpdateTable is called with the list length before the loop. The loop then
                    // writes Rows[i] for every index below Count, filling four cells per injured
                    // person: name, age, sex and the Wyp text.
                    this.UpdateTable(xrTablePoszkodowani, meldunek.RanniList.Count);

                    for (int i = 0; i < meldunek.RanniList.Count; ++i)
                    {
                        xrTablePoszkodowani.Rows[i].Cells[0].Text = meldunek.RanniList[i].ImieINazwisko;
                        // Age gets a prefix only when it has a value, so an age of 34 prints "lat
                        // 34" and a missing age leaves the cell empty.
                        xrTablePoszkodowani.Rows[i].Cells[1].Text = meldunek.RanniList[i].Wiek.HasValue ? "lat " + meldunek.RanniList[i].Wiek.Value : string.Empty;
                        xrTablePoszkodowani.Rows[i].Cells[2].Text = meldunek.RanniList[i].Plec;
                        xrTablePoszkodowani.Rows[i].Cells[3].Text = meldunek.RanniList[i].Wyp;
                    }
                }
                else
                {
                    this.UpdateTable(xrTablePoszkodowani, 0);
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
                // No space is put before the unit, so an Uratowano of 12 prints "12tys.zł.".
                xrTableCellUratowanoEdit.Text = meldunek.Uratowano + "tys.zł.";
            }

            xrTableRowPrzypPrzyczyna.Visible = visibility[34] == '1';
            xrTableRowPrzypPrzyczynaEdit.Visible = visibility[34] == '1';
            xrTableRowPrzypPrzyczynaKodEdit.Visible = visibility[34] == '1';

            if (visibility[34] == '1')
            {
                xrTableCellPrzypPrzyczynaEdit.Text = meldunek.OpisPrzyczyny;
                // The null test is made on KodPrzyczyny, but the text shown is KodPrzyczynyNazwa
                // with a "KOD: " prefix. With no code the cell is empty.
                xrTableCellPrzypPrzyczynaKodEdit.Text = meldunek.KodPrzyczyny != null ? "KOD: " + meldunek.KodPrzyczynyNazwa : string.Empty;
            }

            // Flag 38 is not involved here. Flag 35 alone drives five rows: object data, building
            // type (header and value each) and the threat-to-people row.
            xrTableRowDaneOObiekcie.Visible = visibility[35] == '1';
            xrTableRowDaneOObiekcieEdit.Visible = visibility[35] == '1';
            xrTableRowRodzajBudynku.Visible = visibility[35] == '1';
            xrTableRowRodzajBudynkuEdit.Visible = visibility[35] == '1';
            xrTableRowZagrozenieLudzi.Visible = visibility[35] == '1';

            if (visibility[35] == '1')
            {
                xrTableCellDaneOObiekcieEdit.Text = GetDaneObiektu(meldunek);
                xrTableCellRodzajBudynkuEdit.Text = GetRodzajBudynku(meldunek);
                // ZlCategory is printed through the ToDescription extension instead of ToString.
                xrTableCellZagrozenieLudziValue.Text = meldunek.ZlCategory.ToDescription();
            }

            xrTableRowKierowalDzialaniami.Visible = visibility[36] == '1';
            xrTableRowKierowalDzialaniamiEdit.Visible = visibility[36] == '1';

            if (visibility[36] == '1')
            {
                // A null KierDzList gives an empty table. A non-null list with no Management
                // entries reaches the same result through a Count of zero.
                if (meldunek.KierDzList != null)
                {
                    // Only entries flagged Management are kept. They are sorted by Data, where a
                    // null date sorts before any real date, and ties are broken by NazwiskoIImie.
                    // ToList materialises the result so Count and the index lookups below read one
                    // fixed sequence.
                    var kierDz =
                        meldunek.KierDzList
                        .Where(x => x.Flaga == MeldunekKierDzStatus.Management)
                        .OrderBy(x => x.Data)
                        .ThenBy(x => x.NazwiskoIImie)
                        .ToList();

                    this.UpdateTable(xrTableKierowalDzialaniami, kierDz.Count);

                    for (int i = 0; i < kierDz.Count; ++i)
                    {
                        // The rank and a following space are added only when StopienName is
                        // non-empty. An entry with no rank, name "A" and post "B" prints "A B",
                        // and an entry with a rank "R" prints "R A B".
                        xrTableKierowalDzialaniami.Rows[i].Cells[0].Text = (string.IsNullOrEmpty(kierDz[i].StopienName) ? string.Empty : kierDz[i].StopienName + " ") + kierDz[i].NazwiskoIImie + " " + kierDz[i].Stanowisko;
                        xrTableKierowalDzialaniami.Rows[i].Cells[1].Text = kierDz[i].Data.HasValue ? kierDz[i].Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                    }
                }
                else
                {
                    this.UpdateTable(xrTableKierowalDzialaniami, 0);
                }
            }

            xrTableRowKoordynacjaDzialan.Visible = visibility[37] == '1';
            xrTableRowKoordynacjaDzialanEdit.Visible = visibility[37] == '1';

            if (visibility[37] == '1')
            {
                if (meldunek.KierDzList != null)
                {
                    // This is the same build as the management table but filtered on
                    // MedicalCoordination. Each entry has one Flaga value, so it lands in at most
                    // one of the two tables.
                    var kierDz =
                        meldunek.KierDzList
                        .Where(x => x.Flaga == MeldunekKierDzStatus.MedicalCoordination)
                        .OrderBy(x => x.Data)
                        .ThenBy(x => x.NazwiskoIImie)
                        .ToList();

                    this.UpdateTable(xrTableKoordynacjaDzialan, kierDz.Count);

                    for (int i = 0; i < kierDz.Count; ++i)
                    {
                        xrTableKoordynacjaDzialan.Rows[i].Cells[0].Text = (string.IsNullOrEmpty(kierDz[i].StopienName) ? string.Empty : kierDz[i].StopienName + " ") + kierDz[i].NazwiskoIImie + " " + kierDz[i].Stanowisko;
                        xrTableKoordynacjaDzialan.Rows[i].Cells[1].Text = kierDz[i].Data.HasValue ? kierDz[i].Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                    }
                }
                else
                {
                    this.UpdateTable(xrTableKoordynacjaDzialan, 0);
                }
            }

            // Flag 38 is read once and reused for the thirteen controls below. The numbered rows
            // between the edit rows are toggled together with them, so the whole descriptive block
            // appears or disappears as one unit.
            bool visibleDaneOpisowe = visibility[38] == '1';

            xrTableRowDaneOpisowe.Visible = visibleDaneOpisowe;
            xrTableRow9.Visible = visibleDaneOpisowe;
            xrTableRowDaneOpisoweEdit1.Visible = visibleDaneOpisowe;
            xrTableRow28.Visible = visibleDaneOpisowe;
            xrTableRowDaneOpisoweEdit2.Visible = visibleDaneOpisowe;
            xrTableRow30.Visible = visibleDaneOpisowe;
            xrTableRowDaneOpisoweEdit3.Visible = visibleDaneOpisowe;
            xrTableRow32.Visible = visibleDaneOpisowe;
            xrTableRowDaneOpisoweEdit4.Visible = visibleDaneOpisowe;
            xrTableRow34.Visible = visibleDaneOpisowe;
            xrTableRowDaneOpisoweEdit5.Visible = visibleDaneOpisowe;
            xrTableRow36.Visible = visibleDaneOpisowe;
            xrRichTextOpis6.Visible = visibleDaneOpisowe;

            if (visibleDaneOpisowe)
            {
                // The first five descriptions are assigned as plain text.
                xrTableCellDaneOpisoweEdit1.Text = meldunek.MeldunekOpis1String;
                xrTableCellDaneOpisoweEdit2.Text = meldunek.MeldunekOpis2String;
                xrTableCellDaneOpisoweEdit3.Text = meldunek.MeldunekOpis3String;
                xrTableCellDaneOpisoweEdit4.Text = meldunek.MeldunekOpis4String;
                xrTableCellDaneOpisoweEdit5.Text = meldunek.MeldunekOpis5String;
                // The sixth description is not assigned directly. It is bound to the control's
                // Html property via DataBindings, using the meldunek object and the member name
                // MeldunekOpis6String, so it is rendered as HTML.
                xrRichTextOpis6.DataBindings.Add("Html", meldunek, "MeldunekOpis6String");
            }

            xrTableRowSporzadzil.Visible = visibility[39] == '1';
            xrTableRowWprowadzil.Visible = visibility[39] == '1';

            if (visibility[39] == '1')
            {
                var sporzadzilDataString = meldunek.Data.HasValue ? meldunek.Data.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                // Parts are joined with single spaces and Trim removes only the outer ones. Name
                // "N" with no place and no date gives "N". Name "N", no place and date D gives "N
                // D", keeping the double space in the middle.
                xrTableCellSporzadzilEdit.Text = (meldunek.SporzadzilNazwa + " " + meldunek.MiejsceSporzadzenia + " " + sporzadzilDataString).Trim();

                var wprowadzilDataString = meldunek.DataWprowadzenia.HasValue ? meldunek.DataWprowadzenia.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                // The same join-and-trim rule applies: with no entry date the cell holds just
                // WprowadzilNazwa, and with no name it holds just the date.
                xrTableCellWprowadzilEdit.Text = (meldunek.WprowadzilNazwa + " " + wprowadzilDataString).Trim();
            }
        }
    }
}
