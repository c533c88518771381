namespace Obvetor.MapaSTv3.Gui.Frames.Search
{
    partial class FeaturesSearchFrame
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(FeaturesSearchFrame));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.gridMatchDetails = new DevExpress.XtraGrid.GridControl();
            this.gridViewMatchDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMatches = new Obvetor.Geo.Gui.Controls.Grid.GridControlEx();
            this.gridViewMatches = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMatchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatchColumns = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatchLayer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.menuResults = new Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx(this.components);
            this.btnResultHighlight = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.btnFind = new DevExpress.XtraBars.BarButtonItem();
            this.ctrlColumnsTree = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTreeControl();
            this.ctrlLayersTree = new Obvetor.MapaSTv3.Gui.Controls.Layers.LayersSelectorControl();
            this.cmbSearchCondition = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.txtSearchValue = new DevExpress.XtraEditors.TextEdit();
            this.grpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpConfig = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpColumns = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterConfig = new DevExpress.XtraLayout.SplitterItem();
            this.grpMatches = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpColumnsValues = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterResults = new DevExpress.XtraLayout.SplitterItem();
            this.splitterMain = new DevExpress.XtraLayout.SplitterItem();
            this.imgsLayers = new DevExpress.Utils.ImageCollection(this.components);
            this.auxMenuBarItems = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMatchDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatchDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColumnsValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new System.Drawing.Size(550, 319);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.gridMatchDetails);
            this.layoutControl.Controls.Add(this.gridMatches);
            this.layoutControl.Controls.Add(this.ctrlColumnsTree);
            this.layoutControl.Controls.Add(this.ctrlLayersTree);
            this.layoutControl.Controls.Add(this.cmbSearchCondition);
            this.layoutControl.Controls.Add(this.txtSearchValue);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(678, 207, 432, 553);
            this.layoutControl.Root = this.grpMain;
            this.layoutControl.Size = new System.Drawing.Size(550, 319);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // gridMatchDetails
            // 
            this.gridMatchDetails.Location = new System.Drawing.Point(327, 215);
            this.gridMatchDetails.MainView = this.gridViewMatchDetails;
            this.gridMatchDetails.Name = "gridMatchDetails";
            this.gridMatchDetails.Size = new System.Drawing.Size(190, 90);
            this.gridMatchDetails.TabIndex = 13;
            this.gridMatchDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMatchDetails});
            // 
            // gridViewMatchDetails
            // 
            this.gridViewMatchDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewMatchDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colColumnName,
            this.colColumnValue});
            this.gridViewMatchDetails.GridControl = this.gridMatchDetails;
            this.gridViewMatchDetails.Name = "gridViewMatchDetails";
            this.gridViewMatchDetails.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMatchDetails.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewMatchDetails.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewMatchDetails.OptionsView.ShowGroupPanel = false;
            this.gridViewMatchDetails.OptionsView.ShowIndicator = false;
            this.gridViewMatchDetails.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colColumnName
            // 
            this.colColumnName.Caption = "Pole";
            this.colColumnName.FieldName = "Name";
            this.colColumnName.Name = "colColumnName";
            this.colColumnName.OptionsColumn.AllowEdit = false;
            this.colColumnName.Visible = true;
            this.colColumnName.VisibleIndex = 0;
            // 
            // colColumnValue
            // 
            this.colColumnValue.Caption = "Wartość";
            this.colColumnValue.FieldName = "Value";
            this.colColumnValue.Name = "colColumnValue";
            this.colColumnValue.OptionsColumn.AllowEdit = false;
            this.colColumnValue.Visible = true;
            this.colColumnValue.VisibleIndex = 1;
            // 
            // gridMatches
            // 
            this.gridMatches.Location = new System.Drawing.Point(11, 212);
            this.gridMatches.MainView = this.gridViewMatches;
            this.gridMatches.Name = "gridMatches";
            this.gridMatches.PopupMenu = this.menuResults;
            this.gridMatches.Size = new System.Drawing.Size(304, 96);
            this.gridMatches.TabIndex = 1;
            this.gridMatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMatches});
            // 
            // gridViewMatches
            // 
            this.gridViewMatches.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewMatches.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMatchName,
            this.colMatchColumns,
            this.colMatchLayer});
            this.gridViewMatches.GridControl = this.gridMatches;
            this.gridViewMatches.Name = "gridViewMatches";
            this.gridViewMatches.OptionsBehavior.Editable = false;
            this.gridViewMatches.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewMatches.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMatches.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewMatches.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewMatches.OptionsView.ShowGroupPanel = false;
            this.gridViewMatches.OptionsView.ShowIndicator = false;
            this.gridViewMatches.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewResults_FocusedRowChanged);
            // 
            // colMatchName
            // 
            this.colMatchName.Caption = "Obiekt";
            this.colMatchName.FieldName = "FeatureName";
            this.colMatchName.Name = "colMatchName";
            this.colMatchName.Visible = true;
            this.colMatchName.VisibleIndex = 0;
            // 
            // colMatchColumns
            // 
            this.colMatchColumns.Caption = "Pola";
            this.colMatchColumns.FieldName = "ColumnsNames";
            this.colMatchColumns.Name = "colMatchColumns";
            this.colMatchColumns.Visible = true;
            this.colMatchColumns.VisibleIndex = 1;
            // 
            // colMatchLayer
            // 
            this.colMatchLayer.Caption = "Warstwa";
            this.colMatchLayer.FieldName = "LayerName";
            this.colMatchLayer.Name = "colMatchLayer";
            this.colMatchLayer.Visible = true;
            this.colMatchLayer.VisibleIndex = 2;
            // 
            // menuResults
            // 
            this.menuResults.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResultHighlight)});
            this.menuResults.Manager = this.barManager;
            this.menuResults.Name = "menuResults";
            this.menuResults.PopupScreenPoint = new System.Drawing.Point(860, 592);
            // 
            // btnResultHighlight
            // 
            this.btnResultHighlight.Caption = "Podświetl";
            this.btnResultHighlight.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.BulbOn_16;
            this.btnResultHighlight.Id = 0;
            this.btnResultHighlight.Name = "btnResultHighlight";
            this.btnResultHighlight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnResultHighlight_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFind,
            this.btnResultHighlight});
            this.barManager.MaxItemId = 4;
            // 
            // btnFind
            // 
            this.btnFind.Caption = "Szukaj";
            this.btnFind.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Find_16;
            this.btnFind.Hint = "Szukaj obiektów";
            this.btnFind.Id = 1;
            this.btnFind.Name = "btnFind";
            this.btnFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSearch_ItemClick);
            // 
            // ctrlColumnsTree
            // 
            this.ctrlColumnsTree.Location = new System.Drawing.Point(327, 81);
            this.ctrlColumnsTree.Name = "ctrlColumnsTree";
            this.ctrlColumnsTree.Size = new System.Drawing.Size(190, 90);
            this.ctrlColumnsTree.TabIndex = 1;
            // 
            // ctrlLayersTree
            // 
            this.ctrlLayersTree.LayersMultiCheck = true;
            this.ctrlLayersTree.Location = new System.Drawing.Point(11, 78);
            this.ctrlLayersTree.Name = "ctrlLayersTree";
            this.ctrlLayersTree.Size = new System.Drawing.Size(304, 96);
            this.ctrlLayersTree.TabIndex = 1;
            this.ctrlLayersTree.CheckChanged += new System.EventHandler(this.CtrlLayersTree_CheckChanged);
            this.ctrlLayersTree.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.CtrlLayersTree_GetStateImage);
            // 
            // cmbSearchCondition
            // 
            this.cmbSearchCondition.Location = new System.Drawing.Point(53, 30);
            this.cmbSearchCondition.Name = "cmbSearchCondition";
            this.cmbSearchCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSearchCondition.Properties.DisplayMember = "Name";
            this.cmbSearchCondition.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbSearchCondition.Properties.NullText = "[wybierz wartość]";
            this.cmbSearchCondition.Properties.ShowFooter = false;
            this.cmbSearchCondition.Properties.ShowHeader = false;
            this.cmbSearchCondition.Properties.ValueMember = "Value";
            this.cmbSearchCondition.Size = new System.Drawing.Size(491, 20);
            this.cmbSearchCondition.StyleController = this.layoutControl;
            this.cmbSearchCondition.TabIndex = 1;
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchValue.Location = new System.Drawing.Point(53, 6);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Size = new System.Drawing.Size(491, 20);
            this.txtSearchValue.StyleController = this.layoutControl;
            this.txtSearchValue.TabIndex = 1;
            // 
            // grpMain
            // 
            this.grpMain.CustomizationFormText = "layoutControlGroup1";
            this.grpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.grpMain.GroupBordersVisible = false;
            this.grpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.grpConfig,
            this.grpMatches,
            this.splitterMain});
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.grpMain.Size = new System.Drawing.Size(550, 319);
            this.grpMain.Text = "grpMain";
            this.grpMain.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtSearchValue;
            this.layoutControlItem1.CustomizationFormText = "Znajdź";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(542, 24);
            this.layoutControlItem1.Text = "Znajdź";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(43, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbSearchCondition;
            this.layoutControlItem2.CustomizationFormText = "Warunek";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(542, 24);
            this.layoutControlItem2.Text = "Warunek";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(43, 13);
            // 
            // grpConfig
            // 
            this.grpConfig.CustomizationFormText = "Warstwy";
            this.grpConfig.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.grpColumns,
            this.splitterConfig});
            this.grpConfig.Location = new System.Drawing.Point(0, 48);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.grpConfig.Size = new System.Drawing.Size(542, 129);
            this.grpConfig.Text = "Warstwy";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ctrlLayersTree;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(308, 100);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // grpColumns
            // 
            this.grpColumns.CustomizationFormText = "Atrybuty";
            this.grpColumns.ExpandButtonVisible = true;
            this.grpColumns.ExpandOnDoubleClick = true;
            this.grpColumns.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.grpColumns.Location = new System.Drawing.Point(313, 0);
            this.grpColumns.Name = "grpColumns";
            this.grpColumns.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.grpColumns.Size = new System.Drawing.Size(219, 100);
            this.grpColumns.Text = "Atrybuty";
            this.grpColumns.TextLocation = DevExpress.Utils.Locations.Left;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ctrlColumnsTree;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(194, 94);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterConfig
            // 
            this.splitterConfig.AllowHotTrack = true;
            this.splitterConfig.CustomizationFormText = "Splitter Config";
            this.splitterConfig.Location = new System.Drawing.Point(308, 0);
            this.splitterConfig.Name = "splitterConfig";
            this.splitterConfig.Size = new System.Drawing.Size(5, 100);
            // 
            // grpMatches
            // 
            this.grpMatches.CustomizationFormText = "Wyniki";
            this.grpMatches.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.grpColumnsValues,
            this.splitterResults});
            this.grpMatches.Location = new System.Drawing.Point(0, 182);
            this.grpMatches.Name = "grpMatches";
            this.grpMatches.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.grpMatches.Size = new System.Drawing.Size(542, 129);
            this.grpMatches.Text = "Wyniki";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridMatches;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(308, 100);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // grpColumnsValues
            // 
            this.grpColumnsValues.CustomizationFormText = "Wartości";
            this.grpColumnsValues.ExpandButtonVisible = true;
            this.grpColumnsValues.ExpandOnDoubleClick = true;
            this.grpColumnsValues.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.grpColumnsValues.Location = new System.Drawing.Point(313, 0);
            this.grpColumnsValues.Name = "grpColumnsValues";
            this.grpColumnsValues.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.grpColumnsValues.Size = new System.Drawing.Size(219, 100);
            this.grpColumnsValues.Text = "Wartości";
            this.grpColumnsValues.TextLocation = DevExpress.Utils.Locations.Left;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridMatchDetails;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(194, 94);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // splitterResults
            // 
            this.splitterResults.AllowHotTrack = true;
            this.splitterResults.CustomizationFormText = "Splitter Results";
            this.splitterResults.Location = new System.Drawing.Point(308, 0);
            this.splitterResults.Name = "splitterResults";
            this.splitterResults.Size = new System.Drawing.Size(5, 100);
            // 
            // splitterMain
            // 
            this.splitterMain.AllowHotTrack = true;
            this.splitterMain.CustomizationFormText = "Splitter Main";
            this.splitterMain.Location = new System.Drawing.Point(0, 177);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new System.Drawing.Size(542, 5);
            // 
            // imgsLayers
            // 
            this.imgsLayers.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsLayers.ImageStream")));
            this.imgsLayers.Images.SetKeyName(0, "Overlay_16.png");
            this.imgsLayers.Images.SetKeyName(1, "OverlaySwd_16.png");
            this.imgsLayers.Images.SetKeyName(2, "FeatureLayerBullet_16.png");
            this.imgsLayers.Images.SetKeyName(3, "RasterLayerBullet_16.png");
            this.imgsLayers.Images.SetKeyName(4, "EditableFeatureLayerBullet_16.png");
            // 
            // auxMenuBarItems
            // 
            this.auxMenuBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFind)});
            this.auxMenuBarItems.Manager = this.barManager;
            this.auxMenuBarItems.Name = "auxMenuBarItems";
            // 
            // FeaturesSearchFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Wyszukiwanie obiektów";
            this.Name = "FeaturesSearchFrame";
            this.Size = new System.Drawing.Size(550, 400);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMatchDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatchDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColumnsValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup grpMain;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbSearchCondition;
        private DevExpress.XtraEditors.TextEdit txtSearchValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Obvetor.MapaSTv3.Gui.Controls.Layers.LayersSelectorControl ctrlLayersTree;
        private DevExpress.XtraLayout.LayoutControlGroup grpConfig;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTreeControl ctrlColumnsTree;
        private DevExpress.XtraLayout.LayoutControlGroup grpColumns;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Obvetor.Geo.Gui.Controls.Grid.GridControlEx gridMatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMatches;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchName;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchColumns;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchLayer;
        private DevExpress.XtraLayout.LayoutControlGroup grpMatches;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridMatchDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMatchDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnValue;
        private DevExpress.XtraLayout.LayoutControlGroup grpColumnsValues;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraBars.BarManager barManager;
        private Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx menuResults;
        private DevExpress.Utils.ImageCollection imgsLayers;
        private DevExpress.XtraBars.BarButtonItem btnResultHighlight;
        private DevExpress.XtraLayout.SplitterItem splitterConfig;
        private DevExpress.XtraLayout.SplitterItem splitterResults;
        private DevExpress.XtraLayout.SplitterItem splitterMain;
        private DevExpress.XtraBars.PopupMenu auxMenuBarItems;
        private DevExpress.XtraBars.BarButtonItem btnFind;
    }
}
