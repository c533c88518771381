namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class EwidTextReport2012
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwidTextReport2012));
            this.xrTableCell26.StylePriority.UseTextAlignment = false;
            this.xrTableCell26.Text = "w tym dzieci";
            this.xrTableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell26.Weight = 0.9500000000000002D;
            this.xrTableCellDzieciSmiert.Name = "xrTableCellDzieciSmiert";
            this.xrTableCellDzieciSmiert.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzieciSmiert.Text = "xrTableCellDzieciSmiert";
            this.xrTableCellDzieciSmiert.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellDzieciSmiert.Weight = 0.75376892089843739D;
            this.xrTableCellDzieciRanne.Name = "xrTableCellDzieciRanne";
            this.xrTableCellDzieciRanne.StylePriority.UseTextAlignment = false;
            this.xrTableCellDzieciRanne.Text = "xrTableCellDzieciRanne";
            this.xrTableCellDzieciRanne.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCellDzieciRanne.Weight = 0.73623107910156251D;
            // 
            // xrTableRowDanePersonalne
            // 
            this.xrTableRowDanePersonalne.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDanePersonalne});
            this.xrTableRowDanePersonalne.Name = "xrTableRowDanePersonalne";
            this.xrTableRowDanePersonalne.Weight = 0.31346938509823511D;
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
            this.xrTableCellDanePersonalne.Weight = 3.0055354207300052D;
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
            this.xrTableCellDanePersonalneEdit.Weight = 3.0055354207300052D;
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
            this.xrTableCell14.Weight = 1.922107680007661D;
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
            this.xrTableCell20.Weight = 0.56362467677254105D;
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
            this.xrTableCellWielkoscZdarz.Weight = 0.69506003060706644D;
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
            this.xrTableRowWielkoscObiektu.Weight = 0.31346894476280521D;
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
            this.xrTableCellWielkoscObiektu.Weight = 0.69505999572856226D;
            // 
            // xrTableCellWielkoscObiektuEdit
            // 
            this.xrTableCellWielkoscObiektuEdit.Multiline = true;
            this.xrTableCellWielkoscObiektuEdit.Name = "xrTableCellWielkoscObiektuEdit";
            this.xrTableCellWielkoscObiektuEdit.Text = "xrTableCellWielkoscObiektuEdit";
            this.xrTableCellWielkoscObiektuEdit.Weight = 2.310475425001443D;
            // 
            // xrTableRowStraty
            // 
            this.xrTableRowStraty.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellStraty,
            this.xrTableCellStratyEdit});
            this.xrTableRowStraty.Name = "xrTableRowStraty";
            this.xrTableRowStraty.Weight = 0.31346894476280871D;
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
            this.xrTableCellStratyEdit.Weight = 2.7365215894326622D;
            // 
            // xrTableRowUratowano
            // 
            this.xrTableRowUratowano.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUratowano,
            this.xrTableCellUratowanoEdit});
            this.xrTableRowUratowano.Name = "xrTableRowUratowano";
            this.xrTableRowUratowano.Weight = 0.31346894476281049D;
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
            this.xrTableCellUratowano.Weight = 0.64934407237993939D;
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
            this.xrTableRowPrzypPrzyczyna.Weight = 0.31346894476280871D;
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
            this.xrTableCellPrzypPrzyczyna.Weight = 3.0055354207300052D;
            // 
            // xrTableRowPrzypPrzyczynaEdit
            // 
            this.xrTableRowPrzypPrzyczynaEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPrzypPrzyczynaEdit});
            this.xrTableRowPrzypPrzyczynaEdit.Name = "xrTableRowPrzypPrzyczynaEdit";
            this.xrTableRowPrzypPrzyczynaEdit.Weight = 0.31346894476280871D;
            // 
            // xrTableCellPrzypPrzyczynaEdit
            // 
            this.xrTableCellPrzypPrzyczynaEdit.Multiline = true;
            this.xrTableCellPrzypPrzyczynaEdit.Name = "xrTableCellPrzypPrzyczynaEdit";
            this.xrTableCellPrzypPrzyczynaEdit.Text = "xrTableCellPrzypPrzyczynaEdit";
            this.xrTableCellPrzypPrzyczynaEdit.Weight = 3.0055354207300052D;
            // 
            // xrTableRowPrzypPrzyczynaKodEdit
            // 
            this.xrTableRowPrzypPrzyczynaKodEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPrzypPrzyczynaKodEdit});
            this.xrTableRowPrzypPrzyczynaKodEdit.Name = "xrTableRowPrzypPrzyczynaKodEdit";
            this.xrTableRowPrzypPrzyczynaKodEdit.Weight = 0.31346894476280871D;
            // 
            // xrTableCellPrzypPrzyczynaKodEdit
            // 
            this.xrTableCellPrzypPrzyczynaKodEdit.Multiline = true;
            this.xrTableCellPrzypPrzyczynaKodEdit.Name = "xrTableCellPrzypPrzyczynaKodEdit";
            this.xrTableCellPrzypPrzyczynaKodEdit.Text = "xrTableCellPrzypPrzyczynaKodEdit";
            this.xrTableCellPrzypPrzyczynaKodEdit.Weight = 3.0055354207300052D;
            // 
            // xrTableRowPrzypPrzyczynaKodUEEdit
            // 
            this.xrTableRowPrzypPrzyczynaKodUEEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellPrzypPrzyczynaKodUEEdit});
            this.xrTableRowPrzypPrzyczynaKodUEEdit.Name = "xrTableRowPrzypPrzyczynaKodUEEdit";
            this.xrTableRowPrzypPrzyczynaKodUEEdit.Weight = 0.31346894476280871D;
            // 
            // xrTableCellPrzypPrzyczynaKodUEEdit
            // 
            this.xrTableCellPrzypPrzyczynaKodUEEdit.Multiline = true;
            this.xrTableCellPrzypPrzyczynaKodUEEdit.Name = "xrTableCellPrzypPrzyczynaKodUEEdit";
            this.xrTableCellPrzypPrzyczynaKodUEEdit.Text = "xrTableCellPrzypPrzyczynaKodUEEdit";
            this.xrTableCellPrzypPrzyczynaKodUEEdit.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOObiekcie
            // 
            this.xrTableRowDaneOObiekcie.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOObiekcie});
            this.xrTableRowDaneOObiekcie.Name = "xrTableRowDaneOObiekcie";
            this.xrTableRowDaneOObiekcie.Weight = 0.31346894476280521D;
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
            this.xrTableCellDaneOObiekcie.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOObiekcieEdit
            // 
            this.xrTableRowDaneOObiekcieEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOObiekcieEdit});
            this.xrTableRowDaneOObiekcieEdit.Name = "xrTableRowDaneOObiekcieEdit";
            this.xrTableRowDaneOObiekcieEdit.Weight = 0.31346894476280871D;
            // 
            // xrTableCellDaneOObiekcieEdit
            // 
            this.xrTableCellDaneOObiekcieEdit.Multiline = true;
            this.xrTableCellDaneOObiekcieEdit.Name = "xrTableCellDaneOObiekcieEdit";
            this.xrTableCellDaneOObiekcieEdit.Text = "xrTableCellDaneOObiekcieEdit";
            this.xrTableCellDaneOObiekcieEdit.Weight = 3.0055354207300052D;
            // 
            // xrTableRowRodzajBudynku
            // 
            this.xrTableRowRodzajBudynku.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajBudynku});
            this.xrTableRowRodzajBudynku.Name = "xrTableRowRodzajBudynku";
            this.xrTableRowRodzajBudynku.Weight = 0.31346894476280871D;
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
            this.xrTableCellRodzajBudynku.Weight = 3.0055354207300052D;
            // 
            // xrTableRowRodzajBudynkuEdit
            // 
            this.xrTableRowRodzajBudynkuEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellRodzajBudynkuEdit});
            this.xrTableRowRodzajBudynkuEdit.Name = "xrTableRowRodzajBudynkuEdit";
            this.xrTableRowRodzajBudynkuEdit.Weight = 0.31346894476280871D;
            // 
            // xrTableCellRodzajBudynkuEdit
            // 
            this.xrTableCellRodzajBudynkuEdit.Multiline = true;
            this.xrTableCellRodzajBudynkuEdit.Name = "xrTableCellRodzajBudynkuEdit";
            this.xrTableCellRodzajBudynkuEdit.Text = "xrTableCellRodzajBudynkuEdit";
            this.xrTableCellRodzajBudynkuEdit.Weight = 3.0055354207300052D;
            // 
            // xrTableRowZagrozenieLudzi
            // 
            this.xrTableRowZagrozenieLudzi.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellZagrozenieLudziLabel,
            this.xrTableCellZagrozenieLudziValue});
            this.xrTableRowZagrozenieLudzi.Name = "xrTableRowZagrozenieLudzi";
            this.xrTableRowZagrozenieLudzi.Weight = 0.31346894476280871D;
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
            this.xrTableCellZagrozenieLudziValue.Weight = 2.056485459311891D;
            // 
            // xrTableRowKierowalDzialaniami
            // 
            this.xrTableRowKierowalDzialaniami.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKierowalDzialaniami});
            this.xrTableRowKierowalDzialaniami.Name = "xrTableRowKierowalDzialaniami";
            this.xrTableRowKierowalDzialaniami.Weight = 0.31346894476280871D;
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
            this.xrTableCellKierowalDzialaniami.Weight = 3.0055354207300052D;
            // 
            // xrTableRowKierowalDzialaniamiEdit
            // 
            this.xrTableRowKierowalDzialaniamiEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKierowalDzialaniamiEdit});
            this.xrTableRowKierowalDzialaniamiEdit.Name = "xrTableRowKierowalDzialaniamiEdit";
            this.xrTableRowKierowalDzialaniamiEdit.Weight = 0.31346894476280521D;
            // 
            // xrTableCellKierowalDzialaniamiEdit
            // 
            this.xrTableCellKierowalDzialaniamiEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableKierowalDzialaniami});
            this.xrTableCellKierowalDzialaniamiEdit.Name = "xrTableCellKierowalDzialaniamiEdit";
            this.xrTableCellKierowalDzialaniamiEdit.Text = "xrTableCellKierowalDzialaniamiEdit";
            this.xrTableCellKierowalDzialaniamiEdit.Weight = 3.0055354207300052D;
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
            this.xrTableRowKoordynacjaDzialan.Weight = 0.31346894476280521D;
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
            this.xrTableCellKoordynacjaDzialan.Weight = 3.0055354207300052D;
            // 
            // xrTableRowKoordynacjaDzialanEdit
            // 
            this.xrTableRowKoordynacjaDzialanEdit.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellKoordynacjaDzialanEdit});
            this.xrTableRowKoordynacjaDzialanEdit.Name = "xrTableRowKoordynacjaDzialanEdit";
            this.xrTableRowKoordynacjaDzialanEdit.Weight = 0.31346894476280871D;
            // 
            // xrTableCellKoordynacjaDzialanEdit
            // 
            this.xrTableCellKoordynacjaDzialanEdit.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableKoordynacjaDzialan});
            this.xrTableCellKoordynacjaDzialanEdit.Name = "xrTableCellKoordynacjaDzialanEdit";
            this.xrTableCellKoordynacjaDzialanEdit.Text = "xrTableCellKoordynacjaDzialanEdit";
            this.xrTableCellKoordynacjaDzialanEdit.Weight = 3.0055354207300052D;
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
            this.xrTableRowDaneOpisowe.Weight = 0.31346894476280871D;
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
            this.xrTableCellDaneOpisowe.Weight = 3.0055354207300052D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell36});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 0.31346894476280871D;
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.StylePriority.UseFont = false;
            this.xrTableCell36.Text = "1. Opis przebiegu działań ratowniczych. Zagrożenia i utrudnienia. Zużyty i uszkodz" +
    "ony sprzęt.";
            this.xrTableCell36.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOpisoweEdit1
            // 
            this.xrTableRowDaneOpisoweEdit1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisoweEdit1});
            this.xrTableRowDaneOpisoweEdit1.KeepTogether = false;
            this.xrTableRowDaneOpisoweEdit1.Name = "xrTableRowDaneOpisoweEdit1";
            this.xrTableRowDaneOpisoweEdit1.Weight = 0.31346894476280871D;
            // 
            // xrTableCellDaneOpisoweEdit1
            // 
            this.xrTableCellDaneOpisoweEdit1.Multiline = true;
            this.xrTableCellDaneOpisoweEdit1.Name = "xrTableCellDaneOpisoweEdit1";
            this.xrTableCellDaneOpisoweEdit1.Text = "xrTableCellDaneOpisoweEdit1";
            this.xrTableCellDaneOpisoweEdit1.Weight = 3.0055354207300052D;
            // 
            // xrTableRow28
            // 
            this.xrTableRow28.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell38});
            this.xrTableRow28.Name = "xrTableRow28";
            this.xrTableRow28.Weight = 0.31346894476280871D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.StylePriority.UseFont = false;
            this.xrTableCell38.Text = "2. Przybyli na miejsce zdarzenia.";
            this.xrTableCell38.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOpisoweEdit2
            // 
            this.xrTableRowDaneOpisoweEdit2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisoweEdit2});
            this.xrTableRowDaneOpisoweEdit2.KeepTogether = false;
            this.xrTableRowDaneOpisoweEdit2.Name = "xrTableRowDaneOpisoweEdit2";
            this.xrTableRowDaneOpisoweEdit2.Weight = 0.31346894476280871D;
            // 
            // xrTableCellDaneOpisoweEdit2
            // 
            this.xrTableCellDaneOpisoweEdit2.Multiline = true;
            this.xrTableCellDaneOpisoweEdit2.Name = "xrTableCellDaneOpisoweEdit2";
            this.xrTableCellDaneOpisoweEdit2.Text = "xrTableCellDaneOpisoweEdit2";
            this.xrTableCellDaneOpisoweEdit2.Weight = 3.0055354207300052D;
            // 
            // xrTableRow30
            // 
            this.xrTableRow30.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell41});
            this.xrTableRow30.Name = "xrTableRow30";
            this.xrTableRow30.Weight = 0.31346894476280871D;
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.StylePriority.UseFont = false;
            this.xrTableCell41.Text = "3. Uległo zniszczeniu lub spaleniu.";
            this.xrTableCell41.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOpisoweEdit3
            // 
            this.xrTableRowDaneOpisoweEdit3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisoweEdit3});
            this.xrTableRowDaneOpisoweEdit3.Name = "xrTableRowDaneOpisoweEdit3";
            this.xrTableRowDaneOpisoweEdit3.Weight = 0.31346894476280871D;
            // 
            // xrTableCellDaneOpisoweEdit3
            // 
            this.xrTableCellDaneOpisoweEdit3.Multiline = true;
            this.xrTableCellDaneOpisoweEdit3.Name = "xrTableCellDaneOpisoweEdit3";
            this.xrTableCellDaneOpisoweEdit3.Text = "xrTableCellDaneOpisoweEdit3";
            this.xrTableCellDaneOpisoweEdit3.Weight = 3.0055354207300052D;
            // 
            // xrTableRow32
            // 
            this.xrTableRow32.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell42});
            this.xrTableRow32.Name = "xrTableRow32";
            this.xrTableRow32.Weight = 0.31346894476280871D;
            // 
            // xrTableCell42
            // 
            this.xrTableCell42.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.StylePriority.UseFont = false;
            this.xrTableCell42.Text = "4. Warunki atmosferyczne.";
            this.xrTableCell42.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOpisoweEdit4
            // 
            this.xrTableRowDaneOpisoweEdit4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisoweEdit4});
            this.xrTableRowDaneOpisoweEdit4.Name = "xrTableRowDaneOpisoweEdit4";
            this.xrTableRowDaneOpisoweEdit4.Weight = 0.31346894476280871D;
            // 
            // xrTableCellDaneOpisoweEdit4
            // 
            this.xrTableCellDaneOpisoweEdit4.Multiline = true;
            this.xrTableCellDaneOpisoweEdit4.Name = "xrTableCellDaneOpisoweEdit4";
            this.xrTableCellDaneOpisoweEdit4.Text = "xrTableCellDaneOpisoweEdit4";
            this.xrTableCellDaneOpisoweEdit4.Weight = 3.0055354207300052D;
            // 
            // xrTableRow34
            // 
            this.xrTableRow34.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell44});
            this.xrTableRow34.Name = "xrTableRow34";
            this.xrTableRow34.Weight = 0.31346894476280871D;
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.StylePriority.UseFont = false;
            this.xrTableCell44.Text = "5. Przekazanie miejsca zdarzenia – wnioski i uwagi wynikające z przebiegu działań" +
    " ratowniczych.";
            this.xrTableCell44.Weight = 3.0055354207300052D;
            // 
            // xrTableRowDaneOpisoweEdit5
            // 
            this.xrTableRowDaneOpisoweEdit5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDaneOpisoweEdit5});
            this.xrTableRowDaneOpisoweEdit5.Name = "xrTableRowDaneOpisoweEdit5";
            this.xrTableRowDaneOpisoweEdit5.Weight = 0.31346894476280871D;
            // 
            // xrTableCellDaneOpisoweEdit5
            // 
            this.xrTableCellDaneOpisoweEdit5.Multiline = true;
            this.xrTableCellDaneOpisoweEdit5.Name = "xrTableCellDaneOpisoweEdit5";
            this.xrTableCellDaneOpisoweEdit5.Text = "xrTableCellDaneOpisoweEdit5";
            this.xrTableCellDaneOpisoweEdit5.Weight = 3.0055354207300052D;
            // 
            // xrTableRow36
            // 
            this.xrTableRow36.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell45});
            this.xrTableRow36.Name = "xrTableRow36";
            this.xrTableRow36.Weight = 0.31346894476280871D;
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.StylePriority.UseFont = false;
            this.xrTableCell45.Text = "6. Inne uwagi dotyczące danych ze strony poprzedniej.";
            this.xrTableCell45.Weight = 3.0055354207300052D;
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
            // xrRichTextOpis6
            // 
            this.xrRichTextOpis6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrRichTextOpis6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1558F);
            this.xrRichTextOpis6.Name = "xrRichTextOpis6";
            this.xrRichTextOpis6.SerializableRtfString = resources.GetString("xrRichTextOpis6.SerializableRtfString");
            this.xrRichTextOpis6.SizeF = new System.Drawing.SizeF(626.9999F, 23F);
            this.xrRichTextOpis6.StylePriority.UseFont = false;
            // 
            // xrTable4
            // 
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(4.768372E-05F, 1581F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowSporzadzil,
            this.xrTableRowWprowadzil});
            this.xrTable4.SizeF = new System.Drawing.SizeF(626.9999F, 32F);
            // 
            // xrTableRowSporzadzil
            // 
            this.xrTableRowSporzadzil.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell47,
            this.xrTableCellSporzadzilEdit});
            this.xrTableRowSporzadzil.Name = "xrTableRowSporzadzil";
            this.xrTableRowSporzadzil.Weight = 0.16516129032258065D;
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.StylePriority.UseFont = false;
            this.xrTableCell47.Text = "INFORMACJĘ SPORZĄDZIŁ:";
            this.xrTableCell47.Weight = 0.770534409953149D;
            // 
            // xrTableCellSporzadzilEdit
            // 
            this.xrTableCellSporzadzilEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrTableCellSporzadzilEdit.Name = "xrTableCellSporzadzilEdit";
            this.xrTableCellSporzadzilEdit.StylePriority.UseFont = false;
            this.xrTableCellSporzadzilEdit.Text = "xrTableCellSporzadzilEdit";
            this.xrTableCellSporzadzilEdit.Weight = 2.1816181206839169D;
            // 
            // xrTableRowWprowadzil
            // 
            this.xrTableRowWprowadzil.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell48,
            this.xrTableCellWprowadzilEdit});
            this.xrTableRowWprowadzil.Name = "xrTableRowWprowadzil";
            this.xrTableRowWprowadzil.Weight = 0.16516129032258065D;
            // 
            // xrTableCell48
            // 
            this.xrTableCell48.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.StylePriority.UseFont = false;
            this.xrTableCell48.Text = "WPROWADZIŁ DO BAZY:";
            this.xrTableCell48.Weight = 0.70428206844717333D;
            // 
            // xrTableCellWprowadzilEdit
            // 
            this.xrTableCellWprowadzilEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrTableCellWprowadzilEdit.Name = "xrTableCellWprowadzilEdit";
            this.xrTableCellWprowadzilEdit.StylePriority.UseFont = false;
            this.xrTableCellWprowadzilEdit.Text = "xrTableCellWprowadzilEdit";
            this.xrTableCellWprowadzilEdit.Weight = 2.2478704621898924D;
            // 
            // EwidTextReport2012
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
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextOpis6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

    }
}
