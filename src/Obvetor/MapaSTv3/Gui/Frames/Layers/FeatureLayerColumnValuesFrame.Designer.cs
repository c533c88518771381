namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    partial class FeatureLayerColumnValuesFrame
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(FeatureLayerColumnValuesFrame));
            this.treeFeatures = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesTree(this.components);
            this.menuFeatures = new Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx(this.components);
            this.btnFeatureHighlight = new DevExpress.XtraBars.BarButtonItem();
            this.chckGroupFeatures = new DevExpress.XtraBars.BarCheckItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.edtFeatureSourceColumns = new DevExpress.XtraBars.BarEditItem();
            this.repoFeatureSourceColumns = new Obvetor.Geo.Gui.Controls.Editors.RepositoryItemSimpleLookUpEdit();
            this.edtFilter = new DevExpress.XtraBars.BarEditItem();
            this.repoFilter = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.chckFilterCaseSensitive = new DevExpress.XtraBars.BarCheckItem();
            this.chckFilterStartsWith = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnBestFit = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.labFeaturesCount = new DevExpress.XtraBars.BarStaticItem();
            this.labFeaturesCountValue = new DevExpress.XtraBars.BarStaticItem();
            this.imgsFeatures = new DevExpress.Utils.ImageCollection(this.components);
            this.auxMenuBarItems = new DevExpress.XtraBars.PopupMenu(this.components);
            this.auxStatusBarItems = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoFeatureSourceColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxStatusBarItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.treeFeatures);
            this.pnlContainer.Size = new System.Drawing.Size(370, 194);
            // 
            // treeFeatures
            // 
            this.treeFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFeatures.EmptyNamesNodesVisible = true;
            this.treeFeatures.FeaturesColumnsVisible = true;
            this.treeFeatures.FeaturesGroupingEnabled = false;
            this.treeFeatures.Location = new System.Drawing.Point(0, 0);
            this.treeFeatures.Name = "treeFeatures";
            this.treeFeatures.NodeCheckModificationBuffer.CommitMode = Obvetor.Geo.Gui.Controls.ModificationsBufferCommitMode.AutoPostponed;
            this.treeFeatures.NodeMoveModificationBuffer.CommitMode = Obvetor.Geo.Gui.Controls.ModificationsBufferCommitMode.AutoPostponed;
            this.treeFeatures.NodeRemoveModificationBuffer.CommitMode = Obvetor.Geo.Gui.Controls.ModificationsBufferCommitMode.AutoPostponed;
            this.treeFeatures.NodesStateSaveOptions.SaveNodesCheckState = true;
            this.treeFeatures.NodesStateSaveOptions.SaveNodesExpandState = true;
            this.treeFeatures.NodesStateSaveOptions.SaveNodesSelection = true;
            this.treeFeatures.OptionsBehavior.Editable = false;
            this.treeFeatures.OptionsBehavior.EnableFiltering = true;
            this.treeFeatures.OptionsPrint.UsePrintStyles = true;
            this.treeFeatures.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeFeatures.OptionsView.AutoWidth = false;
            this.treeFeatures.OptionsView.EnableAppearanceEvenRow = true;
            this.treeFeatures.OptionsView.EnableAppearanceOddRow = true;
            this.treeFeatures.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeFeatures.OptionsView.ShowIndentAsRowStyle = true;
            this.treeFeatures.OptionsView.ShowIndicator = false;
            this.treeFeatures.OverlaysNodesVisible = false;
            this.treeFeatures.PopupMenu = this.menuFeatures;
            this.treeFeatures.ShowFeaturesCount = false;
            this.treeFeatures.Size = new System.Drawing.Size(370, 194);
            this.treeFeatures.StateImageList = this.imgsFeatures;
            this.treeFeatures.TabIndex = 0;
            this.treeFeatures.PopupMenuShowing += new Obvetor.Geo.Gui.Controls.TreeList.TreeListPopupShowingEventHandler(this.TreeFeatures_PopupMenuShowing);
            this.treeFeatures.DataSourceRefreshed += new System.EventHandler(this.TreeFeatures_DataSourceRefreshed);
            this.treeFeatures.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.TreeFeatures_GetStateImage);
            // 
            // menuFeatures
            // 
            this.menuFeatures.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFeatureHighlight),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckGroupFeatures)});
            this.menuFeatures.Manager = this.barManager;
            this.menuFeatures.Name = "menuFeatures";
            this.menuFeatures.PopupScreenPoint = new System.Drawing.Point(0, 0);
            this.menuFeatures.BeforePopup += new System.ComponentModel.CancelEventHandler(this.PopupFeatures_BeforePopup);
            // 
            // btnFeatureHighlight
            // 
            this.btnFeatureHighlight.Caption = "Podświetl";
            this.btnFeatureHighlight.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.BulbOn_16;
            this.btnFeatureHighlight.Id = 1;
            this.btnFeatureHighlight.Name = "btnFeatureHighlight";
            this.btnFeatureHighlight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnHighlightFeature_ItemClick);
            // 
            // chckGroupFeatures
            // 
            this.chckGroupFeatures.Caption = "Grupuj obiekty";
            this.chckGroupFeatures.Id = 0;
            this.chckGroupFeatures.Name = "chckGroupFeatures";
            this.chckGroupFeatures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnGroupFeatures_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFeatureHighlight,
            this.chckGroupFeatures,
            this.edtFeatureSourceColumns,
            this.edtFilter,
            this.chckFilterCaseSensitive,
            this.chckFilterStartsWith,
            this.barButtonItem1,
            this.btnColumnBestFit,
            this.btnColumnAdd,
            this.btnColumnRemove,
            this.btnSave,
            this.labFeaturesCount,
            this.labFeaturesCountValue});
            this.barManager.MaxItemId = 13;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoFeatureSourceColumns,
            this.repoFilter});
            // 
            // edtFeatureSourceColumns
            // 
            this.edtFeatureSourceColumns.Caption = "Filtr";
            this.edtFeatureSourceColumns.Edit = this.repoFeatureSourceColumns;
            this.edtFeatureSourceColumns.Hint = "Wybierz kolumnę do filtrowania";
            this.edtFeatureSourceColumns.Id = 2;
            this.edtFeatureSourceColumns.Name = "edtFeatureSourceColumns";
            this.edtFeatureSourceColumns.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.edtFeatureSourceColumns.Width = 150;
            this.edtFeatureSourceColumns.EditValueChanged += new System.EventHandler(this.EdtFeatureSourceColumns_EditValueChanged);
            // 
            // repoFeatureSourceColumns
            // 
            this.repoFeatureSourceColumns.AutoHeight = false;
            this.repoFeatureSourceColumns.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoFeatureSourceColumns.DisplayMember = "Caption";
            this.repoFeatureSourceColumns.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.repoFeatureSourceColumns.Name = "repoFeatureSourceColumns";
            this.repoFeatureSourceColumns.NullText = "[wybierz wartość]";
            this.repoFeatureSourceColumns.ShowFooter = false;
            this.repoFeatureSourceColumns.ShowHeader = false;
            // 
            // edtFilter
            // 
            this.edtFilter.Caption = "Filtr";
            this.edtFilter.Edit = this.repoFilter;
            this.edtFilter.Hint = "Wpisz tekst, aby przefiltrować obiekty warstwy";
            this.edtFilter.Id = 3;
            this.edtFilter.Name = "edtFilter";
            this.edtFilter.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.edtFilter.Width = 300;
            // 
            // repoFilter
            // 
            this.repoFilter.AutoHeight = false;
            this.repoFilter.Name = "repoFilter";
            this.repoFilter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.RepoFilter_EditValueChanging);
            // 
            // chckFilterCaseSensitive
            // 
            this.chckFilterCaseSensitive.Caption = "Wielkość liter";
            this.chckFilterCaseSensitive.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TextCaseSensitive_16;
            this.chckFilterCaseSensitive.Hint = "Rozróżniaj wielkość liter";
            this.chckFilterCaseSensitive.Id = 4;
            this.chckFilterCaseSensitive.Name = "chckFilterCaseSensitive";
            this.chckFilterCaseSensitive.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckFilterFlag_CheckedChanged);
            // 
            // chckFilterStartsWith
            // 
            this.chckFilterStartsWith.Caption = "Zaczynające się od";
            this.chckFilterStartsWith.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TextBeginsWith_16;
            this.chckFilterStartsWith.Hint = "Szukaj zaczynających się od";
            this.chckFilterStartsWith.Id = 5;
            this.chckFilterStartsWith.Name = "chckFilterStartsWith";
            this.chckFilterStartsWith.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckFilterFlag_CheckedChanged);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Wyczyść";
            this.barButtonItem1.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Rubber_16;
            this.barButtonItem1.Hint = "Wyczyść filtr";
            this.barButtonItem1.Id = 6;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnFilterClear_ItemClick);
            // 
            // btnColumnBestFit
            // 
            this.btnColumnBestFit.Caption = "Dopasuj kolumny";
            this.btnColumnBestFit.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ColumnBestFit_16;
            this.btnColumnBestFit.Hint = "Dopasuj szerokości kolumn";
            this.btnColumnBestFit.Id = 7;
            this.btnColumnBestFit.Name = "btnColumnBestFit";
            this.btnColumnBestFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnColumnsBestFit_ItemClick);
            // 
            // btnColumnAdd
            // 
            this.btnColumnAdd.Caption = "Dodaj kolumnę";
            this.btnColumnAdd.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ColumnAdd_16;
            this.btnColumnAdd.Hint = "Dodaj kolumnę";
            this.btnColumnAdd.Id = 8;
            this.btnColumnAdd.Name = "btnColumnAdd";
            this.btnColumnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnColumnAdd_Click);
            // 
            // btnColumnRemove
            // 
            this.btnColumnRemove.Caption = "Usuń kolumnę";
            this.btnColumnRemove.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ColumnRemove_16;
            this.btnColumnRemove.Hint = "Usuń kolumnę";
            this.btnColumnRemove.Id = 9;
            this.btnColumnRemove.Name = "btnColumnRemove";
            this.btnColumnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnColumnRemove_Click);
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Zapisz";
            this.btnSave.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Save_16;
            this.btnSave.Hint = "Zapisz modyfikacje";
            this.btnSave.Id = 10;
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSave_Click);
            // 
            // labFeaturesCount
            // 
            this.labFeaturesCount.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labFeaturesCount.Caption = "Ilość obiektów:";
            this.labFeaturesCount.Hint = "Ilość obiektów";
            this.labFeaturesCount.Id = 11;
            this.labFeaturesCount.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labFeaturesCount.ItemAppearance.Normal.Options.UseFont = true;
            this.labFeaturesCount.Name = "labFeaturesCount";
            this.labFeaturesCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labFeaturesCountValue
            // 
            this.labFeaturesCountValue.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.labFeaturesCountValue.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labFeaturesCountValue.Caption = "0";
            this.labFeaturesCountValue.Hint = "Ilość obiektów";
            this.labFeaturesCountValue.Id = 12;
            this.labFeaturesCountValue.Name = "labFeaturesCountValue";
            this.labFeaturesCountValue.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labFeaturesCountValue.Width = 70;
            // 
            // imgsFeatures
            // 
            this.imgsFeatures.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsFeatures.ImageStream")));
            this.imgsFeatures.Images.SetKeyName(0, "Overlay_16.png");
            this.imgsFeatures.Images.SetKeyName(1, "OverlaySwd_16.png");
            this.imgsFeatures.Images.SetKeyName(2, "FeatureLayerBullet_16.png");
            this.imgsFeatures.Images.SetKeyName(3, "EditableFeatureLayerBullet_16.png");
            this.imgsFeatures.Images.SetKeyName(4, "FeatureGroup_16.png");
            this.imgsFeatures.Images.SetKeyName(5, "Feature_16.png");
            // 
            // auxMenuBarItems
            // 
            this.auxMenuBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.edtFeatureSourceColumns),
            new DevExpress.XtraBars.LinkPersistInfo(this.edtFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckFilterCaseSensitive),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckFilterStartsWith),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnBestFit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
            this.auxMenuBarItems.Manager = this.barManager;
            this.auxMenuBarItems.Name = "auxMenuBarItems";
            // 
            // auxStatusBarItems
            // 
            this.auxStatusBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.labFeaturesCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.labFeaturesCountValue)});
            this.auxStatusBarItems.Manager = this.barManager;
            this.auxStatusBarItems.Name = "auxStatusBarItems";
            // 
            // FeatureLayerColumnValuesFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnCancelSettings.Visible = false;
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.BtnOkSettings.Visible = false;
            this.ButtonsPanelSettings.Visible = false;
            this.Caption = "Lista obiektów warstwy";
            this.Name = "FeatureLayerColumnValuesFrame";
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoFeatureSourceColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxStatusBarItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Features.FeaturesTree treeFeatures;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.Utils.ImageCollection imgsFeatures;
        private DevExpress.XtraBars.BarCheckItem chckGroupFeatures;
        private DevExpress.XtraBars.BarButtonItem btnFeatureHighlight;
        private DevExpress.XtraBars.PopupMenu auxMenuBarItems;
        private DevExpress.XtraBars.BarEditItem edtFeatureSourceColumns;
        private Geo.Gui.Controls.Editors.RepositoryItemSimpleLookUpEdit repoFeatureSourceColumns;
        private DevExpress.XtraBars.BarEditItem edtFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoFilter;
        private DevExpress.XtraBars.BarCheckItem chckFilterCaseSensitive;
        private DevExpress.XtraBars.BarCheckItem chckFilterStartsWith;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private Geo.Gui.Controls.Editors.PopupMenuEx menuFeatures;
        private DevExpress.XtraBars.BarButtonItem btnColumnBestFit;
        private DevExpress.XtraBars.BarButtonItem btnColumnAdd;
        private DevExpress.XtraBars.BarButtonItem btnColumnRemove;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.PopupMenu auxStatusBarItems;
        private DevExpress.XtraBars.BarStaticItem labFeaturesCount;
        private DevExpress.XtraBars.BarStaticItem labFeaturesCountValue;
    }
}
