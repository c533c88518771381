/*
 * Sets captions, bold label fonts and relative weights for report table rows and cells, including
 * a nested twelve-row count table.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid {
    public partial class EwidTextReport2012 : ReportTemplate {
        /// <summary>
        /// In the outer table, the cell weights in each row add up to about 3.0055 (for example
        /// 0.5937 + 2.4118), the same weight single-cell rows such as xrTableCell24 carry.
        /// </summary>
        private void InitializeComponentPart2() {
            this.xrTableCellDzialyDodatkowe.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzialyDodatkowe.Text = "KOD DODATKOWY OBIEKTU:";
            this.xrTableCellDzialyDodatkowe.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDzialyDodatkowe.Weight = 0.8436590297736349D;
            // xrTableCellDzialyDodatkoweEdit
            this.xrTableCellDzialyDodatkoweEdit.Multiline = true;
            this.xrTableCellDzialyDodatkoweEdit.Name = "xrTableCellDzialyDodatkoweEdit";
            this.xrTableCellDzialyDodatkoweEdit.Text = "xrTableCellDzialyDodatkoweEdit";
            this.xrTableCellDzialyDodatkoweEdit.Weight = 2.1618763909563699D;
            // xrTableRowKodWlasciciela
            this.xrTableRowKodWlasciciela.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKodWlasciciela,
            this.xrTableCellKodWlascicielaEdit});
            this.xrTableRowKodWlasciciela.Name = "xrTableRowKodWlasciciela";
            this.xrTableRowKodWlasciciela.Weight = 0.31346944413993094D;
            // xrTableCellKodWlasciciela
            this.xrTableCellKodWlasciciela.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellKodWlasciciela.Name = "xrTableCellKodWlasciciela";
            this.xrTableCellKodWlasciciela.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellKodWlasciciela.StylePriority.UseFont = false;
            this.xrTableCellKodWlasciciela.StylePriority.UsePadding = false;
            this.xrTableCellKodWlasciciela.StylePriority.UseTextAlignment = false;
            this.xrTableCellKodWlasciciela.Text = "KOD WŁAŚCICIELA:";
            this.xrTableCellKodWlasciciela.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellKodWlasciciela.Weight = 0.59368601397380147D;
            // xrTableCellKodWlascicielaEdit
            this.xrTableCellKodWlascicielaEdit.Multiline = true;
            this.xrTableCellKodWlascicielaEdit.Name = "xrTableCellKodWlascicielaEdit";
            this.xrTableCellKodWlascicielaEdit.Text = "xrTableCellKodWlascicielaEdit";
            this.xrTableCellKodWlascicielaEdit.Weight = 2.4118494067562035D;
            // xrTableRowDodatkowyKodWlasciciela
            this.xrTableRowDodatkowyKodWlasciciela.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDodatkowyKodWlasciciela,
            this.xrTableCellDodatkowyKodWlascicielaEdit});
            this.xrTableRowDodatkowyKodWlasciciela.Name = "xrTableRowDodatkowyKodWlasciciela";
            this.xrTableRowDodatkowyKodWlasciciela.Weight = 0.31346944413993116D;
            // xrTableCellDodatkowyKodWlasciciela
            this.xrTableCellDodatkowyKodWlasciciela.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDodatkowyKodWlasciciela.Name = "xrTableCellDodatkowyKodWlasciciela";
            this.xrTableCellDodatkowyKodWlasciciela.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDodatkowyKodWlasciciela.StylePriority.UseFont = false;
            this.xrTableCellDodatkowyKodWlasciciela.StylePriority.UsePadding = false;
            this.xrTableCellDodatkowyKodWlasciciela.StylePriority.UseTextAlignment = false;
            this.xrTableCellDodatkowyKodWlasciciela.Text = "DODATKOWY KOD WŁAŚCICIELA:";
            this.xrTableCellDodatkowyKodWlasciciela.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDodatkowyKodWlasciciela.Weight = 0.97787756622391805D;
            // xrTableCellDodatkowyKodWlascicielaEdit
            this.xrTableCellDodatkowyKodWlascicielaEdit.Multiline = true;
            this.xrTableCellDodatkowyKodWlascicielaEdit.Name = "xrTableCellDodatkowyKodWlascicielaEdit";
            this.xrTableCellDodatkowyKodWlascicielaEdit.Text = "xrTableCellDodatkowyKodWlascicielaEdit";
            this.xrTableCellDodatkowyKodWlascicielaEdit.Weight = 2.0276578545060869D;
            // xrTableRowEmpty2
            this.xrTableRowEmpty2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell24});
            this.xrTableRowEmpty2.Name = "xrTableRowEmpty2";
            this.xrTableRowEmpty2.Weight = 0.3918367439808881D;
            // xrTableCell24
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 3.0055354207300052D;
            // xrTableRowZauwazenie
            this.xrTableRowZauwazenie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZauwazenie,
            this.xrTableCellZauwazenieEdit});
            this.xrTableRowZauwazenie.Name = "xrTableRowZauwazenie";
            this.xrTableRowZauwazenie.Weight = 0.31346938613468067D;
            // xrTableCellZauwazenie
            this.xrTableCellZauwazenie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZauwazenie.Name = "xrTableCellZauwazenie";
            this.xrTableCellZauwazenie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZauwazenie.StylePriority.UseFont = false;
            this.xrTableCellZauwazenie.StylePriority.UsePadding = false;
            this.xrTableCellZauwazenie.StylePriority.UseTextAlignment = false;
            this.xrTableCellZauwazenie.Text = "ZAUWAŻENIE:";
            this.xrTableCellZauwazenie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZauwazenie.Weight = 1.3576183419595083D;
            // xrTableCellZauwazenieEdit
            this.xrTableCellZauwazenieEdit.Multiline = true;
            this.xrTableCellZauwazenieEdit.Name = "xrTableCellZauwazenieEdit";
            this.xrTableCellZauwazenieEdit.Text = "xrTableCellZauwazenieEdit";
            this.xrTableCellZauwazenieEdit.Weight = 1.6479170787704969D;
            // xrTableRowZgloszenie
            this.xrTableRowZgloszenie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZgloszenie,
            this.xrTableCellZgloszenieEdit});
            this.xrTableRowZgloszenie.Name = "xrTableRowZgloszenie";
            this.xrTableRowZgloszenie.Weight = 0.3134692946660551D;
            // xrTableCellZgloszenie
            this.xrTableCellZgloszenie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZgloszenie.Name = "xrTableCellZgloszenie";
            this.xrTableCellZgloszenie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZgloszenie.StylePriority.UseFont = false;
            this.xrTableCellZgloszenie.StylePriority.UsePadding = false;
            this.xrTableCellZgloszenie.StylePriority.UseTextAlignment = false;
            this.xrTableCellZgloszenie.Text = "ZGŁOSZONO DO PODMIOTU RATOW.:";
            this.xrTableCellZgloszenie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZgloszenie.Weight = 1.3576183419595083D;
            // xrTableCellZgloszenieEdit
            this.xrTableCellZgloszenieEdit.Multiline = true;
            this.xrTableCellZgloszenieEdit.Name = "xrTableCellZgloszenieEdit";
            this.xrTableCellZgloszenieEdit.Text = "xrTableCellZgloszenieEdit";
            this.xrTableCellZgloszenieEdit.Weight = 1.6479170787704969D;
            // xrTableRowDojazd
            this.xrTableRowDojazd.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDojazd,
            this.xrTableCellDojazdEdit});
            this.xrTableRowDojazd.Name = "xrTableRowDojazd";
            this.xrTableRowDojazd.Weight = 0.313469294666056D;
            // xrTableCellDojazd
            this.xrTableCellDojazd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellDojazd.Name = "xrTableCellDojazd";
            this.xrTableCellDojazd.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellDojazd.StylePriority.UseFont = false;
            this.xrTableCellDojazd.StylePriority.UsePadding = false;
            this.xrTableCellDojazd.StylePriority.UseTextAlignment = false;
            this.xrTableCellDojazd.Text = "PRZYBYCIE PIERWSZEGO PODMIOTU RATOW.:";
            this.xrTableCellDojazd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellDojazd.Weight = 1.3576183419595083D;
            // xrTableCellDojazdEdit
            this.xrTableCellDojazdEdit.Multiline = true;
            this.xrTableCellDojazdEdit.Name = "xrTableCellDojazdEdit";
            this.xrTableCellDojazdEdit.Text = "xrTableCellDojazdEdit";
            this.xrTableCellDojazdEdit.Weight = 1.6479170787704969D;
            // xrTableRowLokalizacja
            this.xrTableRowLokalizacja.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellLokalizacja,
                this.xrTableCellLokalizacjaEdit});
            this.xrTableRowLokalizacja.Name = "xrTableRowLokalizacja";
            this.xrTableRowLokalizacja.Weight = 0.31346929466605555D;
            // xrTableCellLokalizacja
            this.xrTableCellLokalizacja.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellLokalizacja.Name = "xrTableCellLokalizacja";
            this.xrTableCellLokalizacja.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellLokalizacja.StylePriority.UseFont = false;
            this.xrTableCellLokalizacja.StylePriority.UsePadding = false;
            this.xrTableCellLokalizacja.StylePriority.UseTextAlignment = false;
            this.xrTableCellLokalizacja.Text = "LOKALIZACJA:";
            this.xrTableCellLokalizacja.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellLokalizacja.Weight = 1.3576183419595083D;
            // xrTableCellLokalizacjaEdit
            this.xrTableCellLokalizacjaEdit.Multiline = true;
            this.xrTableCellLokalizacjaEdit.Name = "xrTableCellLokalizacjaEdit";
            this.xrTableCellLokalizacjaEdit.Text = "xrTableCellLokalizacjaEdit";
            this.xrTableCellLokalizacjaEdit.Weight = 1.6479170787704969D;
            // xrTableRowUsuniecie
            this.xrTableRowUsuniecie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUsuniecie,
            this.xrTableCellUsuniecieEdit});
            this.xrTableRowUsuniecie.Name = "xrTableRowUsuniecie";
            this.xrTableRowUsuniecie.Weight = 0.31346929466605555D;
            // xrTableCellUsuniecie
            this.xrTableCellUsuniecie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellUsuniecie.Name = "xrTableCellUsuniecie";
            this.xrTableCellUsuniecie.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellUsuniecie.StylePriority.UseFont = false;
            this.xrTableCellUsuniecie.StylePriority.UsePadding = false;
            this.xrTableCellUsuniecie.StylePriority.UseTextAlignment = false;
            this.xrTableCellUsuniecie.Text = "ZAKOŃCZENIE DZIAŁAŃ RATOWNICZYCH:";
            this.xrTableCellUsuniecie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellUsuniecie.Weight = 1.3576183419595083D;
            // xrTableCellUsuniecieEdit
            this.xrTableCellUsuniecieEdit.Multiline = true;
            this.xrTableCellUsuniecieEdit.Name = "xrTableCellUsuniecieEdit";
            this.xrTableCellUsuniecieEdit.Text = "xrTableCellUsuniecieEdit";
            this.xrTableCellUsuniecieEdit.Weight = 1.6479170787704969D;
            // xrTableRowPowrot
            this.xrTableRowPowrot.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPowrot,
            this.xrTableCellPowrotEdit});
            this.xrTableRowPowrot.Name = "xrTableRowPowrot";
            this.xrTableRowPowrot.Weight = 0.31346929466605555D;
            // xrTableCellPowrot
            this.xrTableCellPowrot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPowrot.Name = "xrTableCellPowrot";
            this.xrTableCellPowrot.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellPowrot.StylePriority.UseFont = false;
            this.xrTableCellPowrot.StylePriority.UsePadding = false;
            this.xrTableCellPowrot.StylePriority.UseTextAlignment = false;
            this.xrTableCellPowrot.Text = "POWRÓT OSTATNIEGO PODMIOTU RATOW.:";
            this.xrTableCellPowrot.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellPowrot.Weight = 1.357618205154501D;
            // xrTableCellPowrotEdit
            this.xrTableCellPowrotEdit.Multiline = true;
            this.xrTableCellPowrotEdit.Name = "xrTableCellPowrotEdit";
            this.xrTableCellPowrotEdit.Text = "xrTableCellPowrotEdit";
            this.xrTableCellPowrotEdit.Weight = 1.6479172155755042D;
            // xrTableRowLacznyCzas
            this.xrTableRowLacznyCzas.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellLacznyCzas,
            this.xrTableCellLacznyCzasEdit});
            this.xrTableRowLacznyCzas.Name = "xrTableRowLacznyCzas";
            this.xrTableRowLacznyCzas.Weight = 0.3134692946660085D;
            // xrTableCellLacznyCzas
            this.xrTableCellLacznyCzas.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellLacznyCzas.Name = "xrTableCellLacznyCzas";
            this.xrTableCellLacznyCzas.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellLacznyCzas.StylePriority.UseFont = false;
            this.xrTableCellLacznyCzas.StylePriority.UsePadding = false;
            this.xrTableCellLacznyCzas.StylePriority.UseTextAlignment = false;
            this.xrTableCellLacznyCzas.Text = "CZAS INTERWENCJI:";
            this.xrTableCellLacznyCzas.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellLacznyCzas.Weight = 1.3576183419595083D;
            // xrTableCellLacznyCzasEdit
            this.xrTableCellLacznyCzasEdit.Multiline = true;
            this.xrTableCellLacznyCzasEdit.Name = "xrTableCellLacznyCzasEdit";
            this.xrTableCellLacznyCzasEdit.Text = "xrTableCellLacznyCzasEdit";
            this.xrTableCellLacznyCzasEdit.Weight = 1.6479170787704969D;
            // xrTableRowPierwszyPodmiot
            this.xrTableRowPierwszyPodmiot.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPierwszyPodmiot,
            this.xrTableCellPierwszyPodmiotEdit});
            this.xrTableRowPierwszyPodmiot.Name = "xrTableRowPierwszyPodmiot";
            this.xrTableRowPierwszyPodmiot.Weight = 0.3134692946660076D;
            // xrTableCellPierwszyPodmiot
            this.xrTableCellPierwszyPodmiot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellPierwszyPodmiot.Name = "xrTableCellPierwszyPodmiot";
            this.xrTableCellPierwszyPodmiot.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellPierwszyPodmiot.StylePriority.UseFont = false;
            this.xrTableCellPierwszyPodmiot.StylePriority.UsePadding = false;
            this.xrTableCellPierwszyPodmiot.StylePriority.UseTextAlignment = false;
            this.xrTableCellPierwszyPodmiot.Text = "PIERWSZY PODMIOT PRZYBYŁ PO PRZEBYCIU:";
            this.xrTableCellPierwszyPodmiot.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellPierwszyPodmiot.Weight = 1.6969051717276002D;
            // xrTableCellPierwszyPodmiotEdit
            this.xrTableCellPierwszyPodmiotEdit.Multiline = true;
            this.xrTableCellPierwszyPodmiotEdit.Name = "xrTableCellPierwszyPodmiotEdit";
            this.xrTableCellPierwszyPodmiotEdit.Text = "xrTableCellPierwszyPodmiotEdit";
            this.xrTableCellPierwszyPodmiotEdit.Weight = 1.3086302490024049D;
            // xrTableRowZauwazeniePrzez
            this.xrTableRowZauwazeniePrzez.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZauwazeniePrzez,
            this.xrTableCellZauwazeniePrzezEdit});
            this.xrTableRowZauwazeniePrzez.Name = "xrTableRowZauwazeniePrzez";
            this.xrTableRowZauwazeniePrzez.Weight = 0.3134692946660076D;
            // xrTableCellZauwazeniePrzez
            this.xrTableCellZauwazeniePrzez.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellZauwazeniePrzez.Name = "xrTableCellZauwazeniePrzez";
            this.xrTableCellZauwazeniePrzez.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellZauwazeniePrzez.StylePriority.UseFont = false;
            this.xrTableCellZauwazeniePrzez.StylePriority.UsePadding = false;
            this.xrTableCellZauwazeniePrzez.StylePriority.UseTextAlignment = false;
            this.xrTableCellZauwazeniePrzez.Text = "ZAUWAŻENIE ZDARZENIA PRZEZ:";
            this.xrTableCellZauwazeniePrzez.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellZauwazeniePrzez.Weight = 0.9490499768562423D;
            // xrTableCellZauwazeniePrzezEdit
            this.xrTableCellZauwazeniePrzezEdit.Multiline = true;
            this.xrTableCellZauwazeniePrzezEdit.Name = "xrTableCellZauwazeniePrzezEdit";
            this.xrTableCellZauwazeniePrzezEdit.Text = "xrTableCellZauwazeniePrzezEdit";
            this.xrTableCellZauwazeniePrzezEdit.Weight = 2.056485443873763D;
            // xrTableRowJakZgloszono
            this.xrTableRowJakZgloszono.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellJakZgloszono,
            this.xrTableCellJakZgloszonoEdit});
            this.xrTableRowJakZgloszono.Name = "xrTableRowJakZgloszono";
            this.xrTableRowJakZgloszono.Weight = 0.31346929466600666D;
            // xrTableCellJakZgloszono
            this.xrTableCellJakZgloszono.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellJakZgloszono.Name = "xrTableCellJakZgloszono";
            this.xrTableCellJakZgloszono.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellJakZgloszono.StylePriority.UseFont = false;
            this.xrTableCellJakZgloszono.StylePriority.UsePadding = false;
            this.xrTableCellJakZgloszono.StylePriority.UseTextAlignment = false;
            this.xrTableCellJakZgloszono.Text = "ZGŁOSZONO ZDARZENIE:";
            this.xrTableCellJakZgloszono.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellJakZgloszono.Weight = 0.72402085775422182D;
            // xrTableCellJakZgloszonoEdit
            this.xrTableCellJakZgloszonoEdit.Multiline = true;
            this.xrTableCellJakZgloszonoEdit.Name = "xrTableCellJakZgloszonoEdit";
            this.xrTableCellJakZgloszonoEdit.Text = "xrTableCellJakZgloszonoEdit";
            this.xrTableCellJakZgloszonoEdit.Weight = 2.2815145629757829D;
            // xrTableRowEmpty3
            this.xrTableRowEmpty3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell27});
            this.xrTableRowEmpty3.Name = "xrTableRowEmpty3";
            this.xrTableRowEmpty3.Weight = 0.31346929466600666D;
            // xrTableCell27
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Weight = 3.0055354207300047D;
            // xrTableRowIloscWDzialaniachRatowniczych
            this.xrTableRowIloscWDzialaniachRatowniczych.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscWDzialaniachRatowniczych});
            this.xrTableRowIloscWDzialaniachRatowniczych.Name = "xrTableRowIloscWDzialaniachRatowniczych";
            this.xrTableRowIloscWDzialaniachRatowniczych.StylePriority.UseTextAlignment = false;
            this.xrTableRowIloscWDzialaniachRatowniczych.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrTableRowIloscWDzialaniachRatowniczych.Weight = 0.31346952857231436D;
            // xrTableCellIloscWDzialaniachRatowniczych
            this.xrTableCellIloscWDzialaniachRatowniczych.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellIloscWDzialaniachRatowniczych.Name = "xrTableCellIloscWDzialaniachRatowniczych";
            this.xrTableCellIloscWDzialaniachRatowniczych.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 2, 0, 100F);
            this.xrTableCellIloscWDzialaniachRatowniczych.StylePriority.UseFont = false;
            this.xrTableCellIloscWDzialaniachRatowniczych.StylePriority.UsePadding = false;
            this.xrTableCellIloscWDzialaniachRatowniczych.StylePriority.UseTextAlignment = false;
            this.xrTableCellIloscWDzialaniachRatowniczych.Text = "W DZIAŁANIACH RATOWNICZYCH UDZIAŁ BRAŁO:";
            this.xrTableCellIloscWDzialaniachRatowniczych.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCellIloscWDzialaniachRatowniczych.Weight = 3.0055354207300052D;
            // xrTableRowIloscWDzialaniachRatowniczychEdit
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellIloscWDzialaniachRatowniczychEdit});
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Name = "xrTableRowIloscWDzialaniachRatowniczychEdit";
            this.xrTableRowIloscWDzialaniachRatowniczychEdit.Weight = 3.8008168051238225D;
            // xrTableCellIloscWDzialaniachRatowniczychEdit
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Name = "xrTableCellIloscWDzialaniachRatowniczychEdit";
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Text = "xrTableCellIloscWDzialaniachRatowniczychEdit";
            this.xrTableCellIloscWDzialaniachRatowniczychEdit.Weight = 3.0055354207300052D;
            // xrTable1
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
            // xrTableRow1
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell7,
            this.xrTableCell9,
            this.xrTableCell4});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 0.64D;
            // xrTableCell1
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "Jedn. ochr. PPOŻ";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell1.Weight = 0.70530607598406359D;
            // xrTableCell2
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "poj.";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell2.Weight = 0.17632652597820347D;
            // xrTableCell3
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "os.";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell3.Weight = 0.17632651705286984D;
            // xrTableCell7
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "Pozostałe podmioty";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell7.Weight = 0.7053060865253429D;
            // xrTableCell9
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "p./s.";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell9.Weight = 0.17632647914575716D;
            // xrTableCell4
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "os.";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell4.Weight = 0.17632659832084663D;
            // xrTableRow2
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCellJrgS,
            this.xrTableCellJrgO,
            this.xrTableCell10,
            this.xrTableCellPogRatS,
            this.xrTableCellPogRatO});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.64D;
            // xrTableCell5
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "JRG";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell5.Weight = 0.70530607598406359D;
            // xrTableCellJrgS
            this.xrTableCellJrgS.Name = "xrTableCellJrgS";
            this.xrTableCellJrgS.StylePriority.UseTextAlignment = false;
            this.xrTableCellJrgS.Text = "xrTableCellJrgS";
            this.xrTableCellJrgS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellJrgS.Weight = 0.17632652597820347D;
            // xrTableCellJrgO
            this.xrTableCellJrgO.Name = "xrTableCellJrgO";
            this.xrTableCellJrgO.StylePriority.UseTextAlignment = false;
            this.xrTableCellJrgO.Text = "xrTableCellJrgO";
            this.xrTableCellJrgO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellJrgO.Weight = 0.17632651705286984D;
            // xrTableCell10
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "Pog. ratunkowe";
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell10.Weight = 0.7053060865253429D;
            // xrTableCellPogRatS
            this.xrTableCellPogRatS.Name = "xrTableCellPogRatS";
            this.xrTableCellPogRatS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogRatS.Text = "xrTableCellPogRatS";
            this.xrTableCellPogRatS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogRatS.Weight = 0.17632647914575716D;
            // xrTableCellPogRatO
            this.xrTableCellPogRatO.Name = "xrTableCellPogRatO";
            this.xrTableCellPogRatO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogRatO.Text = "xrTableCellPogRatO";
            this.xrTableCellPogRatO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogRatO.Weight = 0.17632659832084663D;
            // xrTableRow3
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell13,
            this.xrTableCellOspKsrgS,
            this.xrTableCellOspKsrgO,
            this.xrTableCell16,
            this.xrTableCellPogEnergS,
            this.xrTableCellPogEnergO});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.64D;
            // xrTableCell13
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "OSP KSRG";
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell13.Weight = 0.70530607598406359D;
            // xrTableCellOspKsrgS
            this.xrTableCellOspKsrgS.Name = "xrTableCellOspKsrgS";
            this.xrTableCellOspKsrgS.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspKsrgS.Text = "xrTableCellOspKsrgS";
            this.xrTableCellOspKsrgS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspKsrgS.Weight = 0.17632652597820347D;
            // xrTableCellOspKsrgO
            this.xrTableCellOspKsrgO.Name = "xrTableCellOspKsrgO";
            this.xrTableCellOspKsrgO.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspKsrgO.Text = "xrTableCellOspKsrgO";
            this.xrTableCellOspKsrgO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspKsrgO.Weight = 0.17632651705286984D;
            // xrTableCell16
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseTextAlignment = false;
            this.xrTableCell16.Text = "Pog. energ.";
            this.xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell16.Weight = 0.7053060865253429D;
            // xrTableCellPogEnergS
            this.xrTableCellPogEnergS.Name = "xrTableCellPogEnergS";
            this.xrTableCellPogEnergS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogEnergS.Text = "xrTableCellPogEnergS";
            this.xrTableCellPogEnergS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogEnergS.Weight = 0.17632647914575716D;
            // xrTableCellPogEnergO
            this.xrTableCellPogEnergO.Name = "xrTableCellPogEnergO";
            this.xrTableCellPogEnergO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogEnergO.Text = "xrTableCellPogEnergO";
            this.xrTableCellPogEnergO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogEnergO.Weight = 0.17632659832084663D;
            // xrTableRow4
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19,
            this.xrTableCellOspInneS,
            this.xrTableCellOspInneO,
            this.xrTableCell22,
            this.xrTableCellPogGazS,
            this.xrTableCellPogGazO});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.64D;
            // xrTableCell19
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "OSP Inne";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell19.Weight = 0.70530607598406359D;
            // xrTableCellOspInneS
            this.xrTableCellOspInneS.Name = "xrTableCellOspInneS";
            this.xrTableCellOspInneS.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspInneS.Text = "xrTableCellOspInneS";
            this.xrTableCellOspInneS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspInneS.Weight = 0.17632652597820347D;
            // xrTableCellOspInneO
            this.xrTableCellOspInneO.Name = "xrTableCellOspInneO";
            this.xrTableCellOspInneO.StylePriority.UseTextAlignment = false;
            this.xrTableCellOspInneO.Text = "xrTableCellOspInneO";
            this.xrTableCellOspInneO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellOspInneO.Weight = 0.17632651705286984D;
            // xrTableCell22
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseTextAlignment = false;
            this.xrTableCell22.Text = "Pog. gazowe";
            this.xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell22.Weight = 0.7053060865253429D;
            // xrTableCellPogGazS
            this.xrTableCellPogGazS.Name = "xrTableCellPogGazS";
            this.xrTableCellPogGazS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogGazS.Text = "xrTableCellPogGazS";
            this.xrTableCellPogGazS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogGazS.Weight = 0.17632647914575716D;
            // xrTableCellPogGazO
            this.xrTableCellPogGazO.Name = "xrTableCellPogGazO";
            this.xrTableCellPogGazO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPogGazO.Text = "xrTableCellPogGazO";
            this.xrTableCellPogGazO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPogGazO.Weight = 0.17632659832084663D;
            // xrTableRow5
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.xrTableCellGspS,
            this.xrTableCellGspO,
            this.xrTableCell28,
            this.xrTableCellSlLesS,
            this.xrTableCellSlLesO});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.64D;
            // xrTableCell25
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.StylePriority.UseTextAlignment = false;
            this.xrTableCell25.Text = "GSP";
            this.xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell25.Weight = 0.70530607598406359D;
            // xrTableCellGspS
            this.xrTableCellGspS.Name = "xrTableCellGspS";
            this.xrTableCellGspS.StylePriority.UseTextAlignment = false;
            this.xrTableCellGspS.Text = "xrTableCellGspS";
            this.xrTableCellGspS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellGspS.Weight = 0.17632652597820347D;
            // xrTableCellGspO
            this.xrTableCellGspO.Name = "xrTableCellGspO";
            this.xrTableCellGspO.StylePriority.UseTextAlignment = false;
            this.xrTableCellGspO.Text = "xrTableCellGspO";
            this.xrTableCellGspO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellGspO.Weight = 0.17632651705286984D;
            // xrTableCell28
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.StylePriority.UseTextAlignment = false;
            this.xrTableCell28.Text = "Słuzby leśne";
            this.xrTableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell28.Weight = 0.7053060865253429D;
            // xrTableCellSlLesS
            this.xrTableCellSlLesS.Name = "xrTableCellSlLesS";
            this.xrTableCellSlLesS.StylePriority.UseTextAlignment = false;
            this.xrTableCellSlLesS.Text = "xrTableCellSlLesS";
            this.xrTableCellSlLesS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSlLesS.Weight = 0.17632647914575716D;
            // xrTableCellSlLesO
            this.xrTableCellSlLesO.Name = "xrTableCellSlLesO";
            this.xrTableCellSlLesO.StylePriority.UseTextAlignment = false;
            this.xrTableCellSlLesO.Text = "xrTableCellSlLesO";
            this.xrTableCellSlLesO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellSlLesO.Weight = 0.17632659832084663D;
            // xrTableRow6
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.xrTableCellWopS,
            this.xrTableCellWopO,
            this.xrTableCell34,
            this.xrTableCellWojskoS,
            this.xrTableCellWojskoO});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.64D;
            // xrTableCell31
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.StylePriority.UseTextAlignment = false;
            this.xrTableCell31.Text = "WOP";
            this.xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell31.Weight = 0.70530607598406359D;
            // xrTableCellWopS
            this.xrTableCellWopS.Name = "xrTableCellWopS";
            this.xrTableCellWopS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWopS.Text = "xrTableCellWopS";
            this.xrTableCellWopS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWopS.Weight = 0.17632652597820347D;
            // xrTableCellWopO
            this.xrTableCellWopO.Name = "xrTableCellWopO";
            this.xrTableCellWopO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWopO.Text = "xrTableCellWopO";
            this.xrTableCellWopO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWopO.Weight = 0.17632651705286984D;
            // xrTableCell34
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            this.xrTableCell34.Text = "Wojsko";
            this.xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell34.Weight = 0.7053060865253429D;
            // xrTableCellWojskoS
            this.xrTableCellWojskoS.Name = "xrTableCellWojskoS";
            this.xrTableCellWojskoS.StylePriority.UseTextAlignment = false;
            this.xrTableCellWojskoS.Text = "xrTableCellWojskoS";
            this.xrTableCellWojskoS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWojskoS.Weight = 0.17632647914575716D;
            // xrTableCellWojskoO
            this.xrTableCellWojskoO.Name = "xrTableCellWojskoO";
            this.xrTableCellWojskoO.StylePriority.UseTextAlignment = false;
            this.xrTableCellWojskoO.Text = "xrTableCellWojskoO";
            this.xrTableCellWojskoO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellWojskoO.Weight = 0.17632659832084663D;
            // xrTableRow7
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell37,
            this.xrTableCellZspS,
            this.xrTableCellZspO,
            this.xrTableCell40,
            this.xrTableCellPolicjaS,
            this.xrTableCellPolicjaO});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 0.64D;
            // xrTableCell37
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.StylePriority.UseTextAlignment = false;
            this.xrTableCell37.Text = "ZSP";
            this.xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell37.Weight = 0.70530607598406359D;
            // xrTableCellZspS
            this.xrTableCellZspS.Name = "xrTableCellZspS";
            this.xrTableCellZspS.StylePriority.UseTextAlignment = false;
            this.xrTableCellZspS.Text = "xrTableCellZspS";
            this.xrTableCellZspS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZspS.Weight = 0.17632652597820347D;
            // xrTableCellZspO
            this.xrTableCellZspO.Name = "xrTableCellZspO";
            this.xrTableCellZspO.StylePriority.UseTextAlignment = false;
            this.xrTableCellZspO.Text = "xrTableCellZspO";
            this.xrTableCellZspO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZspO.Weight = 0.17632651705286984D;
            // xrTableCell40
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.StylePriority.UseTextAlignment = false;
            this.xrTableCell40.Text = "Policja";
            this.xrTableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell40.Weight = 0.7053060865253429D;
            // xrTableCellPolicjaS
            this.xrTableCellPolicjaS.Name = "xrTableCellPolicjaS";
            this.xrTableCellPolicjaS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPolicjaS.Text = "xrTableCellPolicjaS";
            this.xrTableCellPolicjaS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPolicjaS.Weight = 0.17632647914575716D;
            // xrTableCellPolicjaO
            this.xrTableCellPolicjaO.Name = "xrTableCellPolicjaO";
            this.xrTableCellPolicjaO.StylePriority.UseTextAlignment = false;
            this.xrTableCellPolicjaO.Text = "xrTableCellPolicjaO";
            this.xrTableCellPolicjaO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPolicjaO.Weight = 0.17632659832084663D;
            // xrTableRow10
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell49,
            this.xrTableCellZsrS,
            this.xrTableCellZsrO,
            this.xrTableCell52,
            this.xrTableCellStrGminnaS,
            this.xrTableCellStrGminnaO});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 0.64D;
            // xrTableCell49
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.StylePriority.UseTextAlignment = false;
            this.xrTableCell49.Text = "ZSR";
            this.xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell49.Weight = 0.70530607598406359D;
            // xrTableCellZsrS
            this.xrTableCellZsrS.Name = "xrTableCellZsrS";
            this.xrTableCellZsrS.StylePriority.UseTextAlignment = false;
            this.xrTableCellZsrS.Text = "xrTableCellZsrS";
            this.xrTableCellZsrS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZsrS.Weight = 0.17632652597820347D;
            // xrTableCellZsrO
            this.xrTableCellZsrO.Name = "xrTableCellZsrO";
            this.xrTableCellZsrO.StylePriority.UseTextAlignment = false;
            this.xrTableCellZsrO.Text = "xrTableCellZsrO";
            this.xrTableCellZsrO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellZsrO.Weight = 0.17632651705286984D;
            // xrTableCell52
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.StylePriority.UseTextAlignment = false;
            this.xrTableCell52.Text = "Straż gminna";
            this.xrTableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell52.Weight = 0.7053060865253429D;
            // xrTableCellStrGminnaS
            this.xrTableCellStrGminnaS.Name = "xrTableCellStrGminnaS";
            this.xrTableCellStrGminnaS.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrGminnaS.Text = "xrTableCellStrGminnaS";
            this.xrTableCellStrGminnaS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrGminnaS.Weight = 0.17632647914575716D;
            // xrTableCellStrGminnaO
            this.xrTableCellStrGminnaO.Name = "xrTableCellStrGminnaO";
            this.xrTableCellStrGminnaO.StylePriority.UseTextAlignment = false;
            this.xrTableCellStrGminnaO.Text = "xrTableCellStrGminnaO";
            this.xrTableCellStrGminnaO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellStrGminnaO.Weight = 0.17632659832084663D;
            // xrTableRow8
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell43,
            this.xrTableCellInneS,
            this.xrTableCellInneO,
            this.xrTableCell46,
            this.xrTableCellPiosS,
            this.xrTableCellPiosO});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 0.64D;
            // xrTableCell43
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.StylePriority.UseTextAlignment = false;
            this.xrTableCell43.Text = "Inne jednostki";
            this.xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell43.Weight = 0.70530607598406359D;
            // xrTableCellInneS
            this.xrTableCellInneS.Name = "xrTableCellInneS";
            this.xrTableCellInneS.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneS.Text = "xrTableCellInneS";
            this.xrTableCellInneS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneS.Weight = 0.17632652597820347D;
            // xrTableCellInneO
            this.xrTableCellInneO.Name = "xrTableCellInneO";
            this.xrTableCellInneO.StylePriority.UseTextAlignment = false;
            this.xrTableCellInneO.Text = "xrTableCellInneO";
            this.xrTableCellInneO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellInneO.Weight = 0.17632651705286984D;
            // xrTableCell46
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.StylePriority.UseTextAlignment = false;
            this.xrTableCell46.Text = "PIOŚ";
            this.xrTableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell46.Weight = 0.7053060865253429D;
            // xrTableCellPiosS
            this.xrTableCellPiosS.Name = "xrTableCellPiosS";
            this.xrTableCellPiosS.StylePriority.UseTextAlignment = false;
            this.xrTableCellPiosS.Text = "xrTableCellPiosS";
            this.xrTableCellPiosS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellPiosS.Weight = 0.17632647914575716D;
        }
    }
}
