namespace Obvetor.ObraTix.PrintingFramework.Reports.Reserve
{
    partial class ReserveReport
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
            if (disposing && components != null)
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
            this.xrLabelSis = new DevExpress.XtraReports.UI.XRLabel();
            this.winControlContainerSis = new DevExpress.XtraReports.UI.WinControlContainer();
            this.gridControlSis = new DevExpress.XtraGrid.GridControl();
            this.gridViewSis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnFunction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCast = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCryptonym = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserOU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPhoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.winControlContainerDirectionList = new DevExpress.XtraReports.UI.WinControlContainer();
            this.gridControlDirectionList = new DevExpress.XtraGrid.GridControl();
            this.gridViewDirectionList = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnDirection = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.bandedGridColumnSpot = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnDelay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnLongitude = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnLatitude = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellNameEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellCryptonym = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellCryptonymEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellVariation = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellVariationEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOrder = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOrderEdit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellForming = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDirectionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDirectionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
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
            this.xrLabelSis,
            this.winControlContainerSis,
            this.winControlContainerDirectionList,
            this.xrTable1});
            this.Detail.HeightF = 251F;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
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
            // xrLabelSis
            // 
            this.xrLabelSis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrLabelSis.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabelSis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSis.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.xrLabelSis.Name = "xrLabelSis";
            this.xrLabelSis.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSis.SizeF = new System.Drawing.SizeF(627F, 25F);
            this.xrLabelSis.StylePriority.UseBackColor = false;
            this.xrLabelSis.StylePriority.UseBorders = false;
            this.xrLabelSis.StylePriority.UseFont = false;
            this.xrLabelSis.StylePriority.UseTextAlignment = false;
            this.xrLabelSis.Text = "Siły i Środki";
            this.xrLabelSis.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // winControlContainerSis
            // 
            this.winControlContainerSis.LocationFloat = new DevExpress.Utils.PointFloat(0F, 175F);
            this.winControlContainerSis.Name = "winControlContainerSis";
            this.winControlContainerSis.SizeF = new System.Drawing.SizeF(627F, 75F);
            this.winControlContainerSis.WinControl = this.gridControlSis;
            // 
            // gridControlSis
            // 
            this.gridControlSis.Location = new System.Drawing.Point(0, 0);
            this.gridControlSis.MainView = this.gridViewSis;
            this.gridControlSis.Name = "gridControlSis";
            this.gridControlSis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
            this.gridControlSis.Size = new System.Drawing.Size(602, 72);
            this.gridControlSis.TabIndex = 1;
            this.gridControlSis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSis});
            // 
            // gridViewSis
            // 
            this.gridViewSis.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Silver;
            this.gridViewSis.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.Silver;
            this.gridViewSis.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewSis.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewSis.Appearance.HorzLine.BackColor = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.HorzLine.BackColor2 = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.HorzLine.BorderColor = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewSis.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewSis.Appearance.VertLine.BackColor = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.VertLine.BackColor2 = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.VertLine.BorderColor = System.Drawing.Color.Black;
            this.gridViewSis.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewSis.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridViewSis.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.gridViewSis.AppearancePrint.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.gridViewSis.AppearancePrint.HeaderPanel.BorderColor = System.Drawing.Color.Black;
            this.gridViewSis.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.gridViewSis.AppearancePrint.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewSis.AppearancePrint.Lines.BackColor = System.Drawing.Color.Black;
            this.gridViewSis.AppearancePrint.Lines.BackColor2 = System.Drawing.Color.Black;
            this.gridViewSis.AppearancePrint.Lines.BorderColor = System.Drawing.Color.Black;
            this.gridViewSis.AppearancePrint.Lines.Options.UseBackColor = true;
            this.gridViewSis.AppearancePrint.Lines.Options.UseBorderColor = true;
            this.gridViewSis.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridViewSis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnFunction,
            this.gridColumnName,
            this.gridColumnCast,
            this.gridColumnCryptonym,
            this.gridColumnUserOU,
            this.gridColumnPhoneNumber});
            this.gridViewSis.GridControl = this.gridControlSis;
            this.gridViewSis.Name = "gridViewSis";
            this.gridViewSis.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewSis.OptionsPrint.UsePrintStyles = true;
            this.gridViewSis.OptionsView.RowAutoHeight = true;
            this.gridViewSis.OptionsView.ShowDetailButtons = false;
            // 
            // gridColumnFunction
            // 
            this.gridColumnFunction.Caption = "Funkcja";
            this.gridColumnFunction.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnFunction.FieldName = "Function";
            this.gridColumnFunction.Name = "gridColumnFunction";
            this.gridColumnFunction.Visible = true;
            this.gridColumnFunction.VisibleIndex = 0;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Sprzęt";
            this.gridColumnName.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            // 
            // gridColumnCast
            // 
            this.gridColumnCast.Caption = "Obsada";
            this.gridColumnCast.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnCast.FieldName = "Cast";
            this.gridColumnCast.Name = "gridColumnCast";
            this.gridColumnCast.Visible = true;
            this.gridColumnCast.VisibleIndex = 2;
            // 
            // gridColumnCryptonym
            // 
            this.gridColumnCryptonym.Caption = "Kryptonim";
            this.gridColumnCryptonym.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnCryptonym.FieldName = "Cryptonym";
            this.gridColumnCryptonym.Name = "gridColumnCryptonym";
            this.gridColumnCryptonym.Visible = true;
            this.gridColumnCryptonym.VisibleIndex = 3;
            // 
            // gridColumnUserOU
            // 
            this.gridColumnUserOU.Caption = "Jednostka";
            this.gridColumnUserOU.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnUserOU.FieldName = "UserOU";
            this.gridColumnUserOU.Name = "gridColumnUserOU";
            this.gridColumnUserOU.Visible = true;
            this.gridColumnUserOU.VisibleIndex = 4;
            // 
            // gridColumnPhoneNumber
            // 
            this.gridColumnPhoneNumber.Caption = "Telefon";
            this.gridColumnPhoneNumber.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumnPhoneNumber.FieldName = "PhoneNumber";
            this.gridColumnPhoneNumber.Name = "gridColumnPhoneNumber";
            this.gridColumnPhoneNumber.Visible = true;
            this.gridColumnPhoneNumber.VisibleIndex = 5;
            // 
            // winControlContainerDirectionList
            // 
            this.winControlContainerDirectionList.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75F);
            this.winControlContainerDirectionList.Name = "winControlContainerDirectionList";
            this.winControlContainerDirectionList.SizeF = new System.Drawing.SizeF(627F, 75F);
            this.winControlContainerDirectionList.WinControl = this.gridControlDirectionList;
            // 
            // gridControlDirectionList
            // 
            this.gridControlDirectionList.Location = new System.Drawing.Point(0, 0);
            this.gridControlDirectionList.MainView = this.gridViewDirectionList;
            this.gridControlDirectionList.Name = "gridControlDirectionList";
            this.gridControlDirectionList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControlDirectionList.Size = new System.Drawing.Size(602, 72);
            this.gridControlDirectionList.TabIndex = 0;
            this.gridControlDirectionList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDirectionList});
            // 
            // gridViewDirectionList
            // 
            this.gridViewDirectionList.Appearance.HorzLine.BorderColor = System.Drawing.Color.Black;
            this.gridViewDirectionList.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewDirectionList.Appearance.VertLine.BorderColor = System.Drawing.Color.Black;
            this.gridViewDirectionList.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridViewDirectionList.AppearancePrint.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.gridViewDirectionList.AppearancePrint.BandPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.gridViewDirectionList.AppearancePrint.BandPanel.BorderColor = System.Drawing.Color.Black;
            this.gridViewDirectionList.AppearancePrint.BandPanel.Options.UseBackColor = true;
            this.gridViewDirectionList.AppearancePrint.BandPanel.Options.UseBorderColor = true;
            this.gridViewDirectionList.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.gridViewDirectionList.AppearancePrint.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.gridViewDirectionList.AppearancePrint.HeaderPanel.BorderColor = System.Drawing.Color.Black;
            this.gridViewDirectionList.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.gridViewDirectionList.AppearancePrint.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewDirectionList.AppearancePrint.Lines.BackColor = System.Drawing.Color.Black;
            this.gridViewDirectionList.AppearancePrint.Lines.BackColor2 = System.Drawing.Color.Black;
            this.gridViewDirectionList.AppearancePrint.Lines.BorderColor = System.Drawing.Color.Black;
            this.gridViewDirectionList.AppearancePrint.Lines.Options.UseBackColor = true;
            this.gridViewDirectionList.AppearancePrint.Lines.Options.UseBorderColor = true;
            this.gridViewDirectionList.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2});
            this.gridViewDirectionList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridViewDirectionList.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumnDirection,
            this.bandedGridColumnSpot,
            this.bandedGridColumnDelay,
            this.bandedGridColumnLatitude,
            this.bandedGridColumnLongitude});
            this.gridViewDirectionList.GridControl = this.gridControlDirectionList;
            this.gridViewDirectionList.Name = "gridViewDirectionList";
            this.gridViewDirectionList.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewDirectionList.OptionsPrint.UsePrintStyles = true;
            this.gridViewDirectionList.OptionsView.RowAutoHeight = true;
            this.gridViewDirectionList.OptionsView.ShowDetailButtons = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.bandedGridColumnDirection);
            this.gridBand1.Columns.Add(this.bandedGridColumnSpot);
            this.gridBand1.Columns.Add(this.bandedGridColumnDelay);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 225;
            // 
            // bandedGridColumnDirection
            // 
            this.bandedGridColumnDirection.Caption = "Kierunek";
            this.bandedGridColumnDirection.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnDirection.FieldName = "Direction";
            this.bandedGridColumnDirection.Name = "bandedGridColumnDirection";
            this.bandedGridColumnDirection.Visible = true;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // bandedGridColumnSpot
            // 
            this.bandedGridColumnSpot.Caption = "Miejsce";
            this.bandedGridColumnSpot.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnSpot.FieldName = "Spot";
            this.bandedGridColumnSpot.Name = "bandedGridColumnSpot";
            this.bandedGridColumnSpot.Visible = true;
            // 
            // bandedGridColumnDelay
            // 
            this.bandedGridColumnDelay.Caption = "Czas";
            this.bandedGridColumnDelay.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnDelay.FieldName = "Delay";
            this.bandedGridColumnDelay.Name = "bandedGridColumnDelay";
            this.bandedGridColumnDelay.Visible = true;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Współrzędne";
            this.gridBand2.Columns.Add(this.bandedGridColumnLongitude);
            this.gridBand2.Columns.Add(this.bandedGridColumnLatitude);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 150;
            // 
            // bandedGridColumnLongitude
            // 
            this.bandedGridColumnLongitude.Caption = "Długość";
            this.bandedGridColumnLongitude.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnLongitude.FieldName = "Longitude";
            this.bandedGridColumnLongitude.Name = "bandedGridColumnLongitude";
            this.bandedGridColumnLongitude.Visible = true;
            // 
            // bandedGridColumnLatitude
            // 
            this.bandedGridColumnLatitude.Caption = "Szerokość";
            this.bandedGridColumnLatitude.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bandedGridColumnLatitude.FieldName = "Latitude";
            this.bandedGridColumnLatitude.Name = "bandedGridColumnLatitude";
            this.bandedGridColumnLatitude.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.bandedGridColumnLatitude.Visible = true;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3});
            this.xrTable1.SizeF = new System.Drawing.SizeF(627F, 75F);
            this.xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellName,
            this.xrTableCellNameEdit});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCellName
            // 
            this.xrTableCellName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrTableCellName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellName.Multiline = true;
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBackColor = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UsePadding = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "Nazwa:";
            this.xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.29999997652493987D;
            // 
            // xrTableCellNameEdit
            // 
            this.xrTableCellNameEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellNameEdit.Multiline = true;
            this.xrTableCellNameEdit.Name = "xrTableCellNameEdit";
            this.xrTableCellNameEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellNameEdit.StylePriority.UseFont = false;
            this.xrTableCellNameEdit.StylePriority.UsePadding = false;
            this.xrTableCellNameEdit.StylePriority.UseTextAlignment = false;
            this.xrTableCellNameEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellNameEdit.Weight = 2.5938463181715745D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellCryptonym,
            this.xrTableCellCryptonymEdit,
            this.xrTableCellVariation,
            this.xrTableCellVariationEdit,
            this.xrTableCellOrder,
            this.xrTableCellOrderEdit});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCellCryptonym
            // 
            this.xrTableCellCryptonym.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrTableCellCryptonym.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellCryptonym.Multiline = true;
            this.xrTableCellCryptonym.Name = "xrTableCellCryptonym";
            this.xrTableCellCryptonym.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellCryptonym.StylePriority.UseBackColor = false;
            this.xrTableCellCryptonym.StylePriority.UseFont = false;
            this.xrTableCellCryptonym.StylePriority.UsePadding = false;
            this.xrTableCellCryptonym.StylePriority.UseTextAlignment = false;
            this.xrTableCellCryptonym.Text = "Kryptonim:";
            this.xrTableCellCryptonym.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellCryptonym.Weight = 0.2999999530498798D;
            // 
            // xrTableCellCryptonymEdit
            // 
            this.xrTableCellCryptonymEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellCryptonymEdit.Multiline = true;
            this.xrTableCellCryptonymEdit.Name = "xrTableCellCryptonymEdit";
            this.xrTableCellCryptonymEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellCryptonymEdit.StylePriority.UseFont = false;
            this.xrTableCellCryptonymEdit.StylePriority.UsePadding = false;
            this.xrTableCellCryptonymEdit.StylePriority.UseTextAlignment = false;
            this.xrTableCellCryptonymEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellCryptonymEdit.Weight = 0.6230769465519832D;
            // 
            // xrTableCellVariation
            // 
            this.xrTableCellVariation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrTableCellVariation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellVariation.Multiline = true;
            this.xrTableCellVariation.Name = "xrTableCellVariation";
            this.xrTableCellVariation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellVariation.StylePriority.UseBackColor = false;
            this.xrTableCellVariation.StylePriority.UseFont = false;
            this.xrTableCellVariation.StylePriority.UsePadding = false;
            this.xrTableCellVariation.StylePriority.UseTextAlignment = false;
            this.xrTableCellVariation.Text = "Wariant :";
            this.xrTableCellVariation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellVariation.Weight = 0.28846154433030347D;
            // 
            // xrTableCellVariationEdit
            // 
            this.xrTableCellVariationEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellVariationEdit.Multiline = true;
            this.xrTableCellVariationEdit.Name = "xrTableCellVariationEdit";
            this.xrTableCellVariationEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellVariationEdit.StylePriority.UseFont = false;
            this.xrTableCellVariationEdit.StylePriority.UsePadding = false;
            this.xrTableCellVariationEdit.StylePriority.UseTextAlignment = false;
            this.xrTableCellVariationEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellVariationEdit.Weight = 0.6394229830228365D;
            // 
            // xrTableCellOrder
            // 
            this.xrTableCellOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrTableCellOrder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellOrder.Multiline = true;
            this.xrTableCellOrder.Name = "xrTableCellOrder";
            this.xrTableCellOrder.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellOrder.StylePriority.UseBackColor = false;
            this.xrTableCellOrder.StylePriority.UseFont = false;
            this.xrTableCellOrder.StylePriority.UsePadding = false;
            this.xrTableCellOrder.StylePriority.UseTextAlignment = false;
            this.xrTableCellOrder.Text = "Rozkaz:";
            this.xrTableCellOrder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellOrder.Weight = 0.28846154433030347D;
            // 
            // xrTableCellOrderEdit
            // 
            this.xrTableCellOrderEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellOrderEdit.Multiline = true;
            this.xrTableCellOrderEdit.Name = "xrTableCellOrderEdit";
            this.xrTableCellOrderEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellOrderEdit.StylePriority.UseFont = false;
            this.xrTableCellOrderEdit.StylePriority.UsePadding = false;
            this.xrTableCellOrderEdit.StylePriority.UseTextAlignment = false;
            this.xrTableCellOrderEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellOrderEdit.Weight = 0.7544233234112081D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellForming});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCellForming
            // 
            this.xrTableCellForming.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrTableCellForming.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTableCellForming.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCellForming.Name = "xrTableCellForming";
            this.xrTableCellForming.StylePriority.UseBackColor = false;
            this.xrTableCellForming.StylePriority.UseBorders = false;
            this.xrTableCellForming.StylePriority.UseFont = false;
            this.xrTableCellForming.StylePriority.UseTextAlignment = false;
            this.xrTableCellForming.Text = "Formowanie";
            this.xrTableCellForming.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellForming.Weight = 2.8938462946965147D;
            // 
            // ReserveReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.BottomMargin,
            this.ReportFooter});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDirectionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDirectionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNameEdit;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCryptonymEdit;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellVariationEdit;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellOrder;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellOrderEdit;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCryptonym;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellVariation;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainerDirectionList;
        private DevExpress.XtraGrid.GridControl gridControlDirectionList;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellForming;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSis;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainerSis;
        private DevExpress.XtraGrid.GridControl gridControlSis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSis;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFunction;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCryptonym;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserOU;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhoneNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridViewDirectionList;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnDirection;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnSpot;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnDelay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnLongitude;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnLatitude;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    }
}
