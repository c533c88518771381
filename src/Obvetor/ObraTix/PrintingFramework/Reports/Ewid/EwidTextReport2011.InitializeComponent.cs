#pragma warning disable 1591

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid {
    public partial class EwidTextReport2011 {
        private void InitializeComponent() {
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
			this.xrTableRowRoad = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCellRoadNumberEdit = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCellRoadChainageEdit = new DevExpress.XtraReports.UI.XRTableCell();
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
			this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRowDaneOpisoweEdit1 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCellDaneOpisoweEdit1 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRow28 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRowDaneOpisoweEdit2 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCellDaneOpisoweEdit2 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRow30 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRowDaneOpisoweEdit3 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCellDaneOpisoweEdit3 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRow32 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRowDaneOpisoweEdit4 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCellDaneOpisoweEdit4 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRow34 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRowDaneOpisoweEdit5 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCellDaneOpisoweEdit5 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRow36 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrRichTextOpis6 = new DevExpress.XtraReports.UI.XRRichText();
			this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRowSporzadzil = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCellSporzadzilEdit = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableRowWprowadzil = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCellWprowadzilEdit = new DevExpress.XtraReports.UI.XRTableCell();
			((System.ComponentModel.ISupportInitialize)(this.xrTableEwid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTablePoszkodowani)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTableKierowalDzialaniami)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTableKoordynacjaDzialan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrRichTextOpis6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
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
            this.xrTable4,
            this.xrRichTextOpis6,
            this.xrTableEwid});
			this.Detail.HeightF = 1600.042F;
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
            this.xrTableRowRoad,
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
            this.xrTableRow9,
            this.xrTableRowDaneOpisoweEdit1,
            this.xrTableRow28,
            this.xrTableRowDaneOpisoweEdit2,
            this.xrTableRow30,
            this.xrTableRowDaneOpisoweEdit3,
            this.xrTableRow32,
            this.xrTableRowDaneOpisoweEdit4,
            this.xrTableRow34,
            this.xrTableRowDaneOpisoweEdit5,
            this.xrTableRow36});
			this.xrTableEwid.SizeF = new System.Drawing.SizeF(627F, 1542F);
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
			this.xrTableRowZdarzenieRatownicze.Weight = 0.3134694441399045D;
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
			this.xrTableRowBezJop.Weight = 0.3134694441399051D;
			// 
			// xrTableCellBezJop
			// 
			this.xrTableCellBezJop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrTableCellBezJop.Name = "xrTableCellBezJop";
			this.xrTableCellBezJop.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
			this.xrTableCellBezJop.StylePriority.UseFont = false;
			this.xrTableCellBezJop.StylePriority.UsePadding = false;
			this.xrTableCellBezJop.StylePriority.UseTextAlignment = false;
			this.xrTableCellBezJop.Text = "UGASZONO LUB ZLIKWIDOWANO ZAGROŻENIE BEZ UDZIAŁU JEDNOSTEK OCHRONY PRZECIWPOŻAROW" +
    "EJ";
			this.xrTableCellBezJop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.xrTableCellBezJop.Weight = 3.005535420730005D;
			// 
			// xrTableRowEmpty1
			// 
			this.xrTableRowEmpty1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell35});
			this.xrTableRowEmpty1.Name = "xrTableRowEmpty1";
			this.xrTableRowEmpty1.Weight = 0.3134694441399051D;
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
			this.xrTableRowGmina.Weight = 0.3134694347750269D;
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
			this.xrTableRowAdres.Weight = 0.3134694441399044D;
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
			// xrTableRowRoad
			// 
			this.xrTableRowRoad.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell23,
            this.xrTableCellRoadNumberEdit,
            this.xrTableCell39,
            this.xrTableCellRoadChainageEdit});
			this.xrTableRowRoad.Name = "xrTableRowRoad";
			this.xrTableRowRoad.Weight = 0.3134694441399044D;
			// 
			// xrTableCell23
			// 
			this.xrTableCell23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.xrTableCell23.Name = "xrTableCell23";
			this.xrTableCell23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
			this.xrTableCell23.StylePriority.UseFont = false;
			this.xrTableCell23.StylePriority.UsePadding = false;
			this.xrTableCell23.Text = "NUMER DROGI:";
			this.xrTableCell23.Weight = 0.4553841961684111D;
			// 
			// xrTableCellRoadNumberEdit
			// 
			this.xrTableCellRoadNumberEdit.Name = "xrTableCellRoadNumberEdit";
			this.xrTableCellRoadNumberEdit.Text = "xrTableCellRoadNumberEdit";
			this.xrTableCellRoadNumberEdit.Weight = 0.6475788857385949D;
			// 
			// xrTableCell39
			// 
			this.xrTableCell39.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.xrTableCell39.Name = "xrTableCell39";
			this.xrTableCell39.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
			this.xrTableCell39.StylePriority.UseFont = false;
			this.xrTableCell39.StylePriority.UsePadding = false;
			this.xrTableCell39.Text = "PIKIETAŻ DROGI:";
			this.xrTableCell39.Weight = 0.5215675497388437D;
			// 
			// xrTableCellRoadChainageEdit
			// 
			this.xrTableCellRoadChainageEdit.Name = "xrTableCellRoadChainageEdit";
			this.xrTableCellRoadChainageEdit.Text = "xrTableCellRoadChainageEdit";
			this.xrTableCellRoadChainageEdit.Weight = 1.3810047890841557D;
			// 
			// xrTableRowObiekt
			// 
			this.xrTableRowObiekt.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellObiekt,
            this.xrTableCellObiektEdit});
			this.xrTableRowObiekt.Name = "xrTableRowObiekt";
			this.xrTableRowObiekt.Weight = 0.3134694441399051D;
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
			this.xrTableRowWlasciciel.Weight = 0.3134694441399044D;
			// 
			// xrTableCellWlasciciel
			// 
			this.xrTableCellWlasciciel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrTableCellWlasciciel.Name = "xrTableCellWlasciciel";
			this.xrTableCellWlasciciel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
			this.xrTableCellWlasciciel.StylePriority.UseFont = false;
			this.xrTableCellWlasciciel.StylePriority.UsePadding = false;
			this.xrTableCellWlasciciel.StylePriority.UseTextAlignment = false;
			this.xrTableCellWlasciciel.Text = "WŁAŚCICIEL LUB UŻYTKOWNIK:";
			this.xrTableCellWlasciciel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.xrTableCellWlasciciel.Weight = 0.9490500462746246D;
			// 
			// xrTableCellWlascicielEdit
			// 
			this.xrTableCellWlascicielEdit.Multiline = true;
			this.xrTableCellWlascicielEdit.Name = "xrTableCellWlascicielEdit";
			this.xrTableCellWlascicielEdit.Text = "xrTableCellWlascicielEdit";
			this.xrTableCellWlascicielEdit.Weight = 2.05648537445538D;
			// 
			// xrTableRowDzialObiektu
			// 
			this.xrTableRowDzialObiektu.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialObiektu,
            this.xrTableCellDzialObiektuEdit});
			this.xrTableRowDzialObiektu.Name = "xrTableRowDzialObiektu";
			this.xrTableRowDzialObiektu.Weight = 0.3134694441399044D;
			// 
			// xrTableCellDzialObiektu
			// 
			this.xrTableCellDzialObiektu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrTableCellDzialObiektu.Name = "xrTableCellDzialObiektu";
			this.xrTableCellDzialObiektu.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
			this.xrTableCellDzialObiektu.StylePriority.UseFont = false;
			this.xrTableCellDzialObiektu.StylePriority.UsePadding = false;
			this.xrTableCellDzialObiektu.StylePriority.UseTextAlignment = false;
			this.xrTableCellDzialObiektu.Text = "KOD OBIEKTU:";
			this.xrTableCellDzialObiektu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.xrTableCellDzialObiektu.Weight = 0.4553841636602905D;
			// 
			// xrTableCellDzialObiektuEdit
			// 
			this.xrTableCellDzialObiektuEdit.Multiline = true;
			this.xrTableCellDzialObiektuEdit.Name = "xrTableCellDzialObiektuEdit";
			this.xrTableCellDzialObiektuEdit.Text = "xrTableCellDzialObiektuEdit";
			this.xrTableCellDzialObiektuEdit.Weight = 2.5501512570697145D;
			// 
			// xrTableRowDzialyDodatkowe
			// 
			this.xrTableRowDzialyDodatkowe.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialyDodatkowe,
            this.xrTableCellDzialyDodatkoweEdit});
			this.xrTableRowDzialyDodatkowe.Name = "xrTableRowDzialyDodatkowe";
			this.xrTableRowDzialyDodatkowe.Weight = 0.3134694441399317D;
			// 
			// xrTableCellDzialyDodatkowe
			// 
			this.xrTableCellDzialyDodatkowe.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrTableCellDzialyDodatkowe.Name = "xrTableCellDzialyDodatkowe";
			this.xrTableCellDzialyDodatkowe.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
			this.xrTableCellDzialyDodatkowe.StylePriority.UseFont = false;
			this.xrTableCellDzialyDodatkowe.StylePriority.UsePadding = false;
			this.xrTableCellDzialyDodatkowe.StylePriority.UseTextAlignment = false;
			this.xrTableCellDzialyDodatkowe.Text = "KOD DODATKOWY OBIEKTU:";
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
		}
    }
}

#pragma warning restore 1591
