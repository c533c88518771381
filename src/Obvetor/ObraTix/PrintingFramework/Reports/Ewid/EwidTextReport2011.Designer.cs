namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    using System.ComponentModel;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    public partial class EwidTextReport2011 : ReportTemplate
    {
        #region private members

        private XRTable xrTableEwid;
        private XRTableRow xrTableRowWspGeogr;
        private XRTableCell xrTableCellWspGeogr;
        private XRTableCell xrTableCellWspGeogrEdit;
        private XRTableRow xrTableRowRodzZdarz;
        private XRTableCell xrTableCellRodzZdarz;
        private XRTableCell xrTableCellRodzZdarzEdit;
        private XRTableRow xrTableRowZdarzenieRatownicze;
        private XRTableCell xrTableCellZdarzenieRatownicze;
        private XRTableRow xrTableRowBezJop;
        private XRTableCell xrTableCellBezJop;
        private XRTableRow xrTableRowEmpty1;
        private XRTableCell xrTableCell35;
        private XRTableRow xrTableRowGmina;
        private XRTableCell xrTableCellGmina;
        private XRTableCell xrTableCellGminaEdit;
        private XRTableRow xrTableRowAdres;
        private XRTableCell xrTableCellAdres;
        private XRTableCell xrTableCellAdresEdit;
        private XRTableRow xrTableRowObiekt;
        private XRTableCell xrTableCellObiekt;
        private XRTableCell xrTableCellObiektEdit;
        private XRTableRow xrTableRowWlasciciel;
        private XRTableCell xrTableCellWlasciciel;
        private XRTableCell xrTableCellWlascicielEdit;
        private XRTableRow xrTableRowDzialObiektu;
        private XRTableCell xrTableCellDzialObiektu;
        private XRTableCell xrTableCellDzialObiektuEdit;
        private XRTableRow xrTableRowDzialyDodatkowe;
        private XRTableCell xrTableCellDzialyDodatkowe;
        private XRTableCell xrTableCellDzialyDodatkoweEdit;
        private XRTableRow xrTableRowKodWlasciciela;
        private XRTableCell xrTableCellKodWlasciciela;
        private XRTableCell xrTableCellKodWlascicielaEdit;
        private XRTableRow xrTableRowDodatkowyKodWlasciciela;
        private XRTableCell xrTableCellDodatkowyKodWlasciciela;
        private XRTableCell xrTableCellDodatkowyKodWlascicielaEdit;
        private XRTableRow xrTableRowEmpty2;
        private XRTableCell xrTableCell24;
        private XRTableRow xrTableRowZauwazenie;
        private XRTableCell xrTableCellZauwazenie;
        private XRTableCell xrTableCellZauwazenieEdit;
        private XRTableRow xrTableRowZgloszenie;
        private XRTableCell xrTableCellZgloszenie;
        private XRTableCell xrTableCellZgloszenieEdit;
        private XRTableRow xrTableRowDojazd;
        private XRTableCell xrTableCellDojazd;
        private XRTableCell xrTableCellDojazdEdit;
        private XRTableRow xrTableRowLokalizacja;
        private XRTableCell xrTableCellLokalizacja;
        private XRTableCell xrTableCellLokalizacjaEdit;
        private XRTableRow xrTableRowUsuniecie;
        private XRTableCell xrTableCellUsuniecie;
        private XRTableCell xrTableCellUsuniecieEdit;
        private XRTableRow xrTableRowPowrot;
        private XRTableCell xrTableCellPowrot;
        private XRTableCell xrTableCellPowrotEdit;
        private XRTableRow xrTableRowLacznyCzas;
        private XRTableCell xrTableCellLacznyCzas;
        private XRTableCell xrTableCellLacznyCzasEdit;
        private XRTableRow xrTableRowPierwszyPodmiot;
        private XRTableCell xrTableCellPierwszyPodmiot;
        private XRTableCell xrTableCellPierwszyPodmiotEdit;
        private XRTableRow xrTableRowZauwazeniePrzez;
        private XRTableCell xrTableCellZauwazeniePrzez;
        private XRTableCell xrTableCellZauwazeniePrzezEdit;
        private XRTableRow xrTableRowJakZgloszono;
        private XRTableCell xrTableCellJakZgloszono;
        private XRTableCell xrTableCellJakZgloszonoEdit;
        private XRTableRow xrTableRowEmpty3;
        private XRTableCell xrTableCell27;
        private XRTableRow xrTableRowIloscWDzialaniachRatowniczych;
        private XRTableCell xrTableCellIloscWDzialaniachRatowniczych;
        private XRTableRow xrTableRowIloscWDzialaniachRatowniczychEdit;
        private XRTableCell xrTableCellIloscWDzialaniachRatowniczychEdit;

        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell4;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCellJrgS;
        private XRTableCell xrTableCellJrgO;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCellPogRatS;
        private XRTableCell xrTableCellPogRatO;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCellOspKsrgS;
        private XRTableCell xrTableCellOspKsrgO;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCellPogEnergS;
        private XRTableCell xrTableCellPogEnergO;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCellOspInneS;
        private XRTableCell xrTableCellOspInneO;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCellPogGazS;
        private XRTableCell xrTableCellPogGazO;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCellGspS;
        private XRTableCell xrTableCellGspO;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCellSlLesS;
        private XRTableCell xrTableCellSlLesO;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCellWopS;
        private XRTableCell xrTableCellWopO;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCellWojskoS;
        private XRTableCell xrTableCellWojskoO;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCellZspS;
        private XRTableCell xrTableCellZspO;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCellPolicjaS;
        private XRTableCell xrTableCellPolicjaO;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCellZsrS;
        private XRTableCell xrTableCellZsrO;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCellStrGminnaS;
        private XRTableCell xrTableCellStrGminnaO;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCellInneS;
        private XRTableCell xrTableCellInneO;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCellPiosS;
        private XRTableCell xrTableCellPiosO;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCellWoprS;
        private XRTableCell xrTableCellWoprO;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell61;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell63;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCellGoprS;
        private XRTableCell xrTableCellGoprO;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell70;
        private XRTableCell xrTableCellInneSluzbyS;
        private XRTableCell xrTableCellInneSluzbyO;

        private XRTableRow xrTableRowIloscGrupyPsp;
        private XRTableCell xrTableCellIloscGrupyPsp;
        private XRTableRow xrTableRowIloscGrupyPspEdit;
        private XRTableCell xrTableCellIloscGrupyPspEdit;

        private XRTable xrTable2;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell73;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCell76;
        private XRTableCell xrTableCell77;
        private XRTableCell xrTableCell78;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell79;
        private XRTableCell xrTableCellChemEkoS;
        private XRTableCell xrTableCellChemEkoO;
        private XRTableCell xrTableCell82;
        private XRTableCell xrTableCellKwS;
        private XRTableCell xrTableCellKwO;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell85;
        private XRTableCell xrTableCellWysokS;
        private XRTableCell xrTableCellWysokO;
        private XRTableCell xrTableCell88;
        private XRTableCell xrTableCellKpS;
        private XRTableCell xrTableCellKpO;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell91;
        private XRTableCell xrTableCellPoszukS;
        private XRTableCell xrTableCellPoszukO;
        private XRTableCell xrTableCell94;
        private XRTableCell xrTableCell95;
        private XRTableCell xrTableCell96;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell97;
        private XRTableCell xrTableCellWodNurS;
        private XRTableCell xrTableCellWodNurO;
        private XRTableCell xrTableCell100;
        private XRTableCell xrTableCell101;
        private XRTableCell xrTableCell102;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell103;
        private XRTableCell xrTableCellInnePspS;
        private XRTableCell xrTableCellInnePspO;
        private XRTableCell xrTableCell106;
        private XRTableCell xrTableCell107;
        private XRTableCell xrTableCell108;

        private XRTableRow xrTableRowSprzet;
        private XRTableCell xrTableCellSprzet;
        private XRTableRow xrTableRowSprzetEdit;
        private XRTableCell xrTableCellSprzetEdit;

        private XRTableRow xrTableRowRodzajDzialan;
        private XRTableCell xrTableCellRodzajDzialan;
        private XRTableRow xrTableRowRodzajDzialanEdit;
        private XRTableCell xrTableCellRodzajDzialanEdit;

        private XRTableRow xrTableRowDzialaniaZUzyciemSprzetu;
        private XRTableCell xrTableCellDzialaniaZUzyciemSprzetu;
        private XRTableRow xrTableRowDzialaniaZUzyciemSprzetuEdit;
        private XRTableCell xrTableCellDzialaniaZUzyciemSprzetuEdit;

        private XRTableRow xrTableRowMiejsceDzialan;
        private XRTableCell xrTableCellMiejsceDzialan;
        private XRTableRow xrTableRowMiejsceDzialanEdit;
        private XRTableCell xrTableCellMiejsceDzialanEdit;

        private XRTableRow xrTableRowUzyteSrodki;
        private XRTableCell xrTableCellUzyteSrodki;
        private XRTableRow xrTableRowUzyteSrodkiEdit;
        private XRTableCell xrTableCellUzyteSrodkiEdit;

        private XRTableRow xrTableRowNrOnzEdit;
        private XRTableCell xrTableCellNrOnz;
        private XRTableCell xrTableCellNrOnzEdit;

        private XRTableRow xrTableRowWybuchy;
        private XRTableCell xrTableCellWybuchy;
        private XRTableCell xrTableCellWybuchyEdit;

        private XRTableRow xrTableRowUdzielanoPomocy;
        private XRTableCell xrTableCellUdzielanoPomocy;
        private XRTableRow xrTableRowUdzielanoPomocyEdit;
        private XRTableCell xrTableCellUdzielanoPomocyEdit;

        private XRTableRow xrTableRowWypadki;
        private XRTableCell xrTableCellWypadki;
        private XRTableRow xrTableRowWypadkiEdit;
        private XRTableCell xrTableCellWypadkiEdit;

        private XRTable xrTable3;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell11;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCellRatSmiert;
        private XRTableCell xrTableCellRatRanni;
        private XRTableRow xrTableRow22;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCellStrSmiert;
        private XRTableCell xrTableCellStrRanni;
        private XRTableRow xrTableRow23;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCellInneOsSmiert;
        private XRTableCell xrTableCellInneOsRanni;
        private XRTableRow xrTableRow24;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCellDzieciSmiert;
        private XRTableCell xrTableCellDzieciRanne;

        private XRTableRow xrTableRowDanePersonalne;
        private XRTableCell xrTableCellDanePersonalne;
        private XRTableRow xrTableRowDanePersonalneEdit;
        private XRTableCell xrTableCellDanePersonalneEdit;

        private XRTable xrTablePoszkodowani;
        private XRTableRow xrTableRow25;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell20;

        private XRTableRow xrTableRowWielkoscZdarz;
        private XRTableCell xrTableCellWielkoscZdarz;
        private XRTableCell xrTableCellWielkoscZdarzEdit;
        private XRTableRow xrTableRowWielkoscObiektu;
        private XRTableCell xrTableCellWielkoscObiektu;
        private XRTableCell xrTableCellWielkoscObiektuEdit;

        private XRTableRow xrTableRowStraty;
        private XRTableCell xrTableCellStraty;
        private XRTableCell xrTableCellStratyEdit;

        private XRTableRow xrTableRowUratowano;
        private XRTableCell xrTableCellUratowano;
        private XRTableCell xrTableCellUratowanoEdit;

        private XRTableRow xrTableRowPrzypPrzyczyna;
        private XRTableCell xrTableCellPrzypPrzyczyna;
        private XRTableRow xrTableRowPrzypPrzyczynaEdit;
        private XRTableCell xrTableCellPrzypPrzyczynaEdit;
        private XRTableRow xrTableRowPrzypPrzyczynaKodEdit;
        private XRTableCell xrTableCellPrzypPrzyczynaKodEdit;

        private XRTableRow xrTableRowDaneOObiekcie;
        private XRTableCell xrTableCellDaneOObiekcie;
        private XRTableRow xrTableRowDaneOObiekcieEdit;
        private XRTableCell xrTableCellDaneOObiekcieEdit;

        private XRTableRow xrTableRowRodzajBudynku;
        private XRTableCell xrTableCellRodzajBudynku;
        private XRTableRow xrTableRowRodzajBudynkuEdit;
        private XRTableCell xrTableCellRodzajBudynkuEdit;

        private XRTableRow xrTableRowKierowalDzialaniami;
        private XRTableCell xrTableCellKierowalDzialaniami;
        private XRTableRow xrTableRowKierowalDzialaniamiEdit;
        private XRTableCell xrTableCellKierowalDzialaniamiEdit;

        private XRTable xrTableKierowalDzialaniami;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell33;

        private XRTableRow xrTableRowKoordynacjaDzialan;
        private XRTableCell xrTableCellKoordynacjaDzialan;
        private XRTableRow xrTableRowKoordynacjaDzialanEdit;
        private XRTableCell xrTableCellKoordynacjaDzialanEdit;

        private XRTable xrTableKoordynacjaDzialan;
        private XRTableRow xrTableRow27;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell32;

        private XRTableRow xrTableRowDaneOpisowe;
        private XRTableCell xrTableCellDaneOpisowe;
        private XRTableRow xrTableRowDaneOpisoweEdit1;
        private XRTableCell xrTableCellDaneOpisoweEdit1;
        private XRLabel xrLabel1;

        private XRTableRow xrTableRowRoad;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCellRoadNumberEdit;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCellRoadChainageEdit;

        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell36;

        private XRTableRow xrTableRow28;
        private XRTableCell xrTableCell38;
        private XRTableRow xrTableRowDaneOpisoweEdit2;
        private XRTableCell xrTableCellDaneOpisoweEdit2;

        private XRTableRow xrTableRow30;
        private XRTableCell xrTableCell41;
        private XRTableRow xrTableRowDaneOpisoweEdit3;
        private XRTableCell xrTableCellDaneOpisoweEdit3;

        private XRTableRow xrTableRow32;
        private XRTableCell xrTableCell42;
        private XRTableRow xrTableRowDaneOpisoweEdit4;
        private XRTableCell xrTableCellDaneOpisoweEdit4;

        private XRTableRow xrTableRow34;
        private XRTableCell xrTableCell44;
        private XRTableRow xrTableRowDaneOpisoweEdit5;
        private XRTableCell xrTableCellDaneOpisoweEdit5;

        private XRTableRow xrTableRow36;
        private XRTableCell xrTableCell45;
        private XRRichText xrRichTextOpis6;

        private XRTable xrTable4;
        private XRTableRow xrTableRowSporzadzil;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCellSporzadzilEdit;
        private XRTableRow xrTableRowWprowadzil;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCellWprowadzilEdit;

        private XRTableRow xrTableRowZagrozenieLudzi;
        private XRTableCell xrTableCellZagrozenieLudziLabel;
        private XRTableCell xrTableCellZagrozenieLudziValue;


        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components = null;
    #endregion

        public EwidTextReport2011()
        {
            this.InitializeComponent();
        }
    }
}
