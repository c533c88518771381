namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    partial class WmsRasterLayerSettingsPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.chckInformationsEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.gridLayers = new DevExpress.XtraGrid.GridControl();
            this.gridViewLayers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolLayerVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoLayerVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcolLayerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolLayerMinScale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolLayerMaxScale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbImageFormat = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.cmbCRS = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.gridTileSets = new DevExpress.XtraGrid.GridControl();
            this.gridViewTileSets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolTileSetEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoTileSetEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcolTileSetCrs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolTileSetLayers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabCtrlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.grpLayers = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpTileSets = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chckInformationsEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLayerVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCRS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTileSets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTileSets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTileSetEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTileSets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // txtURL
            // 
            this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtURL.Location = new System.Drawing.Point(92, 6);
            this.txtURL.Name = "txtURL";
            this.txtURL.Properties.AllowFocused = false;
            this.txtURL.Properties.ReadOnly = true;
            this.txtURL.Size = new System.Drawing.Size(702, 20);
            this.txtURL.StyleController = this.layoutControl;
            this.txtURL.TabIndex = 1;
            this.txtURL.TabStop = false;
            this.txtURL.Enter += new System.EventHandler(this.TxtURL_Enter);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.pnlButtons);
            this.layoutControl.Controls.Add(this.chckInformationsEnabled);
            this.layoutControl.Controls.Add(this.gridLayers);
            this.layoutControl.Controls.Add(this.cmbImageFormat);
            this.layoutControl.Controls.Add(this.txtURL);
            this.layoutControl.Controls.Add(this.cmbCRS);
            this.layoutControl.Controls.Add(this.gridTileSets);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1030, 273, 250, 350);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = "layoutControl1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnMoveDown);
            this.pnlButtons.Controls.Add(this.btnMoveUp);
            this.pnlButtons.Location = new System.Drawing.Point(758, 107);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(29, 330);
            this.pnlButtons.TabIndex = 12;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = Obvetor.MapaSTv3.Gui.Properties.Resources.ArrowDown_16;
            this.btnMoveDown.Location = new System.Drawing.Point(3, 29);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(23, 23);
            this.btnMoveDown.TabIndex = 1;
            this.btnMoveDown.ToolTip = "W dół";
            this.btnMoveDown.Click += new System.EventHandler(this.BtnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = Obvetor.MapaSTv3.Gui.Properties.Resources.ArrowUp_16;
            this.btnMoveUp.Location = new System.Drawing.Point(3, 0);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(23, 23);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.ToolTip = "W górę";
            this.btnMoveUp.Click += new System.EventHandler(this.BtnMoveUp_Click);
            // 
            // chckInformationsEnabled
            // 
            this.chckInformationsEnabled.Location = new System.Drawing.Point(639, 30);
            this.chckInformationsEnabled.Name = "chckInformationsEnabled";
            this.chckInformationsEnabled.Properties.Caption = "Wyświetlaj informacje WMS";
            this.chckInformationsEnabled.Size = new System.Drawing.Size(155, 19);
            this.chckInformationsEnabled.StyleController = this.layoutControl;
            this.chckInformationsEnabled.TabIndex = 10;
            // 
            // gridLayers
            // 
            this.gridLayers.Location = new System.Drawing.Point(13, 107);
            this.gridLayers.MainView = this.gridViewLayers;
            this.gridLayers.Name = "gridLayers";
            this.gridLayers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoLayerVisible});
            this.gridLayers.Size = new System.Drawing.Size(741, 330);
            this.gridLayers.TabIndex = 3;
            this.gridLayers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLayers});
            // 
            // gridViewLayers
            // 
            this.gridViewLayers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolLayerVisible,
            this.gcolLayerName,
            this.gcolLayerMinScale,
            this.gcolLayerMaxScale});
            this.gridViewLayers.GridControl = this.gridLayers;
            this.gridViewLayers.Name = "gridViewLayers";
            this.gridViewLayers.OptionsCustomization.AllowFilter = false;
            this.gridViewLayers.OptionsCustomization.AllowGroup = false;
            this.gridViewLayers.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewLayers.OptionsCustomization.AllowSort = false;
            this.gridViewLayers.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewLayers.OptionsMenu.EnableColumnMenu = false;
            this.gridViewLayers.OptionsMenu.EnableFooterMenu = false;
            this.gridViewLayers.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewLayers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewLayers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewLayers.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewLayers.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewLayers.OptionsView.ShowGroupPanel = false;
            this.gridViewLayers.OptionsView.ShowIndicator = false;
            this.gridViewLayers.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewLayers_CustomDrawCell);
            this.gridViewLayers.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridViewLayers_ShowingEditor);
            this.gridViewLayers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewLayers_FocusedRowChanged);
            this.gridViewLayers.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridViewLayers_CellValueChanging);
            // 
            // gcolLayerVisible
            // 
            this.gcolLayerVisible.Caption = "Widoczna";
            this.gcolLayerVisible.ColumnEdit = this.repoLayerVisible;
            this.gcolLayerVisible.FieldName = "Visible";
            this.gcolLayerVisible.Name = "gcolLayerVisible";
            this.gcolLayerVisible.Visible = true;
            this.gcolLayerVisible.VisibleIndex = 0;
            this.gcolLayerVisible.Width = 60;
            // 
            // repoLayerVisible
            // 
            this.repoLayerVisible.AutoHeight = false;
            this.repoLayerVisible.Caption = "Check";
            this.repoLayerVisible.Name = "repoLayerVisible";
            // 
            // gcolLayerName
            // 
            this.gcolLayerName.Caption = "Nazwa";
            this.gcolLayerName.FieldName = "Name";
            this.gcolLayerName.Name = "gcolLayerName";
            this.gcolLayerName.OptionsColumn.AllowEdit = false;
            this.gcolLayerName.Visible = true;
            this.gcolLayerName.VisibleIndex = 1;
            this.gcolLayerName.Width = 234;
            // 
            // gcolLayerMinScale
            // 
            this.gcolLayerMinScale.Caption = "Skala min.";
            this.gcolLayerMinScale.FieldName = "MinScale";
            this.gcolLayerMinScale.Name = "gcolLayerMinScale";
            this.gcolLayerMinScale.OptionsColumn.AllowEdit = false;
            this.gcolLayerMinScale.Visible = true;
            this.gcolLayerMinScale.VisibleIndex = 2;
            this.gcolLayerMinScale.Width = 234;
            // 
            // gcolLayerMaxScale
            // 
            this.gcolLayerMaxScale.Caption = "Skala maks.";
            this.gcolLayerMaxScale.FieldName = "MaxScale";
            this.gcolLayerMaxScale.Name = "gcolLayerMaxScale";
            this.gcolLayerMaxScale.OptionsColumn.AllowEdit = false;
            this.gcolLayerMaxScale.Visible = true;
            this.gcolLayerMaxScale.VisibleIndex = 3;
            this.gcolLayerMaxScale.Width = 236;
            // 
            // cmbImageFormat
            // 
            this.cmbImageFormat.Location = new System.Drawing.Point(92, 54);
            this.cmbImageFormat.Name = "cmbImageFormat";
            this.cmbImageFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbImageFormat.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbImageFormat.Properties.NullText = "[wybierz wartość]";
            this.cmbImageFormat.Properties.ShowFooter = false;
            this.cmbImageFormat.Properties.ShowHeader = false;
            this.cmbImageFormat.Size = new System.Drawing.Size(543, 20);
            this.cmbImageFormat.StyleController = this.layoutControl;
            this.cmbImageFormat.TabIndex = 3;
            // 
            // cmbCRS
            // 
            this.cmbCRS.Location = new System.Drawing.Point(92, 30);
            this.cmbCRS.Name = "cmbCRS";
            this.cmbCRS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCRS.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbCRS.Properties.NullText = "[wybierz wartość]";
            this.cmbCRS.Properties.ShowFooter = false;
            this.cmbCRS.Properties.ShowHeader = false;
            this.cmbCRS.Size = new System.Drawing.Size(543, 20);
            this.cmbCRS.StyleController = this.layoutControl;
            this.cmbCRS.TabIndex = 3;
            // 
            // gridTileSets
            // 
            this.gridTileSets.Location = new System.Drawing.Point(13, 107);
            this.gridTileSets.MainView = this.gridViewTileSets;
            this.gridTileSets.Name = "gridTileSets";
            this.gridTileSets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoTileSetEnabled});
            this.gridTileSets.Size = new System.Drawing.Size(774, 330);
            this.gridTileSets.TabIndex = 11;
            this.gridTileSets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTileSets});
            // 
            // gridViewTileSets
            // 
            this.gridViewTileSets.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolTileSetEnabled,
            this.gcolTileSetCrs,
            this.gcolTileSetLayers});
            this.gridViewTileSets.GridControl = this.gridTileSets;
            this.gridViewTileSets.Name = "gridViewTileSets";
            this.gridViewTileSets.OptionsCustomization.AllowFilter = false;
            this.gridViewTileSets.OptionsCustomization.AllowGroup = false;
            this.gridViewTileSets.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewTileSets.OptionsCustomization.AllowSort = false;
            this.gridViewTileSets.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewTileSets.OptionsMenu.EnableColumnMenu = false;
            this.gridViewTileSets.OptionsMenu.EnableFooterMenu = false;
            this.gridViewTileSets.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewTileSets.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewTileSets.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewTileSets.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewTileSets.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewTileSets.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewTileSets.OptionsView.ShowGroupPanel = false;
            this.gridViewTileSets.OptionsView.ShowIndicator = false;
            // 
            // gcolTileSetEnabled
            // 
            this.gcolTileSetEnabled.Caption = "Aktywny";
            this.gcolTileSetEnabled.ColumnEdit = this.repoTileSetEnabled;
            this.gcolTileSetEnabled.FieldName = "Enabled";
            this.gcolTileSetEnabled.Name = "gcolTileSetEnabled";
            this.gcolTileSetEnabled.Visible = true;
            this.gcolTileSetEnabled.VisibleIndex = 0;
            this.gcolTileSetEnabled.Width = 60;
            // 
            // repoTileSetEnabled
            // 
            this.repoTileSetEnabled.AutoHeight = false;
            this.repoTileSetEnabled.Caption = "Check";
            this.repoTileSetEnabled.Name = "repoTileSetEnabled";
            this.repoTileSetEnabled.RadioGroupIndex = 10;
            // 
            // gcolTileSetCrs
            // 
            this.gcolTileSetCrs.Caption = "Układ odniesienia";
            this.gcolTileSetCrs.FieldName = "CRS";
            this.gcolTileSetCrs.Name = "gcolTileSetCrs";
            this.gcolTileSetCrs.OptionsColumn.AllowEdit = false;
            this.gcolTileSetCrs.Visible = true;
            this.gcolTileSetCrs.VisibleIndex = 1;
            this.gcolTileSetCrs.Width = 100;
            // 
            // gcolTileSetLayers
            // 
            this.gcolTileSetLayers.Caption = "Warstwy";
            this.gcolTileSetLayers.FieldName = "Layers";
            this.gcolTileSetLayers.Name = "gcolTileSetLayers";
            this.gcolTileSetLayers.OptionsColumn.AllowEdit = false;
            this.gcolTileSetLayers.Visible = true;
            this.gcolTileSetLayers.VisibleIndex = 2;
            this.gcolTileSetLayers.Width = 612;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.tabCtrlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtURL;
            this.layoutControlItem1.CustomizationFormText = "Adres URL";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(792, 24);
            this.layoutControlItem1.Text = "Adres URL";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbCRS;
            this.layoutControlItem2.CustomizationFormText = "Układ odniesienia";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(633, 24);
            this.layoutControlItem2.Text = "Układ odniesienia";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbImageFormat;
            this.layoutControlItem3.CustomizationFormText = "Format obrazu";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(633, 24);
            this.layoutControlItem3.Text = "Format obrazu";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.chckInformationsEnabled;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(633, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(159, 48);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // tabCtrlGroup
            // 
            this.tabCtrlGroup.CustomizationFormText = "tabCtrlGroup";
            this.tabCtrlGroup.Location = new System.Drawing.Point(0, 72);
            this.tabCtrlGroup.Name = "tabCtrlGroup";
            this.tabCtrlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.tabCtrlGroup.SelectedTabPage = this.grpLayers;
            this.tabCtrlGroup.SelectedTabPageIndex = 0;
            this.tabCtrlGroup.Size = new System.Drawing.Size(792, 370);
            this.tabCtrlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpLayers,
            this.grpTileSets});
            this.tabCtrlGroup.Text = "tabCtrlGroup";
            // 
            // grpLayers
            // 
            this.grpLayers.CustomizationFormText = "Warstwy";
            this.grpLayers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem7});
            this.grpLayers.Location = new System.Drawing.Point(0, 0);
            this.grpLayers.Name = "grpLayers";
            this.grpLayers.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.grpLayers.Size = new System.Drawing.Size(778, 334);
            this.grpLayers.Text = "Warstwy";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridLayers;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(745, 334);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.pnlButtons;
            this.layoutControlItem7.CustomizationFormText = "Kolejność warstw";
            this.layoutControlItem7.Location = new System.Drawing.Point(745, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(33, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(33, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(33, 334);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Kolejność warstw";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // grpTileSets
            // 
            this.grpTileSets.CustomizationFormText = "Kafelki";
            this.grpTileSets.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.grpTileSets.Location = new System.Drawing.Point(0, 0);
            this.grpTileSets.Name = "grpTileSets";
            this.grpTileSets.Size = new System.Drawing.Size(778, 334);
            this.grpTileSets.Text = "Kafelki";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridTileSets;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(778, 334);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // WmsRasterLayerSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "WmsRasterLayerSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chckInformationsEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLayerVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCRS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTileSets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTileSets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTileSetEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTileSets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtURL;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.CheckEdit chckInformationsEnabled;
        private DevExpress.XtraGrid.GridControl gridLayers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLayers;
        private DevExpress.XtraGrid.Columns.GridColumn gcolLayerVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoLayerVisible;
        private DevExpress.XtraGrid.Columns.GridColumn gcolLayerName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolLayerMinScale;
        private DevExpress.XtraGrid.Columns.GridColumn gcolLayerMaxScale;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbImageFormat;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbCRS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridTileSets;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTileSets;
        private DevExpress.XtraLayout.TabbedControlGroup tabCtrlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup grpLayers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup grpTileSets;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetLayers;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoTileSetEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetCrs;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
    }
}
