namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
  public class IncidentDiaryReport : ReportTemplate
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
    private DevExpress.XtraGrid.GridControl gridControlDiary;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntryTime;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserTime;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnSourceName;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;

    public IncidentDiaryReport(object dataSource,
                               bool entryTimeVisible,
                               bool userTimeVisible,
                               bool sourceNameVisible,
                               bool descriptionVisible)
    {
      this.InitializeComponent();
      this.gridControlDiary.DataSource = dataSource;
      this.gridColumnEntryTime.Visible = entryTimeVisible;
      this.gridColumnUserTime.Visible = userTimeVisible;
      this.gridColumnSourceName.Visible = sourceNameVisible;
      this.gridColumnDescription.Visible = descriptionVisible;
      
      this.gridViewMain.BestFitColumns();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridControlDiary = new DevExpress.XtraGrid.GridControl();
      this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumnEntryTime = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnUserTime = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnSourceName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlDiary)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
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
      // 
      // xrLabelCreator
      // 
      this.xrLabelCreator.StylePriority.UseFont = false;
      this.xrLabelCreator.StylePriority.UseTextAlignment = false;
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
            this.winControlContainer1});
      // 
      // xrPageInfoCount
      // 
      this.xrPageInfoCount.StylePriority.UseFont = false;
      this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
      // 
      // xrLabelApplication
      // 
      this.xrLabelApplication.StylePriority.UseBorders = false;
      this.xrLabelApplication.StylePriority.UseFont = false;
      // 
      // gridControlDiary
      // 
      this.gridControlDiary.Location = new System.Drawing.Point(0, 0);
      this.gridControlDiary.MainView = this.gridViewMain;
      this.gridControlDiary.Name = "gridControlDiary";
      this.gridControlDiary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoEdit2});
      this.gridControlDiary.Size = new System.Drawing.Size(602, 96);
      this.gridControlDiary.TabIndex = 0;
      this.gridControlDiary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
      // 
      // gridViewMain
      // 
      this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEntryTime,
            this.gridColumnUserTime,
            this.gridColumnSourceName,
            this.gridColumnDescription});
      this.gridViewMain.GridControl = this.gridControlDiary;
      this.gridViewMain.Name = "gridViewMain";
      this.gridViewMain.OptionsCustomization.AllowRowSizing = true;
      this.gridViewMain.OptionsDetail.EnableMasterViewMode = false;
      this.gridViewMain.OptionsView.RowAutoHeight = true;
      this.gridViewMain.OptionsView.ShowDetailButtons = false;
      // 
      // gridColumnEntryTime
      // 
      this.gridColumnEntryTime.Caption = "Data wpr.";
      this.gridColumnEntryTime.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
      this.gridColumnEntryTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnEntryTime.FieldName = "EntryTime";
      this.gridColumnEntryTime.GroupFormat.FormatString = "dd-MM-yyyy HH:mm";
      this.gridColumnEntryTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnEntryTime.MinWidth = 80;
      this.gridColumnEntryTime.Name = "gridColumnEntryTime";
      this.gridColumnEntryTime.Visible = true;
      this.gridColumnEntryTime.VisibleIndex = 0;
      this.gridColumnEntryTime.Width = 100;
      // 
      // gridColumnUserTime
      // 
      this.gridColumnUserTime.Caption = "Data";
      this.gridColumnUserTime.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
      this.gridColumnUserTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnUserTime.FieldName = "UserTime";
      this.gridColumnUserTime.GroupFormat.FormatString = "dd-MM-yyyy HH:mm";
      this.gridColumnUserTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnUserTime.MinWidth = 80;
      this.gridColumnUserTime.Name = "gridColumnUserTime";
      this.gridColumnUserTime.Visible = true;
      this.gridColumnUserTime.VisibleIndex = 1;
      this.gridColumnUserTime.Width = 100;
      // 
      // gridColumnSourceName
      // 
      this.gridColumnSourceName.Caption = "Przekazujący";
      this.gridColumnSourceName.ColumnEdit = this.repositoryItemMemoEdit1;
      this.gridColumnSourceName.FieldName = "SourceName";
      this.gridColumnSourceName.Name = "gridColumnSourceName";
      this.gridColumnSourceName.Visible = true;
      this.gridColumnSourceName.VisibleIndex = 2;
      // 
      // repositoryItemMemoEdit1
      // 
      this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
      // 
      // gridColumnDescription
      // 
      this.gridColumnDescription.Caption = "Treść wydawanych poleceń i otrzymywanych meldunków";
      this.gridColumnDescription.ColumnEdit = this.repositoryItemMemoEdit2;
      this.gridColumnDescription.FieldName = "Description";
      this.gridColumnDescription.Name = "gridColumnDescription";
      this.gridColumnDescription.Visible = true;
      this.gridColumnDescription.VisibleIndex = 3;
      this.gridColumnDescription.Width = 289;
      // 
      // repositoryItemMemoEdit2
      // 
      this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
      // 
      // winControlContainer1
      // 
      this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 0F);
      this.winControlContainer1.Name = "winControlContainer1";
      this.winControlContainer1.SizeF = new System.Drawing.SizeF(627F, 100F);
      this.winControlContainer1.WinControl = this.gridControlDiary;
      // 
      // IncidentDiaryReport
      // 
      this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
      this.Version = "11.1";
      ((System.ComponentModel.ISupportInitialize)(this.gridControlDiary)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }

    #endregion
  }
}
