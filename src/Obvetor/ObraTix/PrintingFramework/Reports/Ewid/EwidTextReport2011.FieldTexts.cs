/*
 * Builds the display strings for the fields of an EWID text report from a Meldunek entity, and
 * prepares the report's XRTable rows. Most helpers read only the Meldunek passed in. They turn its
 * boolean flags into fixed Polish labels joined by "; " and format its numeric counts into
 * labelled lines. They share no state and can be called in any order. GetVisibility reads the
 * print-field configuration from the GUI state manager, and UpdateTable resizes a table in place,
 * using its first row as the template for row height and cell widths.
 */
using System;
using System.Text;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using DevExpress.Data.Filtering;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
  public partial class EwidTextReport2011 : ReportTemplate
  {
    #region private methods
    /// <summary>
    /// Pobieranie stringa określającego, które pola raportu drukować.
    /// </summary>
    private string GetVisibility(bool fullReport)
    {
      // Starts empty, so a full report gets only the padding below, which gives 40 '1' characters.
      string visibility = string.Empty;
      
      //jeżeli nie wydruk pełny, tylko część
      //pobierz stan konfiguracji
      if (!fullReport)
      {
        // Partial printing takes the per-field selection from the shared custom state object. When
        // none is registered, a newly constructed default object is used instead.
        EWIDConfigurationCustomStateObject so = GUIFramework.StateManager.GetCustomStateObject<EWIDConfigurationCustomStateObject>();
        if (so == null) so = new EWIDConfigurationCustomStateObject();
        // The stored value is taken as it is; only its length is changed below.
        visibility = so.PrintFieldsConfig;
      }

      // Makes sure there are at least 40 positions, filling any missing trailing positions with
      // '1'. For example, a stored "0110" becomes "0110" followed by 36 '1's. Longer strings are
      // returned unchanged.
      if (visibility.Length < 40) visibility = visibility.PadRight(40, '1');
      
      return visibility;
    }

    /// <summary>
    /// Resizes the table in place so that it holds row 0 plus rowCount new rows. Row 0 is never
    /// removed and serves as the template for row height and per-column cell widths. With rowCount
    /// 3 on a table of 5 rows, rows 1–4 are removed and 3 empty rows are appended, giving 4 rows. A
    /// rowCount of zero or less instead leaves only row 0, with its cell texts cleared.
    /// </summary>
    private void UpdateTable(DevExpress.XtraReports.UI.XRTable table, int rowCount)
    {
      // Both branches remove rows from the last index down to 1. Each RemoveAt therefore leaves
      // the indices still to be visited unchanged, and row 0 survives.
      if (rowCount > 0)
      {
        //usuń wszystkie rzędy
        for (int i = table.Rows.Count - 1; i > 0; i--) table.Rows.RemoveAt(i);

        //dodaj na nowo
        for (int r = 0; r < rowCount; r++)
        {
          //nowy rząd
          var row = new DevExpress.XtraReports.UI.XRTableRow();
          // Each new row copies the template's height, cell count and cell widths, so its columns
          // line up with row 0. The new cells carry no text.
          row.HeightF = table.Rows[0].HeightF;

          //obsługa kolumn
          for (int c = 0; c < table.Rows[0].Cells.Count; c++)
          {
            //tworzenie komórki
            var cell = new DevExpress.XtraReports.UI.XRTableCell();
            cell.WidthF = table.Rows[0].Cells[c].WidthF;

            //dodawanie komórki do rzędu
            row.Cells.Add(cell);
          }
          table.Rows.Add(row);
        }
      }
      else
      {
        //usuń wszystkie rzędy
        if (table.Rows != null && table.Rows[0] != null)
        {
          for (int i = table.Rows.Count - 1; i > 0; i--) table.Rows.RemoveAt(i);
          // Row 0 is kept, but every one of its cell texts is blanked, so no text from an earlier
          // fill remains.
          for (int i = 0; i < table.Rows[0].Cells.Count; i++) table.Rows[0].Cells[i].Text = string.Empty;
        }
      }
    }

    /// <summary>
    /// Composes the event type from three parts: a kind label, then a size suffix after " - ", then
    /// each set detail flag after "; ". For Fire with Medium size and PozLas2 set, the result is
    /// "Pożar - średni; Pokrywy gleby". A kind or size outside the listed cases adds nothing, so an
    /// unmatched kind returns an empty string.
    /// </summary>
    private string GetRodzZdarz(Meldunek meldunek)
    {
      string tmp = string.Empty;

      switch (meldunek.Rodzaj)
      {
        case MeldunekKind.Fire:
          tmp = "Pożar";
          switch (meldunek.PozWlk)
          {
            case MeldunekFireSize.Small: tmp += " - mały"; break;
            case MeldunekFireSize.Medium: tmp += " - średni"; break;
            case MeldunekFireSize.Big: tmp += " - duży"; break;
            case MeldunekFireSize.VeryBig: tmp += " - bardzo duży"; break;
          }
          if (meldunek.PozLas1) tmp += "; Podpowierzchniowy";
          if (meldunek.PozLas2) tmp += "; Pokrywy gleby";
          if (meldunek.PozLas3) tmp += "; Całkowity drzew";
          if (meldunek.PozLas4) tmp += "; Pojedyncze drzewo";
          break;
        case MeldunekKind.MZ:
          tmp = "Miejscowe zagrożenie";
          switch (meldunek.MzWlk)
          {
            case MeldunekMZSize.Small: tmp += " - małe"; break;
            case MeldunekMZSize.Local: tmp += " - lokalne"; break;
            case MeldunekMZSize.Medium: tmp += " - średnie"; break;
            case MeldunekMZSize.Big: tmp += " - duże"; break;
            case MeldunekMZSize.Disaster: tmp += " - gigantyczne lub klęska żywiołowa"; break;
          }
          if (meldunek.MzRodz1) tmp += "; Silne wiatry";
          if (meldunek.MzRodz2) tmp += "; Przybory wód";
          if (meldunek.MzRodz3) tmp += "; Opady śniegu";
          if (meldunek.MzRodz4) tmp += "; Opady deszczu";
          if (meldunek.MzRodz5) tmp += "; Chemiczne";
          if (meldunek.MzRodz6) tmp += "; Ekologiczne";
          if (meldunek.MzRodz7) tmp += "; Radiologiczne";
          if (meldunek.MzRodz8) tmp += "; Budowlane";
          if (meldunek.MzRodz9) tmp += "; Infrastruktury komunalnej";
          if (meldunek.MzRodz10) tmp += "; W transporcie drogowym";
          if (meldunek.MzRodz11) tmp += "; W transporcie kolejowym";
          if (meldunek.MzRodz12) tmp += "; W transporcie lotniczym";
          if (meldunek.MzRodz13) tmp += "; Na obszarach wodnych";
          if (meldunek.MzRodz14) tmp += "; Medyczne";
          break;
        // The false-alarm branch adds only a subtype suffix and no further flags.
        case MeldunekKind.AF:
          tmp = "Alarm fałszywy";
          switch (meldunek.Af)
          {
            case MeldunekAFKind.Malicious: tmp += " - złośliwe"; break;
            case MeldunekAFKind.GoodFaith: tmp += " - w dobrej wierze"; break;
            case MeldunekAFKind.AutomaticDetection: tmp += " - z instalacji wykrywania"; break;
          }
          break;
      }

      return tmp;
    }

    /// <summary>
    /// Appends the province and district in parentheses after the commune, but only when at least
    /// one of them is non-empty. The province is lower-cased and the district is not. For example,
    /// commune "A", province "B" and district "C" give "A (woj. b / pow. C)"; with only the
    /// district set, the result is "A (pow. C)".
    /// </summary>
    private string GetGmina(Meldunek meldunek)
    {
      string tmp = meldunek.Gmina;
      if (!String.IsNullOrEmpty(meldunek.Wojewodztwo) || !String.IsNullOrEmpty(meldunek.Powiat))
      {
        tmp += " (";
        if (!String.IsNullOrEmpty(meldunek.Wojewodztwo)) tmp += "woj. " + meldunek.Wojewodztwo.ToLower();
        // The separator is written only when both parts exist, so a single part never gets a
        // dangling " / ".
        if (!String.IsNullOrEmpty(meldunek.Wojewodztwo) && !String.IsNullOrEmpty(meldunek.Powiat)) tmp += " / ";
        if (!String.IsNullOrEmpty(meldunek.Powiat)) tmp += "pow. " + meldunek.Powiat;
        tmp += ")";
      }
      return tmp;
    }

    /// <summary>
    /// Joins the town and the street with ", ", and follows the street with DomLokal after a space.
    /// If only the town is set, the result ends with ", ". If only the street is set, there is no
    /// town prefix.
    /// </summary>
    private string GetAdres(Meldunek meldunek)
    {
      string tmp = String.Empty;
      if (!String.IsNullOrEmpty(meldunek.Miejscowosc)) tmp += meldunek.Miejscowosc + ", ";
      if (!String.IsNullOrEmpty(meldunek.Ulica)) tmp += meldunek.Ulica + " " + meldunek.DomLokal;
      return tmp;
    }

    private string GetRodzZauw(Meldunek meldunek)
    {
      string tmp = String.Empty;
      if (meldunek.RodzZauw1) tmp += "Instalację wykrywania; ";
      if (meldunek.RodzZauw2) tmp += "Pracowników lub mieszkańców; ";
      if (meldunek.RodzZauw3) tmp += "Samoloty; ";
      if (meldunek.RodzZauw4) tmp += "Nadzór w obiekcie; ";
      if (meldunek.RodzZauw5) tmp += "Osoby postronne; ";

      // Trim strips only the final space, so a non-empty result still ends with ";". For example,
      // flags 1 and 3 give "Instalację wykrywania; Samoloty;".
      return tmp.Trim();
    }

    /// <summary>
    /// The result is not trimmed, so it keeps the trailing "; " after the last selected channel.
    /// </summary>
    private string GetRodzajZgloszenia(Meldunek meldunek)
    {
      string tmp = String.Empty;
      if (meldunek.RodzZgl1) tmp += "Telefonicznie; ";
      if (meldunek.RodzZgl2) tmp += "Przez radio; ";
      if (meldunek.RodzZgl3) tmp += "Monitoring; ";
      if (meldunek.RodzZgl4) tmp += "W inny sposób; ";

      return tmp;
    }

    /// <summary>
    /// Builds a multi-line summary of vehicles and equipment: two section headings, each followed
    /// by lines of labelled counts, and then the counts of outside units. Every AppendFormat is
    /// closed with AppendLine, so each count line ends with a newline, including the last one.
    /// Numbers are formatted with the current culture.
    /// </summary>
    private string GetIloscSprzetu(Meldunek meldunek)
    {
      StringBuilder tmp = new StringBuilder();

      tmp.AppendLine("Jednostek Ochrony Przeciwpożarowej");
      tmp.AppendFormat(" - Pojazdy gaśnicze: lekkie={0}; średnie={1}; ciężkie={2}; proszkowe={3}; inne={4}", meldunek.SgL, meldunek.SgS, meldunek.SgC, meldunek.SgP, meldunek.SgIn);
      tmp.AppendLine();
      // The twelve placeholders {0} to {11} map by position to the twelve Ss* arguments. Adding or
      // reordering a label means moving its argument to match.
      tmp.AppendFormat(" - Pojazdy specjalne: SD={0}; SH={1}; SW={2}; SRT={3}; SPGaz={4}; SRW={5}; SRChem={6}; SOn={7}; SDł={8}; SOp={9}; SRMed={10}; Inne={11}",
                                              meldunek.SsSd, meldunek.SsSh, meldunek.SsSw, meldunek.SsSrt, meldunek.SsSpgaz, meldunek.SsSrw, meldunek.SsSrchem, meldunek.SsOn, meldunek.SsSdl, meldunek.SsSop, meldunek.SsSrmed, meldunek.SsIn);
      tmp.AppendLine();
      tmp.AppendFormat(" Sprzęt pływający={0}; Samoloty, śmigłowce={1}; Ilość zrzutów={2}", meldunek.SsPlyw, meldunek.SsLot, meldunek.SsZrzut);
      tmp.AppendLine();
      tmp.AppendLine("Innych jednostek");
      tmp.AppendFormat(" - Motocykle={0}; Cysterny wodne={1}; Cysterny paliwowe={2}; Autobusy={3}; Karetki pog={4}; Radiowozy={5}; Samoch. ciężarowe={6}; Samoch. osobowe={7}; Koparki, spychacze={8}; Dźwigi, podnośniki={9}; Sprzęt pływający={10}; Inny sprzęt spec.={11}",
        meldunek.LMotory, meldunek.LCysW, meldunek.LCysP, meldunek.LAutob, meldunek.LKaretki, meldunek.LRadiowozy, meldunek.LSCiez, meldunek.LSOsob, meldunek.LSpKop, meldunek.LDzwig, meldunek.LPlyw, meldunek.LInne);
      tmp.AppendLine();
      tmp.AppendFormat("Jednostki PSP spoza terenu powiatu={0}", meldunek.Il1);
      tmp.AppendLine();
      tmp.AppendFormat("Jednostki OSP spoza terenu gminy={0}, w tym spoza terenu powiatu={1}", meldunek.Il2, meldunek.Il3);
      tmp.AppendLine();
 
      return tmp.ToString();
    }

    /// <summary>
    /// Lists the selected actions with their fixed numbers 1–44. Items 1–32 come from the RodzDzLo
    /// flags and items 33–44 from the RodzDzHi flags. The output follows this code order, not the
    /// order in which items were selected. After Trim, a non-empty result still ends with ";".
    /// </summary>
    private string GetRodzDzialan(Meldunek meldunek)
    {
      string tmp = String.Empty;

      if (meldunek.RodzDzLo1) tmp += "1. Podawanie środków gaśniczych w natarciu; ";
      if (meldunek.RodzDzLo2) tmp += "2. Podawanie środków gaśniczych w obronie; ";
      if (meldunek.RodzDzLo3) tmp += "3. Schładzanie obiektów urządzeń; ";
      if (meldunek.RodzDzLo4) tmp += "4. Wykonanie dostępu do osób zagrożonych lub poszkodowanych; ";
      if (meldunek.RodzDzLo5) tmp += "5. Wykonanie dostępu do zwierząt; ";
      if (meldunek.RodzDzLo6) tmp += "6. Ewakuacja ludzi; ";
      if (meldunek.RodzDzLo7) tmp += "7. Ewakuacja zwierząt; ";
      if (meldunek.RodzDzLo8) tmp += "8. Ewakuacja mienia; ";
      if (meldunek.RodzDzLo9) tmp += "9. Transport poszkodowanych w strefie zagrożenia; ";
      if (meldunek.RodzDzLo10) tmp += "10. Zabezpieczanie miejsca zdarzenia; ";
      if (meldunek.RodzDzLo11) tmp += "11. Zabezpieczanie imprez masowych; ";
      if (meldunek.RodzDzLo12) tmp += "12. Rozcinanie, rozginanie konstrukcji, urządzeń, maszyn; ";
      if (meldunek.RodzDzLo13) tmp += "13. Prace rozbiórkowe konstrukcji budowlanych; ";
      if (meldunek.RodzDzLo14) tmp += "14. Podnoszenie elementów konstrukcji, urządzeń, maszyn; ";
      if (meldunek.RodzDzLo15) tmp += "15. Przemieszczanie elementów konstrukcji, urządzeń, maszyn; ";
      if (meldunek.RodzDzLo16) tmp += "16. Odgruzowywanie, odkopywanie; ";
      if (meldunek.RodzDzLo17) tmp += "17. Wykonywanie wykopów, podkopów, przebić; ";
      if (meldunek.RodzDzLo18) tmp += "18. Otwieranie pomieszczeń; ";
      if (meldunek.RodzDzLo19) tmp += "19. Oddymianie, przewietrzanie; ";
      if (meldunek.RodzDzLo20) tmp += "20. Ustalanie, rozpoznawanie substancji chemicznych i innych; ";
      if (meldunek.RodzDzLo21) tmp += "21. Określenie stref zagrożenia; ";
      if (meldunek.RodzDzLo22) tmp += "22. Neutralizacja, sorpcja substancji chemicznych i innych; ";
      if (meldunek.RodzDzLo23) tmp += "23. Uszczelnianie zbiorników, cystern, rurociągów; ";
      if (meldunek.RodzDzLo24) tmp += "24. Zbieranie, usuwanie, zmywanie sub. chem. i innych; ";
      if (meldunek.RodzDzLo25) tmp += "25. Ograniczanie rozlewów, wycieków; ";
      if (meldunek.RodzDzLo26) tmp += "26. Pompowanie sub. ropopochodnych, chem. i innych; ";
      if (meldunek.RodzDzLo27) tmp += "27. Wypompowywanie wody i innych płynów z obiektów; ";
      if (meldunek.RodzDzLo28) tmp += "28. Wykonywanie pasów ochronnych, przecinek; ";
      if (meldunek.RodzDzLo29) tmp += "29. Wycinanie, usuwanie drzew, innych obiektów przyrody; ";
      if (meldunek.RodzDzLo30) tmp += "30. Przetłaczanie wody na duże odległości przy pożarach; ";
      if (meldunek.RodzDzLo31) tmp += "31. Dowożenie, dostarczanie wody przy pożarach; ";
      if (meldunek.RodzDzLo32) tmp += "32. Dostar. wody dla ludności lub dla podtrzym. procesów techn.; ";

      // Numbering continues from 32 here: the RodzDzHi index plus 32 gives the printed number, so
      // RodzDzHi1 prints as 33.
      if (meldunek.RodzDzHi1) tmp += "33. Dostarczanie pomocy materialnej dla ludności (żywności, leków, odzieży); ";
      if (meldunek.RodzDzHi2) tmp += "34. Przywracanie lub utrzymywanie drożności dróg oddechowych; ";
      if (meldunek.RodzDzHi3) tmp += "35. Wykonywanie zewnętrznego masażu serca; ";
      if (meldunek.RodzDzHi4) tmp += "36. Tamowanie krwotoków zewnętrznych i opatrywanie ran; ";
      if (meldunek.RodzDzHi5) tmp += "37. Tlenoterapia 100% tlenem lub sztuczne oddychanie; ";
      if (meldunek.RodzDzHi6) tmp += "38. Unieruchomienie złamań i podejrzeń złamań oraz zwich.; ";
      if (meldunek.RodzDzHi7) tmp += "39. Schładzanie oparzeń; ";
      if (meldunek.RodzDzHi8) tmp += "40. Zabezpieczenie przed utratą ciepła; ";
      if (meldunek.RodzDzHi9) tmp += "41. Prowadzenie wstępnego postępowania przeciwwstrząsowego; ";
      if (meldunek.RodzDzHi10) tmp += "42. Wsparcie psychiczne osób poszkodowanych lub zagrożonych; ";
      if (meldunek.RodzDzHi11) tmp += "43. Przemieszczenie agresywnie lub nietypowo zachowujących się owadów lub zwierząt; ";
      if (meldunek.RodzDzHi12) tmp += "44. Poszukiwanie osób zaginionych; ";

      return tmp.Trim();
    }

    /// <summary>
    /// Lists the selected equipment as numbered labels 1–31 in fixed order. It uses the same "; "
    /// joining and the same Trim as the action list.
    /// </summary>
    private string GetSprzet(Meldunek meldunek)
    {
      string tmp = String.Empty;

      if (meldunek.UzytSp1) tmp += "1. Podręcznego sprzętu gaśniczego; ";
      if (meldunek.UzytSp2) tmp += "2. Podręcznego sprzętu burzącego; ";
      if (meldunek.UzytSp3) tmp += "3. Pomp szlamowych; ";
      if (meldunek.UzytSp4) tmp += "4. Pomp typowych, pożarniczych; ";
      if (meldunek.UzytSp5) tmp += "5. Pomp do innych mediów; ";
      if (meldunek.UzytSp6) tmp += "6. Separatorów olejowych; ";
      if (meldunek.UzytSp7) tmp += "7. Skimerów; ";
      if (meldunek.UzytSp8) tmp += "8. Zapór, tam; ";
      if (meldunek.UzytSp9) tmp += "9. Ubrań gazoszczelnych; ";
      if (meldunek.UzytSp10) tmp += "10. Ubrań ochronnych - chemicznych; ";
      if (meldunek.UzytSp11) tmp += "11. Ubrań ochronnych - żaroodpornych; ";
      if (meldunek.UzytSp12) tmp += "12. Urządzeń pomiarowych; ";
      if (meldunek.UzytSp13) tmp += "13. Aparatów ochr. dróg oddech.; ";
      if (meldunek.UzytSp14) tmp += "14. Narzędzi hydraulicznych; ";
      if (meldunek.UzytSp15) tmp += "15. Narzędzi pneumatycznych; ";
      if (meldunek.UzytSp16) tmp += "16. Ratowniczego ludzi; ";
      if (meldunek.UzytSp17) tmp += "17. Drabin przenośnych; ";
      if (meldunek.UzytSp18) tmp += "18. Drabin mech. i podnośników; ";
      if (meldunek.UzytSp19) tmp += "19. Mech. pił do cięcia drewna; ";
      if (meldunek.UzytSp20) tmp += "20. Mech. pił do cięcia betonu i stali; ";
      if (meldunek.UzytSp21) tmp += "21. Aparatów do cięcia płomieniem; ";
      if (meldunek.UzytSp22) tmp += "22. Agregatów prądotwórczych; ";
      if (meldunek.UzytSp23) tmp += "23. Oświetleniowego; ";
      if (meldunek.UzytSp24) tmp += "24. Do nurkowania; ";
      if (meldunek.UzytSp25) tmp += "25. Ratownictwa wysokościowego; ";
      if (meldunek.UzytSp26) tmp += "26. Zestawu opatrunkowego; ";
      if (meldunek.UzytSp27) tmp += "27. Przywr. drożność dróg oddech.; ";
      // This flag is nullable, so a null value counts as not used.
      if (meldunek.UzytSp32.HasValue && meldunek.UzytSp32.Value) tmp += "28. Noszy, sprzętu unieruchamiającego; ";
      if (meldunek.UzytSp29) tmp += "29. Do tlenoterapii 100% tlenem; ";
      if (meldunek.UzytSp30) tmp += "30. Worka samorozprężalnego; ";
      if (meldunek.UzytSp31) tmp += "31. Respiratora; ";

      return tmp.Trim();
    }

    /// <summary>
    /// Uses the same pattern for the places of action, items 1–11, in fixed order, trimmed so the
    /// result ends with ";".
    /// </summary>
    private string GetMiejsceDzialan(Meldunek meldunek)
    {
      string tmp = String.Empty;

      if (meldunek.MiejDz1) tmp += "1. Wewnątrz obiektów w piwnicach; ";
      if (meldunek.MiejDz2) tmp += "2. Wewnątrz obiektów na parterze; ";
      if (meldunek.MiejDz3) tmp += "3. Wewnątrz obiektów na piętrach 1-3; ";
      if (meldunek.MiejDz4) tmp += "4. Wewnątrz obiektów na piętrach 4-7; ";
      if (meldunek.MiejDz5) tmp += "5. Wewnątrz obiektów na piętrach powyżej 7; ";
      if (meldunek.MiejDz6) tmp += "6. Na dachach, poddaszach; ";
      if (meldunek.MiejDz7) tmp += "7. Wewnątrz szybów, kominów, wind; ";
      if (meldunek.MiejDz8) tmp += "8. Pod wodą / pod lodem; ";
      if (meldunek.MiejDz9) tmp += "9. Pod ziemią, wewn. studniń, tuneli, jaskiń; ";
      if (meldunek.MiejDz10) tmp += "10. W wykopach, na osuwiskach, zawałach; ";
      if (meldunek.MiejDz11) tmp += "11. Na wysokości; ";

      return tmp.Trim();
    }

    /// <summary>
    /// The first two lines list the applied streams and the consumed agents. A third line naming
    /// water sources is added only when at least one Hydrant flag is set, and each source is
    /// followed by its amount. With Hydrant1 and Hydrant4 set and amounts 5 and 12, the third line
    /// reads "Korzystano z (zużyto m³ wody): hydrantów zewn. 5; rzek i cieków wodnych 12; ".
    /// </summary>
    private string GetUzyteSrodki(Meldunek meldunek)
    {
      StringBuilder tmp = new StringBuilder();
      tmp.AppendFormat("Podano prądów: wody={0}; proszku={1}; piany={2}, w tym: ciężkiej={3}, średniej={4}, lekkiej={5};", meldunek.IlPWod, meldunek.IlPProsz, meldunek.IlPPian, meldunek.IlPPianc, meldunek.IlPPians, meldunek.IlPPianl);
      tmp.AppendLine();
      tmp.AppendFormat("Zużyto wody={0}m³; proszku={1}; środków pianotw.={2}; neutralizatorów={3}; sorbentów={4};", meldunek.ZuzWody, meldunek.ZuzProszku, meldunek.ZuzPiany, meldunek.ZuzNeut, meldunek.ZuzSorb);
      tmp.AppendLine();

      string tmp2 = String.Empty;
      if (meldunek.Hydrant1) tmp2 += "hydrantów zewn. " + meldunek.ZuzWodyHz + "; ";
      if (meldunek.Hydrant2) tmp2 += "zbiorników sztucz. " + meldunek.ZuzWodyZs + "; ";
      if (meldunek.Hydrant3) tmp2 += "zbiorników natural. " + meldunek.ZuzWodyZn + "; ";
      if (meldunek.Hydrant4) tmp2 += "rzek i cieków wodnych " + meldunek.ZuzWodyRzeki + "; ";
      // Leaves out the whole source line when no source was selected, so the result then ends
      // after the consumption line.
      if (!String.IsNullOrEmpty(tmp2)) tmp.AppendLine("Korzystano z (zużyto m³ wody): " + tmp2);
      return tmp.ToString();
    }

    /// <summary>
    /// Concatenates the Onz value of each entry in list order, each followed by "; ". A null or
    /// empty list gives an empty string.
    /// </summary>
    private string GetOnzList(Meldunek meldunek)
    {
      string tmp = String.Empty;
      if (meldunek.OnzList != null) for (int i = 0; i < meldunek.OnzList.Count; i++) tmp += meldunek.OnzList[i].Onz + "; ";
      return tmp;
    }

    /// <summary>
    /// Lists explosion types in fixed order, untrimmed, with a trailing "; ".
    /// </summary>
    private string GetWybuchy(Meldunek meldunek)
    {
      string tmp = String.Empty;
      if (meldunek.Wybuch1) tmp += "Gazów par i cieczy; ";
      if (meldunek.Wybuch2) tmp += "Pyłów substancji chemicznych stałych; ";
      if (meldunek.Wybuch3) tmp += "Materiałów wybuchowych; ";
      return tmp;
    }

    /// <summary>
    /// Formats the four aid counts on a single line, with no trailing newline.
    /// </summary>
    private string GetUdzielanoPomocy(Meldunek meldunek)
    {
      StringBuilder tmp = new StringBuilder();
      tmp.AppendFormat("Na terenie akcji={0}; W tym przez strażaków={1}; Przekazano jednostkom ochrony zdrowia={2}; Ewakuowano ze strefy zagrożenia={3};", meldunek.PomocAll, meldunek.PomocPsp, meldunek.PomocSzp, meldunek.PomocEwa);
      return tmp.ToString();
    }

    /// <summary>
    /// The area is printed in hectares only when a first category exists and its Code falls in
    /// 601–702 or 815–818; otherwise it is printed in square metres. The volume always follows in
    /// m³. For example, WlkPow 25000 with Code 650 gives "powierzchnia=2.5ha; " (the decimal
    /// separator depends on the current culture), and with Code 500 it gives "powierzchnia=25000m²;
    /// ". Math.Round keeps 4 decimal places.
    /// </summary>
    private string GetWielkoscZdarz(Meldunek meldunek)
    {
      string tmp = String.Empty;
      tmp += "powierzchnia=";
      if (meldunek.Dzial1Category != null &&
        ((meldunek.Dzial1Category.Code >= 601 && meldunek.Dzial1Category.Code <= 702) ||
         (meldunek.Dzial1Category.Code >= 815 && meldunek.Dzial1Category.Code <= 818)))
        tmp += Math.Round(meldunek.WlkPow / 10000f, 4) + "ha; ";
      else
        tmp += meldunek.WlkPow + "m²; ";
      tmp += "kubatura=" + meldunek.WlkKub + "m³; ";
      return tmp;
    }

    /// <summary>
    /// Prints the dimensions without units, each followed by "; ".
    /// </summary>
    private string GetWielkoscObiektu(Meldunek meldunek)
    {
      string tmp = string.Empty;
      tmp += "długość=" + meldunek.WlkObDl + "; ";
      tmp += "szerokość=" + meldunek.WlkObSz + "; ";
      tmp += "wysokość=" + meldunek.WlkObWy + "; ";
      return tmp;
    }

    /// <summary>
    /// Both amounts are labelled in thousands of złoty, and the second is stated as part of the
    /// first.
    /// </summary>
    private string GetStraty(Meldunek meldunek)
    {
      string tmp = string.Empty;
      tmp = "ogółem=" + meldunek.Straty + "tys.zł. ";
      tmp += "w tym budynki=" + meldunek.StratyBud + "tys.zł. ";
      return tmp;
    }

    /// <summary>
    /// Describes up to five installation groups, each with three flags (existing, working,
    /// triggered/used). A group appears only if at least one of its flags is set. Every group after
    /// the first starts with "\n", so when the first group is absent but a later one is present,
    /// the text begins with a newline. The nullable Zabytek adds its line only when it holds true.
    /// </summary>
    private string GetDaneObiektu(Meldunek meldunek)
    {
      string tmp = string.Empty;
      if (meldunek.Inst1 || meldunek.Inst2 || meldunek.Inst3)
      {
        tmp = "Instalacja wykrywania zagrożeń (pożarów): ";
        if (meldunek.Inst1) tmp += "istniejąca; ";
        if (meldunek.Inst2) tmp += "sprawna; ";
        if (meldunek.Inst3) tmp += "zadziałała korzystano; ";
      }
      if (meldunek.Inst4 || meldunek.Inst5 || meldunek.Inst6)
      {
        tmp += "\nSystemy automatycznej transmisji alarmu: ";
        if (meldunek.Inst4) tmp += "istniejąca; ";
        if (meldunek.Inst5) tmp += "sprawna; ";
        if (meldunek.Inst6) tmp += "zadziałała korzystano; ";
      }
      if (meldunek.Inst7 || meldunek.Inst8 || meldunek.Inst9)
      {
        tmp += "\nStała/półstała instalacja gaśnicza: ";
        if (meldunek.Inst7) tmp += "istniejąca; ";
        if (meldunek.Inst8) tmp += "sprawna; ";
        if (meldunek.Inst9) tmp += "zadziałała korzystano; ";
      }
      if (meldunek.Inst10 || meldunek.Inst11 || meldunek.Inst12)
      {
        tmp += "\nUrządzenia oddymiające: ";
        if (meldunek.Inst10) tmp += "istniejąca; ";
        if (meldunek.Inst11) tmp += "sprawna; ";
        if (meldunek.Inst12) tmp += "zadziałała korzystano; ";
      }
      if (meldunek.Inst13 || meldunek.Inst14 || meldunek.Inst15)
      {
        tmp += "\nHydranty wewnętrzne, zawory hydrantowe: ";
        if (meldunek.Inst13) tmp += "istniejąca; ";
        if (meldunek.Inst14) tmp += "sprawna; ";
        if (meldunek.Inst15) tmp += "zadziałała korzystano; ";
      }
      if (meldunek.Zabytek.HasValue && meldunek.Zabytek.Value) tmp += "\nObiekt jest zabytkiem";
      return tmp;
    }

    #endregion

  }
}
