namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    partial class DispatchConfirmationReport
    {
        /// <summary>
        /// Wymagana metoda zmiennej projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.winControlContainerDispatches = new DevExpress.XtraReports.UI.WinControlContainer();
            this.gridControlDispatches = new DevExpress.XtraGrid.GridControl();
            this.gridViewDispatches = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnLp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumnOu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPeople = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelConfirmation = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDispatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDispatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4,
            this.xrLabelConfirmation,
            this.xrLabel2,
            this.xrLabel1,
            this.winControlContainerDispatches});
            this.Detail.HeightF = 299F;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // winControlContainerDispatches
            // 
            this.winControlContainerDispatches.LocationFloat = new DevExpress.Utils.PointFloat(0F, 114.1666F);
            this.winControlContainerDispatches.Name = "winControlContainerDispatches";
            this.winControlContainerDispatches.SizeF = new System.Drawing.SizeF(627F, 123F);
            this.winControlContainerDispatches.WinControl = this.gridControlDispatches;
            // 
            // gridControlDispatches
            // 
            this.gridControlDispatches.Location = new System.Drawing.Point(0, 0);
            this.gridControlDispatches.MainView = this.gridViewDispatches;
            this.gridControlDispatches.Name = "gridControlDispatches";
            this.gridControlDispatches.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControlDispatches.Size = new System.Drawing.Size(602, 118);
            this.gridControlDispatches.TabIndex = 0;
            this.gridControlDispatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDispatches});
            // 
            // gridViewDispatches
            // 
            this.gridViewDispatches.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewDispatches.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewDispatches.ColumnPanelRowHeight = 54;
            this.gridViewDispatches.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnLp,
            this.gridColumnOu,
            this.gridColumnPeople,
            this.gridColumnTime,
            this.gridColumnRemarks});
            this.gridViewDispatches.GridControl = this.gridControlDispatches;
            this.gridViewDispatches.Name = "gridViewDispatches";
            this.gridViewDispatches.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewDispatches.OptionsPrint.UsePrintStyles = true;
            this.gridViewDispatches.OptionsView.ColumnAutoWidth = false;
            this.gridViewDispatches.OptionsView.RowAutoHeight = true;
            this.gridViewDispatches.OptionsView.ShowDetailButtons = false;
            this.gridViewDispatches.OptionsView.ShowGroupPanel = false;
            this.gridViewDispatches.OptionsView.ShowIndicator = false;
            // 
            // gridColumnLp
            // 
            this.gridColumnLp.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnLp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnLp.Caption = "Lp";
            this.gridColumnLp.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnLp.FieldName = "Lp";
            this.gridColumnLp.MaxWidth = 30;
            this.gridColumnLp.MinWidth = 30;
            this.gridColumnLp.Name = "gridColumnLp";
            this.gridColumnLp.Visible = true;
            this.gridColumnLp.VisibleIndex = 0;
            this.gridColumnLp.Width = 30;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColumnOu
            // 
            this.gridColumnOu.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnOu.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnOu.Caption = "Jednostka";
            this.gridColumnOu.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnOu.FieldName = "Ou";
            this.gridColumnOu.Name = "gridColumnOu";
            this.gridColumnOu.Visible = true;
            this.gridColumnOu.VisibleIndex = 1;
            // 
            // gridColumnPeople
            // 
            this.gridColumnPeople.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnPeople.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnPeople.Caption = "Osoby uczestniczące";
            this.gridColumnPeople.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnPeople.FieldName = "People";
            this.gridColumnPeople.Name = "gridColumnPeople";
            this.gridColumnPeople.Visible = true;
            this.gridColumnPeople.VisibleIndex = 2;
            // 
            // gridColumnTime
            // 
            this.gridColumnTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnTime.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnTime.Caption = "Czas udziału jednostki [gg:mm]";
            this.gridColumnTime.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnTime.FieldName = "Time";
            this.gridColumnTime.MaxWidth = 80;
            this.gridColumnTime.MinWidth = 80;
            this.gridColumnTime.Name = "gridColumnTime";
            this.gridColumnTime.Visible = true;
            this.gridColumnTime.VisibleIndex = 3;
            this.gridColumnTime.Width = 80;
            // 
            // gridColumnRemarks
            // 
            this.gridColumnRemarks.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnRemarks.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnRemarks.Caption = "Uwagi";
            this.gridColumnRemarks.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnRemarks.FieldName = "Remarks";
            this.gridColumnRemarks.MaxWidth = 140;
            this.gridColumnRemarks.MinWidth = 140;
            this.gridColumnRemarks.Name = "gridColumnRemarks";
            this.gridColumnRemarks.Visible = true;
            this.gridColumnRemarks.VisibleIndex = 4;
            this.gridColumnRemarks.Width = 140;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(204.1666F, 276.7916F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(422.8334F, 20.91666F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Kierujący działaniem ratowniczym: ..................................................";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelConfirmation
            // 
            this.xrLabelConfirmation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelConfirmation.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.41661F);
            this.xrLabelConfirmation.Multiline = true;
            this.xrLabelConfirmation.Name = "xrLabelConfirmation";
            this.xrLabelConfirmation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelConfirmation.SizeF = new System.Drawing.SizeF(627F, 41.75002F);
            this.xrLabelConfirmation.StylePriority.UseFont = false;
            this.xrLabelConfirmation.StylePriority.UseTextAlignment = false;
            this.xrLabelConfirmation.Text = "udziału w zdarzeniu w dniu: 0000-00-00 00:00\r\nadres miejsca zdarzenia: xyz\r\n";
            this.xrLabelConfirmation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49.41661F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "POTWIERDZENIE";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(373.875F, 0F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(253.125F, 25.08334F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Nr meldunku: ...........................................";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // DispatchConfirmationReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.BottomMargin});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDispatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDispatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.WinControlContainer winControlContainerDispatches;
        private DevExpress.XtraGrid.GridControl gridControlDispatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDispatches;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabelConfirmation;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLp;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOu;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPeople;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRemarks;
    }
}
