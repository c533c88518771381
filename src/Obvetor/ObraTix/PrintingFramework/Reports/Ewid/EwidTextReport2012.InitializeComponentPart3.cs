#pragma warning disable 1591

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2012 : ReportTemplate
    {
    #region InitializeComponent

    private void InitializeComponentPart3()
    {
        this.xrTableCellPiosO.Name = "xrTableCellPiosO";
        this.xrTableCellPiosO.StylePriority.UseTextAlignment = false;
        this.xrTableCellPiosO.Text = "xrTableCellPiosO";
        this.xrTableCellPiosO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellPiosO.Weight = 0.17632659832084663D;
        this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell55,
            this.xrTableCell56,
            this.xrTableCell57,
            this.xrTableCell58,
            this.xrTableCellWoprS,
            this.xrTableCellWoprO});
        this.xrTableRow11.Name = "xrTableRow11";
        this.xrTableRow11.Weight = 0.64;
        this.xrTableCell55.Name = "xrTableCell55";
        this.xrTableCell55.Weight = 0.7053060759840636D;
        this.xrTableCell56.Name = "xrTableCell56";
        this.xrTableCell56.StylePriority.UseTextAlignment = false;
        this.xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell56.Weight = 0.17632652597820347D;
        this.xrTableCell57.Name = "xrTableCell57";
        this.xrTableCell57.StylePriority.UseTextAlignment = false;
        this.xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell57.Weight = 0.17632651705286984D;
        this.xrTableCell58.Name = "xrTableCell58";
        this.xrTableCell58.StylePriority.UseTextAlignment = false;
        this.xrTableCell58.Text = "WOPR";
        this.xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell58.Weight = 0.7053060865253429D;
        this.xrTableCellWoprS.Name = "xrTableCellWoprS";
        this.xrTableCellWoprS.StylePriority.UseTextAlignment = false;
        this.xrTableCellWoprS.Text = "xrTableCellWoprS";
        this.xrTableCellWoprS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellWoprS.Weight = 0.17632647914575716D;
        this.xrTableCellWoprO.Name = "xrTableCellWoprO";
        this.xrTableCellWoprO.StylePriority.UseTextAlignment = false;
        this.xrTableCellWoprO.Text = "xrTableCellWoprO";
        this.xrTableCellWoprO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellWoprO.Weight = 0.17632659832084663D;
        this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell61,
            this.xrTableCell62,
            this.xrTableCell63,
            this.xrTableCell64,
            this.xrTableCellGoprS,
            this.xrTableCellGoprO});
        this.xrTableRow12.Name = "xrTableRow12";
        this.xrTableRow12.Weight = 0.64;
        this.xrTableCell61.Name = "xrTableCell61";
        this.xrTableCell61.Weight = 0.7053060759840636D;
        this.xrTableCell62.Name = "xrTableCell62";
        this.xrTableCell62.StylePriority.UseTextAlignment = false;
        this.xrTableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell62.Weight = 0.17632652597820347D;
        this.xrTableCell63.Name = "xrTableCell63";
        this.xrTableCell63.StylePriority.UseTextAlignment = false;
        this.xrTableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell63.Weight = 0.17632651705286984D;
        this.xrTableCell64.Name = "xrTableCell64";
        this.xrTableCell64.StylePriority.UseTextAlignment = false;
        this.xrTableCell64.Text = "GOPR (TOPR)";
        this.xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell64.Weight = 0.7053060865253429D;
        this.xrTableCellGoprS.Name = "xrTableCellGoprS";
        this.xrTableCellGoprS.StylePriority.UseTextAlignment = false;
        this.xrTableCellGoprS.Text = "xrTableCellGoprS";
        this.xrTableCellGoprS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellGoprS.Weight = 0.17632647914575716D;
        this.xrTableCellGoprO.Name = "xrTableCellGoprO";
        this.xrTableCellGoprO.StylePriority.UseTextAlignment = false;
        this.xrTableCellGoprO.Text = "xrTableCellGoprO";
        this.xrTableCellGoprO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellGoprO.Weight = 0.17632659832084663D;
        this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell67,
            this.xrTableCell68,
            this.xrTableCell69,
            this.xrTableCell70,
            this.xrTableCellInneSluzbyS,
            this.xrTableCellInneSluzbyO});
        this.xrTableRow13.Name = "xrTableRow13";
        this.xrTableRow13.Weight = 0.64;
        this.xrTableCell67.Name = "xrTableCell67";
        this.xrTableCell67.Weight = 0.7053060759840636D;
        this.xrTableCell68.Name = "xrTableCell68";
        this.xrTableCell68.StylePriority.UseTextAlignment = false;
        this.xrTableCell68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell68.Weight = 0.17632652597820347D;
        this.xrTableCell69.Name = "xrTableCell69";
        this.xrTableCell69.StylePriority.UseTextAlignment = false;
        this.xrTableCell69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell69.Weight = 0.17632651705286984D;
        this.xrTableCell70.Name = "xrTableCell70";
        this.xrTableCell70.StylePriority.UseTextAlignment = false;
        this.xrTableCell70.Text = "Inne podmioty";
        this.xrTableCell70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell70.Weight = 0.7053060865253429D;
        this.xrTableCellInneSluzbyS.Name = "xrTableCellInneSluzbyS";
        this.xrTableCellInneSluzbyS.StylePriority.UseTextAlignment = false;
        this.xrTableCellInneSluzbyS.Text = "xrTableCellInneSluzbyS";
        this.xrTableCellInneSluzbyS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellInneSluzbyS.Weight = 0.17632647914575716D;
        this.xrTableCellInneSluzbyO.Name = "xrTableCellInneSluzbyO";
        this.xrTableCellInneSluzbyO.StylePriority.UseTextAlignment = false;
        this.xrTableCellInneSluzbyO.Text = "xrTableCellInneSluzbyO";
        this.xrTableCellInneSluzbyO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellInneSluzbyO.Weight = 0.17632659832084663D;
        this.xrTableRowIloscGrupyPsp.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscGrupyPsp});
        this.xrTableRowIloscGrupyPsp.Name = "xrTableRowIloscGrupyPsp";
        this.xrTableRowIloscGrupyPsp.Weight = 0.3134695558789007D;
        this.xrTableCellIloscGrupyPsp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.xrTableCellIloscGrupyPsp.Name = "xrTableCellIloscGrupyPsp";
        this.xrTableCellIloscGrupyPsp.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellIloscGrupyPsp.StylePriority.UseFont = false;
        this.xrTableCellIloscGrupyPsp.StylePriority.UsePadding = false;
        this.xrTableCellIloscGrupyPsp.StylePriority.UseTextAlignment = false;
        this.xrTableCellIloscGrupyPsp.Text = "w tym grupy PSP:";
        this.xrTableCellIloscGrupyPsp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellIloscGrupyPsp.Weight = 3.005535420730005D;
        this.xrTableRowIloscGrupyPspEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscGrupyPspEdit});
        this.xrTableRowIloscGrupyPspEdit.Name = "xrTableRowIloscGrupyPspEdit";
        this.xrTableRowIloscGrupyPspEdit.Weight = 1.8808166503742654D;
        this.xrTableCellIloscGrupyPspEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
        this.xrTableCellIloscGrupyPspEdit.Name = "xrTableCellIloscGrupyPspEdit";
        this.xrTableCellIloscGrupyPspEdit.Text = "xrTableCellIloscGrupyPspEdit";
        this.xrTableCellIloscGrupyPspEdit.Weight = 3.005535420730005D;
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
        this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell73,
            this.xrTableCell74,
            this.xrTableCell75,
            this.xrTableCell76,
            this.xrTableCell77,
            this.xrTableCell78});
        this.xrTableRow14.Name = "xrTableRow14";
        this.xrTableRow14.Weight = 0.64D;
        this.xrTableCell73.Name = "xrTableCell73";
        this.xrTableCell73.StylePriority.UseTextAlignment = false;
        this.xrTableCell73.Text = "specjalistyczne";
        this.xrTableCell73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell73.Weight = 0.7053060759840636D;
        this.xrTableCell74.Name = "xrTableCell74";
        this.xrTableCell74.StylePriority.UseTextAlignment = false;
        this.xrTableCell74.Text = "poj.";
        this.xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell74.Weight = 0.1824490494506794D;
        this.xrTableCell75.Name = "xrTableCell75";
        this.xrTableCell75.StylePriority.UseTextAlignment = false;
        this.xrTableCell75.Text = "os.";
        this.xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell75.Weight = 0.1702039935803939D;
        this.xrTableCell76.Name = "xrTableCell76";
        this.xrTableCell76.StylePriority.UseTextAlignment = false;
        this.xrTableCell76.Text = "operacyjne";
        this.xrTableCell76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell76.Weight = 0.7053060865253429D;
        this.xrTableCell77.Name = "xrTableCell77";
        this.xrTableCell77.StylePriority.UseTextAlignment = false;
        this.xrTableCell77.Text = "poj.";
        this.xrTableCell77.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell77.Weight = 0.17632647914575716D;
        this.xrTableCell78.Name = "xrTableCell78";
        this.xrTableCell78.StylePriority.UseTextAlignment = false;
        this.xrTableCell78.Text = "os.";
        this.xrTableCell78.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell78.Weight = 0.17632659832084663D;
        this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell79,
            this.xrTableCellChemEkoS,
            this.xrTableCellChemEkoO,
            this.xrTableCell82,
            this.xrTableCellKwS,
            this.xrTableCellKwO});
        this.xrTableRow15.Name = "xrTableRow15";
        this.xrTableRow15.Weight = 0.64;
        this.xrTableCell79.Name = "xrTableCell79";
        this.xrTableCell79.StylePriority.UseTextAlignment = false;
        this.xrTableCell79.Text = "chem-eko";
        this.xrTableCell79.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell79.Weight = 0.7053060759840636D;
        this.xrTableCellChemEkoS.Name = "xrTableCellChemEkoS";
        this.xrTableCellChemEkoS.StylePriority.UseTextAlignment = false;
        this.xrTableCellChemEkoS.Text = "xrTableCell6";
        this.xrTableCellChemEkoS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellChemEkoS.Weight = 0.1824490494506794D;
        this.xrTableCellChemEkoO.Name = "xrTableCellChemEkoO";
        this.xrTableCellChemEkoO.StylePriority.UseTextAlignment = false;
        this.xrTableCellChemEkoO.Text = "xrTableCell8";
        this.xrTableCellChemEkoO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellChemEkoO.Weight = 0.1702039935803939D;
        this.xrTableCell82.Name = "xrTableCell82";
        this.xrTableCell82.StylePriority.UseTextAlignment = false;
        this.xrTableCell82.Text = "KW PSP (WSKR)";
        this.xrTableCell82.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell82.Weight = 0.7053060865253429D;
        this.xrTableCellKwS.Name = "xrTableCellKwS";
        this.xrTableCellKwS.StylePriority.UseTextAlignment = false;
        this.xrTableCellKwS.Text = "xrTableCell11";
        this.xrTableCellKwS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellKwS.Weight = 0.17632647914575716D;
        this.xrTableCellKwO.Name = "xrTableCellKwO";
        this.xrTableCellKwO.StylePriority.UseTextAlignment = false;
        this.xrTableCellKwO.Text = "xrTableCell12";
        this.xrTableCellKwO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellKwO.Weight = 0.17632659832084663D;
        this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell85,
            this.xrTableCellWysokS,
            this.xrTableCellWysokO,
            this.xrTableCell88,
            this.xrTableCellKpS,
            this.xrTableCellKpO});
        this.xrTableRow16.Name = "xrTableRow16";
        this.xrTableRow16.Weight = 0.64;
        this.xrTableCell85.Name = "xrTableCell85";
        this.xrTableCell85.StylePriority.UseTextAlignment = false;
        this.xrTableCell85.Text = "wysokościowa";
        this.xrTableCell85.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell85.Weight = 0.7053060759840636D;
        this.xrTableCellWysokS.Name = "xrTableCellWysokS";
        this.xrTableCellWysokS.StylePriority.UseTextAlignment = false;
        this.xrTableCellWysokS.Text = "xrTableCell14";
        this.xrTableCellWysokS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellWysokS.Weight = 0.1824490494506794D;
        this.xrTableCellWysokO.Name = "xrTableCellWysokO";
        this.xrTableCellWysokO.StylePriority.UseTextAlignment = false;
        this.xrTableCellWysokO.Text = "xrTableCell15";
        this.xrTableCellWysokO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellWysokO.Weight = 0.1702039935803939D;
        this.xrTableCell88.Name = "xrTableCell88";
        this.xrTableCell88.StylePriority.UseTextAlignment = false;
        this.xrTableCell88.Text = "KP (KM) PSP";
        this.xrTableCell88.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell88.Weight = 0.7053060865253429D;
        this.xrTableCellKpS.Name = "xrTableCellKpS";
        this.xrTableCellKpS.StylePriority.UseTextAlignment = false;
        this.xrTableCellKpS.Text = "xrTableCell17";
        this.xrTableCellKpS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellKpS.Weight = 0.17632647914575716D;
        this.xrTableCellKpO.Name = "xrTableCellKpO";
        this.xrTableCellKpO.StylePriority.UseTextAlignment = false;
        this.xrTableCellKpO.Text = "xrTableCell18";
        this.xrTableCellKpO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellKpO.Weight = 0.17632659832084663D;
        this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell91,
            this.xrTableCellPoszukS,
            this.xrTableCellPoszukO,
            this.xrTableCell94,
            this.xrTableCell95,
            this.xrTableCell96});
        this.xrTableRow17.Name = "xrTableRow17";
        this.xrTableRow17.Weight = 0.64;
        this.xrTableCell91.Name = "xrTableCell91";
        this.xrTableCell91.StylePriority.UseTextAlignment = false;
        this.xrTableCell91.Text = "poszukiwawcza";
        this.xrTableCell91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell91.Weight = 0.7053060759840636D;
        this.xrTableCellPoszukS.Name = "xrTableCellPoszukS";
        this.xrTableCellPoszukS.StylePriority.UseTextAlignment = false;
        this.xrTableCellPoszukS.Text = "xrTableCell20";
        this.xrTableCellPoszukS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellPoszukS.Weight = 0.1824490494506794D;
        this.xrTableCellPoszukO.Name = "xrTableCellPoszukO";
        this.xrTableCellPoszukO.StylePriority.UseTextAlignment = false;
        this.xrTableCellPoszukO.Text = "xrTableCell21";
        this.xrTableCellPoszukO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellPoszukO.Weight = 0.1702039935803939D;
        this.xrTableCell94.Name = "xrTableCell94";
        this.xrTableCell94.StylePriority.UseTextAlignment = false;
        this.xrTableCell94.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell94.Weight = 0.7053060865253429D;
        this.xrTableCell95.Name = "xrTableCell95";
        this.xrTableCell95.StylePriority.UseTextAlignment = false;
        this.xrTableCell95.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell95.Weight = 0.17632647914575716D;
        this.xrTableCell96.Name = "xrTableCell96";
        this.xrTableCell96.StylePriority.UseTextAlignment = false;
        this.xrTableCell96.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell96.Weight = 0.17632659832084663D;
        this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell97,
            this.xrTableCellWodNurS,
            this.xrTableCellWodNurO,
            this.xrTableCell100,
            this.xrTableCell101,
            this.xrTableCell102});
        this.xrTableRow18.Name = "xrTableRow18";
        this.xrTableRow18.Weight = 0.64;
        this.xrTableCell97.Name = "xrTableCell97";
        this.xrTableCell97.StylePriority.UseTextAlignment = false;
        this.xrTableCell97.Text = "wodno-nurkowa";
        this.xrTableCell97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell97.Weight = 0.7053060759840636D;
        this.xrTableCellWodNurS.Name = "xrTableCellWodNurS";
        this.xrTableCellWodNurS.StylePriority.UseTextAlignment = false;
        this.xrTableCellWodNurS.Text = "xrTableCell26";
        this.xrTableCellWodNurS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellWodNurS.Weight = 0.1824490494506794D;
        this.xrTableCellWodNurO.Name = "xrTableCellWodNurO";
        this.xrTableCellWodNurO.StylePriority.UseTextAlignment = false;
        this.xrTableCellWodNurO.Text = "xrTableCell27";
        this.xrTableCellWodNurO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellWodNurO.Weight = 0.1702039935803939D;
        this.xrTableCell100.Name = "xrTableCell100";
        this.xrTableCell100.StylePriority.UseTextAlignment = false;
        this.xrTableCell100.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell100.Weight = 0.7053060865253429D;
        this.xrTableCell101.Name = "xrTableCell101";
        this.xrTableCell101.StylePriority.UseTextAlignment = false;
        this.xrTableCell101.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell101.Weight = 0.17632647914575716D;
        this.xrTableCell102.Name = "xrTableCell102";
        this.xrTableCell102.StylePriority.UseTextAlignment = false;
        this.xrTableCell102.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell102.Weight = 0.17632659832084663D;
        this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell103,
            this.xrTableCellInnePspS,
            this.xrTableCellInnePspO,
            this.xrTableCell106,
            this.xrTableCell107,
            this.xrTableCell108});
        this.xrTableRow19.Name = "xrTableRow19";
        this.xrTableRow19.Weight = 0.64;
        this.xrTableCell103.Name = "xrTableCell103";
        this.xrTableCell103.StylePriority.UseTextAlignment = false;
        this.xrTableCell103.Text = "inne";
        this.xrTableCell103.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell103.Weight = 0.7053060759840636D;
        this.xrTableCellInnePspS.Name = "xrTableCellInnePspS";
        this.xrTableCellInnePspS.StylePriority.UseTextAlignment = false;
        this.xrTableCellInnePspS.Text = "xrTableCell32";
        this.xrTableCellInnePspS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellInnePspS.Weight = 0.1824490494506794D;
        this.xrTableCellInnePspO.Name = "xrTableCellInnePspO";
        this.xrTableCellInnePspO.StylePriority.UseTextAlignment = false;
        this.xrTableCellInnePspO.Text = "xrTableCell33";
        this.xrTableCellInnePspO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellInnePspO.Weight = 0.1702039935803939D;
        this.xrTableCell106.Name = "xrTableCell106";
        this.xrTableCell106.StylePriority.UseTextAlignment = false;
        this.xrTableCell106.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell106.Weight = 0.7053060865253429D;
        this.xrTableCell107.Name = "xrTableCell107";
        this.xrTableCell107.StylePriority.UseTextAlignment = false;
        this.xrTableCell107.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell107.Weight = 0.17632647914575716D;
        this.xrTableCell108.Name = "xrTableCell108";
        this.xrTableCell108.StylePriority.UseTextAlignment = false;
        this.xrTableCell108.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
        this.xrTableCell108.Weight = 0.17632659832084663D;
        this.xrTableRowSprzet.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellSprzet});
        this.xrTableRowSprzet.Name = "xrTableRowSprzet";
        this.xrTableRowSprzet.Weight = 0.3134694441399044D;
        this.xrTableCellSprzet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellSprzet.Name = "xrTableCellSprzet";
        this.xrTableCellSprzet.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellSprzet.StylePriority.UseFont = false;
        this.xrTableCellSprzet.StylePriority.UsePadding = false;
        this.xrTableCellSprzet.StylePriority.UseTextAlignment = false;
        this.xrTableCellSprzet.Text = "SPRZĘT UŻYTY W DZIAŁANIACH:";
        this.xrTableCellSprzet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellSprzet.Weight = 3.005535420730005D;
        this.xrTableRowSprzetEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellSprzetEdit});
        this.xrTableRowSprzetEdit.Name = "xrTableRowSprzetEdit";
        this.xrTableRowSprzetEdit.Weight = 0.31346929466605644D;
        this.xrTableCellSprzetEdit.Multiline = true;
        this.xrTableCellSprzetEdit.Name = "xrTableCellSprzetEdit";
        this.xrTableCellSprzetEdit.Text = "xrTableCellSprzetEdit";
        this.xrTableCellSprzetEdit.Weight = 3.005535420730005D;
        this.xrTableRowRodzajDzialan.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajDzialan});
        this.xrTableRowRodzajDzialan.Name = "xrTableRowRodzajDzialan";
        this.xrTableRowRodzajDzialan.Weight = 0.3134693422930477D;
        this.xrTableCellRodzajDzialan.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellRodzajDzialan.Name = "xrTableCellRodzajDzialan";
        this.xrTableCellRodzajDzialan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellRodzajDzialan.StylePriority.UseFont = false;
        this.xrTableCellRodzajDzialan.StylePriority.UsePadding = false;
        this.xrTableCellRodzajDzialan.StylePriority.UseTextAlignment = false;
        this.xrTableCellRodzajDzialan.Text = "RODZAJ PROWADZONYCH DZIAŁAŃ RATOWNICZYCH:";
        this.xrTableCellRodzajDzialan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellRodzajDzialan.Weight = 3.005535420730005D;
        this.xrTableRowRodzajDzialanEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajDzialanEdit});
        this.xrTableRowRodzajDzialanEdit.Name = "xrTableRowRodzajDzialanEdit";
        this.xrTableRowRodzajDzialanEdit.Weight = 0.3134695345721008D;
        this.xrTableCellRodzajDzialanEdit.Multiline = true;
        this.xrTableCellRodzajDzialanEdit.Name = "xrTableCellRodzajDzialanEdit";
        this.xrTableCellRodzajDzialanEdit.Text = "xrTableCellRodzajDzialanEdit";
        this.xrTableCellRodzajDzialanEdit.Weight = 3.005535420730005D;
        this.xrTableRowDzialaniaZUzyciemSprzetu.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialaniaZUzyciemSprzetu});
        this.xrTableRowDzialaniaZUzyciemSprzetu.Name = "xrTableRowDzialaniaZUzyciemSprzetu";
        this.xrTableRowDzialaniaZUzyciemSprzetu.Weight = 0.3134695345721026D;
        this.xrTableCellDzialaniaZUzyciemSprzetu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellDzialaniaZUzyciemSprzetu.Name = "xrTableCellDzialaniaZUzyciemSprzetu";
        this.xrTableCellDzialaniaZUzyciemSprzetu.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellDzialaniaZUzyciemSprzetu.StylePriority.UseFont = false;
        this.xrTableCellDzialaniaZUzyciemSprzetu.StylePriority.UsePadding = false;
        this.xrTableCellDzialaniaZUzyciemSprzetu.StylePriority.UseTextAlignment = false;
        this.xrTableCellDzialaniaZUzyciemSprzetu.Text = "DZIAŁANIA RATOWNICZE PROWADZONO Z UŻYCIEM SPRZĘTU:";
        this.xrTableCellDzialaniaZUzyciemSprzetu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellDzialaniaZUzyciemSprzetu.Weight = 3.005535420730005D;
        this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDzialaniaZUzyciemSprzetuEdit});
        this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Name = "xrTableRowDzialaniaZUzyciemSprzetuEdit";
        this.xrTableRowDzialaniaZUzyciemSprzetuEdit.Weight = 0.3134695345721026D;
        this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Multiline = true;
        this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Name = "xrTableCellDzialaniaZUzyciemSprzetuEdit";
        this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Text = "xrTableCellDzialaniaZUzyciemSprzetuEdit";
        this.xrTableCellDzialaniaZUzyciemSprzetuEdit.Weight = 3.005535420730005D;
        this.xrTableRowMiejsceDzialan.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellMiejsceDzialan});
        this.xrTableRowMiejsceDzialan.Name = "xrTableRowMiejsceDzialan";
        this.xrTableRowMiejsceDzialan.Weight = 0.3134695345721008D;
        this.xrTableCellMiejsceDzialan.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellMiejsceDzialan.Name = "xrTableCellMiejsceDzialan";
        this.xrTableCellMiejsceDzialan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellMiejsceDzialan.StylePriority.UseFont = false;
        this.xrTableCellMiejsceDzialan.StylePriority.UsePadding = false;
        this.xrTableCellMiejsceDzialan.StylePriority.UseTextAlignment = false;
        this.xrTableCellMiejsceDzialan.Text = "MIEJSCE PROWADZENIA DZIAŁAŃ RATOWNICZYCH:";
        this.xrTableCellMiejsceDzialan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellMiejsceDzialan.Weight = 3.005535420730005D;
        this.xrTableRowMiejsceDzialanEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellMiejsceDzialanEdit});
        this.xrTableRowMiejsceDzialanEdit.Name = "xrTableRowMiejsceDzialanEdit";
        this.xrTableRowMiejsceDzialanEdit.Weight = 0.3134695345721008D;
        this.xrTableCellMiejsceDzialanEdit.Multiline = true;
        this.xrTableCellMiejsceDzialanEdit.Name = "xrTableCellMiejsceDzialanEdit";
        this.xrTableCellMiejsceDzialanEdit.Text = "xrTableCellMiejsceDzialanEdit";
        this.xrTableCellMiejsceDzialanEdit.Weight = 3.005535420730005D;
        this.xrTableRowUzyteSrodki.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUzyteSrodki});
        this.xrTableRowUzyteSrodki.Name = "xrTableRowUzyteSrodki";
        this.xrTableRowUzyteSrodki.Weight = 0.31346953457209725D;
        this.xrTableCellUzyteSrodki.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellUzyteSrodki.Name = "xrTableCellUzyteSrodki";
        this.xrTableCellUzyteSrodki.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellUzyteSrodki.StylePriority.UseFont = false;
        this.xrTableCellUzyteSrodki.StylePriority.UsePadding = false;
        this.xrTableCellUzyteSrodki.StylePriority.UseTextAlignment = false;
        this.xrTableCellUzyteSrodki.Text = "UŻYTE ŚRODKI:";
        this.xrTableCellUzyteSrodki.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellUzyteSrodki.Weight = 3.005535420730005D;
        this.xrTableRowUzyteSrodkiEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUzyteSrodkiEdit});
        this.xrTableRowUzyteSrodkiEdit.Name = "xrTableRowUzyteSrodkiEdit";
        this.xrTableRowUzyteSrodkiEdit.Weight = 0.3134695345721017D;
        this.xrTableCellUzyteSrodkiEdit.Multiline = true;
        this.xrTableCellUzyteSrodkiEdit.Name = "xrTableCellUzyteSrodkiEdit";
        this.xrTableCellUzyteSrodkiEdit.Text = "xrTableCellUzyteSrodkiEdit";
        this.xrTableCellUzyteSrodkiEdit.Weight = 3.005535420730005D;
        this.xrTableRowNrOnzEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNrOnz,
            this.xrTableCellNrOnzEdit});
        this.xrTableRowNrOnzEdit.Name = "xrTableRowNrOnzEdit";
        this.xrTableRowNrOnzEdit.Weight = 0.3134695345720999D;
        this.xrTableCellNrOnz.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellNrOnz.Name = "xrTableCellNrOnz";
        this.xrTableCellNrOnz.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellNrOnz.StylePriority.UseFont = false;
        this.xrTableCellNrOnz.StylePriority.UsePadding = false;
        this.xrTableCellNrOnz.StylePriority.UseTextAlignment = false;
        this.xrTableCellNrOnz.Text = "NR ONZ SUBSTANCJI:";
        this.xrTableCellNrOnz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellNrOnz.Weight = 0.6493440723799394D;
        this.xrTableCellNrOnzEdit.Multiline = true;
        this.xrTableCellNrOnzEdit.Name = "xrTableCellNrOnzEdit";
        this.xrTableCellNrOnzEdit.Text = "xrTableCellNrOnzEdit";
        this.xrTableCellNrOnzEdit.Weight = 2.3561913483500656D;
        this.xrTableRowWybuchy.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWybuchy,
            this.xrTableCellWybuchyEdit});
        this.xrTableRowWybuchy.Name = "xrTableRowWybuchy";
        this.xrTableRowWybuchy.Weight = 0.3134695345721026D;
        this.xrTableCellWybuchy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellWybuchy.Name = "xrTableCellWybuchy";
        this.xrTableCellWybuchy.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellWybuchy.StylePriority.UseFont = false;
        this.xrTableCellWybuchy.StylePriority.UsePadding = false;
        this.xrTableCellWybuchy.StylePriority.UseTextAlignment = false;
        this.xrTableCellWybuchy.Text = "WYBUCHY:";
        this.xrTableCellWybuchy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellWybuchy.Weight = 0.3525010678633957D;
        this.xrTableCellWybuchyEdit.Multiline = true;
        this.xrTableCellWybuchyEdit.Name = "xrTableCellWybuchyEdit";
        this.xrTableCellWybuchyEdit.StylePriority.UseFont = false;
        this.xrTableCellWybuchyEdit.Text = "xrTableCellWybuchyEdit";
        this.xrTableCellWybuchyEdit.Weight = 2.6530343528666096D;
        this.xrTableRowUdzielanoPomocy.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUdzielanoPomocy});
        this.xrTableRowUdzielanoPomocy.Name = "xrTableRowUdzielanoPomocy";
        this.xrTableRowUdzielanoPomocy.Weight = 0.31346953457210347D;
        this.xrTableCellUdzielanoPomocy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellUdzielanoPomocy.Name = "xrTableCellUdzielanoPomocy";
        this.xrTableCellUdzielanoPomocy.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellUdzielanoPomocy.StylePriority.UseFont = false;
        this.xrTableCellUdzielanoPomocy.StylePriority.UsePadding = false;
        this.xrTableCellUdzielanoPomocy.StylePriority.UseTextAlignment = false;
        this.xrTableCellUdzielanoPomocy.Text = "MEDYCZNE DZIAŁANIA RATOWNICZE:";
        this.xrTableCellUdzielanoPomocy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellUdzielanoPomocy.Weight = 3.005535420730005D;
        this.xrTableRowUdzielanoPomocyEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUdzielanoPomocyEdit});
        this.xrTableRowUdzielanoPomocyEdit.Name = "xrTableRowUdzielanoPomocyEdit";
        this.xrTableRowUdzielanoPomocyEdit.Weight = 0.313469430374591D;
        this.xrTableCellUdzielanoPomocyEdit.Multiline = true;
        this.xrTableCellUdzielanoPomocyEdit.Name = "xrTableCellUdzielanoPomocyEdit";
        this.xrTableCellUdzielanoPomocyEdit.Text = "xrTableCellUdzielanoPomocyEdit";
        this.xrTableCellUdzielanoPomocyEdit.Weight = 3.005535420730005D;
        this.xrTableRowWypadki.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWypadki});
        this.xrTableRowWypadki.Name = "xrTableRowWypadki";
        this.xrTableRowWypadki.Weight = 0.31346933982186753D;
        this.xrTableCellWypadki.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.xrTableCellWypadki.Name = "xrTableCellWypadki";
        this.xrTableCellWypadki.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
        this.xrTableCellWypadki.StylePriority.UseFont = false;
        this.xrTableCellWypadki.StylePriority.UsePadding = false;
        this.xrTableCellWypadki.StylePriority.UseTextAlignment = false;
        this.xrTableCellWypadki.Text = "WYPADKI Z LUDŹMI:";
        this.xrTableCellWypadki.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        this.xrTableCellWypadki.Weight = 3.005535420730005D;
        this.xrTableRowWypadkiEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellWypadkiEdit});
        this.xrTableRowWypadkiEdit.Name = "xrTableRowWypadkiEdit";
        this.xrTableRowWypadkiEdit.Weight = 1.5673471376475985D;
        this.xrTableCellWypadkiEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
        this.xrTableCellWypadkiEdit.Name = "xrTableCellWypadkiEdit";
        this.xrTableCellWypadkiEdit.Text = "xrTableCellWypadkiEdit";
        this.xrTableCellWypadkiEdit.Weight = 3.005535420730005D;
        this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 0F);
        this.xrTable3.Name = "xrTable3";
        this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20,
            this.xrTableRow21,
            this.xrTableRow22,
            this.xrTableRow23,
            this.xrTableRow24});
        this.xrTable3.SizeF = new System.Drawing.SizeF(244F, 80F);
        this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrTableCell8,
            this.xrTableCell11});
        this.xrTableRow20.Name = "xrTableRow20";
        this.xrTableRow20.Weight = 0.64D;
        this.xrTableCell6.Name = "xrTableCell6";
        this.xrTableCell6.Weight = 0.9500000000000002D;
        this.xrTableCell8.Name = "xrTableCell8";
        this.xrTableCell8.StylePriority.UseTextAlignment = false;
        this.xrTableCell8.Text = "śmiert.";
        this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell8.Weight = 0.7537689208984374D;
        this.xrTableCell11.Name = "xrTableCell11";
        this.xrTableCell11.StylePriority.UseTextAlignment = false;
        this.xrTableCell11.Text = "ranni";
        this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell11.Weight = 0.7362310791015625D;
        this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell12,
            this.xrTableCellRatSmiert,
            this.xrTableCellRatRanni});
        this.xrTableRow21.Name = "xrTableRow21";
        this.xrTableRow21.Weight = 0.64D;
        this.xrTableCell12.Name = "xrTableCell12";
        this.xrTableCell12.StylePriority.UseTextAlignment = false;
        this.xrTableCell12.Text = "Ratownicy";
        this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell12.Weight = 0.9500000000000002D;
        this.xrTableCellRatSmiert.Name = "xrTableCellRatSmiert";
        this.xrTableCellRatSmiert.StylePriority.UseTextAlignment = false;
        this.xrTableCellRatSmiert.Text = "xrTableCellRatSmiert";
        this.xrTableCellRatSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellRatSmiert.Weight = 0.7537689208984374D;
        this.xrTableCellRatRanni.Name = "xrTableCellRatRanni";
        this.xrTableCellRatRanni.StylePriority.UseTextAlignment = false;
        this.xrTableCellRatRanni.Text = "xrTableCellRatRanni";
        this.xrTableCellRatRanni.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellRatRanni.Weight = 0.7362310791015625D;
        this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell17,
            this.xrTableCellStrSmiert,
            this.xrTableCellStrRanni});
        this.xrTableRow22.Name = "xrTableRow22";
        this.xrTableRow22.Weight = 0.64D;
        this.xrTableCell17.Name = "xrTableCell17";
        this.xrTableCell17.StylePriority.UseTextAlignment = false;
        this.xrTableCell17.Text = "w tym strażacy";
        this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell17.Weight = 0.9500000000000002D;
        this.xrTableCellStrSmiert.Name = "xrTableCellStrSmiert";
        this.xrTableCellStrSmiert.StylePriority.UseTextAlignment = false;
        this.xrTableCellStrSmiert.Text = "xrTableCellStrSmiert";
        this.xrTableCellStrSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellStrSmiert.Weight = 0.7537689208984374D;
        this.xrTableCellStrRanni.Name = "xrTableCellStrRanni";
        this.xrTableCellStrRanni.StylePriority.UseTextAlignment = false;
        this.xrTableCellStrRanni.Text = "xrTableCellStrRanni";
        this.xrTableCellStrRanni.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellStrRanni.Weight = 0.7362310791015625D;
        this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell21,
            this.xrTableCellInneOsSmiert,
            this.xrTableCellInneOsRanni});
        this.xrTableRow23.Name = "xrTableRow23";
        this.xrTableRow23.Weight = 0.64D;
        this.xrTableCell21.Name = "xrTableCell21";
        this.xrTableCell21.StylePriority.UseTextAlignment = false;
        this.xrTableCell21.Text = "inne osoby";
        this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCell21.Weight = 0.9500000000000002D;
        this.xrTableCellInneOsSmiert.Name = "xrTableCellInneOsSmiert";
        this.xrTableCellInneOsSmiert.StylePriority.UseTextAlignment = false;
        this.xrTableCellInneOsSmiert.Text = "xrTableCellInneOsSmiert";
        this.xrTableCellInneOsSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellInneOsSmiert.Weight = 0.7537689208984374D;
        this.xrTableCellInneOsRanni.Name = "xrTableCellInneOsRanni";
        this.xrTableCellInneOsRanni.StylePriority.UseTextAlignment = false;
        this.xrTableCellInneOsRanni.Text = "xrTableCellInneOsRanni";
        this.xrTableCellInneOsRanni.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        this.xrTableCellInneOsRanni.Weight = 0.7362310791015625D;
        this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell26,
            this.xrTableCellDzieciSmiert,
            this.xrTableCellDzieciRanne});
        this.xrTableRow24.Name = "xrTableRow24";
        this.xrTableRow24.Weight = 0.64D;
        this.xrTableCell26.Name = "xrTableCell26";
    }

        #endregion
    }
}

#pragma warning restore 1591
