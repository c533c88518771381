using System;

namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    partial class IncidentCardExtendedReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.winControlContainerOther = new DevExpress.XtraReports.UI.WinControlContainer();
			this.gridControlOther = new DevExpress.XtraGrid.GridControl();
			this.gridViewOther = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnLpOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.gridColumnNameOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDispatchTimeOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDepartureTimeOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.gridColumnArrivalTimeOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFinishTimeOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnReturnTimeOther = new DevExpress.XtraGrid.Columns.GridColumn();
			this.winControlContainerVehiclesPsp = new DevExpress.XtraReports.UI.WinControlContainer();
			this.gridControlVehiclesPsp = new DevExpress.XtraGrid.GridControl();
			this.gridViewVehiclesPsp = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnLpVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.gridColumnNameVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDispatchTimeVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDepartureTimeVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnArrivalTimeVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFinishTimeVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnReturnTimeVehiclesPsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xrLabelEwid9 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid10 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid8 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelDispatcher = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid11 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwidPause = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelOther = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelVehiclesPsp = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelPhoneNumber = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelSurname = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelSurnameEdit = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelDateTimeEdit = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelDateTime = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelPhoneNumberEdit = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelIncidentEdit = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelObjectEdit = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelIncidentAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelIncidentAddressEdit = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelIncident = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelObject = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelEwid3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelRoadNumber = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelRoadNumberValue = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelRoadChainage = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabelRoadChainageValue = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this.gridControlOther)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewOther)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlVehiclesPsp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewVehiclesPsp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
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
            this.xrLabelRoadChainage,
            this.xrLabelRoadChainageValue,
            this.xrLabelRoadNumber,
            this.xrLabelRoadNumberValue,
            this.xrLabel1,
            this.winControlContainerOther,
            this.winControlContainerVehiclesPsp,
            this.xrLabelEwid9,
            this.xrLabelEwid10,
            this.xrLabelEwid7,
            this.xrLabelEwid8,
            this.xrLabelEwid11,
            this.xrLabelEwidPause,
            this.xrLabelEwid6,
            this.xrLabelEwid,
            this.xrLabelEwid1,
            this.xrLabelEwid4,
            this.xrLabelEwid5,
            this.xrLabelEwid2,
            this.xrLabelEwid3,
            this.xrLabelOther,
            this.xrLabelVehiclesPsp,
            this.xrLabelPhoneNumber,
            this.xrLabelSurname,
            this.xrLabelSurnameEdit,
            this.xrLabelDateTimeEdit,
            this.xrLabelDateTime,
            this.xrLabelPhoneNumberEdit,
            this.xrLabelIncidentEdit,
            this.xrLabelObjectEdit,
            this.xrLabelIncidentAddress,
            this.xrLabelIncidentAddressEdit,
            this.xrLabel7,
            this.xrLabelIncident,
            this.xrLabelObject});
			this.Detail.HeightF = 414F;
			this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
			// 
			// xrPageInfoCount
			// 
			this.xrPageInfoCount.LocationFloat = new DevExpress.Utils.PointFloat(527F, 22.79167F);
			this.xrPageInfoCount.StylePriority.UseFont = false;
			this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
			// 
			// xrLabelApplication
			// 
			this.xrLabelApplication.LocationFloat = new DevExpress.Utils.PointFloat(0F, 22.79167F);
			this.xrLabelApplication.StylePriority.UseBorders = false;
			this.xrLabelApplication.StylePriority.UseFont = false;
			// 
			// BottomMargin
			// 
			this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2});
			this.BottomMargin.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.BottomMargin_BeforePrint);
			this.BottomMargin.Controls.SetChildIndex(this.xrLabel2, 0);
			this.BottomMargin.Controls.SetChildIndex(this.xrLabelApplication, 0);
			this.BottomMargin.Controls.SetChildIndex(this.xrPageInfoCount, 0);
			this.BottomMargin.Controls.SetChildIndex(this.xrLineApplication, 0);
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelDispatcher});
			this.ReportFooter.HeightF = 177F;
			this.ReportFooter.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ReportFooter_BeforePrint);
			this.ReportFooter.Controls.SetChildIndex(this.xrLabelDispatcher, 0);
			this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsContent, 0);
			this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsHeader, 0);
			this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreator, 0);
			this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreatorHeader, 0);
			// 
			// xrLineApplication
			// 
			this.xrLineApplication.LocationFloat = new DevExpress.Utils.PointFloat(0F, 19.79167F);
			// 
			// xrLabel1
			// 
			this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(110.0416F, 68.99999F);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel1.SizeF = new System.Drawing.SizeF(6F, 23F);
			this.xrLabel1.StylePriority.UseFont = false;
			this.xrLabel1.Text = ":";
			// 
			// winControlContainerOther
			// 
			this.winControlContainerOther.LocationFloat = new DevExpress.Utils.PointFloat(0F, 292.7516F);
			this.winControlContainerOther.Name = "winControlContainerOther";
			this.winControlContainerOther.SizeF = new System.Drawing.SizeF(627F, 73.92001F);
			this.winControlContainerOther.WinControl = this.gridControlOther;
			// 
			// gridControlOther
			// 
			this.gridControlOther.Location = new System.Drawing.Point(0, 0);
			this.gridControlOther.MainView = this.gridViewOther;
			this.gridControlOther.Name = "gridControlOther";
			this.gridControlOther.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemMemoEdit3});
			this.gridControlOther.Size = new System.Drawing.Size(602, 71);
			this.gridControlOther.TabIndex = 1;
			this.gridControlOther.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOther});
			// 
			// gridViewOther
			// 
			this.gridViewOther.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
			this.gridViewOther.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridViewOther.ColumnPanelRowHeight = 36;
			this.gridViewOther.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnLpOther,
            this.gridColumnNameOther,
            this.gridColumnDispatchTimeOther,
            this.gridColumnDepartureTimeOther,
            this.gridColumnArrivalTimeOther,
            this.gridColumnFinishTimeOther,
            this.gridColumnReturnTimeOther});
			this.gridViewOther.GridControl = this.gridControlOther;
			this.gridViewOther.Name = "gridViewOther";
			this.gridViewOther.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewOther.OptionsPrint.UsePrintStyles = true;
			this.gridViewOther.OptionsView.AllowHtmlDrawHeaders = true;
			this.gridViewOther.OptionsView.ColumnAutoWidth = false;
			this.gridViewOther.OptionsView.RowAutoHeight = true;
			this.gridViewOther.OptionsView.ShowDetailButtons = false;
			this.gridViewOther.OptionsView.ShowGroupPanel = false;
			this.gridViewOther.OptionsView.ShowIndicator = false;
			// 
			// gridColumnLpOther
			// 
			this.gridColumnLpOther.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnLpOther.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnLpOther.Caption = "Lp.";
			this.gridColumnLpOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnLpOther.FieldName = "Lp";
			this.gridColumnLpOther.MaxWidth = 30;
			this.gridColumnLpOther.MinWidth = 30;
			this.gridColumnLpOther.Name = "gridColumnLpOther";
			this.gridColumnLpOther.Visible = true;
			this.gridColumnLpOther.VisibleIndex = 0;
			this.gridColumnLpOther.Width = 30;
			// 
			// repositoryItemMemoEdit3
			// 
			this.repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
			this.repositoryItemMemoEdit3.NullText = "-";
			// 
			// gridColumnNameOther
			// 
			this.gridColumnNameOther.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnNameOther.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnNameOther.Caption = "Nazwa jednostki/siła/środek";
			this.gridColumnNameOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnNameOther.FieldName = "Name";
			this.gridColumnNameOther.Name = "gridColumnNameOther";
			this.gridColumnNameOther.Visible = true;
			this.gridColumnNameOther.VisibleIndex = 1;
			// 
			// gridColumnDispatchTimeOther
			// 
			this.gridColumnDispatchTimeOther.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnDispatchTimeOther.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnDispatchTimeOther.Caption = "Data i godzina zadysponowania";
			this.gridColumnDispatchTimeOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnDispatchTimeOther.FieldName = "DispatchTime";
			this.gridColumnDispatchTimeOther.MaxWidth = 90;
			this.gridColumnDispatchTimeOther.MinWidth = 90;
			this.gridColumnDispatchTimeOther.Name = "gridColumnDispatchTimeOther";
			this.gridColumnDispatchTimeOther.Visible = true;
			this.gridColumnDispatchTimeOther.VisibleIndex = 2;
			this.gridColumnDispatchTimeOther.Width = 90;
			// 
			// gridColumnDepartureTimeOther
			// 
			this.gridColumnDepartureTimeOther.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnDepartureTimeOther.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnDepartureTimeOther.Caption = "Data i godzina wyjazdu";
			this.gridColumnDepartureTimeOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnDepartureTimeOther.FieldName = "DepartureTime";
			this.gridColumnDepartureTimeOther.MaxWidth = 80;
			this.gridColumnDepartureTimeOther.MinWidth = 80;
			this.gridColumnDepartureTimeOther.Name = "gridColumnDepartureTimeOther";
			this.gridColumnDepartureTimeOther.Visible = true;
			this.gridColumnDepartureTimeOther.VisibleIndex = 3;
			this.gridColumnDepartureTimeOther.Width = 80;
			// 
			// repositoryItemSpinEdit1
			// 
			this.repositoryItemSpinEdit1.AutoHeight = false;
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// repositoryItemSpinEdit2
			// 
			this.repositoryItemSpinEdit2.AutoHeight = false;
			this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
			// 
			// gridColumnArrivalTimeOther
			// 
			this.gridColumnArrivalTimeOther.Caption = "Data i godzina przyjazdu";
			this.gridColumnArrivalTimeOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnArrivalTimeOther.FieldName = "ArrivalTime";
			this.gridColumnArrivalTimeOther.MaxWidth = 80;
			this.gridColumnArrivalTimeOther.MinWidth = 80;
			this.gridColumnArrivalTimeOther.Name = "gridColumnArrivalTimeOther";
			this.gridColumnArrivalTimeOther.Visible = true;
			this.gridColumnArrivalTimeOther.VisibleIndex = 4;
			this.gridColumnArrivalTimeOther.Width = 80;
			// 
			// gridColumnFinishTimeOther
			// 
			this.gridColumnFinishTimeOther.Caption = "Data i godzina zakończenia";
			this.gridColumnFinishTimeOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnFinishTimeOther.FieldName = "FinishTime";
			this.gridColumnFinishTimeOther.MaxWidth = 80;
			this.gridColumnFinishTimeOther.MinWidth = 80;
			this.gridColumnFinishTimeOther.Name = "gridColumnFinishTimeOther";
			this.gridColumnFinishTimeOther.Visible = true;
			this.gridColumnFinishTimeOther.VisibleIndex = 5;
			this.gridColumnFinishTimeOther.Width = 80;
			// 
			// gridColumnReturnTimeOther
			// 
			this.gridColumnReturnTimeOther.Caption = "Data i godzina powrotu";
			this.gridColumnReturnTimeOther.ColumnEdit = this.repositoryItemMemoEdit3;
			this.gridColumnReturnTimeOther.FieldName = "ReturnTime";
			this.gridColumnReturnTimeOther.MaxWidth = 80;
			this.gridColumnReturnTimeOther.MinWidth = 80;
			this.gridColumnReturnTimeOther.Name = "gridColumnReturnTimeOther";
			this.gridColumnReturnTimeOther.Visible = true;
			this.gridColumnReturnTimeOther.VisibleIndex = 6;
			this.gridColumnReturnTimeOther.Width = 80;
			// 
			// winControlContainerVehiclesPsp
			// 
			this.winControlContainerVehiclesPsp.LocationFloat = new DevExpress.Utils.PointFloat(0F, 175.9566F);
			this.winControlContainerVehiclesPsp.Name = "winControlContainerVehiclesPsp";
			this.winControlContainerVehiclesPsp.SizeF = new System.Drawing.SizeF(627F, 78.17001F);
			this.winControlContainerVehiclesPsp.WinControl = this.gridControlVehiclesPsp;
			// 
			// gridControlVehiclesPsp
			// 
			this.gridControlVehiclesPsp.Location = new System.Drawing.Point(0, 0);
			this.gridControlVehiclesPsp.MainView = this.gridViewVehiclesPsp;
			this.gridControlVehiclesPsp.Name = "gridControlVehiclesPsp";
			this.gridControlVehiclesPsp.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
			this.gridControlVehiclesPsp.Size = new System.Drawing.Size(602, 75);
			this.gridControlVehiclesPsp.TabIndex = 0;
			this.gridControlVehiclesPsp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVehiclesPsp});
			// 
			// gridViewVehiclesPsp
			// 
			this.gridViewVehiclesPsp.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
			this.gridViewVehiclesPsp.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridViewVehiclesPsp.ColumnPanelRowHeight = 36;
			this.gridViewVehiclesPsp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnLpVehiclesPsp,
            this.gridColumnNameVehiclesPsp,
            this.gridColumnDispatchTimeVehiclesPsp,
            this.gridColumnDepartureTimeVehiclesPsp,
            this.gridColumnArrivalTimeVehiclesPsp,
            this.gridColumnFinishTimeVehiclesPsp,
            this.gridColumnReturnTimeVehiclesPsp});
			this.gridViewVehiclesPsp.GridControl = this.gridControlVehiclesPsp;
			this.gridViewVehiclesPsp.Name = "gridViewVehiclesPsp";
			this.gridViewVehiclesPsp.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewVehiclesPsp.OptionsPrint.UsePrintStyles = true;
			this.gridViewVehiclesPsp.OptionsView.AllowHtmlDrawHeaders = true;
			this.gridViewVehiclesPsp.OptionsView.ColumnAutoWidth = false;
			this.gridViewVehiclesPsp.OptionsView.RowAutoHeight = true;
			this.gridViewVehiclesPsp.OptionsView.ShowDetailButtons = false;
			this.gridViewVehiclesPsp.OptionsView.ShowGroupPanel = false;
			this.gridViewVehiclesPsp.OptionsView.ShowIndicator = false;
			// 
			// gridColumnLpVehiclesPsp
			// 
			this.gridColumnLpVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnLpVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnLpVehiclesPsp.Caption = "Lp.";
			this.gridColumnLpVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnLpVehiclesPsp.FieldName = "Lp";
			this.gridColumnLpVehiclesPsp.MaxWidth = 30;
			this.gridColumnLpVehiclesPsp.MinWidth = 30;
			this.gridColumnLpVehiclesPsp.Name = "gridColumnLpVehiclesPsp";
			this.gridColumnLpVehiclesPsp.Visible = true;
			this.gridColumnLpVehiclesPsp.VisibleIndex = 0;
			this.gridColumnLpVehiclesPsp.Width = 30;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			this.repositoryItemMemoEdit1.NullText = "-";
			// 
			// gridColumnNameVehiclesPsp
			// 
			this.gridColumnNameVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnNameVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnNameVehiclesPsp.Caption = "Nazwa jednostki/rodzaj samochodu";
			this.gridColumnNameVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnNameVehiclesPsp.FieldName = "Name";
			this.gridColumnNameVehiclesPsp.Name = "gridColumnNameVehiclesPsp";
			this.gridColumnNameVehiclesPsp.Visible = true;
			this.gridColumnNameVehiclesPsp.VisibleIndex = 1;
			// 
			// gridColumnDispatchTimeVehiclesPsp
			// 
			this.gridColumnDispatchTimeVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnDispatchTimeVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnDispatchTimeVehiclesPsp.Caption = "Data i godzina zadysponowania";
			this.gridColumnDispatchTimeVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnDispatchTimeVehiclesPsp.FieldName = "DispatchTime";
			this.gridColumnDispatchTimeVehiclesPsp.MaxWidth = 90;
			this.gridColumnDispatchTimeVehiclesPsp.MinWidth = 90;
			this.gridColumnDispatchTimeVehiclesPsp.Name = "gridColumnDispatchTimeVehiclesPsp";
			this.gridColumnDispatchTimeVehiclesPsp.Visible = true;
			this.gridColumnDispatchTimeVehiclesPsp.VisibleIndex = 2;
			this.gridColumnDispatchTimeVehiclesPsp.Width = 90;
			// 
			// gridColumnDepartureTimeVehiclesPsp
			// 
			this.gridColumnDepartureTimeVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnDepartureTimeVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnDepartureTimeVehiclesPsp.Caption = "Data i godzina wyjazdu";
			this.gridColumnDepartureTimeVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnDepartureTimeVehiclesPsp.FieldName = "DepartureTime";
			this.gridColumnDepartureTimeVehiclesPsp.MaxWidth = 80;
			this.gridColumnDepartureTimeVehiclesPsp.MinWidth = 80;
			this.gridColumnDepartureTimeVehiclesPsp.Name = "gridColumnDepartureTimeVehiclesPsp";
			this.gridColumnDepartureTimeVehiclesPsp.Visible = true;
			this.gridColumnDepartureTimeVehiclesPsp.VisibleIndex = 3;
			this.gridColumnDepartureTimeVehiclesPsp.Width = 80;
			// 
			// gridColumnArrivalTimeVehiclesPsp
			// 
			this.gridColumnArrivalTimeVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnArrivalTimeVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnArrivalTimeVehiclesPsp.Caption = "Data i godzina przyjazdu";
			this.gridColumnArrivalTimeVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnArrivalTimeVehiclesPsp.FieldName = "ArrivalTime";
			this.gridColumnArrivalTimeVehiclesPsp.MaxWidth = 80;
			this.gridColumnArrivalTimeVehiclesPsp.MinWidth = 80;
			this.gridColumnArrivalTimeVehiclesPsp.Name = "gridColumnArrivalTimeVehiclesPsp";
			this.gridColumnArrivalTimeVehiclesPsp.Visible = true;
			this.gridColumnArrivalTimeVehiclesPsp.VisibleIndex = 4;
			this.gridColumnArrivalTimeVehiclesPsp.Width = 80;
			// 
			// gridColumnFinishTimeVehiclesPsp
			// 
			this.gridColumnFinishTimeVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnFinishTimeVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnFinishTimeVehiclesPsp.Caption = "Data i godzina zakończenia";
			this.gridColumnFinishTimeVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnFinishTimeVehiclesPsp.FieldName = "FinishTime";
			this.gridColumnFinishTimeVehiclesPsp.MaxWidth = 80;
			this.gridColumnFinishTimeVehiclesPsp.MinWidth = 80;
			this.gridColumnFinishTimeVehiclesPsp.Name = "gridColumnFinishTimeVehiclesPsp";
			this.gridColumnFinishTimeVehiclesPsp.Visible = true;
			this.gridColumnFinishTimeVehiclesPsp.VisibleIndex = 5;
			this.gridColumnFinishTimeVehiclesPsp.Width = 80;
			// 
			// gridColumnReturnTimeVehiclesPsp
			// 
			this.gridColumnReturnTimeVehiclesPsp.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnReturnTimeVehiclesPsp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gridColumnReturnTimeVehiclesPsp.Caption = "Data i godzina powrotu";
			this.gridColumnReturnTimeVehiclesPsp.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnReturnTimeVehiclesPsp.FieldName = "ReturnTime";
			this.gridColumnReturnTimeVehiclesPsp.MaxWidth = 80;
			this.gridColumnReturnTimeVehiclesPsp.MinWidth = 80;
			this.gridColumnReturnTimeVehiclesPsp.Name = "gridColumnReturnTimeVehiclesPsp";
			this.gridColumnReturnTimeVehiclesPsp.Visible = true;
			this.gridColumnReturnTimeVehiclesPsp.VisibleIndex = 6;
			this.gridColumnReturnTimeVehiclesPsp.Width = 80;
			// 
			// xrLabelEwid9
			// 
			this.xrLabelEwid9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid9.LocationFloat = new DevExpress.Utils.PointFloat(179.1672F, 389.672F);
			this.xrLabelEwid9.Name = "xrLabelEwid9";
			this.xrLabelEwid9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid9.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid9.StylePriority.UseBorders = false;
			this.xrLabelEwid9.StylePriority.UseFont = false;
			this.xrLabelEwid9.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid10
			// 
			this.xrLabelEwid10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid10.LocationFloat = new DevExpress.Utils.PointFloat(198.9589F, 389.6717F);
			this.xrLabelEwid10.Name = "xrLabelEwid10";
			this.xrLabelEwid10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid10.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid10.StylePriority.UseBorders = false;
			this.xrLabelEwid10.StylePriority.UseFont = false;
			this.xrLabelEwid10.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid7
			// 
			this.xrLabelEwid7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid7.LocationFloat = new DevExpress.Utils.PointFloat(119.792F, 389.6717F);
			this.xrLabelEwid7.Name = "xrLabelEwid7";
			this.xrLabelEwid7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid7.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid7.StylePriority.UseBorders = false;
			this.xrLabelEwid7.StylePriority.UseFont = false;
			this.xrLabelEwid7.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid8
			// 
			this.xrLabelEwid8.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid8.LocationFloat = new DevExpress.Utils.PointFloat(159.3754F, 389.6718F);
			this.xrLabelEwid8.Name = "xrLabelEwid8";
			this.xrLabelEwid8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid8.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid8.StylePriority.UseBorders = false;
			this.xrLabelEwid8.StylePriority.UseFont = false;
			this.xrLabelEwid8.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelDispatcher
			// 
			this.xrLabelDispatcher.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelDispatcher.KeepTogether = true;
			this.xrLabelDispatcher.LocationFloat = new DevExpress.Utils.PointFloat(479.5F, 127F);
			this.xrLabelDispatcher.Multiline = true;
			this.xrLabelDispatcher.Name = "xrLabelDispatcher";
			this.xrLabelDispatcher.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelDispatcher.SizeF = new System.Drawing.SizeF(147.5F, 48F);
			this.xrLabelDispatcher.StylePriority.UseBackColor = false;
			this.xrLabelDispatcher.StylePriority.UseFont = false;
			this.xrLabelDispatcher.StylePriority.UseTextAlignment = false;
			this.xrLabelDispatcher.Text = ".............................................\r\n(podpis dyspozytora)";
			this.xrLabelDispatcher.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabelEwid11
			// 
			this.xrLabelEwid11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid11.LocationFloat = new DevExpress.Utils.PointFloat(218.7506F, 389.672F);
			this.xrLabelEwid11.Name = "xrLabelEwid11";
			this.xrLabelEwid11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid11.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid11.StylePriority.UseBorders = false;
			this.xrLabelEwid11.StylePriority.UseFont = false;
			this.xrLabelEwid11.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwidPause
			// 
			this.xrLabelEwidPause.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabelEwidPause.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwidPause.LocationFloat = new DevExpress.Utils.PointFloat(139.5837F, 389.6717F);
			this.xrLabelEwidPause.Name = "xrLabelEwidPause";
			this.xrLabelEwidPause.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwidPause.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwidPause.StylePriority.UseBorders = false;
			this.xrLabelEwidPause.StylePriority.UseFont = false;
			this.xrLabelEwidPause.StylePriority.UseTextAlignment = false;
			this.xrLabelEwidPause.Text = "-";
			this.xrLabelEwidPause.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid6
			// 
			this.xrLabelEwid6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid6.LocationFloat = new DevExpress.Utils.PointFloat(100.0003F, 389.6718F);
			this.xrLabelEwid6.Name = "xrLabelEwid6";
			this.xrLabelEwid6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid6.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid6.StylePriority.UseBorders = false;
			this.xrLabelEwid6.StylePriority.UseFont = false;
			this.xrLabelEwid6.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid
			// 
			this.xrLabelEwid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid.LocationFloat = new DevExpress.Utils.PointFloat(1.041635F, 366.6716F);
			this.xrLabelEwid.Name = "xrLabelEwid";
			this.xrLabelEwid.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid.SizeF = new System.Drawing.SizeF(301.0417F, 23F);
			this.xrLabelEwid.StylePriority.UseFont = false;
			this.xrLabelEwid.Text = "zarejestrowano w ewidencji zdarzeń z numerem:";
			// 
			// xrLabelOther
			// 
			this.xrLabelOther.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelOther.LocationFloat = new DevExpress.Utils.PointFloat(0F, 269.7516F);
			this.xrLabelOther.Name = "xrLabelOther";
			this.xrLabelOther.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelOther.SizeF = new System.Drawing.SizeF(627F, 22.99998F);
			this.xrLabelOther.StylePriority.UseFont = false;
			this.xrLabelOther.StylePriority.UseTextAlignment = false;
			this.xrLabelOther.Text = "DYSPOZYCJE INNE";
			this.xrLabelOther.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelVehiclesPsp
			// 
			this.xrLabelVehiclesPsp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelVehiclesPsp.LocationFloat = new DevExpress.Utils.PointFloat(0F, 152.9566F);
			this.xrLabelVehiclesPsp.Name = "xrLabelVehiclesPsp";
			this.xrLabelVehiclesPsp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelVehiclesPsp.SizeF = new System.Drawing.SizeF(627F, 23F);
			this.xrLabelVehiclesPsp.StylePriority.UseFont = false;
			this.xrLabelVehiclesPsp.StylePriority.UseTextAlignment = false;
			this.xrLabelVehiclesPsp.Text = "ZADYSPONOWANE JEDNOSTKI";
			this.xrLabelVehiclesPsp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelPhoneNumber
			// 
			this.xrLabelPhoneNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelPhoneNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 115F);
			this.xrLabelPhoneNumber.Name = "xrLabelPhoneNumber";
			this.xrLabelPhoneNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelPhoneNumber.SizeF = new System.Drawing.SizeF(75.00003F, 23F);
			this.xrLabelPhoneNumber.StylePriority.UseFont = false;
			this.xrLabelPhoneNumber.Text = "Nr telefonu:";
			// 
			// xrLabelSurname
			// 
			this.xrLabelSurname.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelSurname.LocationFloat = new DevExpress.Utils.PointFloat(0F, 91.99998F);
			this.xrLabelSurname.Name = "xrLabelSurname";
			this.xrLabelSurname.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelSurname.SizeF = new System.Drawing.SizeF(157.2917F, 23F);
			this.xrLabelSurname.StylePriority.UseFont = false;
			this.xrLabelSurname.Text = "Nazwisko zgłaszającego:";
			// 
			// xrLabelSurnameEdit
			// 
			this.xrLabelSurnameEdit.AutoWidth = true;
			this.xrLabelSurnameEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelSurnameEdit.LocationFloat = new DevExpress.Utils.PointFloat(157.2917F, 91.99998F);
			this.xrLabelSurnameEdit.Name = "xrLabelSurnameEdit";
			this.xrLabelSurnameEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelSurnameEdit.SizeF = new System.Drawing.SizeF(261.4584F, 23F);
			this.xrLabelSurnameEdit.StylePriority.UseFont = false;
			this.xrLabelSurnameEdit.Text = "Nazwisko zgłaszającego";
			this.xrLabelSurnameEdit.WordWrap = false;
			// 
			// xrLabelDateTimeEdit
			// 
			this.xrLabelDateTimeEdit.AutoWidth = true;
			this.xrLabelDateTimeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelDateTimeEdit.LocationFloat = new DevExpress.Utils.PointFloat(400.0001F, 115F);
			this.xrLabelDateTimeEdit.Name = "xrLabelDateTimeEdit";
			this.xrLabelDateTimeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelDateTimeEdit.SizeF = new System.Drawing.SizeF(177.0833F, 23F);
			this.xrLabelDateTimeEdit.StylePriority.UseFont = false;
			this.xrLabelDateTimeEdit.Text = "Data i godzina";
			this.xrLabelDateTimeEdit.WordWrap = false;
			// 
			// xrLabelDateTime
			// 
			this.xrLabelDateTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(302.0833F, 115F);
			this.xrLabelDateTime.Name = "xrLabelDateTime";
			this.xrLabelDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelDateTime.SizeF = new System.Drawing.SizeF(97.91669F, 23F);
			this.xrLabelDateTime.StylePriority.UseFont = false;
			this.xrLabelDateTime.Text = "Data i godzina:";
			// 
			// xrLabelPhoneNumberEdit
			// 
			this.xrLabelPhoneNumberEdit.AutoWidth = true;
			this.xrLabelPhoneNumberEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelPhoneNumberEdit.LocationFloat = new DevExpress.Utils.PointFloat(75.00003F, 115F);
			this.xrLabelPhoneNumberEdit.Name = "xrLabelPhoneNumberEdit";
			this.xrLabelPhoneNumberEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelPhoneNumberEdit.SizeF = new System.Drawing.SizeF(182.2916F, 23F);
			this.xrLabelPhoneNumberEdit.StylePriority.UseFont = false;
			this.xrLabelPhoneNumberEdit.Text = "Nr telefonu";
			this.xrLabelPhoneNumberEdit.WordWrap = false;
			// 
			// xrLabelIncidentEdit
			// 
			this.xrLabelIncidentEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelIncidentEdit.LocationFloat = new DevExpress.Utils.PointFloat(116.0416F, 68.99999F);
			this.xrLabelIncidentEdit.Multiline = true;
			this.xrLabelIncidentEdit.Name = "xrLabelIncidentEdit";
			this.xrLabelIncidentEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelIncidentEdit.SizeF = new System.Drawing.SizeF(510.9584F, 23F);
			this.xrLabelIncidentEdit.StylePriority.UseFont = false;
			this.xrLabelIncidentEdit.Text = "Co się zdarzyło";
			// 
			// xrLabelObjectEdit
			// 
			this.xrLabelObjectEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelObjectEdit.LocationFloat = new DevExpress.Utils.PointFloat(50F, 45.99997F);
			this.xrLabelObjectEdit.Multiline = true;
			this.xrLabelObjectEdit.Name = "xrLabelObjectEdit";
			this.xrLabelObjectEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelObjectEdit.SizeF = new System.Drawing.SizeF(577F, 23F);
			this.xrLabelObjectEdit.StylePriority.UseFont = false;
			this.xrLabelObjectEdit.Text = "Obiekt";
			// 
			// xrLabelIncidentAddress
			// 
			this.xrLabelIncidentAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelIncidentAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrLabelIncidentAddress.Name = "xrLabelIncidentAddress";
			this.xrLabelIncidentAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelIncidentAddress.SizeF = new System.Drawing.SizeF(217.7084F, 23F);
			this.xrLabelIncidentAddress.StylePriority.UseFont = false;
			this.xrLabelIncidentAddress.Text = "Dokładny adres miejsca zdarzenia:";
			// 
			// xrLabelIncidentAddressEdit
			// 
			this.xrLabelIncidentAddressEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelIncidentAddressEdit.LocationFloat = new DevExpress.Utils.PointFloat(217.7084F, 0F);
			this.xrLabelIncidentAddressEdit.Multiline = true;
			this.xrLabelIncidentAddressEdit.Name = "xrLabelIncidentAddressEdit";
			this.xrLabelIncidentAddressEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelIncidentAddressEdit.SizeF = new System.Drawing.SizeF(409.2916F, 23F);
			this.xrLabelIncidentAddressEdit.StylePriority.UseFont = false;
			this.xrLabelIncidentAddressEdit.Text = "Dokładny adres miejsca zdarzenia";
			// 
			// xrLabel7
			// 
			this.xrLabel7.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(98.04163F, 68.99999F);
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel7.SizeF = new System.Drawing.SizeF(12F, 23F);
			this.xrLabel7.StylePriority.UseFont = false;
			this.xrLabel7.Text = "1)";
			// 
			// xrLabelIncident
			// 
			this.xrLabelIncident.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelIncident.LocationFloat = new DevExpress.Utils.PointFloat(1.041635F, 68.99999F);
			this.xrLabelIncident.Name = "xrLabelIncident";
			this.xrLabelIncident.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelIncident.SizeF = new System.Drawing.SizeF(97F, 23F);
			this.xrLabelIncident.StylePriority.UseFont = false;
			this.xrLabelIncident.Text = "Co się zdarzyło";
			// 
			// xrLabelObject
			// 
			this.xrLabelObject.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelObject.LocationFloat = new DevExpress.Utils.PointFloat(1.041635F, 45.99997F);
			this.xrLabelObject.Name = "xrLabelObject";
			this.xrLabelObject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelObject.SizeF = new System.Drawing.SizeF(48.95837F, 23F);
			this.xrLabelObject.StylePriority.UseFont = false;
			this.xrLabelObject.Text = "Obiekt:";
			// 
			// xrLabelEwid1
			// 
			this.xrLabelEwid1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid1.LocationFloat = new DevExpress.Utils.PointFloat(1.041635F, 389.6717F);
			this.xrLabelEwid1.Name = "xrLabelEwid1";
			this.xrLabelEwid1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid1.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid1.StylePriority.UseBorders = false;
			this.xrLabelEwid1.StylePriority.UseFont = false;
			this.xrLabelEwid1.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid4
			// 
			this.xrLabelEwid4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid4.LocationFloat = new DevExpress.Utils.PointFloat(60.41682F, 389.6718F);
			this.xrLabelEwid4.Name = "xrLabelEwid4";
			this.xrLabelEwid4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid4.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid4.StylePriority.UseBorders = false;
			this.xrLabelEwid4.StylePriority.UseFont = false;
			this.xrLabelEwid4.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid5
			// 
			this.xrLabelEwid5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid5.LocationFloat = new DevExpress.Utils.PointFloat(80.20856F, 389.6718F);
			this.xrLabelEwid5.Name = "xrLabelEwid5";
			this.xrLabelEwid5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid5.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid5.StylePriority.UseBorders = false;
			this.xrLabelEwid5.StylePriority.UseFont = false;
			this.xrLabelEwid5.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid2
			// 
			this.xrLabelEwid2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid2.LocationFloat = new DevExpress.Utils.PointFloat(20.83336F, 389.6717F);
			this.xrLabelEwid2.Name = "xrLabelEwid2";
			this.xrLabelEwid2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid2.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid2.StylePriority.UseBorders = false;
			this.xrLabelEwid2.StylePriority.UseFont = false;
			this.xrLabelEwid2.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabelEwid3
			// 
			this.xrLabelEwid3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabelEwid3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabelEwid3.LocationFloat = new DevExpress.Utils.PointFloat(40.6251F, 389.6718F);
			this.xrLabelEwid3.Name = "xrLabelEwid3";
			this.xrLabelEwid3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelEwid3.SizeF = new System.Drawing.SizeF(19.79173F, 18.83331F);
			this.xrLabelEwid3.StylePriority.UseBorders = false;
			this.xrLabelEwid3.StylePriority.UseFont = false;
			this.xrLabelEwid3.StylePriority.UseTextAlignment = false;
			this.xrLabelEwid3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel2
			// 
			this.xrLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel2.SizeF = new System.Drawing.SizeF(627F, 19.79167F);
			this.xrLabel2.StylePriority.UseFont = false;
			this.xrLabel2.Text = "1) dla potrzeb ratownictwa chemicznego i radiacyjnego wpisać rodzaj substancji, źr" +
    "ódło informacji o nazwie substancji, czy substancja się pali, czy są poszkodowan" +
    "i.";
			// 
			// xrLabelRoadNumber
			// 
			this.xrLabelRoadNumber.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrLabelRoadNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 22.99999F);
			this.xrLabelRoadNumber.Name = "xrLabelRoadNumber";
			this.xrLabelRoadNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelRoadNumber.SizeF = new System.Drawing.SizeF(88F, 23F);
			this.xrLabelRoadNumber.StylePriority.UseFont = false;
			this.xrLabelRoadNumber.Text = "Numer drogi:";
			// 
			// xrLabelRoadNumberValue
			// 
			this.xrLabelRoadNumberValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.xrLabelRoadNumberValue.LocationFloat = new DevExpress.Utils.PointFloat(87.99999F, 22.99999F);
			this.xrLabelRoadNumberValue.Name = "xrLabelRoadNumberValue";
			this.xrLabelRoadNumberValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelRoadNumberValue.SizeF = new System.Drawing.SizeF(129.7084F, 23F);
			this.xrLabelRoadNumberValue.StylePriority.UseFont = false;
			this.xrLabelRoadNumberValue.Text = "Numer drogi";
			// 
			// xrLabelRoadChainage
			// 
			this.xrLabelRoadChainage.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrLabelRoadChainage.LocationFloat = new DevExpress.Utils.PointFloat(217.7084F, 22.99999F);
			this.xrLabelRoadChainage.Name = "xrLabelRoadChainage";
			this.xrLabelRoadChainage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelRoadChainage.SizeF = new System.Drawing.SizeF(60.41669F, 23F);
			this.xrLabelRoadChainage.StylePriority.UseFont = false;
			this.xrLabelRoadChainage.Text = "Pikietaż drogi:";
			// 
			// xrLabelRoadChainageValue
			// 
			this.xrLabelRoadChainageValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.xrLabelRoadChainageValue.LocationFloat = new DevExpress.Utils.PointFloat(279.1673F, 22.99999F);
			this.xrLabelRoadChainageValue.Name = "xrLabelRoadChainageValue";
			this.xrLabelRoadChainageValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabelRoadChainageValue.SizeF = new System.Drawing.SizeF(120.8327F, 23F);
			this.xrLabelRoadChainageValue.StylePriority.UseFont = false;
			this.xrLabelRoadChainageValue.Text = "Pikietaż drogi";
			// 
			// IncidentCardExtendedReport
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
			this.Version = "10.2";
			((System.ComponentModel.ISupportInitialize)(this.gridControlOther)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewOther)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlVehiclesPsp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewVehiclesPsp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRLabel xrLabelPhoneNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSurname;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSurnameEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDateTimeEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPhoneNumberEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelObjectEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentAddress;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentAddressEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncident;
        private DevExpress.XtraReports.UI.XRLabel xrLabelObject;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVehiclesPsp;
        private DevExpress.XtraReports.UI.XRLabel xrLabelOther;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid9;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid10;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid7;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid8;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDispatcher;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid11;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwidPause;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid6;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid4;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid5;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwid3;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainerVehiclesPsp;
        private DevExpress.XtraGrid.GridControl gridControlVehiclesPsp;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainerOther;
        private DevExpress.XtraGrid.GridControl gridControlOther;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLpVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNameVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDispatchTimeVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartureTimeVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnArrivalTimeVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFinishTimeVehiclesPsp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReturnTimeVehiclesPsp;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOther;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLpOther;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNameOther;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDispatchTimeOther;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartureTimeOther;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnArrivalTimeOther;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFinishTimeOther;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReturnTimeOther;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRoadChainage;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRoadChainageValue;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRoadNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRoadNumberValue;

        #region Prywatne klasy do przechowywania wiersza na liście z podsumowaniem

        /// <summery>
        /// Wiersz na liście zadyspnowanych sił i środków.
        /// </summery>
        private class DispatchRow
        {
            /// <summary>
            /// Numer porządkowy.
            /// </summary>
            private int lp;

            /// <summary>
            /// Nazwa jednostki/rodzaj samochodu.
            /// </summary>
            private string name;

            /// <summary>
            /// Data zadysponowania.
            /// </summary>
            private DateTime? dispatchTime;

            /// <summary>
            /// Data wyjazdu.
            /// </summary>
            private DateTime? departureTime;

            /// <summary>
            /// Data przyjazdu.
            /// </summary>
            private DateTime? arrivalTime;

            /// <summary>
            /// Data zakończenia/dysponowania/opanowania.
            /// </summary>
            private DateTime? finishTime;

            /// <summary>
            /// Data powrotu.
            /// </summary>
            private DateTime? returnTime;

            /// <summary>
            /// Numer porządkowy.
            /// </summary>
            public int Lp
            {
                get { return this.lp; }
                set { this.lp = value; }
            }

            /// <summary>
            /// Nazwa jednostki/rodzaj samochodu.
            /// </summary>
            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            /// <summary>
            /// Data zadysponowania.
            /// </summary>
            public object DispatchTime
            {
                get
                {
                    if (this.dispatchTime.HasValue)
                        return this.dispatchTime.Value.ToString("dd-MM-yyyy") + "\n" + this.dispatchTime.Value.ToString("HH:mm");
                    else
                        return "-";
                }

                set { this.dispatchTime = (DateTime?)value; }
            }

            /// <summary>
            /// Data wyjazdu.
            /// </summary>
            public object DepartureTime
            {
                get
                {
                    if (this.departureTime.HasValue)
                        return this.departureTime.Value.ToString("dd-MM-yyyy") + "\n" + this.departureTime.Value.ToString("HH:mm");
                    else
                        return "-";
                }

                set { this.departureTime = (DateTime?)value; }
            }

            /// <summary>
            /// Data przyjazdu.
            /// </summary>
            public object ArrivalTime
            {
                get
                {
                    if (this.arrivalTime.HasValue)
                        return this.arrivalTime.Value.ToString("dd-MM-yyyy") + "\n" + this.arrivalTime.Value.ToString("HH:mm");
                    else
                        return "-";
                }

                set { this.arrivalTime = (DateTime?)value; }
            }

            /// <summary>
            /// Data zakończenia/dysponowania/opanowania.
            /// </summary>
            public object FinishTime
            {
                get
                {
					if (this.finishTime.HasValue)
						return this.finishTime.Value.ToString("dd-MM-yyyy") + "\n" + this.finishTime.Value.ToString("HH:mm");
                    else
                       return "-";
                }

                set { this.finishTime = (DateTime?)value; }
            }

            /// <summary>
            /// Data powrotu.
            /// </summary>
            public object ReturnTime
            {
                get
                {
                    if (this.returnTime.HasValue)
                        return this.returnTime.Value.ToString("dd-MM-yyyy") + "\n" + this.returnTime.Value.ToString("HH:mm");
                    else
                        return "-";
                }

                set { this.returnTime = (DateTime?)value; }
            }
        }

        #endregion
    }
}
