/*
 * Builds the printout layout as one label-and-value table, with smaller tables nested inside some
 * value cells.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    /// <summary>
    /// Wydruk pojedynczego Zdarzenia EWiD
    /// </summary>
    public partial class EwidTextReport : ReportTemplate
    {
        /// <summary>
        /// Value cells start with their own names as text; the BottomMargin BeforePrint handler is
        /// also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrTableEwid = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowWspGeogr = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWspGeogr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWspGeogrEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowRodzZdarz = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellRodzZdarz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRodzZdarzEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowZdarzenieRatownicze = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellZdarzenieRatownicze = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowBezJop = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellBezJop = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowEmpty1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowGmina = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellGmina = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellGminaEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowAdres = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellAdres = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAdresEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowObiekt = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellObiekt = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellObiektEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWlasciciel = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWlasciciel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWlascicielEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDzialObiektu = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDzialObiektu = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDzialObiektuEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDzialyDodatkowe = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDzialyDodatkowe = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDzialyDodatkoweEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowKodWlasciciela = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellKodWlasciciela = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellKodWlascicielaEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDodatkowyKodWlasciciela = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDodatkowyKodWlasciciela = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDodatkowyKodWlascicielaEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowEmpty2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowZauwazenie = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellZauwazenie = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZauwazenieEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowZgloszenie = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellZgloszenie = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZgloszenieEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDojazd = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDojazd = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDojazdEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowLokalizacja = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellLokalizacja = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLokalizacjaEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowUsuniecie = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUsuniecie = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUsuniecieEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowPowrot = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellPowrot = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPowrotEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowLacznyCzas = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellLacznyCzas = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLacznyCzasEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowPierwszyPodmiot = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellPierwszyPodmiot = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPierwszyPodmiotEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowZauwazeniePrzez = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellZauwazeniePrzez = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZauwazeniePrzezEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowJakZgloszono = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellJakZgloszono = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJakZgloszonoEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowEmpty3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowIloscWDzialaniachRatowniczych = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellIloscWDzialaniachRatowniczych = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowIloscWDzialaniachRatowniczychEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellIloscWDzialaniachRatowniczychEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJrgS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJrgO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPogRatS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPogRatO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOspKsrgS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOspKsrgO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPogEnergS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPogEnergO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOspInneS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOspInneO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPogGazS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPogGazO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellGspS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellGspO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSlLesS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSlLesO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWopS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWopO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWojskoS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWojskoO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZspS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZspO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPolicjaS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPolicjaO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZsrS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZsrO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrGminnaS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrGminnaO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInneS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInneO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPiosS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPiosO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWoprS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWoprO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellGoprS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellGoprO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInneSluzbyS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInneSluzbyO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowIloscGrupyPsp = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellIloscGrupyPsp = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowIloscGrupyPspEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellIloscGrupyPspEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell73 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell77 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell78 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell79 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellChemEkoS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellChemEkoO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell82 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellKwS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellKwO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell85 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWysokS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWysokO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell88 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellKpS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellKpO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell91 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPoszukS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPoszukO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell94 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell95 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell96 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell97 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWodNurS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWodNurO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell100 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell101 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell102 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell103 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInnePspS = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInnePspO = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell106 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell107 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell108 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSprzet = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellSprzet = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSprzetEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellSprzetEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowRodzajDzialan = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellRodzajDzialan = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowRodzajDzialanEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellRodzajDzialanEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDzialaniaZUzyciemSprzetu = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDzialaniaZUzyciemSprzetu = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDzialaniaZUzyciemSprzetuEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowMiejsceDzialan = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellMiejsceDzialan = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowMiejsceDzialanEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellMiejsceDzialanEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowUzyteSrodki = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUzyteSrodki = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowUzyteSrodkiEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUzyteSrodkiEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowNrOnzEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNrOnz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellNrOnzEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWybuchy = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWybuchy = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWybuchyEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowUdzielanoPomocy = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUdzielanoPomocy = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowUdzielanoPomocyEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUdzielanoPomocyEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWypadki = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWypadki = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWypadkiEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWypadkiEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRatSmiert = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellRatRanni = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrSmiert = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStrRanni = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInneOsSmiert = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellInneOsRanni = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDzieciSmiert = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDzieciRanne = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDanePersonalne = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDanePersonalne = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDanePersonalneEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDanePersonalneEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTablePoszkodowani = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWielkoscZdarz = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWielkoscZdarz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWielkoscZdarzEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWielkoscObiektu = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWielkoscObiektu = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWielkoscObiektuEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowStraty = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellStraty = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellStratyEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowUratowano = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUratowano = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUratowanoEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowPrzypPrzyczyna = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellPrzypPrzyczyna = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowPrzypPrzyczynaEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellPrzypPrzyczynaEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowPrzypPrzyczynaKodEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellPrzypPrzyczynaKodEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDaneOObiekcie = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDaneOObiekcie = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDaneOObiekcieEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDaneOObiekcieEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowRodzajBudynku = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellRodzajBudynku = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowRodzajBudynkuEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellRodzajBudynkuEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowZagrozenieLudzi = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellZagrozenieLudziLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellZagrozenieLudziValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowKierowalDzialaniami = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellKierowalDzialaniami = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowKierowalDzialaniamiEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellKierowalDzialaniamiEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableKierowalDzialaniami = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowKoordynacjaDzialan = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellKoordynacjaDzialan = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowKoordynacjaDzialanEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellKoordynacjaDzialanEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableKoordynacjaDzialan = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow27 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDaneOpisowe = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDaneOpisowe = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowDaneOpisoweEdit = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDaneOpisoweEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSporzadzil = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellSporzadzil = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSporzadzilEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowWprowadzil = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellWprowadzil = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellWprowadzilEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableEwid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableKierowalDzialaniami)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableKoordynacjaDzialan)).BeginInit();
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
            this.xrLabelCreatorHeader.Visible = false;
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            this.xrLabelCreator.Visible = false;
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
            this.xrTableEwid});
            this.Detail.HeightF = 1414F;
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.LocationFloat = new DevExpress.Utils.PointFloat(260F, 15.58336F);
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            this.xrPageInfoCount.Visible = false;
            // 
            // xrLabelApplication
            // 
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
            this.BottomMargin.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.BottomMargin_BeforePrint);
            this.BottomMargin.Controls.SetChildIndex(this.xrLabel1, 0);
            this.BottomMargin.Controls.SetChildIndex(this.xrLabelApplication, 0);
            this.BottomMargin.Controls.SetChildIndex(this.xrPageInfoCount, 0);
            this.BottomMargin.Controls.SetChildIndex(this.xrLineApplication, 0);
            // 
            // xrTableEwid
            // 
            this.xrTableEwid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrTableEwid.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableEwid.Name = "xrTableEwid";
            this.xrTableEwid.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowWspGeogr,
            this.xrTableRowRodzZdarz,
            this.xrTableRowZdarzenieRatownicze,
            this.xrTableRowBezJop,
            this.xrTableRowEmpty1,
            this.xrTableRowGmina,
            this.xrTableRowAdres,
            this.xrTableRowObiekt,
            this.xrTableRowWlasciciel,
            this.xrTableRowDzialObiektu,
            this.xrTableRowDzialyDodatkowe,
            this.xrTableRowKodWlasciciela,
            this.xrTableRowDodatkowyKodWlasciciela,
            this.xrTableRowEmpty2,
            this.xrTableRowZauwazenie,
            this.xrTableRowZgloszenie,
            this.xrTableRowDojazd,
            this.xrTableRowLokalizacja,
            this.xrTableRowUsuniecie,
            this.xrTableRowPowrot,
            this.xrTableRowLacznyCzas,
            this.xrTableRowPierwszyPodmiot,
            this.xrTableRowZauwazeniePrzez,
            this.xrTableRowJakZgloszono,
            this.xrTableRowEmpty3,
            this.xrTableRowIloscWDzialaniachRatowniczych,
            this.xrTableRowIloscWDzialaniachRatowniczychEdit,
            this.xrTableRowIloscGrupyPsp,
            this.xrTableRowIloscGrupyPspEdit,
            this.xrTableRowSprzet,
            this.xrTableRowSprzetEdit,
            this.xrTableRowRodzajDzialan,
            this.xrTableRowRodzajDzialanEdit,
            this.xrTableRowDzialaniaZUzyciemSprzetu,
            this.xrTableRowDzialaniaZUzyciemSprzetuEdit,
            this.xrTableRowMiejsceDzialan,
            this.xrTableRowMiejsceDzialanEdit,
            this.xrTableRowUzyteSrodki,
            this.xrTableRowUzyteSrodkiEdit,
            this.xrTableRowNrOnzEdit,
            this.xrTableRowWybuchy,
            this.xrTableRowUdzielanoPomocy,
            this.xrTableRowUdzielanoPomocyEdit,
            this.xrTableRowWypadki,
            this.xrTableRowWypadkiEdit,
            this.xrTableRowDanePersonalne,
            this.xrTableRowDanePersonalneEdit,
            this.xrTableRowWielkoscZdarz,
            this.xrTableRowWielkoscObiektu,
            this.xrTableRowStraty,
            this.xrTableRowUratowano,
            this.xrTableRowPrzypPrzyczyna,
            this.xrTableRowPrzypPrzyczynaEdit,
            this.xrTableRowPrzypPrzyczynaKodEdit,
            this.xrTableRowDaneOObiekcie,
            this.xrTableRowDaneOObiekcieEdit,
            this.xrTableRowRodzajBudynku,
            this.xrTableRowRodzajBudynkuEdit,
            this.xrTableRowZagrozenieLudzi,
            this.xrTableRowKierowalDzialaniami,
            this.xrTableRowKierowalDzialaniamiEdit,
            this.xrTableRowKoordynacjaDzialan,
            this.xrTableRowKoordynacjaDzialanEdit,
            this.xrTableRowDaneOpisowe,
            this.xrTableRowDaneOpisoweEdit,
            this.xrTableRowSporzadzil,
            this.xrTableRowWprowadzil});
            this.xrTableEwid.SizeF = new System.Drawing.SizeF(627F, 1398F);
            this.xrTableEwid.StylePriority.UseFont = false;
            // 
            // xrTableRowWspGeogr
            // 
            this.xrTableRowWspGeogr.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWspGeogr,
            this.xrTableCellWspGeogrEdit});
            this.xrTableRowWspGeogr.Name = "xrTableRowWspGeogr";
            this.xrTableRowWspGeogr.Weight = 0.3134693694029802D;
            // 
            // xrTableCellWspGeogr
            // 
            this.xrTableCellWspGeogr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWspGeogr.Name = "xrTableCellWspGeogr";
            this.xrTableCellWspGeogr.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWspGeogr.StylePriority.UseFont = false;
            this.xrTableCellWspGeogr.StylePriority.UsePadding = false;
            this.xrTableCellWspGeogr.StylePriority.UseTextAlignment = false;
            this.xrTableCellWspGeogr.Text = "WSPÓŁRZĘDNE GEOGRAFICZNE:";
            this.xrTableCellWspGeogr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWspGeogr.Weight = 0.9490499918602501D;
            // 
            // xrTableCellWspGeogrEdit
            // 
            this.xrTableCellWspGeogrEdit.Multiline = true;
            this.xrTableCellWspGeogrEdit.Name = "xrTableCellWspGeogrEdit";
            this.xrTableCellWspGeogrEdit.Text = "xrTableCellWspGeogrEdit";
            this.xrTableCellWspGeogrEdit.Weight = 2.0564854288697547D;
            // 
            // xrTableRowRodzZdarz
            // 
            this.xrTableRowRodzZdarz.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzZdarz,
            this.xrTableCellRodzZdarzEdit});
            this.xrTableRowRodzZdarz.Name = "xrTableRowRodzZdarz";
            this.xrTableRowRodzZdarz.Weight = 0.3134693694029801D;
            // 
            // xrTableCellRodzZdarz
            // 
            this.xrTableCellRodzZdarz.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellRodzZdarz.Name = "xrTableCellRodzZdarz";
            this.xrTableCellRodzZdarz.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellRodzZdarz.StylePriority.UseFont = false;
            this.xrTableCellRodzZdarz.StylePriority.UsePadding = false;
            this.xrTableCellRodzZdarz.StylePriority.UseTextAlignment = false;
            this.xrTableCellRodzZdarz.Text = "RODZAJ ZDARZENIA:";
            this.xrTableCellRodzZdarz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellRodzZdarz.Weight = 0.6231572685172441D;
            // 
            // xrTableCellRodzZdarzEdit
            // 
            this.xrTableCellRodzZdarzEdit.Multiline = true;
            this.xrTableCellRodzZdarzEdit.Name = "xrTableCellRodzZdarzEdit";
            this.xrTableCellRodzZdarzEdit.Text = "xrTableCellRodzZdarzEdit";
            this.xrTableCellRodzZdarzEdit.Weight = 2.382378152212761D;
            // 
            // xrTableRowZdarzenieRatownicze
            // 
            this.xrTableRowZdarzenieRatownicze.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZdarzenieRatownicze});
            this.xrTableRowZdarzenieRatownicze.Name = "xrTableRowZdarzenieRatownicze";
            this.xrTableRowZdarzenieRatownicze.Weight = 0.31346944413990459D;
            // 
            // xrTableCellZdarzenieRatownicze
            // 
            this.xrTableCellZdarzenieRatownicze.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZdarzenieRatownicze.Name = "xrTableCellZdarzenieRatownicze";
            this.xrTableCellZdarzenieRatownicze.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZdarzenieRatownicze.StylePriority.UseFont = false;
            this.xrTableCellZdarzenieRatownicze.StylePriority.UsePadding = false;
            this.xrTableCellZdarzenieRatownicze.StylePriority.UseTextAlignment = false;
            this.xrTableCellZdarzenieRatownicze.Text = "DZIAŁANIA RATOWNICZE";
            this.xrTableCellZdarzenieRatownicze.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZdarzenieRatownicze.Weight = 3.005535420730005D;
            // 
            // xrTableRowBezJop
            // 
            this.xrTableRowBezJop.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellBezJop});
            this.xrTableRowBezJop.Name = "xrTableRowBezJop";
            this.xrTableRowBezJop.Weight = 0.31346944413990512D;
            // 
            // xrTableCellBezJop
            // 
            this.xrTableCellBezJop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellBezJop.Name = "xrTableCellBezJop";
            this.xrTableCellBezJop.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellBezJop.StylePriority.UseFont = false;
            this.xrTableCellBezJop.StylePriority.UsePadding = false;
            this.xrTableCellBezJop.StylePriority.UseTextAlignment = false;
            this.xrTableCellBezJop.Text = "UGASZONO LUB USUNIĘTO ZDARZENIE BEZ UDZIAŁU JEDNOSTEK OCHRONY PRZECIWPOŻAROWEJ";
            this.xrTableCellBezJop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellBezJop.Weight = 3.005535420730005D;
            // 
            // xrTableRowEmpty1
            // 
            this.xrTableRowEmpty1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell35});
            this.xrTableRowEmpty1.Name = "xrTableRowEmpty1";
            this.xrTableRowEmpty1.Weight = 0.31346944413990512D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Weight = 3.005535420730005D;
            // 
            // xrTableRowGmina
            // 
            this.xrTableRowGmina.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellGmina,
            this.xrTableCellGminaEdit});
            this.xrTableRowGmina.Name = "xrTableRowGmina";
            this.xrTableRowGmina.StylePriority.UseTextAlignment = false;
            this.xrTableRowGmina.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrTableRowGmina.Weight = 0.31346943477502688D;
            // 
            // xrTableCellGmina
            // 
            this.xrTableCellGmina.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellGmina.Name = "xrTableCellGmina";
            this.xrTableCellGmina.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellGmina.StylePriority.UseFont = false;
            this.xrTableCellGmina.StylePriority.UsePadding = false;
            this.xrTableCellGmina.StylePriority.UseTextAlignment = false;
            this.xrTableCellGmina.Text = "GMINA:";
            this.xrTableCellGmina.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellGmina.Weight = 0.25046129000154793D;
            // 
            // xrTableCellGminaEdit
            // 
            this.xrTableCellGminaEdit.Multiline = true;
            this.xrTableCellGminaEdit.Name = "xrTableCellGminaEdit";
            this.xrTableCellGminaEdit.StylePriority.UseTextAlignment = false;
            this.xrTableCellGminaEdit.Text = "xrTableCellGminaEdit";
            this.xrTableCellGminaEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellGminaEdit.Weight = 2.7550741307284574D;
            // 
            // xrTableRowAdres
            // 
            this.xrTableRowAdres.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellAdres,
            this.xrTableCellAdresEdit});
            this.xrTableRowAdres.Name = "xrTableRowAdres";
            this.xrTableRowAdres.Weight = 0.31346944413990442D;
            // 
            // xrTableCellAdres
            // 
            this.xrTableCellAdres.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellAdres.Name = "xrTableCellAdres";
            this.xrTableCellAdres.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellAdres.StylePriority.UseFont = false;
            this.xrTableCellAdres.StylePriority.UsePadding = false;
            this.xrTableCellAdres.StylePriority.UseTextAlignment = false;
            this.xrTableCellAdres.Text = "ADRES:";
            this.xrTableCellAdres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellAdres.Weight = 0.2504612900015478D;
            // 
            // xrTableCellAdresEdit
            // 
            this.xrTableCellAdresEdit.Multiline = true;
            this.xrTableCellAdresEdit.Name = "xrTableCellAdresEdit";
            this.xrTableCellAdresEdit.Text = "xrTableCellAdresEdit";
            this.xrTableCellAdresEdit.Weight = 2.7550741307284574D;
            // 
            // xrTableRowObiekt
            // 
            this.xrTableRowObiekt.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellObiekt,
            this.xrTableCellObiektEdit});
            this.xrTableRowObiekt.Name = "xrTableRowObiekt";
            this.xrTableRowObiekt.Weight = 0.31346944413990512D;
            // 
            // xrTableCellObiekt
            // 
            this.xrTableCellObiekt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellObiekt.Name = "xrTableCellObiekt";
            this.xrTableCellObiekt.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellObiekt.StylePriority.UseFont = false;
            this.xrTableCellObiekt.StylePriority.UsePadding = false;
            this.xrTableCellObiekt.StylePriority.UseTextAlignment = false;
            this.xrTableCellObiekt.Text = "OBIEKT:";
            this.xrTableCellObiekt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellObiekt.Weight = 0.26901397778383174D;
            // 
            // xrTableCellObiektEdit
            // 
            this.xrTableCellObiektEdit.Multiline = true;
            this.xrTableCellObiektEdit.Name = "xrTableCellObiektEdit";
            this.xrTableCellObiektEdit.Text = "xrTableCellObiektEdit";
            this.xrTableCellObiektEdit.Weight = 2.7365214429461737D;
            // 
            // xrTableRowWlasciciel
            // 
            this.xrTableRowWlasciciel.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWlasciciel,
            this.xrTableCellWlascicielEdit});
            this.xrTableRowWlasciciel.Name = "xrTableRowWlasciciel";
            this.xrTableRowWlasciciel.Weight = 0.31346944413990442D;
            // 
            // xrTableCellWlasciciel
            // 
            this.xrTableCellWlasciciel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWlasciciel.Name = "xrTableCellWlasciciel";
            this.xrTableCellWlasciciel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWlasciciel.StylePriority.UseFont = false;
            this.xrTableCellWlasciciel.StylePriority.UsePadding = false;
            this.xrTableCellWlasciciel.StylePriority.UseTextAlignment = false;
            this.xrTableCellWlasciciel.Text = "WŁAŚCICIEL:";
            this.xrTableCellWlasciciel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWlasciciel.Weight = 0.40744899219497843D;
            // 
            // xrTableCellWlascicielEdit
            // 
            this.xrTableCellWlascicielEdit.Multiline = true;
            this.xrTableCellWlascicielEdit.Name = "xrTableCellWlascicielEdit";
            this.xrTableCellWlascicielEdit.Text = "xrTableCellWlascicielEdit";
            this.xrTableCellWlascicielEdit.Weight = 2.5980864285350265D;
            // 
            // xrTableRowDzialObiektu
            // 
            this.xrTableRowDzialObiektu.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialObiektu,
            this.xrTableCellDzialObiektuEdit});
            this.xrTableRowDzialObiektu.Name = "xrTableRowDzialObiektu";
            this.xrTableRowDzialObiektu.Weight = 0.31346944413990442D;
            // 
            // xrTableCellDzialObiektu
            // 
            this.xrTableCellDzialObiektu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDzialObiektu.Name = "xrTableCellDzialObiektu";
            this.xrTableCellDzialObiektu.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDzialObiektu.StylePriority.UseFont = false;
            this.xrTableCellDzialObiektu.StylePriority.UsePadding = false;
            this.xrTableCellDzialObiektu.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzialObiektu.Text = "DZIAŁ OBIEKTU:";
            this.xrTableCellDzialObiektu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDzialObiektu.Weight = 0.4985258204171805D;
            // 
            // xrTableCellDzialObiektuEdit
            // 
            this.xrTableCellDzialObiektuEdit.Multiline = true;
            this.xrTableCellDzialObiektuEdit.Name = "xrTableCellDzialObiektuEdit";
            this.xrTableCellDzialObiektuEdit.Text = "xrTableCellDzialObiektuEdit";
            this.xrTableCellDzialObiektuEdit.Weight = 2.5070096003128244D;
            // 
            // xrTableRowDzialyDodatkowe
            // 
            this.xrTableRowDzialyDodatkowe.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialyDodatkowe,
            this.xrTableCellDzialyDodatkoweEdit});
            this.xrTableRowDzialyDodatkowe.Name = "xrTableRowDzialyDodatkowe";
            this.xrTableRowDzialyDodatkowe.Weight = 0.31346944413993175D;
            // 
            // xrTableCellDzialyDodatkowe
            // 
            this.xrTableCellDzialyDodatkowe.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDzialyDodatkowe.Name = "xrTableCellDzialyDodatkowe";
            this.xrTableCellDzialyDodatkowe.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDzialyDodatkowe.StylePriority.UseFont = false;
            this.xrTableCellDzialyDodatkowe.StylePriority.UsePadding = false;
            this.xrTableCellDzialyDodatkowe.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzialyDodatkowe.Text = "DZIAŁY DODATKOWE:";
            this.xrTableCellDzialyDodatkowe.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDzialyDodatkowe.Weight = 0.651918333076346D;
            // 
            // xrTableCellDzialyDodatkoweEdit
            // 
            this.xrTableCellDzialyDodatkoweEdit.Multiline = true;
            this.xrTableCellDzialyDodatkoweEdit.Name = "xrTableCellDzialyDodatkoweEdit";
            this.xrTableCellDzialyDodatkoweEdit.Text = "xrTableCellDzialyDodatkoweEdit";
            this.xrTableCellDzialyDodatkoweEdit.Weight = 2.3536170876536593D;
            // 
            // xrTableRowKodWlasciciela
            // 
            this.xrTableRowKodWlasciciela.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKodWlasciciela,
            this.xrTableCellKodWlascicielaEdit});
            this.xrTableRowKodWlasciciela.Name = "xrTableRowKodWlasciciela";
            this.xrTableRowKodWlasciciela.Weight = 0.31346944413993094D;
            // 
            // xrTableCellKodWlasciciela
            // 
            this.xrTableCellKodWlasciciela.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellKodWlasciciela.Name = "xrTableCellKodWlasciciela";
            this.xrTableCellKodWlasciciela.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellKodWlasciciela.StylePriority.UseFont = false;
            this.xrTableCellKodWlasciciela.StylePriority.UsePadding = false;
            this.xrTableCellKodWlasciciela.StylePriority.UseTextAlignment = false;
            this.xrTableCellKodWlasciciela.Text = "KOD WŁAŚCICIELA:";
            this.xrTableCellKodWlasciciela.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellKodWlasciciela.Weight = 0.59368601397380159D;
            // 
            // xrTableCellKodWlascicielaEdit
            // 
            this.xrTableCellKodWlascicielaEdit.Multiline = true;
            this.xrTableCellKodWlascicielaEdit.Name = "xrTableCellKodWlascicielaEdit";
            this.xrTableCellKodWlascicielaEdit.Text = "xrTableCellKodWlascicielaEdit";
            this.xrTableCellKodWlascicielaEdit.Weight = 2.4118494067562035D;
            // 
            // xrTableRowDodatkowyKodWlasciciela
            // 
            this.xrTableRowDodatkowyKodWlasciciela.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDodatkowyKodWlasciciela,
            this.xrTableCellDodatkowyKodWlascicielaEdit});
            this.xrTableRowDodatkowyKodWlasciciela.Name = "xrTableRowDodatkowyKodWlasciciela";
            this.xrTableRowDodatkowyKodWlasciciela.Weight = 0.31346944413993116D;
            // 
            // xrTableCellDodatkowyKodWlasciciela
            // 
            this.xrTableCellDodatkowyKodWlasciciela.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDodatkowyKodWlasciciela.Name = "xrTableCellDodatkowyKodWlasciciela";
            this.xrTableCellDodatkowyKodWlasciciela.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDodatkowyKodWlasciciela.StylePriority.UseFont = false;
            this.xrTableCellDodatkowyKodWlasciciela.StylePriority.UsePadding = false;
            this.xrTableCellDodatkowyKodWlasciciela.StylePriority.UseTextAlignment = false;
            this.xrTableCellDodatkowyKodWlasciciela.Text = "DODATKOWY KOD WŁAŚCICIELA:";
            this.xrTableCellDodatkowyKodWlasciciela.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDodatkowyKodWlasciciela.Weight = 0.99705163589364694D;
            // 
            // xrTableCellDodatkowyKodWlascicielaEdit
            // 
            this.xrTableCellDodatkowyKodWlascicielaEdit.Multiline = true;
            this.xrTableCellDodatkowyKodWlascicielaEdit.Name = "xrTableCellDodatkowyKodWlascicielaEdit";
            this.xrTableCellDodatkowyKodWlascicielaEdit.Text = "xrTableCellDodatkowyKodWlascicielaEdit";
            this.xrTableCellDodatkowyKodWlascicielaEdit.Weight = 2.008483784836358D;
            // 
            // xrTableRowEmpty2
            // 
            this.xrTableRowEmpty2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell24});
            this.xrTableRowEmpty2.Name = "xrTableRowEmpty2";
            this.xrTableRowEmpty2.Weight = 0.39183674398088811D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 3.005535420730005D;
            // 
            // xrTableRowZauwazenie
            // 
            this.xrTableRowZauwazenie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZauwazenie,
            this.xrTableCellZauwazenieEdit});
            this.xrTableRowZauwazenie.Name = "xrTableRowZauwazenie";
            this.xrTableRowZauwazenie.Weight = 0.31346938613468067D;
            // 
            // xrTableCellZauwazenie
            // 
            this.xrTableCellZauwazenie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZauwazenie.Name = "xrTableCellZauwazenie";
            this.xrTableCellZauwazenie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZauwazenie.StylePriority.UseFont = false;
            this.xrTableCellZauwazenie.StylePriority.UsePadding = false;
            this.xrTableCellZauwazenie.StylePriority.UseTextAlignment = false;
            this.xrTableCellZauwazenie.Text = "ZAUWAŻENIE:";
            this.xrTableCellZauwazenie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZauwazenie.Weight = 1.3576183419595083D;
            // 
            // xrTableCellZauwazenieEdit
            // 
            this.xrTableCellZauwazenieEdit.Multiline = true;
            this.xrTableCellZauwazenieEdit.Name = "xrTableCellZauwazenieEdit";
            this.xrTableCellZauwazenieEdit.Text = "xrTableCellZauwazenieEdit";
            this.xrTableCellZauwazenieEdit.Weight = 1.6479170787704969D;
            // 
            // xrTableRowZgloszenie
            // 
            this.xrTableRowZgloszenie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZgloszenie,
            this.xrTableCellZgloszenieEdit});
            this.xrTableRowZgloszenie.Name = "xrTableRowZgloszenie";
            this.xrTableRowZgloszenie.Weight = 0.31346929466605513D;
            // 
            // xrTableCellZgloszenie
            // 
            this.xrTableCellZgloszenie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZgloszenie.Name = "xrTableCellZgloszenie";
            this.xrTableCellZgloszenie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZgloszenie.StylePriority.UseFont = false;
            this.xrTableCellZgloszenie.StylePriority.UsePadding = false;
            this.xrTableCellZgloszenie.StylePriority.UseTextAlignment = false;
            this.xrTableCellZgloszenie.Text = "ZGŁOSZENIE DO PODMIOTU RATOW.:";
            this.xrTableCellZgloszenie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZgloszenie.Weight = 1.3576183419595083D;
            // 
            // xrTableCellZgloszenieEdit
            // 
            this.xrTableCellZgloszenieEdit.Multiline = true;
            this.xrTableCellZgloszenieEdit.Name = "xrTableCellZgloszenieEdit";
            this.xrTableCellZgloszenieEdit.Text = "xrTableCellZgloszenieEdit";
            this.xrTableCellZgloszenieEdit.Weight = 1.6479170787704969D;
            // 
            // xrTableRowDojazd
            // 
            this.xrTableRowDojazd.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDojazd,
            this.xrTableCellDojazdEdit});
            this.xrTableRowDojazd.Name = "xrTableRowDojazd";
            this.xrTableRowDojazd.Weight = 0.313469294666056D;
            // 
            // xrTableCellDojazd
            // 
            this.xrTableCellDojazd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDojazd.Name = "xrTableCellDojazd";
            this.xrTableCellDojazd.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDojazd.StylePriority.UseFont = false;
            this.xrTableCellDojazd.StylePriority.UsePadding = false;
            this.xrTableCellDojazd.StylePriority.UseTextAlignment = false;
            this.xrTableCellDojazd.Text = "DOJAZD PIERWSZEGO PODMIOTU RATOW.:";
            this.xrTableCellDojazd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDojazd.Weight = 1.3576183419595083D;
            // 
            // xrTableCellDojazdEdit
            // 
            this.xrTableCellDojazdEdit.Multiline = true;
            this.xrTableCellDojazdEdit.Name = "xrTableCellDojazdEdit";
            this.xrTableCellDojazdEdit.Text = "xrTableCellDojazdEdit";
            this.xrTableCellDojazdEdit.Weight = 1.6479170787704969D;
            // 
            // xrTableRowLokalizacja
            // 
            this.xrTableRowLokalizacja.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellLokalizacja,
            this.xrTableCellLokalizacjaEdit});
            this.xrTableRowLokalizacja.Name = "xrTableRowLokalizacja";
            this.xrTableRowLokalizacja.Weight = 0.31346929466605555D;
            // 
            // xrTableCellLokalizacja
            // 
            this.xrTableCellLokalizacja.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellLokalizacja.Name = "xrTableCellLokalizacja";
            this.xrTableCellLokalizacja.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellLokalizacja.StylePriority.UseFont = false;
            this.xrTableCellLokalizacja.StylePriority.UsePadding = false;
            this.xrTableCellLokalizacja.StylePriority.UseTextAlignment = false;
            this.xrTableCellLokalizacja.Text = "LOKALIZACJA:";
            this.xrTableCellLokalizacja.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellLokalizacja.Weight = 1.3576183419595083D;
            // 
            // xrTableCellLokalizacjaEdit
            // 
            this.xrTableCellLokalizacjaEdit.Multiline = true;
            this.xrTableCellLokalizacjaEdit.Name = "xrTableCellLokalizacjaEdit";
            this.xrTableCellLokalizacjaEdit.Text = "xrTableCellLokalizacjaEdit";
            this.xrTableCellLokalizacjaEdit.Weight = 1.6479170787704969D;
            // 
            // xrTableRowUsuniecie
            // 
            this.xrTableRowUsuniecie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUsuniecie,
            this.xrTableCellUsuniecieEdit});
            this.xrTableRowUsuniecie.Name = "xrTableRowUsuniecie";
            this.xrTableRowUsuniecie.Weight = 0.31346929466605555D;
            // 
            // xrTableCellUsuniecie
            // 
            this.xrTableCellUsuniecie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellUsuniecie.Name = "xrTableCellUsuniecie";
            this.xrTableCellUsuniecie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellUsuniecie.StylePriority.UseFont = false;
            this.xrTableCellUsuniecie.StylePriority.UsePadding = false;
            this.xrTableCellUsuniecie.StylePriority.UseTextAlignment = false;
            this.xrTableCellUsuniecie.Text = "USUNIĘCIE:";
            this.xrTableCellUsuniecie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellUsuniecie.Weight = 1.3576183419595083D;
            // 
            // xrTableCellUsuniecieEdit
            // 
            this.xrTableCellUsuniecieEdit.Multiline = true;
            this.xrTableCellUsuniecieEdit.Name = "xrTableCellUsuniecieEdit";
            this.xrTableCellUsuniecieEdit.Text = "xrTableCellUsuniecieEdit";
            this.xrTableCellUsuniecieEdit.Weight = 1.6479170787704969D;
            // 
            // xrTableRowPowrot
            // 
            this.xrTableRowPowrot.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPowrot,
            this.xrTableCellPowrotEdit});
            this.xrTableRowPowrot.Name = "xrTableRowPowrot";
            this.xrTableRowPowrot.Weight = 0.31346929466605555D;
            // 
            // xrTableCellPowrot
            // 
            this.xrTableCellPowrot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPowrot.Name = "xrTableCellPowrot";
            this.xrTableCellPowrot.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellPowrot.StylePriority.UseFont = false;
            this.xrTableCellPowrot.StylePriority.UsePadding = false;
            this.xrTableCellPowrot.StylePriority.UseTextAlignment = false;
            this.xrTableCellPowrot.Text = "POWRÓT OSTATNIEGO PODMIOTU RATOW.:";
            this.xrTableCellPowrot.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellPowrot.Weight = 1.357618205154501D;
            // 
            // xrTableCellPowrotEdit
            // 
            this.xrTableCellPowrotEdit.Multiline = true;
            this.xrTableCellPowrotEdit.Name = "xrTableCellPowrotEdit";
            this.xrTableCellPowrotEdit.Text = "xrTableCellPowrotEdit";
            this.xrTableCellPowrotEdit.Weight = 1.6479172155755042D;
            // 
            // xrTableRowLacznyCzas
            // 
            this.xrTableRowLacznyCzas.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellLacznyCzas,
            this.xrTableCellLacznyCzasEdit});
            this.xrTableRowLacznyCzas.Name = "xrTableRowLacznyCzas";
            this.xrTableRowLacznyCzas.Weight = 0.3134692946660085D;
            // 
            // xrTableCellLacznyCzas
            // 
            this.xrTableCellLacznyCzas.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellLacznyCzas.Name = "xrTableCellLacznyCzas";
            this.xrTableCellLacznyCzas.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellLacznyCzas.StylePriority.UseFont = false;
            this.xrTableCellLacznyCzas.StylePriority.UsePadding = false;
            this.xrTableCellLacznyCzas.StylePriority.UseTextAlignment = false;
            this.xrTableCellLacznyCzas.Text = "ŁĄCZNY CZAS TRWANIA DZIAŁAŃ:";
            this.xrTableCellLacznyCzas.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellLacznyCzas.Weight = 1.3576183419595083D;
            // 
            // xrTableCellLacznyCzasEdit
            // 
            this.xrTableCellLacznyCzasEdit.Multiline = true;
            this.xrTableCellLacznyCzasEdit.Name = "xrTableCellLacznyCzasEdit";
            this.xrTableCellLacznyCzasEdit.Text = "xrTableCellLacznyCzasEdit";
            this.xrTableCellLacznyCzasEdit.Weight = 1.6479170787704969D;
            // 
            // xrTableRowPierwszyPodmiot
            // 
            this.xrTableRowPierwszyPodmiot.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPierwszyPodmiot,
            this.xrTableCellPierwszyPodmiotEdit});
            this.xrTableRowPierwszyPodmiot.Name = "xrTableRowPierwszyPodmiot";
            this.xrTableRowPierwszyPodmiot.Weight = 0.31346929466600759D;
            // 
            // xrTableCellPierwszyPodmiot
            // 
            this.xrTableCellPierwszyPodmiot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPierwszyPodmiot.Name = "xrTableCellPierwszyPodmiot";
            this.xrTableCellPierwszyPodmiot.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellPierwszyPodmiot.StylePriority.UseFont = false;
            this.xrTableCellPierwszyPodmiot.StylePriority.UsePadding = false;
            this.xrTableCellPierwszyPodmiot.StylePriority.UseTextAlignment = false;
            this.xrTableCellPierwszyPodmiot.Text = "PIERWSZY PODMIOT RATOWNICZY PRZYBYŁ PO PRZEBYCIU:";
            this.xrTableCellPierwszyPodmiot.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellPierwszyPodmiot.Weight = 1.6969051717276002D;
            // 
            // xrTableCellPierwszyPodmiotEdit
            // 
            this.xrTableCellPierwszyPodmiotEdit.Multiline = true;
            this.xrTableCellPierwszyPodmiotEdit.Name = "xrTableCellPierwszyPodmiotEdit";
            this.xrTableCellPierwszyPodmiotEdit.Text = "xrTableCellPierwszyPodmiotEdit";
            this.xrTableCellPierwszyPodmiotEdit.Weight = 1.3086302490024049D;
            // 
            // xrTableRowZauwazeniePrzez
            // 
            this.xrTableRowZauwazeniePrzez.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZauwazeniePrzez,
            this.xrTableCellZauwazeniePrzezEdit});
            this.xrTableRowZauwazeniePrzez.Name = "xrTableRowZauwazeniePrzez";
            this.xrTableRowZauwazeniePrzez.Weight = 0.31346929466600759D;
            // 
            // xrTableCellZauwazeniePrzez
            // 
            this.xrTableCellZauwazeniePrzez.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZauwazeniePrzez.Name = "xrTableCellZauwazeniePrzez";
            this.xrTableCellZauwazeniePrzez.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZauwazeniePrzez.StylePriority.UseFont = false;
            this.xrTableCellZauwazeniePrzez.StylePriority.UsePadding = false;
            this.xrTableCellZauwazeniePrzez.StylePriority.UseTextAlignment = false;
            this.xrTableCellZauwazeniePrzez.Text = "ZAUWAŻENIE ZDARZENIA PRZEZ:";
            this.xrTableCellZauwazeniePrzez.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZauwazeniePrzez.Weight = 0.94904997685624231D;
            // 
            // xrTableCellZauwazeniePrzezEdit
            // 
            this.xrTableCellZauwazeniePrzezEdit.Multiline = true;
            this.xrTableCellZauwazeniePrzezEdit.Name = "xrTableCellZauwazeniePrzezEdit";
            this.xrTableCellZauwazeniePrzezEdit.Text = "xrTableCellZauwazeniePrzezEdit";
            this.xrTableCellZauwazeniePrzezEdit.Weight = 2.056485443873763D;
            // 
            // xrTableRowJakZgloszono
            // 
            this.xrTableRowJakZgloszono.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellJakZgloszono,
            this.xrTableCellJakZgloszonoEdit});
            this.xrTableRowJakZgloszono.Name = "xrTableRowJakZgloszono";
            this.xrTableRowJakZgloszono.Weight = 0.31346929466600671D;
            // 
            // xrTableCellJakZgloszono
            // 
            this.xrTableCellJakZgloszono.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellJakZgloszono.Name = "xrTableCellJakZgloszono";
            this.xrTableCellJakZgloszono.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellJakZgloszono.StylePriority.UseFont = false;
            this.xrTableCellJakZgloszono.StylePriority.UsePadding = false;
            this.xrTableCellJakZgloszono.StylePriority.UseTextAlignment = false;
            this.xrTableCellJakZgloszono.Text = "ZGŁOSZONO ZDARZENIE:";
            this.xrTableCellJakZgloszono.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellJakZgloszono.Weight = 0.72402085775422181D;
            // 
            // xrTableCellJakZgloszonoEdit
            // 
            this.xrTableCellJakZgloszonoEdit.Multiline = true;
            this.xrTableCellJakZgloszonoEdit.Name = "xrTableCellJakZgloszonoEdit";
            this.xrTableCellJakZgloszonoEdit.Text = "xrTableCellJakZgloszonoEdit";
            this.xrTableCellJakZgloszonoEdit.Weight = 2.281514562975783D;
            // 
            // xrTableRowEmpty3
            // 
            this.xrTableRowEmpty3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell27});
            this.xrTableRowEmpty3.Name = "xrTableRowEmpty3";
            this.xrTableRowEmpty3.Weight = 0.31346929466600671D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Weight = 3.0055354207300047D;
            // 
            // xrTableRowIloscWDzialaniachRatowniczych
            // 
            this.xrTableRowIloscWDzialaniachRatowniczych.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscWDzialaniachRatowniczych});
            this.xrTableRowIloscWDzialaniachRatowniczych.Name = "xrTableRowIloscWDzialaniachRatowniczych";
            this.xrTableRowIloscWDzialaniachRatowniczych.StylePriority.UseTextAlignment = false;
            this.xrTableRowIloscWDzialaniachRatowniczych.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrTableRowIloscWDzialaniachRatowniczych.Weight = 0.31346952857231436D;
            // 
            // xrTableCellIloscWDzialaniachRatowniczych
            // 
            this.xrTableCellIloscWDzialaniachRatowniczych.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellIloscWDzialaniachRatowniczych.Name = "xrTableCellIloscWDzialaniachRatowniczych";
            this.xrTableCellIloscWDzialaniachRatowniczych.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellIloscWDzialaniachRatowniczych.StylePriority.UseFont = false;
            this.xrTableCellIloscWDzialaniachRatowniczych.StylePriority.UsePadding = false;
            this.xrTableCellIloscWDzialaniachRatowniczych.StylePriority.UseTextAlignment = false;
            this.xrTableCellIloscWDzialaniachRatowniczych.Text = "W DZIAŁANIACH RATOWNICZYCH UDZIAŁ BRAŁO:";
            this.xrTableCellIloscWDzialaniachRatowniczych.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellIloscWDzialaniachRatowniczych.Weight = 3.005535420730005D;
            // 
            // xrTableRowIloscWDzialaniachRatowniczychEdit
            // 
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscWDzialaniachRatowniczychEdit});
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Name = "xrTableRowIloscWDzialaniachRatowniczychEdit";
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Weight = 3.8008168051238225D;
            // 
            // xrTableCellIloscWDzialaniachRatowniczychEdit
            // 
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Name = "xrTableCellIloscWDzialaniachRatowniczychEdit";
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Text = "xrTableCellIloscWDzialaniachRatowniczychEdit";
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Weight = 3.005535420730005D;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.178914E-05F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow7,
            this.xrTableRow10,
            this.xrTableRow8,
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow13});
            this.xrTable1.SizeF = new System.Drawing.SizeF(360F, 192F);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell7,
            this.xrTableCell9,
            this.xrTableCell4});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 0.64D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "Jedn. ochr. PPOŻ";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell1.Weight = 0.70530607598406365D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "sam";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell2.Weight = 0.17632652597820347D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "oso";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell3.Weight = 0.17632651705286984D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "Inne służby";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell7.Weight = 0.70530608652534291D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "sam";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell9.Weight = 0.17632647914575716D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "oso";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell4.Weight = 0.17632659832084663D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCellJrgS,
            this.xrTableCellJrgO,
            this.xrTableCell10,
            this.xrTableCellPogRatS,
            this.xrTableCellPogRatO});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.64D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "JRG";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell5.Weight = 0.70530607598406365D;
            // 
            // xrTableCellJrgS
            // 
            this.xrTableCellJrgS.Name = "xrTableCellJrgS";
            this.xrTableCellJrgS.StylePriority.UseTextAlignment = false;
            this.xrTableCellJrgS.Text = "xrTableCellJrgS";
            this.xrTableCellJrgS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellJrgS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellJrgO
            // 
            this.xrTableCellJrgO.Name = "xrTableCellJrgO";
            this.xrTableCellJrgO.StylePriority.UseTextAlignment = false;
            this.xrTableCellJrgO.Text = "xrTableCellJrgO";
            this.xrTableCellJrgO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellJrgO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "Pog. ratunkowe";
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell10.Weight = 0.70530608652534291D;
            // 
            // xrTableCellPogRatS
            // 
            this.xrTableCellPogRatS.Name = "xrTableCellPogRatS";
            this.xrTableCellPogRatS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogRatS.Text = "xrTableCellPogRatS";
            this.xrTableCellPogRatS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogRatS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellPogRatO
            // 
            this.xrTableCellPogRatO.Name = "xrTableCellPogRatO";
            this.xrTableCellPogRatO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogRatO.Text = "xrTableCellPogRatO";
            this.xrTableCellPogRatO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogRatO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell13,
            this.xrTableCellOspKsrgS,
            this.xrTableCellOspKsrgO,
            this.xrTableCell16,
            this.xrTableCellPogEnergS,
            this.xrTableCellPogEnergO});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.64D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "OSP w KSRG";
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell13.Weight = 0.70530607598406365D;
            // 
            // xrTableCellOspKsrgS
            // 
            this.xrTableCellOspKsrgS.Name = "xrTableCellOspKsrgS";
            this.xrTableCellOspKsrgS.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspKsrgS.Text = "xrTableCellOspKsrgS";
            this.xrTableCellOspKsrgS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspKsrgS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellOspKsrgO
            // 
            this.xrTableCellOspKsrgO.Name = "xrTableCellOspKsrgO";
            this.xrTableCellOspKsrgO.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspKsrgO.Text = "xrTableCellOspKsrgO";
            this.xrTableCellOspKsrgO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspKsrgO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseTextAlignment = false;
            this.xrTableCell16.Text = "Pog. energ.";
            this.xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell16.Weight = 0.70530608652534291D;
            // 
            // xrTableCellPogEnergS
            // 
            this.xrTableCellPogEnergS.Name = "xrTableCellPogEnergS";
            this.xrTableCellPogEnergS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogEnergS.Text = "xrTableCellPogEnergS";
            this.xrTableCellPogEnergS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogEnergS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellPogEnergO
            // 
            this.xrTableCellPogEnergO.Name = "xrTableCellPogEnergO";
            this.xrTableCellPogEnergO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogEnergO.Text = "xrTableCellPogEnergO";
            this.xrTableCellPogEnergO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogEnergO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19,
            this.xrTableCellOspInneS,
            this.xrTableCellOspInneO,
            this.xrTableCell22,
            this.xrTableCellPogGazS,
            this.xrTableCellPogGazO});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.64D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "OSP Inne";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell19.Weight = 0.70530607598406365D;
            // 
            // xrTableCellOspInneS
            // 
            this.xrTableCellOspInneS.Name = "xrTableCellOspInneS";
            this.xrTableCellOspInneS.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspInneS.Text = "xrTableCellOspInneS";
            this.xrTableCellOspInneS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspInneS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellOspInneO
            // 
            this.xrTableCellOspInneO.Name = "xrTableCellOspInneO";
            this.xrTableCellOspInneO.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspInneO.Text = "xrTableCellOspInneO";
            this.xrTableCellOspInneO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspInneO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseTextAlignment = false;
            this.xrTableCell22.Text = "Pog. gazowe";
            this.xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell22.Weight = 0.70530608652534291D;
            // 
            // xrTableCellPogGazS
            // 
            this.xrTableCellPogGazS.Name = "xrTableCellPogGazS";
            this.xrTableCellPogGazS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogGazS.Text = "xrTableCellPogGazS";
            this.xrTableCellPogGazS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogGazS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellPogGazO
            // 
            this.xrTableCellPogGazO.Name = "xrTableCellPogGazO";
            this.xrTableCellPogGazO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogGazO.Text = "xrTableCellPogGazO";
            this.xrTableCellPogGazO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogGazO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.xrTableCellGspS,
            this.xrTableCellGspO,
            this.xrTableCell28,
            this.xrTableCellSlLesS,
            this.xrTableCellSlLesO});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.64D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.StylePriority.UseTextAlignment = false;
            this.xrTableCell25.Text = "GSP";
            this.xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell25.Weight = 0.70530607598406365D;
            // 
            // xrTableCellGspS
            // 
            this.xrTableCellGspS.Name = "xrTableCellGspS";
            this.xrTableCellGspS.StylePriority.UseTextAlignment = false;
            this.xrTableCellGspS.Text = "xrTableCellGspS";
            this.xrTableCellGspS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellGspS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellGspO
            // 
            this.xrTableCellGspO.Name = "xrTableCellGspO";
            this.xrTableCellGspO.StylePriority.UseTextAlignment = false;
            this.xrTableCellGspO.Text = "xrTableCellGspO";
            this.xrTableCellGspO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellGspO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.StylePriority.UseTextAlignment = false;
            this.xrTableCell28.Text = "Słuzby leśne";
            this.xrTableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell28.Weight = 0.70530608652534291D;
            // 
            // xrTableCellSlLesS
            // 
            this.xrTableCellSlLesS.Name = "xrTableCellSlLesS";
            this.xrTableCellSlLesS.StylePriority.UseTextAlignment = false;
            this.xrTableCellSlLesS.Text = "xrTableCellSlLesS";
            this.xrTableCellSlLesS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSlLesS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellSlLesO
            // 
            this.xrTableCellSlLesO.Name = "xrTableCellSlLesO";
            this.xrTableCellSlLesO.StylePriority.UseTextAlignment = false;
            this.xrTableCellSlLesO.Text = "xrTableCellSlLesO";
            this.xrTableCellSlLesO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSlLesO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.xrTableCellWopS,
            this.xrTableCellWopO,
            this.xrTableCell34,
            this.xrTableCellWojskoS,
            this.xrTableCellWojskoO});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.64D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.StylePriority.UseTextAlignment = false;
            this.xrTableCell31.Text = "WOP";
            this.xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell31.Weight = 0.70530607598406365D;
            // 
            // xrTableCellWopS
            // 
            this.xrTableCellWopS.Name = "xrTableCellWopS";
            this.xrTableCellWopS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWopS.Text = "xrTableCellWopS";
            this.xrTableCellWopS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWopS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellWopO
            // 
            this.xrTableCellWopO.Name = "xrTableCellWopO";
            this.xrTableCellWopO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWopO.Text = "xrTableCellWopO";
            this.xrTableCellWopO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWopO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            this.xrTableCell34.Text = "Wojsko";
            this.xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell34.Weight = 0.70530608652534291D;
            // 
            // xrTableCellWojskoS
            // 
            this.xrTableCellWojskoS.Name = "xrTableCellWojskoS";
            this.xrTableCellWojskoS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWojskoS.Text = "xrTableCellWojskoS";
            this.xrTableCellWojskoS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWojskoS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellWojskoO
            // 
            this.xrTableCellWojskoO.Name = "xrTableCellWojskoO";
            this.xrTableCellWojskoO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWojskoO.Text = "xrTableCellWojskoO";
            this.xrTableCellWojskoO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWojskoO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell37,
            this.xrTableCellZspS,
            this.xrTableCellZspO,
            this.xrTableCell40,
            this.xrTableCellPolicjaS,
            this.xrTableCellPolicjaO});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 0.64D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.StylePriority.UseTextAlignment = false;
            this.xrTableCell37.Text = "ZSP";
            this.xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell37.Weight = 0.70530607598406365D;
            // 
            // xrTableCellZspS
            // 
            this.xrTableCellZspS.Name = "xrTableCellZspS";
            this.xrTableCellZspS.StylePriority.UseTextAlignment = false;
            this.xrTableCellZspS.Text = "xrTableCellZspS";
            this.xrTableCellZspS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZspS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellZspO
            // 
            this.xrTableCellZspO.Name = "xrTableCellZspO";
            this.xrTableCellZspO.StylePriority.UseTextAlignment = false;
            this.xrTableCellZspO.Text = "xrTableCellZspO";
            this.xrTableCellZspO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZspO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.StylePriority.UseTextAlignment = false;
            this.xrTableCell40.Text = "Policja";
            this.xrTableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell40.Weight = 0.70530608652534291D;
            // 
            // xrTableCellPolicjaS
            // 
            this.xrTableCellPolicjaS.Name = "xrTableCellPolicjaS";
            this.xrTableCellPolicjaS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPolicjaS.Text = "xrTableCellPolicjaS";
            this.xrTableCellPolicjaS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPolicjaS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellPolicjaO
            // 
            this.xrTableCellPolicjaO.Name = "xrTableCellPolicjaO";
            this.xrTableCellPolicjaO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPolicjaO.Text = "xrTableCellPolicjaO";
            this.xrTableCellPolicjaO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPolicjaO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell49,
            this.xrTableCellZsrS,
            this.xrTableCellZsrO,
            this.xrTableCell52,
            this.xrTableCellStrGminnaS,
            this.xrTableCellStrGminnaO});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 0.64D;
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.StylePriority.UseTextAlignment = false;
            this.xrTableCell49.Text = "ZSR";
            this.xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell49.Weight = 0.70530607598406365D;
            // 
            // xrTableCellZsrS
            // 
            this.xrTableCellZsrS.Name = "xrTableCellZsrS";
            this.xrTableCellZsrS.StylePriority.UseTextAlignment = false;
            this.xrTableCellZsrS.Text = "xrTableCellZsrS";
            this.xrTableCellZsrS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZsrS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellZsrO
            // 
            this.xrTableCellZsrO.Name = "xrTableCellZsrO";
            this.xrTableCellZsrO.StylePriority.UseTextAlignment = false;
            this.xrTableCellZsrO.Text = "xrTableCellZsrO";
            this.xrTableCellZsrO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZsrO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell52
            // 
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.StylePriority.UseTextAlignment = false;
            this.xrTableCell52.Text = "Straż gminna";
            this.xrTableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell52.Weight = 0.70530608652534291D;
            // 
            // xrTableCellStrGminnaS
            // 
            this.xrTableCellStrGminnaS.Name = "xrTableCellStrGminnaS";
            this.xrTableCellStrGminnaS.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrGminnaS.Text = "xrTableCellStrGminnaS";
            this.xrTableCellStrGminnaS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrGminnaS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellStrGminnaO
            // 
            this.xrTableCellStrGminnaO.Name = "xrTableCellStrGminnaO";
            this.xrTableCellStrGminnaO.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrGminnaO.Text = "xrTableCellStrGminnaO";
            this.xrTableCellStrGminnaO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrGminnaO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell43,
            this.xrTableCellInneS,
            this.xrTableCellInneO,
            this.xrTableCell46,
            this.xrTableCellPiosS,
            this.xrTableCellPiosO});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 0.64D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.StylePriority.UseTextAlignment = false;
            this.xrTableCell43.Text = "Inne jednostki";
            this.xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell43.Weight = 0.70530607598406365D;
            // 
            // xrTableCellInneS
            // 
            this.xrTableCellInneS.Name = "xrTableCellInneS";
            this.xrTableCellInneS.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneS.Text = "xrTableCellInneS";
            this.xrTableCellInneS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneS.Weight = 0.17632652597820347D;
            // 
            // xrTableCellInneO
            // 
            this.xrTableCellInneO.Name = "xrTableCellInneO";
            this.xrTableCellInneO.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneO.Text = "xrTableCellInneO";
            this.xrTableCellInneO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneO.Weight = 0.17632651705286984D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.StylePriority.UseTextAlignment = false;
            this.xrTableCell46.Text = "PIOŚ";
            this.xrTableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell46.Weight = 0.70530608652534291D;
            // 
            // xrTableCellPiosS
            // 
            this.xrTableCellPiosS.Name = "xrTableCellPiosS";
            this.xrTableCellPiosS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPiosS.Text = "xrTableCellPiosS";
            this.xrTableCellPiosS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPiosS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellPiosO
            // 
            this.xrTableCellPiosO.Name = "xrTableCellPiosO";
            this.xrTableCellPiosO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPiosO.Text = "xrTableCellPiosO";
            this.xrTableCellPiosO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPiosO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell55,
            this.xrTableCell56,
            this.xrTableCell57,
            this.xrTableCell58,
            this.xrTableCellWoprS,
            this.xrTableCellWoprO});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 0.64D;
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.Weight = 0.70530607598406365D;
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.StylePriority.UseTextAlignment = false;
            this.xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell56.Weight = 0.17632652597820347D;
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.StylePriority.UseTextAlignment = false;
            this.xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell57.Weight = 0.17632651705286984D;
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.StylePriority.UseTextAlignment = false;
            this.xrTableCell58.Text = "WOPR";
            this.xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell58.Weight = 0.70530608652534291D;
            // 
            // xrTableCellWoprS
            // 
            this.xrTableCellWoprS.Name = "xrTableCellWoprS";
            this.xrTableCellWoprS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWoprS.Text = "xrTableCellWoprS";
            this.xrTableCellWoprS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWoprS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellWoprO
            // 
            this.xrTableCellWoprO.Name = "xrTableCellWoprO";
            this.xrTableCellWoprO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWoprO.Text = "xrTableCellWoprO";
            this.xrTableCellWoprO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWoprO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell61,
            this.xrTableCell62,
            this.xrTableCell63,
            this.xrTableCell64,
            this.xrTableCellGoprS,
            this.xrTableCellGoprO});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 0.64D;
            // 
            // xrTableCell61
            // 
            this.xrTableCell61.Name = "xrTableCell61";
            this.xrTableCell61.Weight = 0.70530607598406365D;
            // 
            // xrTableCell62
            // 
            this.xrTableCell62.Name = "xrTableCell62";
            this.xrTableCell62.StylePriority.UseTextAlignment = false;
            this.xrTableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell62.Weight = 0.17632652597820347D;
            // 
            // xrTableCell63
            // 
            this.xrTableCell63.Name = "xrTableCell63";
            this.xrTableCell63.StylePriority.UseTextAlignment = false;
            this.xrTableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell63.Weight = 0.17632651705286984D;
            // 
            // xrTableCell64
            // 
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.StylePriority.UseTextAlignment = false;
            this.xrTableCell64.Text = "GOPR (TOPR)";
            this.xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell64.Weight = 0.70530608652534291D;
            // 
            // xrTableCellGoprS
            // 
            this.xrTableCellGoprS.Name = "xrTableCellGoprS";
            this.xrTableCellGoprS.StylePriority.UseTextAlignment = false;
            this.xrTableCellGoprS.Text = "xrTableCellGoprS";
            this.xrTableCellGoprS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellGoprS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellGoprO
            // 
            this.xrTableCellGoprO.Name = "xrTableCellGoprO";
            this.xrTableCellGoprO.StylePriority.UseTextAlignment = false;
            this.xrTableCellGoprO.Text = "xrTableCellGoprO";
            this.xrTableCellGoprO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellGoprO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell67,
            this.xrTableCell68,
            this.xrTableCell69,
            this.xrTableCell70,
            this.xrTableCellInneSluzbyS,
            this.xrTableCellInneSluzbyO});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 0.64D;
            // 
            // xrTableCell67
            // 
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.Weight = 0.70530607598406365D;
            // 
            // xrTableCell68
            // 
            this.xrTableCell68.Name = "xrTableCell68";
            this.xrTableCell68.StylePriority.UseTextAlignment = false;
            this.xrTableCell68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell68.Weight = 0.17632652597820347D;
            // 
            // xrTableCell69
            // 
            this.xrTableCell69.Name = "xrTableCell69";
            this.xrTableCell69.StylePriority.UseTextAlignment = false;
            this.xrTableCell69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell69.Weight = 0.17632651705286984D;
            // 
            // xrTableCell70
            // 
            this.xrTableCell70.Name = "xrTableCell70";
            this.xrTableCell70.StylePriority.UseTextAlignment = false;
            this.xrTableCell70.Text = "Inne służby";
            this.xrTableCell70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell70.Weight = 0.70530608652534291D;
            // 
            // xrTableCellInneSluzbyS
            // 
            this.xrTableCellInneSluzbyS.Name = "xrTableCellInneSluzbyS";
            this.xrTableCellInneSluzbyS.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneSluzbyS.Text = "xrTableCellInneSluzbyS";
            this.xrTableCellInneSluzbyS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneSluzbyS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellInneSluzbyO
            // 
            this.xrTableCellInneSluzbyO.Name = "xrTableCellInneSluzbyO";
            this.xrTableCellInneSluzbyO.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneSluzbyO.Text = "xrTableCellInneSluzbyO";
            this.xrTableCellInneSluzbyO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneSluzbyO.Weight = 0.17632659832084663D;
            // 
            // xrTableRowIloscGrupyPsp
            // 
            this.xrTableRowIloscGrupyPsp.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscGrupyPsp});
            this.xrTableRowIloscGrupyPsp.Name = "xrTableRowIloscGrupyPsp";
            this.xrTableRowIloscGrupyPsp.Weight = 0.31346955587890065D;
            // 
            // xrTableCellIloscGrupyPsp
            // 
            this.xrTableCellIloscGrupyPsp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellIloscGrupyPsp.Name = "xrTableCellIloscGrupyPsp";
            this.xrTableCellIloscGrupyPsp.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellIloscGrupyPsp.StylePriority.UseFont = false;
            this.xrTableCellIloscGrupyPsp.StylePriority.UsePadding = false;
            this.xrTableCellIloscGrupyPsp.StylePriority.UseTextAlignment = false;
            this.xrTableCellIloscGrupyPsp.Text = "w tym grupy PSP:";
            this.xrTableCellIloscGrupyPsp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellIloscGrupyPsp.Weight = 3.005535420730005D;
            // 
            // xrTableRowIloscGrupyPspEdit
            // 
            this.xrTableRowIloscGrupyPspEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscGrupyPspEdit});
            this.xrTableRowIloscGrupyPspEdit.Name = "xrTableRowIloscGrupyPspEdit";
            this.xrTableRowIloscGrupyPspEdit.Weight = 1.8808166503742654D;
            // 
            // xrTableCellIloscGrupyPspEdit
            // 
            this.xrTableCellIloscGrupyPspEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.xrTableCellIloscGrupyPspEdit.Name = "xrTableCellIloscGrupyPspEdit";
            this.xrTableCellIloscGrupyPspEdit.Text = "xrTableCellIloscGrupyPspEdit";
            this.xrTableCellIloscGrupyPspEdit.Weight = 3.005535420730005D;
            // 
            // xrTable2
            // 
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow14,
            this.xrTableRow15,
            this.xrTableRow16,
            this.xrTableRow17,
            this.xrTableRow18,
            this.xrTableRow19});
            this.xrTable2.SizeF = new System.Drawing.SizeF(360F, 96F);
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell73,
            this.xrTableCell74,
            this.xrTableCell75,
            this.xrTableCell76,
            this.xrTableCell77,
            this.xrTableCell78});
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 0.64D;
            // 
            // xrTableCell73
            // 
            this.xrTableCell73.Name = "xrTableCell73";
            this.xrTableCell73.StylePriority.UseTextAlignment = false;
            this.xrTableCell73.Text = "specjalistyczne";
            this.xrTableCell73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell73.Weight = 0.70530607598406365D;
            // 
            // xrTableCell74
            // 
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.StylePriority.UseTextAlignment = false;
            this.xrTableCell74.Text = "sam";
            this.xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell74.Weight = 0.1824490494506794D;
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.StylePriority.UseTextAlignment = false;
            this.xrTableCell75.Text = "oso";
            this.xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell75.Weight = 0.1702039935803939D;
            // 
            // xrTableCell76
            // 
            this.xrTableCell76.Name = "xrTableCell76";
            this.xrTableCell76.StylePriority.UseTextAlignment = false;
            this.xrTableCell76.Text = "operacyjne";
            this.xrTableCell76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell76.Weight = 0.70530608652534291D;
            // 
            // xrTableCell77
            // 
            this.xrTableCell77.Name = "xrTableCell77";
            this.xrTableCell77.StylePriority.UseTextAlignment = false;
            this.xrTableCell77.Text = "sam";
            this.xrTableCell77.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell77.Weight = 0.17632647914575716D;
            // 
            // xrTableCell78
            // 
            this.xrTableCell78.Name = "xrTableCell78";
            this.xrTableCell78.StylePriority.UseTextAlignment = false;
            this.xrTableCell78.Text = "oso";
            this.xrTableCell78.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell78.Weight = 0.17632659832084663D;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell79,
            this.xrTableCellChemEkoS,
            this.xrTableCellChemEkoO,
            this.xrTableCell82,
            this.xrTableCellKwS,
            this.xrTableCellKwO});
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 0.64D;
            // 
            // xrTableCell79
            // 
            this.xrTableCell79.Name = "xrTableCell79";
            this.xrTableCell79.StylePriority.UseTextAlignment = false;
            this.xrTableCell79.Text = "chem-eko";
            this.xrTableCell79.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell79.Weight = 0.70530607598406365D;
            // 
            // xrTableCellChemEkoS
            // 
            this.xrTableCellChemEkoS.Name = "xrTableCellChemEkoS";
            this.xrTableCellChemEkoS.StylePriority.UseTextAlignment = false;
            this.xrTableCellChemEkoS.Text = "xrTableCell6";
            this.xrTableCellChemEkoS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellChemEkoS.Weight = 0.1824490494506794D;
            // 
            // xrTableCellChemEkoO
            // 
            this.xrTableCellChemEkoO.Name = "xrTableCellChemEkoO";
            this.xrTableCellChemEkoO.StylePriority.UseTextAlignment = false;
            this.xrTableCellChemEkoO.Text = "xrTableCell8";
            this.xrTableCellChemEkoO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellChemEkoO.Weight = 0.1702039935803939D;
            // 
            // xrTableCell82
            // 
            this.xrTableCell82.Name = "xrTableCell82";
            this.xrTableCell82.StylePriority.UseTextAlignment = false;
            this.xrTableCell82.Text = "KW PSP (WSKR)";
            this.xrTableCell82.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell82.Weight = 0.70530608652534291D;
            // 
            // xrTableCellKwS
            // 
            this.xrTableCellKwS.Name = "xrTableCellKwS";
            this.xrTableCellKwS.StylePriority.UseTextAlignment = false;
            this.xrTableCellKwS.Text = "xrTableCell11";
            this.xrTableCellKwS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellKwS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellKwO
            // 
            this.xrTableCellKwO.Name = "xrTableCellKwO";
            this.xrTableCellKwO.StylePriority.UseTextAlignment = false;
            this.xrTableCellKwO.Text = "xrTableCell12";
            this.xrTableCellKwO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellKwO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell85,
            this.xrTableCellWysokS,
            this.xrTableCellWysokO,
            this.xrTableCell88,
            this.xrTableCellKpS,
            this.xrTableCellKpO});
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Weight = 0.64D;
            // 
            // xrTableCell85
            // 
            this.xrTableCell85.Name = "xrTableCell85";
            this.xrTableCell85.StylePriority.UseTextAlignment = false;
            this.xrTableCell85.Text = "wysokościowa";
            this.xrTableCell85.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell85.Weight = 0.70530607598406365D;
            // 
            // xrTableCellWysokS
            // 
            this.xrTableCellWysokS.Name = "xrTableCellWysokS";
            this.xrTableCellWysokS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWysokS.Text = "xrTableCell14";
            this.xrTableCellWysokS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWysokS.Weight = 0.1824490494506794D;
            // 
            // xrTableCellWysokO
            // 
            this.xrTableCellWysokO.Name = "xrTableCellWysokO";
            this.xrTableCellWysokO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWysokO.Text = "xrTableCell15";
            this.xrTableCellWysokO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWysokO.Weight = 0.1702039935803939D;
            // 
            // xrTableCell88
            // 
            this.xrTableCell88.Name = "xrTableCell88";
            this.xrTableCell88.StylePriority.UseTextAlignment = false;
            this.xrTableCell88.Text = "KP (KM) PSP";
            this.xrTableCell88.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell88.Weight = 0.70530608652534291D;
            // 
            // xrTableCellKpS
            // 
            this.xrTableCellKpS.Name = "xrTableCellKpS";
            this.xrTableCellKpS.StylePriority.UseTextAlignment = false;
            this.xrTableCellKpS.Text = "xrTableCell17";
            this.xrTableCellKpS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellKpS.Weight = 0.17632647914575716D;
            // 
            // xrTableCellKpO
            // 
            this.xrTableCellKpO.Name = "xrTableCellKpO";
            this.xrTableCellKpO.StylePriority.UseTextAlignment = false;
            this.xrTableCellKpO.Text = "xrTableCell18";
            this.xrTableCellKpO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellKpO.Weight = 0.17632659832084663D;
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell91,
            this.xrTableCellPoszukS,
            this.xrTableCellPoszukO,
            this.xrTableCell94,
            this.xrTableCell95,
            this.xrTableCell96});
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.Weight = 0.64D;
            // 
            // xrTableCell91
            // 
            this.xrTableCell91.Name = "xrTableCell91";
            this.xrTableCell91.StylePriority.UseTextAlignment = false;
            this.xrTableCell91.Text = "poszukiwawcza";
            this.xrTableCell91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell91.Weight = 0.70530607598406365D;
            // 
            // xrTableCellPoszukS
            // 
            this.xrTableCellPoszukS.Name = "xrTableCellPoszukS";
            this.xrTableCellPoszukS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPoszukS.Text = "xrTableCell20";
            this.xrTableCellPoszukS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPoszukS.Weight = 0.1824490494506794D;
            // 
            // xrTableCellPoszukO
            // 
            this.xrTableCellPoszukO.Name = "xrTableCellPoszukO";
            this.xrTableCellPoszukO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPoszukO.Text = "xrTableCell21";
            this.xrTableCellPoszukO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPoszukO.Weight = 0.1702039935803939D;
            // 
            // xrTableCell94
            // 
            this.xrTableCell94.Name = "xrTableCell94";
            this.xrTableCell94.StylePriority.UseTextAlignment = false;
            this.xrTableCell94.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell94.Weight = 0.70530608652534291D;
            // 
            // xrTableCell95
            // 
            this.xrTableCell95.Name = "xrTableCell95";
            this.xrTableCell95.StylePriority.UseTextAlignment = false;
            this.xrTableCell95.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell95.Weight = 0.17632647914575716D;
            // 
            // xrTableCell96
            // 
            this.xrTableCell96.Name = "xrTableCell96";
            this.xrTableCell96.StylePriority.UseTextAlignment = false;
            this.xrTableCell96.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell96.Weight = 0.17632659832084663D;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell97,
            this.xrTableCellWodNurS,
            this.xrTableCellWodNurO,
            this.xrTableCell100,
            this.xrTableCell101,
            this.xrTableCell102});
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Weight = 0.64D;
            // 
            // xrTableCell97
            // 
            this.xrTableCell97.Name = "xrTableCell97";
            this.xrTableCell97.StylePriority.UseTextAlignment = false;
            this.xrTableCell97.Text = "wodno-nurkowa";
            this.xrTableCell97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell97.Weight = 0.70530607598406365D;
            // 
            // xrTableCellWodNurS
            // 
            this.xrTableCellWodNurS.Name = "xrTableCellWodNurS";
            this.xrTableCellWodNurS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWodNurS.Text = "xrTableCell26";
            this.xrTableCellWodNurS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWodNurS.Weight = 0.1824490494506794D;
            // 
            // xrTableCellWodNurO
            // 
            this.xrTableCellWodNurO.Name = "xrTableCellWodNurO";
            this.xrTableCellWodNurO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWodNurO.Text = "xrTableCell27";
            this.xrTableCellWodNurO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWodNurO.Weight = 0.1702039935803939D;
            // 
            // xrTableCell100
            // 
            this.xrTableCell100.Name = "xrTableCell100";
            this.xrTableCell100.StylePriority.UseTextAlignment = false;
            this.xrTableCell100.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell100.Weight = 0.70530608652534291D;
            // 
            // xrTableCell101
            // 
            this.xrTableCell101.Name = "xrTableCell101";
            this.xrTableCell101.StylePriority.UseTextAlignment = false;
            this.xrTableCell101.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell101.Weight = 0.17632647914575716D;
            // 
            // xrTableCell102
            // 
            this.xrTableCell102.Name = "xrTableCell102";
            this.xrTableCell102.StylePriority.UseTextAlignment = false;
            this.xrTableCell102.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell102.Weight = 0.17632659832084663D;
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell103,
            this.xrTableCellInnePspS,
            this.xrTableCellInnePspO,
            this.xrTableCell106,
            this.xrTableCell107,
            this.xrTableCell108});
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Weight = 0.64D;
            // 
            // xrTableCell103
            // 
            this.xrTableCell103.Name = "xrTableCell103";
            this.xrTableCell103.StylePriority.UseTextAlignment = false;
            this.xrTableCell103.Text = "inne";
            this.xrTableCell103.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell103.Weight = 0.70530607598406365D;
            // 
            // xrTableCellInnePspS
            // 
            this.xrTableCellInnePspS.Name = "xrTableCellInnePspS";
            this.xrTableCellInnePspS.StylePriority.UseTextAlignment = false;
            this.xrTableCellInnePspS.Text = "xrTableCell32";
            this.xrTableCellInnePspS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInnePspS.Weight = 0.1824490494506794D;
            // 
            // xrTableCellInnePspO
            // 
            this.xrTableCellInnePspO.Name = "xrTableCellInnePspO";
            this.xrTableCellInnePspO.StylePriority.UseTextAlignment = false;
            this.xrTableCellInnePspO.Text = "xrTableCell33";
            this.xrTableCellInnePspO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInnePspO.Weight = 0.1702039935803939D;
            // 
            // xrTableCell106
            // 
            this.xrTableCell106.Name = "xrTableCell106";
            this.xrTableCell106.StylePriority.UseTextAlignment = false;
            this.xrTableCell106.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell106.Weight = 0.70530608652534291D;
            // 
            // xrTableCell107
            // 
            this.xrTableCell107.Name = "xrTableCell107";
            this.xrTableCell107.StylePriority.UseTextAlignment = false;
            this.xrTableCell107.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell107.Weight = 0.17632647914575716D;
            // 
            // xrTableCell108
            // 
            this.xrTableCell108.Name = "xrTableCell108";
            this.xrTableCell108.StylePriority.UseTextAlignment = false;
            this.xrTableCell108.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableCell108.Weight = 0.17632659832084663D;
            // 
            // xrTableRowSprzet
            // 
            this.xrTableRowSprzet.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellSprzet});
            this.xrTableRowSprzet.Name = "xrTableRowSprzet";
            this.xrTableRowSprzet.Weight = 0.31346944413990442D;
            // 
            // xrTableCellSprzet
            // 
            this.xrTableCellSprzet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellSprzet.Name = "xrTableCellSprzet";
            this.xrTableCellSprzet.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellSprzet.StylePriority.UseFont = false;
            this.xrTableCellSprzet.StylePriority.UsePadding = false;
            this.xrTableCellSprzet.StylePriority.UseTextAlignment = false;
            this.xrTableCellSprzet.Text = "SPRZĘT UŻYTY W DZIAŁANIACH RATOWNICZYCH:";
            this.xrTableCellSprzet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellSprzet.Weight = 3.005535420730005D;
            // 
            // xrTableRowSprzetEdit
            // 
            this.xrTableRowSprzetEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellSprzetEdit});
            this.xrTableRowSprzetEdit.Name = "xrTableRowSprzetEdit";
            this.xrTableRowSprzetEdit.Weight = 0.31346929466605644D;
            // 
            // xrTableCellSprzetEdit
            // 
            this.xrTableCellSprzetEdit.Multiline = true;
            this.xrTableCellSprzetEdit.Name = "xrTableCellSprzetEdit";
            this.xrTableCellSprzetEdit.Text = "xrTableCellSprzetEdit";
            this.xrTableCellSprzetEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowRodzajDzialan
            // 
            this.xrTableRowRodzajDzialan.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajDzialan});
            this.xrTableRowRodzajDzialan.Name = "xrTableRowRodzajDzialan";
            this.xrTableRowRodzajDzialan.Weight = 0.31346934229304759D;
            // 
            // xrTableCellRodzajDzialan
            // 
            this.xrTableCellRodzajDzialan.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellRodzajDzialan.Name = "xrTableCellRodzajDzialan";
            this.xrTableCellRodzajDzialan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellRodzajDzialan.StylePriority.UseFont = false;
            this.xrTableCellRodzajDzialan.StylePriority.UsePadding = false;
            this.xrTableCellRodzajDzialan.StylePriority.UseTextAlignment = false;
            this.xrTableCellRodzajDzialan.Text = "RODZAJ PROWADZONYCH DZIAŁAŃ RATOWNICZYCH:";
            this.xrTableCellRodzajDzialan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellRodzajDzialan.Weight = 3.005535420730005D;
            // 
            // xrTableRowRodzajDzialanEdit
            // 
            this.xrTableRowRodzajDzialanEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajDzialanEdit});
            this.xrTableRowRodzajDzialanEdit.Name = "xrTableRowRodzajDzialanEdit";
            this.xrTableRowRodzajDzialanEdit.Weight = 0.31346953457210081D;
            // 
            // xrTableCellRodzajDzialanEdit
            // 
            this.xrTableCellRodzajDzialanEdit.Multiline = true;
            this.xrTableCellRodzajDzialanEdit.Name = "xrTableCellRodzajDzialanEdit";
            this.xrTableCellRodzajDzialanEdit.Text = "xrTableCellRodzajDzialanEdit";
            this.xrTableCellRodzajDzialanEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowDzialaniaZUzyciemSprzetu
            // 
            this.xrTableRowDzialaniaZUzyciemSprzetu.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialaniaZUzyciemSprzetu});
            this.xrTableRowDzialaniaZUzyciemSprzetu.Name = "xrTableRowDzialaniaZUzyciemSprzetu";
            this.xrTableRowDzialaniaZUzyciemSprzetu.Weight = 0.31346953457210258D;
            // 
            // xrTableCellDzialaniaZUzyciemSprzetu
            // 
            this.xrTableCellDzialaniaZUzyciemSprzetu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDzialaniaZUzyciemSprzetu.Name = "xrTableCellDzialaniaZUzyciemSprzetu";
            this.xrTableCellDzialaniaZUzyciemSprzetu.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDzialaniaZUzyciemSprzetu.StylePriority.UseFont = false;
            this.xrTableCellDzialaniaZUzyciemSprzetu.StylePriority.UsePadding = false;
            this.xrTableCellDzialaniaZUzyciemSprzetu.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzialaniaZUzyciemSprzetu.Text = "DZIAŁANIA PROWADZONO Z UŻYCIEM SPRZĘTU:";
            this.xrTableCellDzialaniaZUzyciemSprzetu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDzialaniaZUzyciemSprzetu.Weight = 3.005535420730005D;
            // 
            // xrTableRowDzialaniaZUzyciemSprzetuEdit
            // 
            this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit});
            this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Name = "xrTableRowDzialaniaZUzyciemSprzetuEdit";
            this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Weight = 0.31346953457210258D;
            // 
            // xrTableCellDzialaniaZUzyciemSprzetuEdit
            // 
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Multiline = true;
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Name = "xrTableCellDzialaniaZUzyciemSprzetuEdit";
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Text = "xrTableCellDzialaniaZUzyciemSprzetuEdit";
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowMiejsceDzialan
            // 
            this.xrTableRowMiejsceDzialan.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellMiejsceDzialan});
            this.xrTableRowMiejsceDzialan.Name = "xrTableRowMiejsceDzialan";
            this.xrTableRowMiejsceDzialan.Weight = 0.31346953457210081D;
            // 
            // xrTableCellMiejsceDzialan
            // 
            this.xrTableCellMiejsceDzialan.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellMiejsceDzialan.Name = "xrTableCellMiejsceDzialan";
            this.xrTableCellMiejsceDzialan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellMiejsceDzialan.StylePriority.UseFont = false;
            this.xrTableCellMiejsceDzialan.StylePriority.UsePadding = false;
            this.xrTableCellMiejsceDzialan.StylePriority.UseTextAlignment = false;
            this.xrTableCellMiejsceDzialan.Text = "MIEJSCE PROWADZENIA DZIAŁAŃ RATOWNICZYCH:";
            this.xrTableCellMiejsceDzialan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellMiejsceDzialan.Weight = 3.005535420730005D;
            // 
            // xrTableRowMiejsceDzialanEdit
            // 
            this.xrTableRowMiejsceDzialanEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellMiejsceDzialanEdit});
            this.xrTableRowMiejsceDzialanEdit.Name = "xrTableRowMiejsceDzialanEdit";
            this.xrTableRowMiejsceDzialanEdit.Weight = 0.31346953457210081D;
            // 
            // xrTableCellMiejsceDzialanEdit
            // 
            this.xrTableCellMiejsceDzialanEdit.Multiline = true;
            this.xrTableCellMiejsceDzialanEdit.Name = "xrTableCellMiejsceDzialanEdit";
            this.xrTableCellMiejsceDzialanEdit.Text = "xrTableCellMiejsceDzialanEdit";
            this.xrTableCellMiejsceDzialanEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowUzyteSrodki
            // 
            this.xrTableRowUzyteSrodki.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUzyteSrodki});
            this.xrTableRowUzyteSrodki.Name = "xrTableRowUzyteSrodki";
            this.xrTableRowUzyteSrodki.Weight = 0.31346953457209725D;
            // 
            // xrTableCellUzyteSrodki
            // 
            this.xrTableCellUzyteSrodki.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellUzyteSrodki.Name = "xrTableCellUzyteSrodki";
            this.xrTableCellUzyteSrodki.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellUzyteSrodki.StylePriority.UseFont = false;
            this.xrTableCellUzyteSrodki.StylePriority.UsePadding = false;
            this.xrTableCellUzyteSrodki.StylePriority.UseTextAlignment = false;
            this.xrTableCellUzyteSrodki.Text = "UŻYTE ŚRODKI GAŚNICZE, ZAOPATRZENIE WODNE:";
            this.xrTableCellUzyteSrodki.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellUzyteSrodki.Weight = 3.005535420730005D;
            // 
            // xrTableRowUzyteSrodkiEdit
            // 
            this.xrTableRowUzyteSrodkiEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUzyteSrodkiEdit});
            this.xrTableRowUzyteSrodkiEdit.Name = "xrTableRowUzyteSrodkiEdit";
            this.xrTableRowUzyteSrodkiEdit.Weight = 0.31346953457210169D;
            // 
            // xrTableCellUzyteSrodkiEdit
            // 
            this.xrTableCellUzyteSrodkiEdit.Multiline = true;
            this.xrTableCellUzyteSrodkiEdit.Name = "xrTableCellUzyteSrodkiEdit";
            this.xrTableCellUzyteSrodkiEdit.Text = "xrTableCellUzyteSrodkiEdit";
            this.xrTableCellUzyteSrodkiEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowNrOnzEdit
            // 
            this.xrTableRowNrOnzEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNrOnz,
            this.xrTableCellNrOnzEdit});
            this.xrTableRowNrOnzEdit.Name = "xrTableRowNrOnzEdit";
            this.xrTableRowNrOnzEdit.Weight = 0.31346953457209992D;
            // 
            // xrTableCellNrOnz
            // 
            this.xrTableCellNrOnz.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellNrOnz.Name = "xrTableCellNrOnz";
            this.xrTableCellNrOnz.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellNrOnz.StylePriority.UseFont = false;
            this.xrTableCellNrOnz.StylePriority.UsePadding = false;
            this.xrTableCellNrOnz.StylePriority.UseTextAlignment = false;
            this.xrTableCellNrOnz.Text = "NR ONZ SUBSTANCJI:";
            this.xrTableCellNrOnz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellNrOnz.Weight = 0.64934407237993941D;
            // 
            // xrTableCellNrOnzEdit
            // 
            this.xrTableCellNrOnzEdit.Multiline = true;
            this.xrTableCellNrOnzEdit.Name = "xrTableCellNrOnzEdit";
            this.xrTableCellNrOnzEdit.Text = "xrTableCellNrOnzEdit";
            this.xrTableCellNrOnzEdit.Weight = 2.3561913483500656D;
            // 
            // xrTableRowWybuchy
            // 
            this.xrTableRowWybuchy.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWybuchy,
            this.xrTableCellWybuchyEdit});
            this.xrTableRowWybuchy.Name = "xrTableRowWybuchy";
            this.xrTableRowWybuchy.Weight = 0.31346953457210258D;
            // 
            // xrTableCellWybuchy
            // 
            this.xrTableCellWybuchy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWybuchy.Name = "xrTableCellWybuchy";
            this.xrTableCellWybuchy.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWybuchy.StylePriority.UseFont = false;
            this.xrTableCellWybuchy.StylePriority.UsePadding = false;
            this.xrTableCellWybuchy.StylePriority.UseTextAlignment = false;
            this.xrTableCellWybuchy.Text = "WYBUCHY:";
            this.xrTableCellWybuchy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWybuchy.Weight = 0.35250106786339571D;
            // 
            // xrTableCellWybuchyEdit
            // 
            this.xrTableCellWybuchyEdit.Multiline = true;
            this.xrTableCellWybuchyEdit.Name = "xrTableCellWybuchyEdit";
            this.xrTableCellWybuchyEdit.StylePriority.UseFont = false;
            this.xrTableCellWybuchyEdit.Text = "xrTableCellWybuchyEdit";
            this.xrTableCellWybuchyEdit.Weight = 2.6530343528666096D;
            // 
            // xrTableRowUdzielanoPomocy
            // 
            this.xrTableRowUdzielanoPomocy.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUdzielanoPomocy});
            this.xrTableRowUdzielanoPomocy.Name = "xrTableRowUdzielanoPomocy";
            this.xrTableRowUdzielanoPomocy.Weight = 0.31346953457210347D;
            // 
            // xrTableCellUdzielanoPomocy
            // 
            this.xrTableCellUdzielanoPomocy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellUdzielanoPomocy.Name = "xrTableCellUdzielanoPomocy";
            this.xrTableCellUdzielanoPomocy.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellUdzielanoPomocy.StylePriority.UseFont = false;
            this.xrTableCellUdzielanoPomocy.StylePriority.UsePadding = false;
            this.xrTableCellUdzielanoPomocy.StylePriority.UseTextAlignment = false;
            this.xrTableCellUdzielanoPomocy.Text = "UDZIELANO POMOCY:";
            this.xrTableCellUdzielanoPomocy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellUdzielanoPomocy.Weight = 3.005535420730005D;
            // 
            // xrTableRowUdzielanoPomocyEdit
            // 
            this.xrTableRowUdzielanoPomocyEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUdzielanoPomocyEdit});
            this.xrTableRowUdzielanoPomocyEdit.Name = "xrTableRowUdzielanoPomocyEdit";
            this.xrTableRowUdzielanoPomocyEdit.Weight = 0.313469430374591D;
            // 
            // xrTableCellUdzielanoPomocyEdit
            // 
            this.xrTableCellUdzielanoPomocyEdit.Multiline = true;
            this.xrTableCellUdzielanoPomocyEdit.Name = "xrTableCellUdzielanoPomocyEdit";
            this.xrTableCellUdzielanoPomocyEdit.Text = "xrTableCellUdzielanoPomocyEdit";
            this.xrTableCellUdzielanoPomocyEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowWypadki
            // 
            this.xrTableRowWypadki.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWypadki});
            this.xrTableRowWypadki.Name = "xrTableRowWypadki";
            this.xrTableRowWypadki.Weight = 0.31346933982186753D;
            // 
            // xrTableCellWypadki
            // 
            this.xrTableCellWypadki.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWypadki.Name = "xrTableCellWypadki";
            this.xrTableCellWypadki.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWypadki.StylePriority.UseFont = false;
            this.xrTableCellWypadki.StylePriority.UsePadding = false;
            this.xrTableCellWypadki.StylePriority.UseTextAlignment = false;
            this.xrTableCellWypadki.Text = "WYPADKI Z LUDŹMI:";
            this.xrTableCellWypadki.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWypadki.Weight = 3.005535420730005D;
            // 
            // xrTableRowWypadkiEdit
            // 
            this.xrTableRowWypadkiEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWypadkiEdit});
            this.xrTableRowWypadkiEdit.Name = "xrTableRowWypadkiEdit";
            this.xrTableRowWypadkiEdit.Weight = 1.5673471376475985D;
            // 
            // xrTableCellWypadkiEdit
            // 
            this.xrTableCellWypadkiEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.xrTableCellWypadkiEdit.Name = "xrTableCellWypadkiEdit";
            this.xrTableCellWypadkiEdit.Text = "xrTableCellWypadkiEdit";
            this.xrTableCellWypadkiEdit.Weight = 3.005535420730005D;
            // 
            // xrTable3
            // 
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20,
            this.xrTableRow21,
            this.xrTableRow22,
            this.xrTableRow23,
            this.xrTableRow24});
            this.xrTable3.SizeF = new System.Drawing.SizeF(244F, 80F);
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrTableCell8,
            this.xrTableCell11});
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Weight = 0.64D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Weight = 0.95000000000000018D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "śmiert.";
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell8.Weight = 0.75376892089843745D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.Text = "ranni";
            this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell11.Weight = 0.73623107910156252D;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell12,
            this.xrTableCellRatSmiert,
            this.xrTableCellRatRanni});
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Weight = 0.64D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "Ratownicy";
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell12.Weight = 0.95000000000000018D;
            // 
            // xrTableCellRatSmiert
            // 
            this.xrTableCellRatSmiert.Name = "xrTableCellRatSmiert";
            this.xrTableCellRatSmiert.StylePriority.UseTextAlignment = false;
            this.xrTableCellRatSmiert.Text = "xrTableCellRatSmiert";
            this.xrTableCellRatSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRatSmiert.Weight = 0.75376892089843745D;
            // 
            // xrTableCellRatRanni
            // 
            this.xrTableCellRatRanni.Name = "xrTableCellRatRanni";
            this.xrTableCellRatRanni.StylePriority.UseTextAlignment = false;
            this.xrTableCellRatRanni.Text = "xrTableCellRatRanni";
            this.xrTableCellRatRanni.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellRatRanni.Weight = 0.73623107910156252D;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell17,
            this.xrTableCellStrSmiert,
            this.xrTableCellStrRanni});
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Weight = 0.64D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            this.xrTableCell17.Text = "w tym strażacy";
            this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell17.Weight = 0.95000000000000018D;
            // 
            // xrTableCellStrSmiert
            // 
            this.xrTableCellStrSmiert.Name = "xrTableCellStrSmiert";
            this.xrTableCellStrSmiert.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrSmiert.Text = "xrTableCellStrSmiert";
            this.xrTableCellStrSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrSmiert.Weight = 0.75376892089843745D;
            // 
            // xrTableCellStrRanni
            // 
            this.xrTableCellStrRanni.Name = "xrTableCellStrRanni";
            this.xrTableCellStrRanni.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrRanni.Text = "xrTableCellStrRanni";
            this.xrTableCellStrRanni.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrRanni.Weight = 0.73623107910156252D;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell21,
            this.xrTableCellInneOsSmiert,
            this.xrTableCellInneOsRanni});
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Weight = 0.64D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.Text = "inne osoby";
            this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell21.Weight = 0.95000000000000018D;
            // 
            // xrTableCellInneOsSmiert
            // 
            this.xrTableCellInneOsSmiert.Name = "xrTableCellInneOsSmiert";
            this.xrTableCellInneOsSmiert.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneOsSmiert.Text = "xrTableCellInneOsSmiert";
            this.xrTableCellInneOsSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneOsSmiert.Weight = 0.75376892089843745D;
            // 
            // xrTableCellInneOsRanni
            // 
            this.xrTableCellInneOsRanni.Name = "xrTableCellInneOsRanni";
            this.xrTableCellInneOsRanni.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneOsRanni.Text = "xrTableCellInneOsRanni";
            this.xrTableCellInneOsRanni.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneOsRanni.Weight = 0.73623107910156252D;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell26,
            this.xrTableCellDzieciSmiert,
            this.xrTableCellDzieciRanne});
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Weight = 0.64D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.StylePriority.UseTextAlignment = false;
            this.xrTableCell26.Text = "w tym dzieci";
            this.xrTableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell26.Weight = 0.95000000000000018D;
            // 
            // xrTableCellDzieciSmiert
            // 
            this.xrTableCellDzieciSmiert.Name = "xrTableCellDzieciSmiert";
            this.xrTableCellDzieciSmiert.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzieciSmiert.Text = "xrTableCellDzieciSmiert";
            this.xrTableCellDzieciSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellDzieciSmiert.Weight = 0.75376892089843745D;
            // 
            // xrTableCellDzieciRanne
            // 
            this.xrTableCellDzieciRanne.Name = "xrTableCellDzieciRanne";
            this.xrTableCellDzieciRanne.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzieciRanne.Text = "xrTableCellDzieciRanne";
            this.xrTableCellDzieciRanne.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellDzieciRanne.Weight = 0.73623107910156252D;
            // 
            // xrTableRowDanePersonalne
            // 
            this.xrTableRowDanePersonalne.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDanePersonalne});
            this.xrTableRowDanePersonalne.Name = "xrTableRowDanePersonalne";
            this.xrTableRowDanePersonalne.Weight = 0.31346938509823509D;
            // 
            // xrTableCellDanePersonalne
            // 
            this.xrTableCellDanePersonalne.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDanePersonalne.Name = "xrTableCellDanePersonalne";
            this.xrTableCellDanePersonalne.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDanePersonalne.StylePriority.UseFont = false;
            this.xrTableCellDanePersonalne.StylePriority.UsePadding = false;
            this.xrTableCellDanePersonalne.StylePriority.UseTextAlignment = false;
            this.xrTableCellDanePersonalne.Text = "DANE PERSONALNE OSÓB POSZKODOWANYCH:";
            this.xrTableCellDanePersonalne.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDanePersonalne.Weight = 3.005535420730005D;
            // 
            // xrTableRowDanePersonalneEdit
            // 
            this.xrTableRowDanePersonalneEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDanePersonalneEdit});
            this.xrTableRowDanePersonalneEdit.Name = "xrTableRowDanePersonalneEdit";
            this.xrTableRowDanePersonalneEdit.Weight = 0.31346942246669407D;
            // 
            // xrTableCellDanePersonalneEdit
            // 
            this.xrTableCellDanePersonalneEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTablePoszkodowani});
            this.xrTableCellDanePersonalneEdit.Name = "xrTableCellDanePersonalneEdit";
            this.xrTableCellDanePersonalneEdit.Text = "xrTableCellDanePersonalneEdit";
            this.xrTableCellDanePersonalneEdit.Weight = 3.005535420730005D;
            // 
            // xrTablePoszkodowani
            // 
            this.xrTablePoszkodowani.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTablePoszkodowani.Name = "xrTablePoszkodowani";
            this.xrTablePoszkodowani.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow25});
            this.xrTablePoszkodowani.SizeF = new System.Drawing.SizeF(495.625F, 16F);
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell14,
            this.xrTableCell15,
            this.xrTableCell18,
            this.xrTableCell20});
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Weight = 0.64D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Text = "xrTableCell14";
            this.xrTableCell14.Weight = 1.9221076800076612D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Text = "xrTableCell15";
            this.xrTableCell15.Weight = 0.37789201481655765D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Text = "xrTableCell18";
            this.xrTableCell18.Weight = 0.5D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Text = "xrTableCell20";
            this.xrTableCell20.Weight = 0.563624676772541D;
            // 
            // xrTableRowWielkoscZdarz
            // 
            this.xrTableRowWielkoscZdarz.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWielkoscZdarz,
            this.xrTableCellWielkoscZdarzEdit});
            this.xrTableRowWielkoscZdarz.Name = "xrTableRowWielkoscZdarz";
            this.xrTableRowWielkoscZdarz.Weight = 0.31346982036900606D;
            // 
            // xrTableCellWielkoscZdarz
            // 
            this.xrTableCellWielkoscZdarz.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWielkoscZdarz.Name = "xrTableCellWielkoscZdarz";
            this.xrTableCellWielkoscZdarz.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWielkoscZdarz.StylePriority.UseFont = false;
            this.xrTableCellWielkoscZdarz.StylePriority.UsePadding = false;
            this.xrTableCellWielkoscZdarz.StylePriority.UseTextAlignment = false;
            this.xrTableCellWielkoscZdarz.Text = "WIELKOŚĆ ZDARZENIA:";
            this.xrTableCellWielkoscZdarz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWielkoscZdarz.Weight = 0.69506003060706646D;
            // 
            // xrTableCellWielkoscZdarzEdit
            // 
            this.xrTableCellWielkoscZdarzEdit.Multiline = true;
            this.xrTableCellWielkoscZdarzEdit.Name = "xrTableCellWielkoscZdarzEdit";
            this.xrTableCellWielkoscZdarzEdit.Text = "xrTableCellWielkoscZdarzEdit";
            this.xrTableCellWielkoscZdarzEdit.Weight = 2.3104753901229387D;
            // 
            // xrTableRowWielkoscObiektu
            // 
            this.xrTableRowWielkoscObiektu.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWielkoscObiektu,
            this.xrTableCellWielkoscObiektuEdit});
            this.xrTableRowWielkoscObiektu.Name = "xrTableRowWielkoscObiektu";
            this.xrTableRowWielkoscObiektu.Weight = 0.31346894476280519D;
            // 
            // xrTableCellWielkoscObiektu
            // 
            this.xrTableCellWielkoscObiektu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWielkoscObiektu.Name = "xrTableCellWielkoscObiektu";
            this.xrTableCellWielkoscObiektu.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWielkoscObiektu.StylePriority.UseFont = false;
            this.xrTableCellWielkoscObiektu.StylePriority.UsePadding = false;
            this.xrTableCellWielkoscObiektu.StylePriority.UseTextAlignment = false;
            this.xrTableCellWielkoscObiektu.Text = "WIELKOŚĆ OBIEKTU:";
            this.xrTableCellWielkoscObiektu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWielkoscObiektu.Weight = 0.69505999572856234D;
            // 
            // xrTableCellWielkoscObiektuEdit
            // 
            this.xrTableCellWielkoscObiektuEdit.Multiline = true;
            this.xrTableCellWielkoscObiektuEdit.Name = "xrTableCellWielkoscObiektuEdit";
            this.xrTableCellWielkoscObiektuEdit.Text = "xrTableCellWielkoscObiektuEdit";
            this.xrTableCellWielkoscObiektuEdit.Weight = 2.3104754250014431D;
            // 
            // xrTableRowStraty
            // 
            this.xrTableRowStraty.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellStraty,
            this.xrTableCellStratyEdit});
            this.xrTableRowStraty.Name = "xrTableRowStraty";
            this.xrTableRowStraty.Weight = 0.31346894476280874D;
            // 
            // xrTableCellStraty
            // 
            this.xrTableCellStraty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellStraty.Name = "xrTableCellStraty";
            this.xrTableCellStraty.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellStraty.StylePriority.UseFont = false;
            this.xrTableCellStraty.StylePriority.UsePadding = false;
            this.xrTableCellStraty.StylePriority.UseTextAlignment = false;
            this.xrTableCellStraty.Text = "STRATY:";
            this.xrTableCellStraty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellStraty.Weight = 0.26901383129734313D;
            // 
            // xrTableCellStratyEdit
            // 
            this.xrTableCellStratyEdit.Multiline = true;
            this.xrTableCellStratyEdit.Name = "xrTableCellStratyEdit";
            this.xrTableCellStratyEdit.Text = "xrTableCellStratyEdit";
            this.xrTableCellStratyEdit.Weight = 2.736521589432662D;
            // 
            // xrTableRowUratowano
            // 
            this.xrTableRowUratowano.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUratowano,
            this.xrTableCellUratowanoEdit});
            this.xrTableRowUratowano.Name = "xrTableRowUratowano";
            this.xrTableRowUratowano.Weight = 0.31346894476281051D;
            // 
            // xrTableCellUratowano
            // 
            this.xrTableCellUratowano.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellUratowano.Name = "xrTableCellUratowano";
            this.xrTableCellUratowano.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellUratowano.StylePriority.UseFont = false;
            this.xrTableCellUratowano.StylePriority.UsePadding = false;
            this.xrTableCellUratowano.StylePriority.UseTextAlignment = false;
            this.xrTableCellUratowano.Text = "URATOWANO MIENIE:";
            this.xrTableCellUratowano.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellUratowano.Weight = 0.64934407237993941D;
            // 
            // xrTableCellUratowanoEdit
            // 
            this.xrTableCellUratowanoEdit.Multiline = true;
            this.xrTableCellUratowanoEdit.Name = "xrTableCellUratowanoEdit";
            this.xrTableCellUratowanoEdit.Text = "xrTableCellUratowanoEdit";
            this.xrTableCellUratowanoEdit.Weight = 2.3561913483500656D;
            // 
            // xrTableRowPrzypPrzyczyna
            // 
            this.xrTableRowPrzypPrzyczyna.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPrzypPrzyczyna});
            this.xrTableRowPrzypPrzyczyna.Name = "xrTableRowPrzypPrzyczyna";
            this.xrTableRowPrzypPrzyczyna.Weight = 0.31346894476280874D;
            // 
            // xrTableCellPrzypPrzyczyna
            // 
            this.xrTableCellPrzypPrzyczyna.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPrzypPrzyczyna.Name = "xrTableCellPrzypPrzyczyna";
            this.xrTableCellPrzypPrzyczyna.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellPrzypPrzyczyna.StylePriority.UseFont = false;
            this.xrTableCellPrzypPrzyczyna.StylePriority.UsePadding = false;
            this.xrTableCellPrzypPrzyczyna.StylePriority.UseTextAlignment = false;
            this.xrTableCellPrzypPrzyczyna.Text = "PRZYPUSZCZALNA PRZYCZYNA ZDARZENIA:";
            this.xrTableCellPrzypPrzyczyna.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellPrzypPrzyczyna.Weight = 3.005535420730005D;
            // 
            // xrTableRowPrzypPrzyczynaEdit
            // 
            this.xrTableRowPrzypPrzyczynaEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPrzypPrzyczynaEdit});
            this.xrTableRowPrzypPrzyczynaEdit.Name = "xrTableRowPrzypPrzyczynaEdit";
            this.xrTableRowPrzypPrzyczynaEdit.Weight = 0.31346894476280874D;
            // 
            // xrTableCellPrzypPrzyczynaEdit
            // 
            this.xrTableCellPrzypPrzyczynaEdit.Multiline = true;
            this.xrTableCellPrzypPrzyczynaEdit.Name = "xrTableCellPrzypPrzyczynaEdit";
            this.xrTableCellPrzypPrzyczynaEdit.Text = "xrTableCellPrzypPrzyczynaEdit";
            this.xrTableCellPrzypPrzyczynaEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowPrzypPrzyczynaKodEdit
            // 
            this.xrTableRowPrzypPrzyczynaKodEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPrzypPrzyczynaKodEdit});
            this.xrTableRowPrzypPrzyczynaKodEdit.Name = "xrTableRowPrzypPrzyczynaKodEdit";
            this.xrTableRowPrzypPrzyczynaKodEdit.Weight = 0.31346894476280873D;
            // 
            // xrTableCellPrzypPrzyczynaKodEdit
            // 
            this.xrTableCellPrzypPrzyczynaKodEdit.Multiline = true;
            this.xrTableCellPrzypPrzyczynaKodEdit.Name = "xrTableCellPrzypPrzyczynaKodEdit";
            this.xrTableCellPrzypPrzyczynaKodEdit.Text = "xrTableCellPrzypPrzyczynaKodEdit";
            this.xrTableCellPrzypPrzyczynaKodEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowDaneOObiekcie
            // 
            this.xrTableRowDaneOObiekcie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOObiekcie});
            this.xrTableRowDaneOObiekcie.Name = "xrTableRowDaneOObiekcie";
            this.xrTableRowDaneOObiekcie.Weight = 0.31346894476280519D;
            // 
            // xrTableCellDaneOObiekcie
            // 
            this.xrTableCellDaneOObiekcie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDaneOObiekcie.Name = "xrTableCellDaneOObiekcie";
            this.xrTableCellDaneOObiekcie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDaneOObiekcie.StylePriority.UseFont = false;
            this.xrTableCellDaneOObiekcie.StylePriority.UsePadding = false;
            this.xrTableCellDaneOObiekcie.StylePriority.UseTextAlignment = false;
            this.xrTableCellDaneOObiekcie.Text = "DANE O OBIEKCIE / POMIESZCZENIU:";
            this.xrTableCellDaneOObiekcie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDaneOObiekcie.Weight = 3.005535420730005D;
            // 
            // xrTableRowDaneOObiekcieEdit
            // 
            this.xrTableRowDaneOObiekcieEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOObiekcieEdit});
            this.xrTableRowDaneOObiekcieEdit.Name = "xrTableRowDaneOObiekcieEdit";
            this.xrTableRowDaneOObiekcieEdit.Weight = 0.31346894476280874D;
            // 
            // xrTableCellDaneOObiekcieEdit
            // 
            this.xrTableCellDaneOObiekcieEdit.Multiline = true;
            this.xrTableCellDaneOObiekcieEdit.Name = "xrTableCellDaneOObiekcieEdit";
            this.xrTableCellDaneOObiekcieEdit.Text = "xrTableCellDaneOObiekcieEdit";
            this.xrTableCellDaneOObiekcieEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowRodzajBudynku
            // 
            this.xrTableRowRodzajBudynku.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajBudynku});
            this.xrTableRowRodzajBudynku.Name = "xrTableRowRodzajBudynku";
            this.xrTableRowRodzajBudynku.Weight = 0.31346894476280874D;
            // 
            // xrTableCellRodzajBudynku
            // 
            this.xrTableCellRodzajBudynku.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellRodzajBudynku.Name = "xrTableCellRodzajBudynku";
            this.xrTableCellRodzajBudynku.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellRodzajBudynku.StylePriority.UseFont = false;
            this.xrTableCellRodzajBudynku.StylePriority.UsePadding = false;
            this.xrTableCellRodzajBudynku.StylePriority.UseTextAlignment = false;
            this.xrTableCellRodzajBudynku.Text = "RODZAJ BUDYNKU:";
            this.xrTableCellRodzajBudynku.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellRodzajBudynku.Weight = 3.005535420730005D;
            // 
            // xrTableRowRodzajBudynkuEdit
            // 
            this.xrTableRowRodzajBudynkuEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajBudynkuEdit});
            this.xrTableRowRodzajBudynkuEdit.Name = "xrTableRowRodzajBudynkuEdit";
            this.xrTableRowRodzajBudynkuEdit.Weight = 0.31346894476280874D;
            // 
            // xrTableCellRodzajBudynkuEdit
            // 
            this.xrTableCellRodzajBudynkuEdit.Multiline = true;
            this.xrTableCellRodzajBudynkuEdit.Name = "xrTableCellRodzajBudynkuEdit";
            this.xrTableCellRodzajBudynkuEdit.Text = "xrTableCellRodzajBudynkuEdit";
            this.xrTableCellRodzajBudynkuEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowZagrozenieLudzi
            // 
            this.xrTableRowZagrozenieLudzi.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZagrozenieLudziLabel,
            this.xrTableCellZagrozenieLudziValue});
            this.xrTableRowZagrozenieLudzi.Name = "xrTableRowZagrozenieLudzi";
            this.xrTableRowZagrozenieLudzi.Weight = 0.31346894476280874D;
            // 
            // xrTableCellZagrozenieLudziLabel
            // 
            this.xrTableCellZagrozenieLudziLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellZagrozenieLudziLabel.Name = "xrTableCellZagrozenieLudziLabel";
            this.xrTableCellZagrozenieLudziLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZagrozenieLudziLabel.StylePriority.UseFont = false;
            this.xrTableCellZagrozenieLudziLabel.StylePriority.UsePadding = false;
            this.xrTableCellZagrozenieLudziLabel.Text = "KATEGORIA ZAGROŻENIA LUDZI:";
            this.xrTableCellZagrozenieLudziLabel.Weight = 0.94904996141811432D;
            // 
            // xrTableCellZagrozenieLudziValue
            // 
            this.xrTableCellZagrozenieLudziValue.Name = "xrTableCellZagrozenieLudziValue";
            this.xrTableCellZagrozenieLudziValue.Text = "xrTableCellZagrozenieLudziValue";
            this.xrTableCellZagrozenieLudziValue.Weight = 2.0564854593118909D;
            // 
            // xrTableRowKierowalDzialaniami
            // 
            this.xrTableRowKierowalDzialaniami.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKierowalDzialaniami});
            this.xrTableRowKierowalDzialaniami.Name = "xrTableRowKierowalDzialaniami";
            this.xrTableRowKierowalDzialaniami.Weight = 0.31346894476280874D;
            // 
            // xrTableCellKierowalDzialaniami
            // 
            this.xrTableCellKierowalDzialaniami.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellKierowalDzialaniami.Name = "xrTableCellKierowalDzialaniami";
            this.xrTableCellKierowalDzialaniami.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellKierowalDzialaniami.StylePriority.UseFont = false;
            this.xrTableCellKierowalDzialaniami.StylePriority.UsePadding = false;
            this.xrTableCellKierowalDzialaniami.StylePriority.UseTextAlignment = false;
            this.xrTableCellKierowalDzialaniami.Text = "KIEROWAŁ DZIAŁANIAMI:";
            this.xrTableCellKierowalDzialaniami.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellKierowalDzialaniami.Weight = 3.005535420730005D;
            // 
            // xrTableRowKierowalDzialaniamiEdit
            // 
            this.xrTableRowKierowalDzialaniamiEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKierowalDzialaniamiEdit});
            this.xrTableRowKierowalDzialaniamiEdit.Name = "xrTableRowKierowalDzialaniamiEdit";
            this.xrTableRowKierowalDzialaniamiEdit.Weight = 0.31346894476280519D;
            // 
            // xrTableCellKierowalDzialaniamiEdit
            // 
            this.xrTableCellKierowalDzialaniamiEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableKierowalDzialaniami});
            this.xrTableCellKierowalDzialaniamiEdit.Name = "xrTableCellKierowalDzialaniamiEdit";
            this.xrTableCellKierowalDzialaniamiEdit.Text = "xrTableCellKierowalDzialaniamiEdit";
            this.xrTableCellKierowalDzialaniamiEdit.Weight = 3.005535420730005D;
            // 
            // xrTableKierowalDzialaniami
            // 
            this.xrTableKierowalDzialaniami.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 0F);
            this.xrTableKierowalDzialaniami.Name = "xrTableKierowalDzialaniami";
            this.xrTableKierowalDzialaniami.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow26});
            this.xrTableKierowalDzialaniami.SizeF = new System.Drawing.SizeF(495.625F, 16F);
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell29,
            this.xrTableCell33});
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Weight = 0.64D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Text = "xrTableCell14";
            this.xrTableCell29.Weight = 2.2999997372830405D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Text = "xrTableCell20";
            this.xrTableCell33.Weight = 1.0636246343137192D;
            // 
            // xrTableRowKoordynacjaDzialan
            // 
            this.xrTableRowKoordynacjaDzialan.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKoordynacjaDzialan});
            this.xrTableRowKoordynacjaDzialan.Name = "xrTableRowKoordynacjaDzialan";
            this.xrTableRowKoordynacjaDzialan.Weight = 0.31346894476280519D;
            // 
            // xrTableCellKoordynacjaDzialan
            // 
            this.xrTableCellKoordynacjaDzialan.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellKoordynacjaDzialan.Name = "xrTableCellKoordynacjaDzialan";
            this.xrTableCellKoordynacjaDzialan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellKoordynacjaDzialan.StylePriority.UseFont = false;
            this.xrTableCellKoordynacjaDzialan.StylePriority.UsePadding = false;
            this.xrTableCellKoordynacjaDzialan.StylePriority.UseTextAlignment = false;
            this.xrTableCellKoordynacjaDzialan.Text = "KOORDYNCJA MEDYCZNYCH DZIAŁAŃ RATOWNICZYCH:";
            this.xrTableCellKoordynacjaDzialan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellKoordynacjaDzialan.Weight = 3.005535420730005D;
            // 
            // xrTableRowKoordynacjaDzialanEdit
            // 
            this.xrTableRowKoordynacjaDzialanEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKoordynacjaDzialanEdit});
            this.xrTableRowKoordynacjaDzialanEdit.Name = "xrTableRowKoordynacjaDzialanEdit";
            this.xrTableRowKoordynacjaDzialanEdit.Weight = 0.31346894476280874D;
            // 
            // xrTableCellKoordynacjaDzialanEdit
            // 
            this.xrTableCellKoordynacjaDzialanEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableKoordynacjaDzialan});
            this.xrTableCellKoordynacjaDzialanEdit.Name = "xrTableCellKoordynacjaDzialanEdit";
            this.xrTableCellKoordynacjaDzialanEdit.Text = "xrTableCellKoordynacjaDzialanEdit";
            this.xrTableCellKoordynacjaDzialanEdit.Weight = 3.005535420730005D;
            // 
            // xrTableKoordynacjaDzialan
            // 
            this.xrTableKoordynacjaDzialan.LocationFloat = new DevExpress.Utils.PointFloat(4.768372E-05F, 0F);
            this.xrTableKoordynacjaDzialan.Name = "xrTableKoordynacjaDzialan";
            this.xrTableKoordynacjaDzialan.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow27});
            this.xrTableKoordynacjaDzialan.SizeF = new System.Drawing.SizeF(495.625F, 16F);
            // 
            // xrTableRow27
            // 
            this.xrTableRow27.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell30,
            this.xrTableCell32});
            this.xrTableRow27.Name = "xrTableRow27";
            this.xrTableRow27.Weight = 0.64D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Text = "xrTableCell14";
            this.xrTableCell30.Weight = 2.2999997372830405D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Text = "xrTableCell20";
            this.xrTableCell32.Weight = 1.0636246343137192D;
            // 
            // xrTableRowDaneOpisowe
            // 
            this.xrTableRowDaneOpisowe.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisowe});
            this.xrTableRowDaneOpisowe.Name = "xrTableRowDaneOpisowe";
            this.xrTableRowDaneOpisowe.Weight = 0.31346894476280873D;
            // 
            // xrTableCellDaneOpisowe
            // 
            this.xrTableCellDaneOpisowe.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDaneOpisowe.Name = "xrTableCellDaneOpisowe";
            this.xrTableCellDaneOpisowe.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDaneOpisowe.StylePriority.UseFont = false;
            this.xrTableCellDaneOpisowe.StylePriority.UsePadding = false;
            this.xrTableCellDaneOpisowe.StylePriority.UseTextAlignment = false;
            this.xrTableCellDaneOpisowe.Text = "DANE OPISOWE DO INFORMACJI ZE ZDARZENIA:";
            this.xrTableCellDaneOpisowe.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDaneOpisowe.Weight = 3.005535420730005D;
            // 
            // xrTableRowDaneOpisoweEdit
            // 
            this.xrTableRowDaneOpisoweEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisoweEdit});
            this.xrTableRowDaneOpisoweEdit.Name = "xrTableRowDaneOpisoweEdit";
            this.xrTableRowDaneOpisoweEdit.Weight = 0.31346894476280873D;
            // 
            // xrTableCellDaneOpisoweEdit
            // 
            this.xrTableCellDaneOpisoweEdit.Name = "xrTableCellDaneOpisoweEdit";
            this.xrTableCellDaneOpisoweEdit.Text = "xrTableCellDaneOpisoweEdit";
            this.xrTableCellDaneOpisoweEdit.Weight = 3.005535420730005D;
            // 
            // xrTableRowSporzadzil
            // 
            this.xrTableRowSporzadzil.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellSporzadzil,
            this.xrTableCellSporzadzilEdit});
            this.xrTableRowSporzadzil.Name = "xrTableRowSporzadzil";
            this.xrTableRowSporzadzil.Weight = 0.31346894476280874D;
            // 
            // xrTableCellSporzadzil
            // 
            this.xrTableCellSporzadzil.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellSporzadzil.Name = "xrTableCellSporzadzil";
            this.xrTableCellSporzadzil.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellSporzadzil.StylePriority.UseFont = false;
            this.xrTableCellSporzadzil.StylePriority.UsePadding = false;
            this.xrTableCellSporzadzil.StylePriority.UseTextAlignment = false;
            this.xrTableCellSporzadzil.Text = "INFORMACJĘ SPORZĄDZIŁ:";
            this.xrTableCellSporzadzil.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellSporzadzil.Weight = 0.81670468238544295D;
            // 
            // xrTableCellSporzadzilEdit
            // 
            this.xrTableCellSporzadzilEdit.Multiline = true;
            this.xrTableCellSporzadzilEdit.Name = "xrTableCellSporzadzilEdit";
            this.xrTableCellSporzadzilEdit.Text = "xrTableCellSporzadzilEdit";
            this.xrTableCellSporzadzilEdit.Weight = 2.188830738344562D;
            // 
            // xrTableRowWprowadzil
            // 
            this.xrTableRowWprowadzil.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWprowadzil,
            this.xrTableCellWprowadzilEdit});
            this.xrTableRowWprowadzil.Name = "xrTableRowWprowadzil";
            this.xrTableRowWprowadzil.Weight = 0.31347731529965905D;
            // 
            // xrTableCellWprowadzil
            // 
            this.xrTableCellWprowadzil.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellWprowadzil.Name = "xrTableCellWprowadzil";
            this.xrTableCellWprowadzil.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellWprowadzil.StylePriority.UseFont = false;
            this.xrTableCellWprowadzil.StylePriority.UsePadding = false;
            this.xrTableCellWprowadzil.StylePriority.UseTextAlignment = false;
            this.xrTableCellWprowadzil.Text = "WPROWADZIŁ DO BAZY:";
            this.xrTableCellWprowadzil.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellWprowadzil.Weight = 0.72355482350907543D;
            // 
            // xrTableCellWprowadzilEdit
            // 
            this.xrTableCellWprowadzilEdit.Multiline = true;
            this.xrTableCellWprowadzilEdit.Name = "xrTableCellWprowadzilEdit";
            this.xrTableCellWprowadzilEdit.Text = "xrTableCellWprowadzilEdit";
            this.xrTableCellWprowadzilEdit.Weight = 2.28198059722093D;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(431.1667F, 3.000132F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(195.8333F, 12.58329F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "* - dane wprowadzono na użytek systemu SWD-ST";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // EwidTextReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTableEwid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableKierowalDzialaniami)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableKoordynacjaDzialan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
