/*
 * Helpers for a text report that turn one Meldunek record into display strings and prepare
 * DevExpress tables for printing. Each Get method reads only the Meldunek it is given and returns
 * a new string. They set no fields and share no state, so they can be called in any order. The
 * string builders follow a few patterns: they concatenate labels for the set boolean flags, format
 * counts with AppendFormat, or pick a label and an optional size suffix from an enum.
 * GetVisibility reads the global state manager instead of the record, and UpdateTable changes the
 * XRTable passed to it in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obvetor.ObraTix.Model.Entities.EWID;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.ObraTix.GUIFramework;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport : ReportTemplate
    {
        /// <summary>
        /// Builds a per-field character mask of at least 40 characters. When fullReport is true,
        /// the configuration is never read and the result is forty '1' characters. Otherwise the
        /// stored PrintFieldsConfig is used, or a freshly constructed configuration object when
        /// none is registered. A stored value shorter than 40 characters is padded on the right
        /// with '1', the same character a full report uses everywhere. For example, a 38-character
        /// config gains two '1's at positions 38 and 39. A config of 40 or more characters is
        /// returned unchanged.
        /// </summary>
        private string GetVisibility(bool fullReport)
        {
            string visible = string.Empty;
            if (!fullReport)
            {
                // Fetched only in the partial-report path, so a full report does not depend on the
                // state manager holding this object.
                EWIDConfigurationCustomStateObject ewidConfiguartionObject = StateManager.GetCustomStateObject<EWIDConfigurationCustomStateObject>();
                if (ewidConfiguartionObject == null) { ewidConfiguartionObject = new EWIDConfigurationCustomStateObject(); }
                visible = ewidConfiguartionObject.PrintFieldsConfig;
            }
            // Padding ensures that indexing any position from 0 to 39 stays in range, even when
            // the configuration was saved with fewer entries.
            if (visible.Length < 40) {visible = visible.PadRight(40, '1');}
            return visible;
        }

        /// <summary>
        /// Reshapes the table in place, using its first row as the template that is always kept.
        /// For a positive rowCount, every row after the first is removed and rowCount new empty
        /// rows are appended. For example, a table with 5 rows and rowCount 3 ends with 4 rows: the
        /// original first row plus 3 new ones. Otherwise the table is cut back to its first row,
        /// and that row's cell texts are cleared.
        /// </summary>
        private void UpdateTable(XRTable table, int rowCount)
        {
           
            if (rowCount > 0)
            {
                // Rows are removed from the end backward so that RemoveAt does not shift the
                // indexes still to be visited. The loop stops above 0, which keeps the template
                // row.
                for (int i = table.Rows.Count - 1; i > 0; i--)
                {
                    table.Rows.RemoveAt(i);
                }
                
                for (int i = 0; i < rowCount; i++)
                {
                    // Each new row copies the template's height, and each new cell copies the
                    // width of the template cell in the same column. The new rows therefore line
                    // up with row 0. Their cells are left without text for the caller to fill.
                    XRTableRow row = new XRTableRow {HeightF = table.Rows[0].HeightF};
                    for (int j = 0; j < table.Rows[0].Cells.Count; j++)
                    {
                        XRTableCell cell = new XRTableCell {WidthF = table.Rows[0].Cells[j].WidthF};
                        row.Cells.Add(cell);
                    }
                    table.Rows.Add(row);
                }
            }
            else
            {
                if ((table.Rows != null) && (table.Rows[0] != null))
                {
                    for (int i = table.Rows.Count - 1; i > 0; i--)
                    {
                        table.Rows.RemoveAt(i);
                    }

                    // With no data rows, the remaining template row is blanked rather than
                    // removed, so the table keeps its layout.
                    for (int i = 0; i < table.Rows[0].Cells.Count; i++)
                    {
                        table.Rows[0].Cells[i].Text = string.Empty;
                    }
                }
            }

        }

        /// <summary>
        /// Produces the incident-type description. A base label is chosen from Rodzaj, the matching
        /// size enum adds a " - " suffix when it has a value, and each set sub-type flag then adds
        /// "; " plus its label. A Rodzaj other than the three handled kinds yields an empty string.
        /// An enum value with no case adds no suffix.
        /// </summary>
        private string GetRodzZdarz(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.Rodzaj == MeldunekKind.Fire)
            {
                test = "Pożar";
                // PozWlk is nullable, so a missing fire size leaves only the base label. The
                // forest flags below are still appended.
                if (meldunek.PozWlk != null)
                {
                    switch (meldunek.PozWlk.GetValueOrDefault())
                    {
                        case MeldunekFireSize.Small: test += " - mały"; break;
                        case MeldunekFireSize.Medium: test += " - średni"; break;
                        case MeldunekFireSize.Big: test += " - duży"; break;
                        case MeldunekFireSize.VeryBig:
                            test += " - bardzo duży"; break;
                    }
                }
                // These flags are checked independently of the size. For example, a fire with size
                // Medium and flags 1 and 3 set gives "Pożar - średni; Podpowierzchniowy; Całkowity
                // drzew".
                if (meldunek.PozLas1) { test += "; Podpowierzchniowy"; }
                if (meldunek.PozLas2) { test += "; Pokrywy gleby"; }
                if (meldunek.PozLas3) { test += "; Całkowity drzew"; }
                if (meldunek.PozLas4) { test += "; Pojedyncze drzewo"; }
            }
            else if (meldunek.Rodzaj == MeldunekKind.MZ)
            {
                test = "Miejscowe zagrożenie";
                if (meldunek.MzWlk != null)
                {
                    switch (meldunek.MzWlk.GetValueOrDefault())
                    {
                        case MeldunekMZSize.Small: test += " - małe"; break;
                        case MeldunekMZSize.Local: test += " - lokalne"; break;
                        case MeldunekMZSize.Medium: test += " - średnie"; break;
                        case MeldunekMZSize.Big:
                            test += " - duże"; break;
                        case MeldunekMZSize.Disaster:
                            test += " - gigantyczne lub klęska żywiołowa"; break;
                    }
                }

                
                // All fourteen MzRodz flags are tested in a fixed order, and every set flag adds
                // its own "; "-prefixed label. The output order is therefore the flag order, not
                // the order in which the flags were set.
                if (meldunek.MzRodz1) { test += "; Silne wiatry"; }
                if (meldunek.MzRodz2) { test += "; Przybór wody"; }
                if (meldunek.MzRodz3) { test += "; Opady śniegu"; }
                if (meldunek.MzRodz4) { test += "; Opady deszczu"; }
                if (meldunek.MzRodz5) { test += "; Chemiczne"; }
                if (meldunek.MzRodz6) { test += "; Ekologiczne"; }
                if (meldunek.MzRodz7) { test += "; Radiologiczne"; }
                if (meldunek.MzRodz8) { test += "; Budowlane"; }
                if (meldunek.MzRodz9) { test += "; Infrastruktury komunalnej"; }
                if (meldunek.MzRodz10) { test += "; W komunikacji drogowej"; }
                if (meldunek.MzRodz11) { test += "; W komunikacji kolejowej"; }
                if (meldunek.MzRodz12) { test += "; W komunikacji lotniczej"; }
                if (meldunek.MzRodz13) { test += "; Na obszarach wodnych"; }
                if (meldunek.MzRodz14) { test += "; Medyczne"; }
            }
            else if (meldunek.Rodzaj == MeldunekKind.AF)
            {
                test = "Alarm fałszywy";
                // The false-alarm branch has only the optional kind suffix and no flag list.
                if (meldunek.Af!=null)
                {
                    switch (meldunek.Af.GetValueOrDefault())
                    {
                        case MeldunekAFKind.GoodFaith: test += " - w dobrej wierze"; break;
                        case MeldunekAFKind.AutomaticDetection: test += " - z instalacji wykrywania"; break;
                        case MeldunekAFKind.Malicious: test += " - złośliwe"; break;
                    }
                }
            }
            
            return test;
        }

        /// <summary>
        /// Returns the Gmina value followed by a bracketed region note when either Wojewodztwo or
        /// Powiat is non-empty. Only the voivodeship name is lower-cased. With values A, "B" and C
        /// for Gmina, Wojewodztwo and Powiat, the result is "A (woj. b / pow. C)". With only the
        /// Powiat set, it is "A (pow. C)", and the separator is omitted.
        /// </summary>
        private string GetGmina(Meldunek meldunek)
        {
            string test = meldunek.Gmina;
            if (!string.IsNullOrEmpty(meldunek.Wojewodztwo) || !string.IsNullOrEmpty(meldunek.Powiat))
            {
                test += " (";
                if (!string.IsNullOrEmpty(meldunek.Wojewodztwo)) { test += "woj. " + meldunek.Wojewodztwo.ToLower(); }
                // The " / " separator is added only when both parts are present, so a single part
                // never has a dangling slash.
                if (!string.IsNullOrEmpty(meldunek.Wojewodztwo) && !string.IsNullOrEmpty(meldunek.Powiat)) { test += " / "; }
                if (!string.IsNullOrEmpty(meldunek.Powiat)) { test += "pow. " + meldunek.Powiat; }
                test += ")";


            }
            return test;
        }

        /// <summary>
        /// Joins the locality and the street address. An empty locality contributes nothing. A
        /// locality alone leaves a trailing ", ". The house or flat number is appended only
        /// together with a non-empty street.
        /// </summary>
        private string GetAdres(Meldunek meldunek)
        {
            string test = string.Empty;
            if (!string.IsNullOrEmpty(meldunek.Miejscowosc)) {test += meldunek.Miejscowosc + ", ";}
            if (!string.IsNullOrEmpty(meldunek.Ulica)) { test += meldunek.Ulica + " " + meldunek.DomLokal; }
            return test;
        }


        /// <summary>
        /// Concatenates the labels for the set notification-source flags, each followed by "; ".
        /// Trim removes only the final space, so the trailing semicolon stays. For example, flags 1
        /// and 3 give "Instalację wykrywania; Samoloty;". With no flags set, the result is empty.
        /// </summary>
        private string GetRodzZauw(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.RodzZauw1) { test += "Instalację wykrywania; "; }
            if (meldunek.RodzZauw2) { test += "Pracowników lub mieszkańców; "; }
            if (meldunek.RodzZauw3) { test += "Samoloty; "; }
            if (meldunek.RodzZauw4) { test += "Nadzór w obiekcie; "; }
            if (meldunek.RodzZauw5) { test += "Osoby postronne; "; }
            return test.Trim();
        }

        /// <summary>
        /// Same flag-to-label pattern as the other lists, but the result is returned without Trim,
        /// so a non-empty value ends with "; ".
        /// </summary>
        private string GetRodzajZgloszenia(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.RodzZgl1) { test += "Telefonicznie; "; }
            if (meldunek.RodzZgl2) { test += "Przez radio; "; }
            if (meldunek.RodzZgl3) { test += "Monitoring; "; }
            if (meldunek.RodzZgl4) { test += "W inny sposób; "; }
            return test;
        }

        /// <summary>
        /// Builds a multi-line summary of vehicle and equipment counts, with one labelled section
        /// for fire units and another for other units. AppendFormat writes each count through its
        /// string form, so a null count prints as an empty value after "=". Each formatted line is
        /// followed by AppendLine, which also leaves a line break at the end of the result.
        /// </summary>
        private string GetIloscSprzetu(Meldunek meldunek)
        {
            StringBuilder iloscSprzetu = new StringBuilder();
            iloscSprzetu.AppendLine("Jednostek Ochrony Przeciwpożarowej");
            iloscSprzetu.AppendFormat(" - Samochody gaśnicze: lekkie={0}; średnie ={1}; ciężkie={2}; proszkowe={3}; inne={4}", meldunek.SgL, meldunek.SgS, meldunek.SgC, meldunek.SgP, meldunek.SgIn);
            iloscSprzetu.AppendLine();
            // The special-vehicle line includes the SRD count only when SsSrd has a value and the
            // record is VERSION_2. In every other case the SRD entry is dropped, and the remaining
            // placeholders are numbered from {3} onward without it. The two format strings must be
            // kept in step with their argument lists.
            if (meldunek.SsSrd != null  && meldunek.DataVersion==MeldunekDataVersion.VERSION_2)
            {
                iloscSprzetu.AppendFormat(" - Samochody specjalne: SD={0}; SH ={1}; SW={2}; SRD={3}; SRT={4}; SPGaz={5}; SRW={6}; SRChem={7}; SOn={8}; SDł={9}; SOp={10}; SRMed={11}; Inne={12}", meldunek.SsSd, meldunek.SsSh, meldunek.SsSw, meldunek.SsSrd, meldunek.SsSrt, meldunek.SsSpgaz, meldunek.SsSrw, meldunek.SsSrchem, meldunek.SsOn, meldunek.SsSdl, meldunek.SsSop, meldunek.SsSrmed, meldunek.SsIn);
            }
            else
            {
                iloscSprzetu.AppendFormat(" - Samochody specjalne: SD={0}; SH ={1}; SW={2}; SRT={3}; SPGaz={4}; SRW={5}; SRChem={6}; SOn={7}; SDł={8}; SOp={9}; SRMed={10}; Inne={11}", meldunek.SsSd, meldunek.SsSh, meldunek.SsSw, meldunek.SsSrt, meldunek.SsSpgaz, meldunek.SsSrw, meldunek.SsSrchem, meldunek.SsOn, meldunek.SsSdl, meldunek.SsSop, meldunek.SsSrmed, meldunek.SsIn);
            }

            iloscSprzetu.AppendLine();
            iloscSprzetu.AppendFormat(" Sprzęt pływający={0}; Samoloty, śmigłowce={1}; Ilość zrzutów={2}", meldunek.SsPlyw, meldunek.SsLot, meldunek.SsZrzut);
            iloscSprzetu.AppendLine();
            iloscSprzetu.AppendLine("Innych jednostek");
            iloscSprzetu.AppendFormat(" - Motocykle={0}; Cysterny wodne={1}; Cysterny paliwowe={2}; Autobusy={3}; Karetki pog={4}; Radiowozy={5}; Samoch. ciężarowe={6}; Samoch. osobowe={7}; Koparki, spychacze={8}; Dźwigi, podnośniki={9}; Sprzęt pływający={10}; Inny sprzęt spec.={11}", meldunek.LMotory, meldunek.LCysW, meldunek.LCysP, meldunek.LAutob, meldunek.LKaretki, meldunek.LRadiowozy, meldunek.LSCiez, meldunek.LSOsob, meldunek.LSpKop, meldunek.LDzwig, meldunek.LPlyw, meldunek.LInne);
            iloscSprzetu.AppendLine();
            // These three counts come from Il1, Il2 and Il3 and are printed as two separate lines.
            iloscSprzetu.AppendFormat("Jednostki PSP spoza terenu powiatu={0}",meldunek.Il1);
            iloscSprzetu.AppendLine();
            iloscSprzetu.AppendFormat("Jednostki OSP spoza terenu gminy={0}, w tym spoza terenu powiatu={1}",meldunek.Il2,meldunek.Il3);
            iloscSprzetu.AppendLine();
            return iloscSprzetu.ToString();
        }

        /// <summary>
        /// Lists the set action flags as numbered labels. RodzDzLo1–32 map to numbers 1–32, and
        /// RodzDzHi1–12 continue the numbering as 33–44. The numbers are part of the label text,
        /// not computed. Trim leaves a trailing semicolon on a non-empty result.
        /// </summary>
        private string GetRodzDzialan(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.RodzDzLo1) { test += "1. Podawanie środków gaśniczych w natarciu; "; }
            if (meldunek.RodzDzLo2) { test += "2. Podawanie środków gaśniczych w obronie; "; }
            if (meldunek.RodzDzLo3) { test += "3. Schładzanie obiektów, urządzeń itp.; "; }
            if (meldunek.RodzDzLo4) { test += "4. Uwalnianie ludzi; "; }
            if (meldunek.RodzDzLo5) { test += "5. Uwalnianie zwierząt; "; }
            if (meldunek.RodzDzLo6) { test += "6. Ewakuacja ludzi; "; }
            if (meldunek.RodzDzLo7) { test += "7. Ewakuacja zwierząt; "; }
            if (meldunek.RodzDzLo8) { test += "8. Ewakuacja mienia; "; }
            if (meldunek.RodzDzLo9) { test += "9. Transport poszkodowanych w strefie zagrożenia; "; }
            if (meldunek.RodzDzLo10) { test += "10. Zabezpieczanie miejsca zdarzenia; "; }
            if (meldunek.RodzDzLo11) { test += "11. Zabezpieczanie imprez masowych; "; }
            if (meldunek.RodzDzLo12) { test += "12. Rozcinanie, rozginanie konstrukcji, urządzeń, maszyn; "; }
            if (meldunek.RodzDzLo13) { test += "13. Prace rozbiórkowe konstrukcji budowlanych; "; }
            if (meldunek.RodzDzLo14) { test += "14. Podnoszenie elementów konstrukcji, urządzeń, maszyn; "; }
            if (meldunek.RodzDzLo15) { test += "15. Przemieszczanie elementów konstrukcji, urządzeń, maszyn; "; }
            if (meldunek.RodzDzLo16) { test += "16. Odgruzowywanie, odkopywanie; "; }
            if (meldunek.RodzDzLo17) { test += "17. Wykonywanie wykopów, podkopów, przebić; "; }
            if (meldunek.RodzDzLo18) { test += "18. Otwieranie pomieszczeń; "; }
            if (meldunek.RodzDzLo19) { test += "19. Oddymianie, przewietrzanie; "; }
            if (meldunek.RodzDzLo20) { test += "20. Ustalanie, rozpoznawanie substancji chemicznych i innych; "; }
            if (meldunek.RodzDzLo21) { test += "21. Określenie stref zagrożenia; "; }
            if (meldunek.RodzDzLo22) { test += "22. Neutralizacja, sorpcja substancji chemicznych i innych; "; }
            if (meldunek.RodzDzLo23) { test += "23. Uszczelnianie zbiorników, cystern, rurociągów; "; }
            if (meldunek.RodzDzLo24) { test += "24. Zbieranie, usuwanie, zmywanie sub. chem. i innych; "; }
            if (meldunek.RodzDzLo25) { test += "25. Ograniczanie rozlewów, wycieków; "; }
            if (meldunek.RodzDzLo26) { test += "26. Pompowanie sub. ropopochodnych, chem. i innych; "; }
            if (meldunek.RodzDzLo27) { test += "27. Wypompowywanie wody i innych płynów z obiektów; "; }
            if (meldunek.RodzDzLo28) { test += "28. Wykonywanie pasów ochronnych, przecinek; "; }
            if (meldunek.RodzDzLo29) { test += "29. Wycinanie, usuwanie drzew i innych obiektów przyrody; "; }
            if (meldunek.RodzDzLo30) { test += "30. Przetłaczanie wody na duże odległości przy pożarach; "; }
            if (meldunek.RodzDzLo31) { test += "31. Dowożenie, dostarczanie wody przy pożarach; "; }
            if (meldunek.RodzDzLo32) { test += "32. Dostar. wody dla ludności lub dla podtrzym. procesów techn.; "; }
            // The numbering here continues from 33 instead of restarting at 1. Adding a flag
            // therefore needs a hand-edited number in every later label.
            if (meldunek.RodzDzHi1) { test += "33. Dostarczanie pomocy materialnej dla ludności; "; }
            if (meldunek.RodzDzHi2) { test += "34. Przywracanie lub/i utrzymywanie drożności dróg oddech.; "; }
            if (meldunek.RodzDzHi3) { test += "35. Wykonywanie resuscytacji; "; }
            if (meldunek.RodzDzHi4) { test += "36. Tamowanie krwotoków zewnętrznych i opatrywanie ran; "; }
            if (meldunek.RodzDzHi5) { test += "37. Tlenoterapia 100% tlenem i/lub sztuczne oddychanie; "; }
            if (meldunek.RodzDzHi6) { test += "38. Unieruchomienie złamań i podejrzeń złamań oraz zwich.; "; }
            if (meldunek.RodzDzHi7) { test += "39. Schładzanie oparzeń; "; }
            if (meldunek.RodzDzHi8) { test += "40. Zabezpieczenie przed utratą ciepła; "; }
            if (meldunek.RodzDzHi9) { test += "41. Prowadzenie postępowania przeciwstrząsowego; "; }
            if (meldunek.RodzDzHi10) { test += "42. Wsparcie psychiczne osób poszkodowanych lub zagrożonych; "; }
            if (meldunek.RodzDzHi11) { test += "43. Przemieszczenie agresywnie lub nietypowo zachowujących się owadów lub zwierząt; "; }
            if (meldunek.RodzDzHi12) { test += "44. Poszukiwanie osób zaginionych; "; }

            return test.Trim();
        }

        /// <summary>
        /// Lists the set equipment flags as numbered labels in the order tested, and trims the
        /// final space the same way as the other lists.
        /// </summary>
        private string GetSprzet(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.UzytSp1) { test += "1. Podręcznego sprzętu gaśniczego; "; }
            if (meldunek.UzytSp2) { test += "2. Podręcznego sprzętu burzącego; "; }
            if (meldunek.UzytSp3) { test += "3. Pomp szlamowych; "; }
            if (meldunek.UzytSp4) { test += "4. Pomp typowych, pożarniczych; "; }
            if (meldunek.UzytSp5) { test += "5. Pomp do innych mediów; "; }
            if (meldunek.UzytSp6) { test += "6. Separatorów olejowych; "; }
            if (meldunek.UzytSp7) { test += "7. Skimerów; "; }
            if (meldunek.UzytSp8) { test += "8. Zapór, tam; "; }
            if (meldunek.UzytSp9) { test += "9. Ubrań gazoszczelnych; "; }
            if (meldunek.UzytSp10) { test += "10. Ubrań ochronnych, chemicznych; "; }
            if (meldunek.UzytSp11) { test += "11. Ubrań ochron. - żaroochronnych; "; }
            if (meldunek.UzytSp12) { test += "12. Urządzeń pomiarowych; "; }
            if (meldunek.UzytSp13) { test += "13. Aparatów ochr. dróg oddech.; "; }
            if (meldunek.UzytSp14) { test += "14. Narzędzi hydraulicznych; "; }
            if (meldunek.UzytSp15) { test += "15. Narzędzi pneumatycznych; "; }
            if (meldunek.UzytSp16) { test += "16. Ratowniczego ludzi; "; }
            if (meldunek.UzytSp17) { test += "17. Drabin przenośnych; "; }
            if (meldunek.UzytSp18) { test += "18. Drabin mech. i podnośników; "; }
            if (meldunek.UzytSp19) { test += "19. Mech. pił do cięcia drewna; "; }
            if (meldunek.UzytSp20) { test += "20. Mech. pił do cięcia betonu i stali; "; }
            if (meldunek.UzytSp21) { test += "21. Aparatów do cięcia płomieniem; "; }
            if (meldunek.UzytSp22) { test += "22. Agregatów prądotwórczych; "; }
            if (meldunek.UzytSp23) { test += "23. Oświetleniowego; "; }
            if (meldunek.UzytSp24) { test += "24. Do nurkowania; "; }
            if (meldunek.UzytSp25) { test += "25. Ratownictwa wysokościowego; "; }
            if (meldunek.UzytSp26) { test += "26. Zestawu opatrunkowego; "; }
            if (meldunek.UzytSp27) { test += "27. Przywr. drożność dróg oddech.; "; }
            // UzytSp28 and UzytSp32 are nullable. A null value counts as unset, and only an
            // explicit true adds the label.
            if (meldunek.UzytSp28 != null && meldunek.UzytSp28.Value)
            { test += "28. Wspomagającego masaż serca; "; }
            if (meldunek.UzytSp32 != null && meldunek.UzytSp32.Value)
            { test += "28. Noszy, sprzętu unieruchamiającego; "; }
            // These flags are tested after the nullable ones, so their labels appear after those
            // two in the output.
            if (meldunek.UzytSp29) { test += "29. Do tlenoterapii 100% tlenem; "; }
            if (meldunek.UzytSp30) { test += "30. Worka samorozprężalnego; "; }
            if (meldunek.UzytSp31) { test += "31. Respiratora; "; }


            return test.Trim();
        }

        /// <summary>
        /// Lists the set location flags MiejDz1–11 as numbered labels, in order. With no flags set
        /// the result is empty.
        /// </summary>
        private string GetMiejsceDzialan(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.MiejDz1) { test += "1. Wewnątrz obiektów na poziomie piwnic; "; }
            if (meldunek.MiejDz2) { test += "2. Wewnątrz obiektów na poziomie parteru; "; }
            if (meldunek.MiejDz3) { test += "3. Wewnątrz obiektów na piętrach 1-3; "; }
            if (meldunek.MiejDz4) { test += "4. Wewnątrz obiektów na piętrach 4-7; "; }
            if (meldunek.MiejDz5) { test += "5. Wewnątrz obiektów na piętrach powyżej 7; "; }
            if (meldunek.MiejDz6) { test += "6. Na dachach, poddaszach; "; }
            if (meldunek.MiejDz7) { test += "7. Wewnątrz szybów, kominów, wind; "; }
            if (meldunek.MiejDz8) { test += "8. Pod wodą; "; }
            if (meldunek.MiejDz9) { test += "9. Pod ziemią, wewn. studniń, tuneli, jaskiń; "; }
            if (meldunek.MiejDz10) { test += "10. W wykopach, na osuwiskach, zawałach; "; }
            if (meldunek.MiejDz11) { test += "11. Na wysokości; "; }
            return test.Trim();
        }

        /// <summary>
        /// Produces two fixed lines of extinguishing-stream counts and agent consumption, followed
        /// by an optional water-source line. The streams line includes the foam breakdown into
        /// heavy, medium and light.
        /// </summary>
        private string GetUzyteSrodki(Meldunek meldunek)
        {
            StringBuilder test = new StringBuilder();
            test.AppendFormat("Podano prądów: wody={0}; proszku={1}; piany={2}, w tym: ciężkiej={3}, średniej={4}, lekkiej={5};", meldunek.IlPWod, meldunek.IlPProsz, meldunek.IlPPian, meldunek.IlPPianc, meldunek.IlPPians, meldunek.IlPPianl);
            test.AppendLine();
            test.AppendFormat("Zużyto wody={0}m³; proszku={1}; środków pianotw.={2}; neutralizatorów={3}; sorbentów={4};", meldunek.ZuzWody, meldunek.ZuzProszku, meldunek.ZuzPiany, meldunek.ZuzNeut, meldunek.ZuzSorb);
            test.AppendLine();
            // The water sources are collected separately so that the whole "Korzystano z" line can
            // be omitted when no Hydrant flag is set. Each set source adds its label, its water
            // volume and "; ". For example, Hydrant1 with ZuzWodyHz 12 gives "hydrantów zewn. 12;
            // ".
            string korzystanoZwody = string.Empty;
            if (meldunek.Hydrant1) { korzystanoZwody += "hydrantów zewn. " + meldunek.ZuzWodyHz + "; "; }
            if (meldunek.Hydrant2) { korzystanoZwody += "zbiorników sztucz. " + meldunek.ZuzWodyZs + "; "; }
            if (meldunek.Hydrant3) { korzystanoZwody += "zbiorników natural. " + meldunek.ZuzWodyZn + "; "; }
            if (meldunek.Hydrant4) { korzystanoZwody += "rzek, cieków wodnych " + meldunek.ZuzWodyRzeki + "; "; }
            if (!string.IsNullOrEmpty(korzystanoZwody))
            {
                test.AppendLine("Korzystano z (zużyto m³ wody): " + korzystanoZwody);
            }
            return test.ToString();
        }

        /// <summary>
        /// Joins the Onz value of each OnzList entry, with each followed by "; ", including the
        /// last. A null or empty list returns an empty string.
        /// </summary>
        private string GetOnzList(Meldunek meldunek)
        {
            string onz = string.Empty;
            if (meldunek.OnzList != null)
            {

                for (int i = 0; i < meldunek.OnzList.Count;i++ )
                {
                    onz += meldunek.OnzList[i].Onz + "; ";
                }
            }

            return onz; 
        }

        /// <summary>
        /// Lists the set explosion-type flags. The result is not trimmed, so a non-empty value ends
        /// with "; ".
        /// </summary>
        private string GetWybuchy(Meldunek meldunek)
        {
            string test = string.Empty;
            if (meldunek.Wybuch1) { test += "Gazów par i cieczy; "; }
            if (meldunek.Wybuch2) { test += "Pyłów substancji chemicznych stałych; "; }
            if (meldunek.Wybuch3) { test += "Materiałów wybuchowych; "; }
            return test;
        }

        /// <summary>
        /// Writes the four assistance counts into one line through a single AppendFormat.
        /// </summary>
        private string GetUdzielanoPomocy(Meldunek meldunek)
        {
            StringBuilder test = new StringBuilder();
            test.AppendFormat("Medycznej na terenie akcji={0}; W tym przez ratowników PSP={1}; Przekazano służbie zdrowia={2}; Ewakuowano ze strefy zagrożenia={3};",meldunek.PomocAll,meldunek.PomocPsp,meldunek.PomocSzp,meldunek.PomocEwa);
            return test.ToString();
        }


        /// <summary>
        /// Formats the area and the cubic volume. The area is shown in hectares when Dzial1Category
        /// exists and its Code lies in 601–702 or 815–818. Otherwise it is shown in square metres,
        /// which is also the case when the category is null. For example, a WlkPow of 25000 with
        /// Code 650 becomes 25000/10000 = 2.5, printed as "2.5ha; " or with the current culture's
        /// decimal separator.
        /// </summary>
        private string GetWielkoscZdarz(Meldunek meldunek)
        {
            string test = string.Empty;
            test += "powierzchnia=";
            if (meldunek.Dzial1Category != null && ((meldunek.Dzial1Category.Code >= 601 && meldunek.Dzial1Category.Code <= 702) || (meldunek.Dzial1Category.Code >= 815 && meldunek.Dzial1Category.Code <= 818)))
            {
                // Dividing by 10000f converts square metres to hectares as a float. Rounding to 4
                // decimal places keeps resolution down to one square metre.
                test +=Math.Round( meldunek.WlkPow/10000f, 4) + "ha; ";
            }
            else
            {
                test += meldunek.WlkPow + "m²; ";
            }
            test += "kubatura=" + meldunek.WlkKub + "m³; ";
            return test;
        }

        /// <summary>
        /// Writes the object's length, width and height in a fixed order, each followed by "; ",
        /// without units.
        /// </summary>
        private string GetWielkoscObiektu(Meldunek meldunek)
        {
            string test = string.Empty;
            test += "długość=" + meldunek.WlkObDl + "; ";
            test += "szerokość=" + meldunek.WlkObSz + "; ";
            test += "wysokość=" + meldunek.WlkObWy + "; ";
            return test;
        }

        /// <summary>
        /// Formats total losses and the building share, both labelled as thousands of złoty. The
        /// second assignment appends to the first, so the order of the two parts is fixed.
        /// </summary>
        private string GetStraty(Meldunek meldunek)
        {
            string test = string.Empty;
            test = "ogółem=" + meldunek.Straty + "tys.zł. ";
            test += "w tym budynki=" + meldunek.StratyBud + "tys.zł. ";
            return test;
        }
    }
}
