namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    partial class StylesManagerFrame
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
            this.components = new System.ComponentModel.Container();
            this.gridStyles = new DevExpress.XtraGrid.GridControl();
            this.viewStyles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoChckVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSampleImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoImgSampleImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.btnTextStyles = new DevExpress.XtraBars.BarButtonItem();
            this.btnAreaStyles = new DevExpress.XtraBars.BarButtonItem();
            this.btnLineStyles = new DevExpress.XtraBars.BarButtonItem();
            this.btnPointStyles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.auxMenuBarItems = new DevExpress.XtraBars.PopupMenu(this.components);
            this.auxToolsMenuItems = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoImgSampleImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxToolsMenuItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridStyles);
            // 
            // gridStyles
            // 
            this.gridStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStyles.Location = new System.Drawing.Point(0, 0);
            this.gridStyles.MainView = this.viewStyles;
            this.gridStyles.Name = "gridStyles";
            this.gridStyles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoChckVisible,
            this.repoImgSampleImage});
            this.gridStyles.Size = new System.Drawing.Size(400, 199);
            this.gridStyles.TabIndex = 2;
            this.gridStyles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewStyles});
            // 
            // viewStyles
            // 
            this.viewStyles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVisible,
            this.colLabel,
            this.colSampleImage});
            this.viewStyles.GridControl = this.gridStyles;
            this.viewStyles.Name = "viewStyles";
            this.viewStyles.OptionsCustomization.AllowGroup = false;
            this.viewStyles.OptionsDetail.EnableMasterViewMode = false;
            this.viewStyles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewStyles.OptionsSelection.UseIndicatorForSelection = false;
            this.viewStyles.OptionsView.EnableAppearanceEvenRow = true;
            this.viewStyles.OptionsView.EnableAppearanceOddRow = true;
            this.viewStyles.OptionsView.ShowGroupPanel = false;
            this.viewStyles.OptionsView.ShowIndicator = false;
            this.viewStyles.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.ViewStyles_RowStyle);
            // 
            // colVisible
            // 
            this.colVisible.Caption = "Widocz.";
            this.colVisible.ColumnEdit = this.repoChckVisible;
            this.colVisible.FieldName = "IsVisible";
            this.colVisible.Name = "colVisible";
            this.colVisible.OptionsColumn.FixedWidth = true;
            this.colVisible.Visible = true;
            this.colVisible.VisibleIndex = 0;
            this.colVisible.Width = 50;
            // 
            // repoChckVisible
            // 
            this.repoChckVisible.AutoHeight = false;
            this.repoChckVisible.Name = "repoChckVisible";
            this.repoChckVisible.EditValueChanged += new System.EventHandler(this.RepoVisible_EditValueChanged);
            // 
            // colLabel
            // 
            this.colLabel.Caption = "Nazwa";
            this.colLabel.FieldName = "Name";
            this.colLabel.Name = "colLabel";
            this.colLabel.OptionsColumn.AllowEdit = false;
            this.colLabel.Visible = true;
            this.colLabel.VisibleIndex = 1;
            this.colLabel.Width = 213;
            // 
            // colSampleImage
            // 
            this.colSampleImage.Caption = "Podgląd";
            this.colSampleImage.ColumnEdit = this.repoImgSampleImage;
            this.colSampleImage.FieldName = "SampleImage";
            this.colSampleImage.Name = "colSampleImage";
            this.colSampleImage.OptionsColumn.AllowEdit = false;
            this.colSampleImage.Visible = true;
            this.colSampleImage.VisibleIndex = 2;
            this.colSampleImage.Width = 217;
            // 
            // repoImgSampleImage
            // 
            this.repoImgSampleImage.Name = "repoImgSampleImage";
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnTextStyles,
            this.btnAreaStyles,
            this.btnLineStyles,
            this.btnPointStyles,
            this.barButtonItem1});
            this.barManager.MaxItemId = 6;
            // 
            // btnTextStyles
            // 
            this.btnTextStyles.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnTextStyles.Caption = "Style tekstu";
            this.btnTextStyles.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.StyleText_16;
            this.btnTextStyles.GroupIndex = 1;
            this.btnTextStyles.Hint = "Pokaż style tekstu";
            this.btnTextStyles.Id = 0;
            this.btnTextStyles.Name = "btnTextStyles";
            this.btnTextStyles.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnShowStyles_DownChanged);
            // 
            // btnAreaStyles
            // 
            this.btnAreaStyles.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnAreaStyles.Caption = "Style obszaru";
            this.btnAreaStyles.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.StyleArea_16;
            this.btnAreaStyles.GroupIndex = 1;
            this.btnAreaStyles.Hint = "Pokaż style obszaru";
            this.btnAreaStyles.Id = 1;
            this.btnAreaStyles.Name = "btnAreaStyles";
            this.btnAreaStyles.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnShowStyles_DownChanged);
            // 
            // btnLineStyles
            // 
            this.btnLineStyles.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLineStyles.Caption = "Style linii";
            this.btnLineStyles.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.StyleLine_16;
            this.btnLineStyles.GroupIndex = 1;
            this.btnLineStyles.Hint = "Pokaż style linii";
            this.btnLineStyles.Id = 2;
            this.btnLineStyles.Name = "btnLineStyles";
            this.btnLineStyles.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnShowStyles_DownChanged);
            // 
            // btnPointStyles
            // 
            this.btnPointStyles.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnPointStyles.Caption = "Style punktu";
            this.btnPointStyles.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.StylePoint_16;
            this.btnPointStyles.GroupIndex = 1;
            this.btnPointStyles.Hint = "Pokaż style punktu";
            this.btnPointStyles.Id = 3;
            this.btnPointStyles.Name = "btnPointStyles";
            this.btnPointStyles.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnShowStyles_DownChanged);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Przeładuj listę";
            this.barButtonItem1.Hint = "Przeładuj listę stylów";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnLoadFromDb_ItemClick);
            // 
            // auxMenuBarItems
            // 
            this.auxMenuBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPointStyles),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLineStyles),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAreaStyles),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTextStyles)});
            this.auxMenuBarItems.Manager = this.barManager;
            this.auxMenuBarItems.Name = "auxMenuBarItems";
            // 
            // auxToolsMenuItems
            // 
            this.auxToolsMenuItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true)});
            this.auxToolsMenuItems.Manager = this.barManager;
            this.auxToolsMenuItems.Name = "auxToolsMenuItems";
            // 
            // StylesManagerFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // 
            // 
            // 
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnCancelSettings.Visible = false;
            // 
            // 
            // 
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.BtnOkSettings.Visible = false;
            // 
            // 
            // 
            this.ButtonsPanelSettings.Visible = false;
            this.Name = "StylesManagerFrame";
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoImgSampleImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxToolsMenuItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridStyles;
        private DevExpress.XtraGrid.Views.Grid.GridView viewStyles;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoChckVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colSampleImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoImgSampleImage;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.PopupMenu auxMenuBarItems;
        private DevExpress.XtraBars.BarButtonItem btnTextStyles;
        private DevExpress.XtraBars.BarButtonItem btnAreaStyles;
        private DevExpress.XtraBars.BarButtonItem btnLineStyles;
        private DevExpress.XtraBars.BarButtonItem btnPointStyles;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu auxToolsMenuItems;
    }
}
