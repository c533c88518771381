/*
 * Builds the Polish text printed in the EWID report fields for one incident record (Meldunek).
 * Most helpers test boolean flags on the record and join the matching labels with "; ". Others
 * format counts, sizes and losses into fixed patterns. GetVisibility reads the stored print-field
 * configuration and pads it to 40 characters. UpdateTable resizes an XRTable to a requested number
 * of rows, copying the geometry of its first row. The helpers share no state other than the
 * StateManager lookup, so they can be called in any order.
 */
using System;
using System.Text;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2012 : ReportTemplate
    {
        /// <summary>
        /// Returns a string of at least 40 characters. When fullReport is true the stored
        /// configuration is skipped, so the empty start value is padded to forty '1' characters.
        /// Otherwise PrintFieldsConfig is read from the EWID configuration state object. A freshly
        /// constructed default object is used when StateManager has none registered.
        /// </summary>
        private string GetVisibility(bool fullReport)
        {
            string visibility = string.Empty;

            if (!fullReport)
            {
                EWIDConfigurationCustomStateObject ewid = StateManager.GetCustomStateObject<EWIDConfigurationCustomStateObject>();
                if (ewid == null)
                    ewid = new EWIDConfigurationCustomStateObject();
                visibility = ewid.PrintFieldsConfig;
            }

            // The padding lets callers read any position from 0 to 39 without a length check. A
            // 35-character configuration gains five trailing '1' characters. A string longer than
            // 40 characters is returned unchanged.
            if (visibility.Length < 40)
                visibility = visibility.PadRight(40, '1');

            return visibility;
        }

        /// <summary>
        /// Treats row 0 as the template row, and that row is never removed. For a positive
        /// rowCount, all other rows are dropped and rowCount empty rows are appended, so the table
        /// ends with rowCount + 1 rows. For example, rowCount 3 gives the template plus three new
        /// rows. For zero or a negative count, the table is cut back to row 0 and that row's cell
        /// texts are blanked.
        /// </summary>
        private void UpdateTable(XRTable table, int rowCount)
        {
            if (rowCount > 0)
            {
                // Removing from the end keeps the remaining indices valid. The loop stops at t > 0
                // so the template row survives.
                for (int t = table.Rows.Count - 1; t > 0; t--)
                    table.Rows.RemoveAt(t);

                for (int r = 0; r < rowCount; r++)
                {
                    XRTableRow tr = new XRTableRow();
                    // Each new row takes the template row's height. The inner loop creates one
                    // cell per template cell with the same width, so the columns stay aligned with
                    // row 0. New cells carry no text.
                    tr.HeightF = table.Rows[0].HeightF;
                    for (int c = 0; c < table.Rows[0].Cells.Count; c++)
                    {
                        XRTableCell tc = new XRTableCell();
                        tc.WidthF = table.Rows[0].Cells[c].WidthF;
                        tr.Cells.Add(tc);
                    }
                    table.Rows.Add(tr);
                }
            }
            else
            {
                if (table.Rows != null && table.Rows[0] != null)
                {
                    for (int t = table.Rows.Count - 1; t > 0; t--)
                        table.Rows.RemoveAt(t);

                    // Only the texts are cleared here; the template row's cells and their widths
                    // stay in place.
                    for (int c = 0; c < table.Rows[0].Cells.Count; c++)
                    {
                        table.Rows[0].Cells[c].Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the incident-type label in three steps. First comes a base word from Rodzaj, then
        /// an optional " - size" suffix, then one "; subtype" entry for each set flag. For example,
        /// a fire with PozWlk Medium and only PozLas2 set yields "Pożar - średni; Pokrywy gleby".
        /// Any Rodzaj other than Fire, MZ or AF returns an empty string.
        /// </summary>
        private string GetRodzZdarz(Meldunek meldunek)
        {
            string str = string.Empty;
            if (meldunek.Rodzaj == MeldunekKind.Fire)
            {
                str = "Pożar";

                if (meldunek.PozWlk != null)
                {
                    // The nullable size value is cast to the enum. A value that matches no case
                    // appends nothing, and the base word stays on its own.
                    switch ((MeldunekFireSize)meldunek.PozWlk)
                    {
                        case MeldunekFireSize.Small: str += " - mały"; break;
                        case MeldunekFireSize.Medium: str += " - średni"; break;
                        case MeldunekFireSize.Big: str += " - duży"; break;
                        case MeldunekFireSize.VeryBig: str += " - bardzo duży"; break;
                    }
                }

                if (meldunek.PozLas1)
                    str += "; Podpowierzchniowy";
                if (meldunek.PozLas2)
                    str += "; Pokrywy gleby";
                if (meldunek.PozLas3)
                    str += "; Całkowity drzew";
                if (meldunek.PozLas4)
                    str += "; Pojedyncze drzewo";
            }
            else if (meldunek.Rodzaj == MeldunekKind.MZ)
            {
                str = "Miejscowe zagrożenie";

                if (meldunek.MzWlk != null)
                {
                    // This is the same pattern as the fire size. Null MzWlk or an unmatched value
                    // leaves only "Miejscowe zagrożenie" before the subtype flags.
                    switch ((MeldunekMZSize)meldunek.MzWlk)
                    {
                        case MeldunekMZSize.Small: str += " - małe"; break;
                        case MeldunekMZSize.Local: str += " - lokalne"; break;
                        case MeldunekMZSize.Medium: str += " - średnie"; break;
                        case MeldunekMZSize.Big: str += " - duże"; break;
                        case MeldunekMZSize.Disaster: str += " - gigantyczne lub klęska żywiołowa"; break;
                    }
                }

                // The fourteen MzRodz flags are tested independently, so any combination can
                // appear. Entries follow flag order, not selection order.
                if (meldunek.MzRodz1)
                    str += "; Silne wiatry";
                if (meldunek.MzRodz2)
                    str += "; Przybory wód";
                if (meldunek.MzRodz3)
                    str += "; Opady śniegu";
                if (meldunek.MzRodz4)
                    str += "; Opady deszczu";
                if (meldunek.MzRodz5)
                    str += "; Chemiczne";
                if (meldunek.MzRodz6)
                    str += "; Ekologiczne";
                if (meldunek.MzRodz7)
                    str += "; Radiologiczne";
                if (meldunek.MzRodz8)
                    str += "; Budowlane";
                if (meldunek.MzRodz9)
                    str += "; Infrastruktury komunalnej";
                if (meldunek.MzRodz10)
                    str += "; W transporcie drogowym";
                if (meldunek.MzRodz11)
                    str += "; W transporcie kolejowym";
                if (meldunek.MzRodz12)
                    str += "; W transporcie lotniczym";
                if (meldunek.MzRodz13)
                    str += "; Na obszarach wodnych";
                if (meldunek.MzRodz14)
                    str += "; Medyczne";
            }
            else if (meldunek.Rodzaj == MeldunekKind.AF)
            {
                str = "Alarm fałszywy";
                // The AF branch has a kind suffix but no further subtype flags.
                if (meldunek.Af != null)
                {
                    switch ((MeldunekAFKind)meldunek.Af)
                    {
                        case MeldunekAFKind.Malicious: str += " - złośliwe"; break;
                        case MeldunekAFKind.GoodFaith: str += " - w dobrej wierze"; break;
                        case MeldunekAFKind.AutomaticDetection: str += " - z instalacji wykrywania"; break;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Appends the province and county in parentheses after Gmina, but only when at least one
        /// of them is present. For example, Gmina "X", Wojewodztwo "MAZOWIECKIE" and Powiat "Y"
        /// give "X (woj. mazowieckie / pow. Y)". The province is lower-cased and the county is left
        /// as stored.
        /// </summary>
        private string GetGmina(Meldunek meldunek)
        {
            string str = meldunek.Gmina;
            if (!string.IsNullOrEmpty(meldunek.Wojewodztwo) || !string.IsNullOrEmpty(meldunek.Powiat))
            {
                str += " (";
                if (!string.IsNullOrEmpty(meldunek.Wojewodztwo))
                    str += "woj. " + meldunek.Wojewodztwo.ToLower();
                // The " / " separator is written only when both parts are present. With a single
                // part the result reads, for example, "X (pow. Y)".
                if (!string.IsNullOrEmpty(meldunek.Wojewodztwo) && !string.IsNullOrEmpty(meldunek.Powiat))
                    str += " / ";
                if (!string.IsNullOrEmpty(meldunek.Powiat))
                    str += "pow. " + meldunek.Powiat;
                str += ")";
            }
            return str;
        }

        /// <summary>
        /// Produces "Miejscowosc, Ulica DomLokal". With a town but no street, the trailing ", "
        /// remains. The house number is printed only when a street is present. The method returns
        /// an empty string when both the town and the street are empty.
        /// </summary>
        private string GetAdres(Meldunek meldunek)
        {
            string adres = string.Empty;

            if (!string.IsNullOrEmpty(meldunek.Miejscowosc))
                adres += meldunek.Miejscowosc + ", ";
            if (!string.IsNullOrEmpty(meldunek.Ulica))
                adres += meldunek.Ulica + " " + meldunek.DomLokal;

            return adres;
        }

        /// <summary>
        /// Each label ends with "; ". The final Trim removes only the trailing space, so a single
        /// selection gives "Samoloty;". No flags give an empty string.
        /// </summary>
        private string GetRodzZauw(Meldunek meldunek)
        {
            string str = string.Empty;

            if (meldunek.RodzZauw1)
                str += "Instalację wykrywania; ";
            if (meldunek.RodzZauw2)
                str += "Pracowników lub mieszkańców; ";
            if (meldunek.RodzZauw3)
                str += "Samoloty; ";
            if (meldunek.RodzZauw4)
                str += "Nadzór w obiekcie; ";
            if (meldunek.RodzZauw5)
                str += "Osoby postronne; ";

            return str.Trim();
        }

        /// <summary>
        /// This result is not trimmed, so unlike GetRodzZauw it keeps the trailing "; ".
        /// </summary>
        private string GetRodzajZgloszenia(Meldunek meldunek)
        {
            string str = string.Empty;

            if (meldunek.RodzZgl1)
                str += "Telefonicznie; ";
            if (meldunek.RodzZgl2)
                str += "Przez radio; ";
            if (meldunek.RodzZgl3)
                str += "Monitoring; ";
            if (meldunek.RodzZgl4)
                str += "W inny sposób; ";

            return str;
        }

        /// <summary>
        /// Always emits the full multi-line equipment block, with every count printed even when it
        /// is zero. AppendLine adds the platform line break after each line, so the result ends
        /// with a line break. The headers "Jednostek Ochrony Przeciwpożarowej" and "Innych
        /// jednostek" are separate lines above their indented count lines.
        /// </summary>
        private string GetIloscSprzetu(Meldunek meldunek)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("Jednostek Ochrony Przeciwpożarowej");

            // AppendFormat adds no line break, so each formatted line is followed by an explicit
            // AppendLine().
            str.AppendFormat(" - Pojazdy gaśnicze: lekkie={0}; średnie={1}; ciężkie={2}; proszkowe={3}; inne={4}", meldunek.SgL, meldunek.SgS, meldunek.SgC, meldunek.SgP, meldunek.SgIn);
            str.AppendLine();
            str.AppendFormat(" - Pojazdy specjalne: SD={0}; SH={1}; SW={2}; SRT={3}; SPGaz={4}; SRW={5}; SRChem={6}; SOn={7}; SDł={8}; SOp={9}; SRMed={10}; Inne={11}", meldunek.SsSd, meldunek.SsSh, meldunek.SsSw, meldunek.SsSrt, meldunek.SsSpgaz, meldunek.SsSrw, meldunek.SsSrchem, meldunek.SsOn, meldunek.SsSdl, meldunek.SsSop, meldunek.SsSrmed, meldunek.SsIn);
            str.AppendLine();
            str.AppendFormat(" Sprzęt pływający={0}; Samoloty, śmigłowce={1}; Ilość zrzutów={2}", meldunek.SsPlyw, meldunek.SsLot, meldunek.SsZrzut);
            str.AppendLine();

            str.AppendLine("Innych jednostek");
            str.AppendFormat(" - Motocykle={0}; Cysterny wodne={1}; Cysterny paliwowe={2}; Autobusy={3}; Karetki pog={4}; Radiowozy={5}; Samoch. ciężarowe={6}; Samoch. osobowe={7}; Koparki, spychacze={8}; Dźwigi, podnośniki={9}; Sprzęt pływający={10}; Inny sprzęt spec.={11}", meldunek.LMotory, meldunek.LCysW, meldunek.LCysP, meldunek.LAutob, meldunek.LKaretki, meldunek.LRadiowozy, meldunek.LSCiez, meldunek.LSOsob, meldunek.LSpKop, meldunek.LDzwig, meldunek.LPlyw, meldunek.LInne);
            str.AppendLine();

            // Il1, Il2 and Il3 are placed after the vehicle lists, each on its own line.
            str.AppendFormat("Jednostki PSP spoza terenu powiatu={0}", meldunek.Il1);
            str.AppendLine();

            str.AppendFormat("Jednostki OSP spoza terenu gminy={0}, w tym spoza terenu powiatu={1}", meldunek.Il2, meldunek.Il3);
            str.AppendLine();

            return str.ToString();
        }

        /// <summary>
        /// Joins the selected action labels. The numbers are fixed by position: RodzDzLo1 to
        /// RodzDzLo32 map to items 1 to 32, and RodzDzHi1 to RodzDzHi12 map to items 33 to 44. When
        /// only flags Lo2 and Hi3 are set, the result is "2. Podawanie środków gaśniczych w
        /// obronie; 35. Wykonywanie zewnętrznego masażu serca;". Gaps in the numbering are
        /// therefore expected.
        /// </summary>
        private string GetRodzDzialan(Meldunek meldunek)
        {
            string str = string.Empty;

            if (meldunek.RodzDzLo1)
                str += "1. Podawanie środków gaśniczych w natarciu; ";
            if (meldunek.RodzDzLo2)
                str += "2. Podawanie środków gaśniczych w obronie; ";
            if (meldunek.RodzDzLo3)
                str += "3. Schładzanie obiektów urządzeń; ";
            if (meldunek.RodzDzLo4)
                str += "4. Wykonanie dostępu do osób zagrożonych lub poszkodowanych; ";
            if (meldunek.RodzDzLo5)
                str += "5. Wykonanie dostępu do zwierząt; ";
            if (meldunek.RodzDzLo6)
                str += "6. Ewakuacja ludzi; ";
            if (meldunek.RodzDzLo7)
                str += "7. Ewakuacja zwierząt; ";
            if (meldunek.RodzDzLo8)
                str += "8. Ewakuacja mienia; ";
            if (meldunek.RodzDzLo9)
                str += "9. Transport poszkodowanych w strefie zagrożenia; ";
            if (meldunek.RodzDzLo10)
                str += "10. Zabezpieczanie miejsca zdarzenia; ";
            if (meldunek.RodzDzLo11)
                str += "11. Zabezpieczanie imprez masowych; ";
            if (meldunek.RodzDzLo12)
                str += "12. Rozcinanie, rozginanie konstrukcji, urządzeń, maszyn; ";
            if (meldunek.RodzDzLo13)
                str += "13. Prace rozbiórkowe konstrukcji budowlanych; ";
            if (meldunek.RodzDzLo14)
                str += "14. Podnoszenie elementów konstrukcji, urządzeń, maszyn; ";
            if (meldunek.RodzDzLo15)
                str += "15. Przemieszczanie elementów konstrukcji, urządzeń, maszyn; ";
            if (meldunek.RodzDzLo16)
                str += "16. Odgruzowywanie, odkopywanie; ";
            if (meldunek.RodzDzLo17)
                str += "17. Wykonywanie wykopów, podkopów, przebić; ";
            if (meldunek.RodzDzLo18)
                str += "18. Otwieranie pomieszczeń; ";
            if (meldunek.RodzDzLo19)
                str += "19. Oddymianie, przewietrzanie; ";
            if (meldunek.RodzDzLo20)
                str += "20. Ustalanie, rozpoznawanie substancji chemicznych i innych; ";
            if (meldunek.RodzDzLo21)
                str += "21. Określenie stref zagrożenia; ";
            if (meldunek.RodzDzLo22)
                str += "22. Neutralizacja, sorpcja substancji chemicznych i innych; ";
            if (meldunek.RodzDzLo23)
                str += "23. Uszczelnianie zbiorników, cystern, rurociągów; ";
            if (meldunek.RodzDzLo24)
                str += "24. Zbieranie, usuwanie, zmywanie sub. chem. i innych; ";
            if (meldunek.RodzDzLo25)
                str += "25. Ograniczanie rozlewów, wycieków; ";
            if (meldunek.RodzDzLo26)
                str += "26. Pompowanie sub. ropopochodnych, chem. i innych; ";
            if (meldunek.RodzDzLo27)
                str += "27. Wypompowywanie wody i innych płynów z obiektów; ";
            if (meldunek.RodzDzLo28)
                str += "28. Wykonywanie pasów ochronnych, przecinek; ";
            if (meldunek.RodzDzLo29)
                str += "29. Wycinanie, usuwanie drzew, innych obiektów przyrody; ";
            if (meldunek.RodzDzLo30)
                str += "30. Przetłaczanie wody na duże odległości przy pożarach; ";
            if (meldunek.RodzDzLo31)
                str += "31. Dowożenie, dostarczanie wody przy pożarach; ";
            if (meldunek.RodzDzLo32)
                str += "32. Dostar. wody dla ludności lub dla podtrzym. procesów techn.; ";
            
            // *** Medyczne i pozostałe
            if (meldunek.RodzDzHi1)
                str += "33. Dostarczanie pomocy materialnej dla ludności (żywności, leków, odzieży); ";
            if (meldunek.RodzDzHi2)
                str += "34. Przywracanie lub utrzymywanie drożności dróg oddechowych; ";
            if (meldunek.RodzDzHi3)
                str += "35. Wykonywanie zewnętrznego masażu serca; ";
            if (meldunek.RodzDzHi4)
                str += "36. Tamowanie krwotoków zewnętrznych i opatrywanie ran; ";
            if (meldunek.RodzDzHi5)
                str += "37. Tlenoterapia 100% tlenem lub sztuczne oddychanie; ";
            if (meldunek.RodzDzHi6)
                str += "38. Unieruchomienie złamań i podejrzeń złamań oraz zwich.; ";
            if (meldunek.RodzDzHi7)
                str += "39. Schładzanie oparzeń; ";
            if (meldunek.RodzDzHi8)
                str += "40. Zabezpieczenie przed utratą ciepła; ";
            if (meldunek.RodzDzHi9)
                str += "41. Prowadzenie wstępnego postępowania przeciwwstrząsowego; ";
            if (meldunek.RodzDzHi10)
                str += "42. Wsparcie psychiczne osób poszkodowanych lub zagrożonych; ";
            if (meldunek.RodzDzHi11)
                str += "43. Przemieszczenie agresywnie lub nietypowo zachowujących się owadów lub zwierząt; ";
            // *** Poszukiwania i ratownictwo
            if (meldunek.RodzDzHi12)
                str += "44. Poszukiwanie osób zaginionych; ";

            // Trim drops only the last space and keeps the final ";".
            return str.Trim();
        }
        /// <summary>
        /// Joins the used-equipment labels numbered 1 to 31 in flag order, then trims the trailing
        /// space.
        /// </summary>
        private string GetSprzet(Meldunek meldunek)
        {
            string str = string.Empty;

            if (meldunek.UzytSp1)
                str += "1. Podręcznego sprzętu gaśniczego; ";
            if (meldunek.UzytSp2)
                str += "2. Podręcznego sprzętu burzącego; ";
            if (meldunek.UzytSp3)
                str += "3. Pomp szlamowych; ";
            if (meldunek.UzytSp4)
                str += "4. Pomp typowych, pożarniczych; ";
            if (meldunek.UzytSp5)
                str += "5. Pomp do innych mediów; ";
            if (meldunek.UzytSp6)
                str += "6. Separatorów olejowych; ";
            if (meldunek.UzytSp7)
                str += "7. Skimerów; ";
            if (meldunek.UzytSp8)
                str += "8. Zapór, tam; ";
            if (meldunek.UzytSp9)
                str += "9. Ubrań gazoszczelnych; ";
            if (meldunek.UzytSp10)
                str += "10. Ubrań ochronnych - chemicznych; ";
            if (meldunek.UzytSp11)
                str += "11. Ubrań ochronnych - żaroodpornych; ";
            if (meldunek.UzytSp12)
                str += "12. Urządzeń pomiarowych; ";
            if (meldunek.UzytSp13)
                str += "13. Aparatów ochr. dróg oddech.; ";
            if (meldunek.UzytSp14)
                str += "14. Narzędzi hydraulicznych; ";
            if (meldunek.UzytSp15)
                str += "15. Narzędzi pneumatycznych; ";
            if (meldunek.UzytSp16)
                str += "16. Ratowniczego ludzi; ";
            if (meldunek.UzytSp17)
                str += "17. Drabin przenośnych; ";
            if (meldunek.UzytSp18)
                str += "18. Drabin mech. i podnośników; ";
            if (meldunek.UzytSp19)
                str += "19. Mech. pił do cięcia drewna; ";
            if (meldunek.UzytSp20)
                str += "20. Mech. pił do cięcia betonu i stali; ";
            if (meldunek.UzytSp21)
                str += "21. Aparatów do cięcia płomieniem; ";
            if (meldunek.UzytSp22)
                str += "22. Agregatów prądotwórczych; ";
            if (meldunek.UzytSp23)
                str += "23. Oświetleniowego; ";
            if (meldunek.UzytSp24)
                str += "24. Do nurkowania; ";
            if (meldunek.UzytSp25)
                str += "25. Ratownictwa wysokościowego; ";
            if (meldunek.UzytSp26)
                str += "26. Zestawu opatrunkowego; ";
            if (meldunek.UzytSp27)
                str += "27. Przywr. drożność dróg oddech.; ";
            // Item 28 is read from the nullable UzytSp32 flag, not from a plain bool. Only an
            // explicit true adds the label; null and false both skip it.
            if (meldunek.UzytSp32.HasValue && meldunek.UzytSp32.Value == true)
                str += "28. Noszy, sprzętu unieruchamiającego; ";
            if (meldunek.UzytSp29)
                str += "29. Do tlenoterapii 100% tlenem; ";
            if (meldunek.UzytSp30)
                str += "30. Worka samorozprężalnego; ";
            if (meldunek.UzytSp31)
                str += "31. Respiratora; ";

            return str.Trim();
        }
        /// <summary>
        /// Joins the selected places of action, numbered 1 to 11 in flag order. The last label
        /// keeps its ";" after the trim.
        /// </summary>
        private string GetMiejsceDzialan(Meldunek meldunek)
        {
            string str = string.Empty;

            if (meldunek.MiejDz1)
                str += "1. Wewnątrz obiektów w piwnicach; ";
            if (meldunek.MiejDz2)
                str += "2. Wewnątrz obiektów na parterze; ";
            if (meldunek.MiejDz3)
                str += "3. Wewnątrz obiektów na piętrach 1-3; ";
            if (meldunek.MiejDz4)
                str += "4. Wewnątrz obiektów na piętrach 4-7; ";
            if (meldunek.MiejDz5)
                str += "5. Wewnątrz obiektów na piętrach powyżej 7; ";
            if (meldunek.MiejDz6)
                str += "6. Na dachach, poddaszach; ";
            if (meldunek.MiejDz7)
                str += "7. Wewnątrz szybów, kominów, wind; ";
            if (meldunek.MiejDz8)
                str += "8. Pod wodą / pod lodem; ";
            if (meldunek.MiejDz9)
                str += "9. Pod ziemią, wewn. studniń, tuneli, jaskiń; ";
            if (meldunek.MiejDz10)
                str += "10. W wykopach, na osuwiskach, zawałach; ";
            if (meldunek.MiejDz11)
                str += "11. Na wysokości; ";

            return str.Trim();
        }

        /// <summary>
        /// Always emits two fixed lines for the number of streams and the amounts used. A third
        /// line follows only when at least one Hydrant flag is set. For example, with only Hydrant1
        /// set and ZuzWodyHz 5, the third line is "Korzystano z (zużyto m³ wody): hydrantów zewn.
        /// 5; ". Every line ends with a line break.
        /// </summary>
        private string GetUzyteSrodki(Meldunek meldunek)
        {
            StringBuilder str = new StringBuilder();

            str.AppendFormat("Podano prądów: wody={0}; proszku={1}; piany={2}, w tym: ciężkiej={3}, średniej={4}, lekkiej={5};", meldunek.IlPWod, meldunek.IlPProsz, meldunek.IlPPian, meldunek.IlPPianc, meldunek.IlPPians, meldunek.IlPPianl);
            str.AppendLine();
            
            str.AppendFormat("Zużyto wody={0}m³; proszku={1}; środków pianotw.={2}; neutralizatorów={3}; sorbentów={4};", meldunek.ZuzWody, meldunek.ZuzProszku, meldunek.ZuzPiany, meldunek.ZuzNeut, meldunek.ZuzSorb);
            str.AppendLine();

            string wodaZ = string.Empty;
            // Each water source adds its volume only when its flag is set. A volume stored for a
            // source whose flag is false is not printed.
            if (meldunek.Hydrant1)
                wodaZ += "hydrantów zewn. " + meldunek.ZuzWodyHz + "; ";
            if (meldunek.Hydrant2)
                wodaZ += "zbiorników sztucz. " + meldunek.ZuzWodyZs + "; ";
            if (meldunek.Hydrant3)
                wodaZ += "zbiorników natural. " + meldunek.ZuzWodyZn + "; ";
            if (meldunek.Hydrant4)
                wodaZ += "rzek i cieków wodnych " + meldunek.ZuzWodyRzeki + "; ";

            if (!string.IsNullOrEmpty(wodaZ))
                str.AppendLine("Korzystano z (zużyto m³ wody): " + wodaZ);
            return str.ToString();
        }

        /// <summary>
        /// Concatenates the Onz value of each list entry, each followed by "; ". A null or empty
        /// list gives an empty string.
        /// </summary>
        private string GetOnzList(Meldunek meldunek)
        {
            string str = string.Empty;
            if (meldunek.OnzList != null)
            {
                for (int i = 0; i < meldunek.OnzList.Count; i++)
                    str += meldunek.OnzList[i].Onz + "; ";
            }
            return str;
        }

        /// <summary>
        /// Joins the selected explosion kinds. The trailing "; " is kept because the result is not
        /// trimmed.
        /// </summary>
        private string GetWybuchy(Meldunek meldunek)
        {
            string str = string.Empty;

            if (meldunek.Wybuch1)
                str += "Gazów par i cieczy; ";
            if (meldunek.Wybuch2)
                str += "Pyłów substancji chemicznych stałych; ";
            if (meldunek.Wybuch3)
                str += "Materiałów wybuchowych; ";

            return str;
        }

        /// <summary>
        /// Produces a single line with the four assistance counts and no trailing line break.
        /// </summary>
        private string GetUdzielanoPomocy(Meldunek meldunek)
        {
            StringBuilder str = new StringBuilder();

            str.AppendFormat("Na terenie akcji={0}; W tym przez strażaków={1}; Przekazano jednostkom ochrony zdrowia={2}; Ewakuowano ze strefy zagrożenia={3};", meldunek.PomocAll, meldunek.PomocPsp, meldunek.PomocSzp, meldunek.PomocEwa);

            return str.ToString();
        }

        /// <summary>
        /// Chooses the unit for the area from the category code. Codes 601 to 702 and 815 to 818
        /// print hectares; any other code, or a null category, prints the raw value in m². For
        /// example, WlkPow 25000 with code 650 gives 25000 / 10000 = 2.5, so the output is
        /// "powierzchnia=2.5ha; ". The decimal separator follows the culture used by string
        /// concatenation.
        /// </summary>
        private string GetWielkoscZdarz(Meldunek meldunek)
        {
            string str = string.Empty;

            str += "powierzchnia=";
            if (meldunek.Dzial1Category != null && (
                (meldunek.Dzial1Category.Code >= 601 && meldunek.Dzial1Category.Code <= 702) ||
                (meldunek.Dzial1Category.Code >= 815 && meldunek.Dzial1Category.Code <= 818)))
                str += Math.Round(meldunek.WlkPow / 10000f, 4) + "ha; ";
            else
                str += meldunek.WlkPow + "m²; ";
            // Volume is always printed in m³, whatever the category.
            str += "kubatura=" + meldunek.WlkKub + "m³; ";

            return str;
        }

        /// <summary>
        /// Always prints all three dimensions without units, even when they are zero.
        /// </summary>
        private string GetWielkoscObiektu(Meldunek meldunek)
        {
            string str = string.Empty;

            str += "długość=" + meldunek.WlkObDl + "; ";
            str += "szerokość=" + meldunek.WlkObSz + "; ";
            str += "wysokość=" + meldunek.WlkObWy + "; ";

            return str;
        }

        /// <summary>
        /// Prints total losses and building losses, both in thousands of złoty, each followed by ".
        /// ".
        /// </summary>
        private string GetStraty(Meldunek meldunek)
        {
            string str = string.Empty;

            str = "ogółem=" + meldunek.Straty + "tys.zł. ";
            str += "w tym budynki=" + meldunek.StratyBud + "tys.zł. ";

            return str;
        }

        /// <summary>
        /// Lists up to five installation groups, and each group appears only when at least one of
        /// its three flags is set. Within a group the labels are, in order, present, working and
        /// triggered. Every group after the first starts with "\n". When the first group is absent,
        /// the result therefore begins with a line break. This method uses "\n" rather than the
        /// StringBuilder line breaks used by the other helpers.
        /// </summary>
        private string GetDaneObiektu(Meldunek meldunek)
        {
            string str = string.Empty;
            if (meldunek.Inst1 || meldunek.Inst2 || meldunek.Inst3)
            {
                str = "Instalacja wykrywania zagrożeń (pożarów): ";
                if (meldunek.Inst1)
                    str += "istniejąca; ";
                if (meldunek.Inst2)
                    str += "sprawna; ";
                if (meldunek.Inst3)
                    str += "zadziałała korzystano; ";
            }
            // The three flags in each group are independent. "sprawna;" can appear without
            // "istniejąca;", because nothing cross-checks them.
            if (meldunek.Inst4 || meldunek.Inst5 || meldunek.Inst6)
            {
                str += "\nSystemy automatycznej transmisji alarmu: ";
                if (meldunek.Inst4)
                    str += "istniejąca; ";
                if (meldunek.Inst5)
                    str += "sprawna; ";
                if (meldunek.Inst6)
                    str += "zadziałała korzystano; ";
            }
            if (meldunek.Inst7 || meldunek.Inst8 || meldunek.Inst9)
            {
                str += "\nStała/półstała instalacja gaśnicza: ";
                if (meldunek.Inst7)
                    str += "istniejąca; ";
                if (meldunek.Inst8)
                    str += "sprawna; ";
                if (meldunek.Inst9)
                    str += "zadziałała korzystano; ";
            }
            if (meldunek.Inst10 || meldunek.Inst11 || meldunek.Inst12)
            {
                str += "\nUrządzenia oddymiające: ";
                if (meldunek.Inst10)
                    str += "istniejąca; ";
                if (meldunek.Inst11)
                    str += "sprawna; ";
                if (meldunek.Inst12)
                    str += "zadziałała korzystano; ";
            }
            if (meldunek.Inst13 || meldunek.Inst14 || meldunek.Inst15)
            {
                str += "\nHydranty wewnętrzne, zawory hydrantowe: ";
                if (meldunek.Inst13)
                    str += "istniejąca; ";
                if (meldunek.Inst14)
                    str += "sprawna; ";
                if (meldunek.Inst15)
                    str += "zadziałała korzystano; ";
            }
            // Zabytek is nullable, and only an explicit true appends the heritage-building note.
            if (meldunek.Zabytek != null && (bool)meldunek.Zabytek)
                str += "\nObiekt jest zabytkiem";

            return str;
        }
    }
}
