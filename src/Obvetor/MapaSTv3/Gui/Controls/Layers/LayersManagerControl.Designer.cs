namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    partial class LayersManagerControl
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
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barActions = new DevExpress.XtraBars.Bar();
            this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnCollapse = new DevExpress.XtraBars.BarButtonItem();
            this.btnExpand = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControlTop = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barFlags = new DevExpress.XtraBars.Bar();
            this.chckShowInFeaturesManager = new DevExpress.XtraBars.BarCheckItem();
            this.chckShowInformations = new DevExpress.XtraBars.BarCheckItem();
            this.chckSelectable = new DevExpress.XtraBars.BarCheckItem();
            this.chckShowToolTips = new DevExpress.XtraBars.BarCheckItem();
            this.chckShowText = new DevExpress.XtraBars.BarCheckItem();
            this.chckPrintable = new DevExpress.XtraBars.BarCheckItem();
            this.chckBufferEnabled = new DevExpress.XtraBars.BarCheckItem();
            this.standaloneBarDockControlLeft = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnShowAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnHideAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnInvertAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomTo = new DevExpress.XtraBars.BarButtonItem();
            this.btnHighlight = new DevExpress.XtraBars.BarButtonItem();
            this.btnOverlaySaveToFile = new DevExpress.XtraBars.BarButtonItem();
            this.pnlTable = new System.Windows.Forms.TableLayoutPanel();
            this.treeLayers = new Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTree();
            this.popupMenuBuiltin = new Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.pnlTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBuiltin)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barActions,
            this.barFlags});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControlTop);
            this.barManager.DockControls.Add(this.standaloneBarDockControlLeft);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemove,
            this.btnMoveUp,
            this.btnMoveDown,
            this.btnSettings,
            this.btnCollapse,
            this.btnExpand,
            this.chckShowInFeaturesManager,
            this.chckShowInformations,
            this.chckSelectable,
            this.chckShowToolTips,
            this.chckShowText,
            this.chckPrintable,
            this.chckBufferEnabled,
            this.btnShowAll,
            this.btnHideAll,
            this.btnInvertAll,
            this.btnZoomTo,
            this.btnHighlight,
            this.btnOverlaySaveToFile});
            this.barManager.MaxItemId = 19;
            // 
            // barActions
            // 
            this.barActions.BarName = "Akcje";
            this.barActions.DockCol = 0;
            this.barActions.DockRow = 0;
            this.barActions.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barActions.FloatLocation = new System.Drawing.Point(83, 175);
            this.barActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCollapse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpand)});
            this.barActions.OptionsBar.DrawDragBorder = false;
            this.barActions.OptionsBar.UseWholeRow = true;
            this.barActions.StandaloneBarDockControl = this.standaloneBarDockControlTop;
            this.barActions.Text = "Akcje";
            // 
            // btnRemove
            // 
            this.btnRemove.Caption = "Usuń";
            this.btnRemove.Enabled = false;
            this.btnRemove.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Remove_16;
            this.btnRemove.Id = 0;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRemove_ItemClick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Caption = "W górę";
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ArrowUp_16;
            this.btnMoveUp.Id = 1;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnMoveUpDown_ItemClick);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Caption = "W dół";
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ArrowDown_16;
            this.btnMoveDown.Id = 2;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnMoveUpDown_ItemClick);
            // 
            // btnSettings
            // 
            this.btnSettings.Caption = "Ustawienia";
            this.btnSettings.Enabled = false;
            this.btnSettings.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Settings_16;
            this.btnSettings.Id = 3;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSettings_ItemClick);
            // 
            // btnCollapse
            // 
            this.btnCollapse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnCollapse.Caption = "Zwiń wszystkie";
            this.btnCollapse.Enabled = false;
            this.btnCollapse.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCollapse_16;
            this.btnCollapse.Id = 4;
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCollapseExpand_ItemClick);
            // 
            // btnExpand
            // 
            this.btnExpand.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnExpand.Caption = "Rozwiń wszystkie";
            this.btnExpand.Enabled = false;
            this.btnExpand.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListExpand_16;
            this.btnExpand.Id = 5;
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCollapseExpand_ItemClick);
            // 
            // standaloneBarDockControlTop
            // 
            this.standaloneBarDockControlTop.CausesValidation = false;
            this.standaloneBarDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlTop.Location = new System.Drawing.Point(26, 0);
            this.standaloneBarDockControlTop.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockControlTop.Name = "standaloneBarDockControlTop";
            this.standaloneBarDockControlTop.Size = new System.Drawing.Size(174, 26);
            this.standaloneBarDockControlTop.Text = "standaloneBarDockControl1";
            // 
            // barFlags
            // 
            this.barFlags.BarName = "Flagi";
            this.barFlags.DockCol = 0;
            this.barFlags.DockRow = 0;
            this.barFlags.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barFlags.FloatLocation = new System.Drawing.Point(109, 371);
            this.barFlags.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chckShowInFeaturesManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckShowInformations),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckSelectable),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckShowToolTips),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckShowText),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckPrintable),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckBufferEnabled)});
            this.barFlags.OptionsBar.DrawDragBorder = false;
            this.barFlags.OptionsBar.UseWholeRow = true;
            this.barFlags.StandaloneBarDockControl = this.standaloneBarDockControlLeft;
            this.barFlags.Text = "Flagi";
            // 
            // chckShowInFeaturesManager
            // 
            this.chckShowInFeaturesManager.Caption = "Pokaż w menedżerze obiektów";
            this.chckShowInFeaturesManager.Enabled = false;
            this.chckShowInFeaturesManager.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroup_16;
            this.chckShowInFeaturesManager.Id = 6;
            this.chckShowInFeaturesManager.Name = "chckShowInFeaturesManager";
            this.chckShowInFeaturesManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // chckShowInformations
            // 
            this.chckShowInformations.Caption = "Pokazuj informacje";
            this.chckShowInformations.Enabled = false;
            this.chckShowInformations.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Information_16;
            this.chckShowInformations.Id = 7;
            this.chckShowInformations.Name = "chckShowInformations";
            this.chckShowInformations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // chckSelectable
            // 
            this.chckSelectable.Caption = "Podlega selekcji";
            this.chckSelectable.Enabled = false;
            this.chckSelectable.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ShapeCircleBlue_16;
            this.chckSelectable.Id = 8;
            this.chckSelectable.Name = "chckSelectable";
            this.chckSelectable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // chckShowToolTips
            // 
            this.chckShowToolTips.Caption = "Pokazuj podpowiedzi";
            this.chckShowToolTips.Enabled = false;
            this.chckShowToolTips.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Balloon_16;
            this.chckShowToolTips.Id = 9;
            this.chckShowToolTips.Name = "chckShowToolTips";
            this.chckShowToolTips.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // chckShowText
            // 
            this.chckShowText.Caption = "Pokaż styl tekstu";
            this.chckShowText.Enabled = false;
            this.chckShowText.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.StyleText_16;
            this.chckShowText.Id = 10;
            this.chckShowText.Name = "chckShowText";
            this.chckShowText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // chckPrintable
            // 
            this.chckPrintable.Caption = "Drukowalna";
            this.chckPrintable.Enabled = false;
            this.chckPrintable.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.PrintQuick_16;
            this.chckPrintable.Id = 11;
            this.chckPrintable.Name = "chckPrintable";
            this.chckPrintable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // chckBufferEnabled
            // 
            this.chckBufferEnabled.Caption = "Buforowanie";
            this.chckBufferEnabled.Enabled = false;
            this.chckBufferEnabled.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Cache_16;
            this.chckBufferEnabled.Id = 12;
            this.chckBufferEnabled.Name = "chckBufferEnabled";
            this.chckBufferEnabled.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckLayersManagerFlag_ItemClick);
            // 
            // standaloneBarDockControlLeft
            // 
            this.standaloneBarDockControlLeft.CausesValidation = false;
            this.standaloneBarDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.standaloneBarDockControlLeft.IsVertical = true;
            this.standaloneBarDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.standaloneBarDockControlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockControlLeft.Name = "standaloneBarDockControlLeft";
            this.standaloneBarDockControlLeft.Size = new System.Drawing.Size(26, 224);
            this.standaloneBarDockControlLeft.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(200, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 250);
            this.barDockControlBottom.Size = new System.Drawing.Size(200, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 250);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(200, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 250);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Caption = "Włącz wszystkie";
            this.btnShowAll.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Eye_16;
            this.btnShowAll.Id = 13;
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnShowHideAll_ItemClick);
            // 
            // btnHideAll
            // 
            this.btnHideAll.Caption = "Wyłącz wszystkie";
            this.btnHideAll.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.EyeRemove_16;
            this.btnHideAll.Id = 14;
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnShowHideAll_ItemClick);
            // 
            // btnInvertAll
            // 
            this.btnInvertAll.Caption = "Odwróć widoczność";
            this.btnInvertAll.Id = 15;
            this.btnInvertAll.Name = "btnInvertAll";
            this.btnInvertAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnInvertAll_ItemClick);
            // 
            // btnZoomTo
            // 
            this.btnZoomTo.Caption = "Pokaż na mapie";
            this.btnZoomTo.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ZoomTo_16;
            this.btnZoomTo.Id = 16;
            this.btnZoomTo.Name = "btnZoomTo";
            this.btnZoomTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnZoomTo_ItemClick);
            // 
            // btnHighlight
            // 
            this.btnHighlight.Caption = "Podświetl";
            this.btnHighlight.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.BulbOn_16;
            this.btnHighlight.Id = 17;
            this.btnHighlight.Name = "btnHighlight";
            this.btnHighlight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnHighlight_ItemClick);
            // 
            // btnOverlaySaveToFile
            // 
            this.btnOverlaySaveToFile.Caption = "Eksport do pliku";
            this.btnOverlaySaveToFile.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Export_16;
            this.btnOverlaySaveToFile.Id = 18;
            this.btnOverlaySaveToFile.Name = "btnOverlaySaveToFile";
            this.btnOverlaySaveToFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnOverlaySaveToFile_ItemClick);
            // 
            // pnlTable
            // 
            this.pnlTable.ColumnCount = 2;
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTable.Controls.Add(this.standaloneBarDockControlTop, 1, 0);
            this.pnlTable.Controls.Add(this.standaloneBarDockControlLeft, 0, 1);
            this.pnlTable.Controls.Add(this.treeLayers, 1, 1);
            this.pnlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTable.Location = new System.Drawing.Point(0, 0);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.RowCount = 2;
            this.pnlTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTable.Size = new System.Drawing.Size(200, 250);
            this.pnlTable.TabIndex = 5;
            // 
            // treeLayers
            // 
            this.treeLayers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeLayers.DataSourceKind = Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTree.LayersTreeDataSourceKind.OverlaysManager;
            this.treeLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLayers.Location = new System.Drawing.Point(29, 29);
            this.treeLayers.Mode = Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTree.LayersTreeMode.LayersManager;
            this.treeLayers.Name = "treeLayers";
            this.treeLayers.NodeCheckModificationBuffer.CommitMode = Obvetor.Geo.Gui.Controls.ModificationsBufferCommitMode.Manual;
            this.treeLayers.NodeMoveModificationBuffer.CommitMode = Obvetor.Geo.Gui.Controls.ModificationsBufferCommitMode.Manual;
            this.treeLayers.NodeRemoveModificationBuffer.CommitMode = Obvetor.Geo.Gui.Controls.ModificationsBufferCommitMode.Manual;
            this.treeLayers.NodesStateSaveOptions.SaveNodesCheckState = false;
            this.treeLayers.NodesStateSaveOptions.SaveNodesExpandState = true;
            this.treeLayers.NodesStateSaveOptions.SaveNodesSelection = true;
            this.treeLayers.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeLayers.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
            this.treeLayers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeLayers.OptionsSelection.MultiSelect = true;
            this.treeLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.treeLayers.OptionsView.EnableAppearanceOddRow = true;
            this.treeLayers.OptionsView.ShowCheckBoxes = true;
            this.treeLayers.OptionsView.ShowColumns = false;
            this.treeLayers.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeLayers.OptionsView.ShowIndentAsRowStyle = true;
            this.treeLayers.OptionsView.ShowIndicator = false;
            this.treeLayers.OverlaysManager = null;
            this.treeLayers.PopupMenu = this.popupMenuBuiltin;
            this.treeLayers.Size = new System.Drawing.Size(168, 218);
            this.treeLayers.TabIndex = 2;
            this.treeLayers.ActionExecuting += new Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTreeManagerActionExecuteEventHandler(this.TreeLayers_ActionExecuting);
            this.treeLayers.ActionExecuted += new Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTreeManagerActionExecuteEventHandler(this.TreeLayers_ActionExecuted);
            this.treeLayers.PopupMenuShowing += new Obvetor.Geo.Gui.Controls.TreeList.TreeListPopupShowingEventHandler(this.TreeLayers_PopupMenuShowing);
            this.treeLayers.DataSourceRefreshed += new System.EventHandler(this.TreeLayers_DataSourceRefreshed);
            this.treeLayers.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.TreeLayers_GetStateImage);
            this.treeLayers.SelectionChanged += new System.EventHandler(this.TreeLayers_SelectionChanged);
            // 
            // popupMenuBuiltin
            // 
            this.popupMenuBuiltin.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHideAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInvertAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoomTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHighlight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOverlaySaveToFile, true)});
            this.popupMenuBuiltin.Manager = this.barManager;
            this.popupMenuBuiltin.Name = "popupMenuBuiltin";
            this.popupMenuBuiltin.PopupScreenPoint = new System.Drawing.Point(860, 592);
            // 
            // LayersManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTable);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LayersManagerControl";
            this.Size = new System.Drawing.Size(200, 250);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.pnlTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBuiltin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar barActions;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlTop;
        private DevExpress.XtraBars.Bar barFlags;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlLeft;
        private System.Windows.Forms.TableLayoutPanel pnlTable;
        private DevExpress.XtraBars.BarButtonItem btnRemove;
        private DevExpress.XtraBars.BarButtonItem btnMoveUp;
        private DevExpress.XtraBars.BarButtonItem btnMoveDown;
        private DevExpress.XtraBars.BarButtonItem btnSettings;
        private DevExpress.XtraBars.BarButtonItem btnCollapse;
        private DevExpress.XtraBars.BarButtonItem btnExpand;
        private DevExpress.XtraBars.BarCheckItem chckShowInFeaturesManager;
        private DevExpress.XtraBars.BarCheckItem chckShowInformations;
        private DevExpress.XtraBars.BarCheckItem chckSelectable;
        private DevExpress.XtraBars.BarCheckItem chckShowToolTips;
        private DevExpress.XtraBars.BarCheckItem chckShowText;
        private DevExpress.XtraBars.BarCheckItem chckPrintable;
        private DevExpress.XtraBars.BarCheckItem chckBufferEnabled;
        private Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTree treeLayers;
        private Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx popupMenuBuiltin;
        private DevExpress.XtraBars.BarButtonItem btnShowAll;
        private DevExpress.XtraBars.BarButtonItem btnHideAll;
        private DevExpress.XtraBars.BarButtonItem btnInvertAll;
        private DevExpress.XtraBars.BarButtonItem btnZoomTo;
        private DevExpress.XtraBars.BarButtonItem btnHighlight;
        private DevExpress.XtraBars.BarButtonItem btnOverlaySaveToFile;
    }
}
