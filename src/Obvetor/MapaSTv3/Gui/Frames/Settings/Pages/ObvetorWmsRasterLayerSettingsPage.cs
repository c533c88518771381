/*
 * Shows a server's WMS tile sets as a checkbox grid and stores the checked ones as the layer's
 * tile set configs. LoadSettingsCore builds rows from the capabilities, filters and renames them,
 * gives each a group, marks the saved ones and keeps one checked row per group. The grid's
 * DataSource list is the state shared by every method here: loading sets it, and validating,
 * saving and the checkbox handler read it back. Loading must run before the others, since
 * DataSource is assigned nowhere else. Checking a box in the grid unchecks the other rows of the
 * same group, and saving rebuilds the config list from the checked rows.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using Obvetor.MapaSTv3.Core.Configuration;
    using Obvetor.MapaSTv3.Core.Layers;
    using Obvetor.MapaSTv3.Core.WMS;
    using Obvetor.MapaSTv3.Core.WMS.Capabilities;
    using Obvetor.MapaSTv3.Gui.Frames.WMS;

    using DevExpress.XtraEditors;

    #endregion

    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ObvetorWmsRasterLayerSettingsPage : LayerSettingsPage
    {
        #region Fields and constants

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its DataSource is the List&lt;WmsTileSetGridRow&gt; built in LoadSettingsCore, and the
        /// other methods get it back by casting with "as".
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridTileSets;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTileSets;
        /// <summary>
        /// This is the only column left editable, because the others set AllowEdit to false. The
        /// change handler compares e.Column with it to pick out checkbox edits.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetName;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoTileSetEnabled;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTileSetFormat;

        #endregion

        #region Ctor

        /// <summary>
        /// Chains with a null layer, while the load and save methods need Layer to be a
        /// WmsRasterLayerWrp.
        /// </summary>
        public ObvetorWmsRasterLayerSettingsPage()
            : this(null)
        {
        }

        public ObvetorWmsRasterLayerSettingsPage(WmsRasterLayerWrp wmsRasterLayer)
            : base(wmsRasterLayer)
        {
            // Creates the grid and wires CellValueChanging, which the override methods rely on.
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        #region Protected methods
        
        /// <summary>
        /// Metoda pozwala załadować dane warstwy do formularza.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The page expects a WmsRasterLayerWrp, and any other layer type gives null here.
            WmsRasterLayerWrp wmsRasterLayer = this.Layer as WmsRasterLayerWrp;

            // Only tile sets whose CRS contains "2180" and whose Layers name ends in "_active"
            // (any case) are listed. The filter runs on the raw server values, before the display
            // name is shortened below.
            List<WmsTileSetGridRow> tileSets = wmsRasterLayer.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets
                .Select(item => new WmsTileSetGridRow(item))
                .Where(item => item.CRS.Contains("2180") && item.Layers.ToLower().EndsWith("_active"))
                .ToList();

            // If nothing matches, the grid's DataSource stays unset. ValidateSettingsCore then
            // sees null and rejects the page.
            if (tileSets.Any())
            {
                foreach (WmsTileSetGridRow tileSetRow in tileSets)
                {
                    // The lookup runs before this row's name is shortened, so it matches the full
                    // server name. Only layers with a non-null Summary qualify, and the first
                    // match wins.
                    LayerInfo layer = wmsRasterLayer.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability.Layer.Layers.FirstOrDefault(l => l.Name != null && l.Name.Equals(tileSetRow.Name) && l.Summary != null);

                    if (layer != null)
                    {
                        // IndexOf returns -1 when a bracket is missing. The check below also skips
                        // "a]b[c", where indexTo 1 is less than indexFrom 3.
                        int indexFrom = layer.Summary.IndexOf("[");
                        int indexTo = layer.Summary.IndexOf("]");

                        if (indexFrom >= 0 && indexTo > indexFrom)
                        {
                            // The group is the text between the first "[" and the first "]" of the
                            // layer summary, e.g. "Orto [Foto] opis" gives "Foto". A summary
                            // without both brackets leaves the group empty.
                            tileSetRow.Group = layer.Summary.Substring(indexFrom + 1, indexTo - indexFrom - 1);
                        }
                    }

                    // The display name drops "_active" and any prefix up to the first colon, e.g.
                    // "ns:orto_active" becomes "orto".
                    tileSetRow.Name = tileSetRow.Name.Replace("_active", string.Empty);

                    // The cut uses the first colon, so "a:b:c" gives "b:c", and a name with no
                    // colon is kept whole.
                    int startColonIndex = tileSetRow.Name.IndexOf(":");

                    if (startColonIndex >= 0)
                    {
                        tileSetRow.Name = tileSetRow.Name.Substring(startColonIndex + 1);
                    }
                }

                // A row counts as configured when CRS, Format and Layers all equal those of a
                // saved config. Name is not used, so shortening it above does not affect the
                // match.
                foreach (WmsTileSetGridRow tileSetRow in tileSets.Join(wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs, tileSetRow => new { tileSetRow.CRS, tileSetRow.Format, tileSetRow.Layers }, tileSetConfig => new { tileSetConfig.CRS, tileSetConfig.Format, tileSetConfig.Layers }, (tileSetRow, tileSetConfig) => tileSetRow))
                {
                    // A row matched by several saved configs is yielded once per match, and
                    // setting true again changes nothing.
                    tileSetRow.Enabled = true;
                }

                // The Where is evaluated lazily, so rows disabled earlier in this loop no longer
                // count as enabled. When several configured rows share a group, each is turned off
                // while a later enabled one with different Layers exists, so only the last of them
                // stays checked.
                foreach (WmsTileSetGridRow tileSetRow in tileSets.Where(ts => ts.Enabled && !string.IsNullOrEmpty(ts.Group)))
                {
                    // Only Layers is compared here, not Format, so two checked rows in one group
                    // with equal Layers both stay checked.
                    if (tileSets.Any(ts => ts.Enabled && tileSetRow.Group.Equals(ts.Group) && !string.IsNullOrEmpty(tileSetRow.Layers) && !tileSetRow.Layers.Equals(ts.Layers)))
                    {
                        tileSetRow.Enabled = false;
                    }
                }

                // This is the only place DataSource is set, so an empty filter result leaves it
                // null.
                this.gridTileSets.DataSource = tileSets;
            }
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // The same cast as in loading, so the page needs a WmsRasterLayerWrp here too.
            WmsRasterLayerWrp wmsRasterLayer = this.Layer as WmsRasterLayerWrp;

            // This is the list from LoadSettingsCore, whose Enabled flags the bound checkbox
            // column has updated.
            List<WmsTileSetGridRow> checkedSets = this.gridTileSets.DataSource as List<WmsTileSetGridRow>;

            // The saved configs are rebuilt from the grid each time, so sets unchecked by the user
            // are dropped.
            wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.Clear();

            // The query is deferred and runs when enumerated below. Each checked row becomes a
            // config keyed by CRS, Format and Layers, the same key the load-time Join uses.
            IEnumerable<WmsTileSetConfig> checkedSetConfigs = checkedSets.Where(item => item.Enabled).Select(item => new WmsTileSetConfig(item.CRS, item.Format, item.Layers));

            // Reordering applies only when the service's UrlConfig Id equals the global
            // ObvetorWmsConfig Id. For example, grid order A, M, B (M being a "mapa"/"active" set)
            // is stored as B, A, M.
            if (wmsRasterLayer.RasterSource.WmsClient.WebMapService != null && Core.Configuration.Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id == wmsRasterLayer.RasterSource.WmsClient.WebMapService.UrlConfig.Id)
            {
                // MapaSt na koniec.
                foreach (var checkedSetConfig in checkedSetConfigs)
                {
                    // Both tests are case-insensitive substring checks anywhere in Layers.
                    if (checkedSetConfig.Layers.ToLower().Contains("mapa") && checkedSetConfig.Layers.ToLower().Contains("active"))
                    {
                        // Inserting at Count appends, so sets whose Layers contain both "mapa" and
                        // "active" end up after all others, in their original order.
                        wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.Insert(wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.Count, checkedSetConfig);
                    }
                    else
                    {
                        // Inserting at index 0 puts the remaining sets at the front in reverse of
                        // their grid order.
                        wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.Insert(0, checkedSetConfig);
                    }
                }
            }
            else
            {
                // For any other service, or a null WebMapService, the configs keep grid order.
                wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.AddRange(checkedSetConfigs);
            }
        }

        protected override bool ValidateSettingsCore()
        {
            List<WmsTileSetGridRow> checkedSets = this.gridTileSets.DataSource as List<WmsTileSetGridRow>;

            // The base check runs first, and if it fails the page is invalid whatever is checked.
            if (base.ValidateSettingsCore())
            {
                // At least one set must be checked for the page to be valid.
                return checkedSets != null && checkedSets.Any(item => item.Enabled);
            }

            return false;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// e.Value carries the value being entered, which is why the handler reads it instead of
        /// the row's Enabled.
        /// </summary>
        private void GridViewTileSets_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only checking a box triggers this. Unchecking never changes other rows.
            if (e.Column == this.gcolTileSetEnabled && e.Value is bool && (bool)e.Value)
            {
                // GetRow maps the view's row handle to the bound WmsTileSetGridRow.
                WmsTileSetGridRow checkedRow = this.gridViewTileSets.GetRow(e.RowHandle) as WmsTileSetGridRow;

                // Example: checking row X (group "Foto", Layers "a", Format "png") unchecks an
                // enabled row Y ("Foto", "b", "png"). An enabled row Z ("Foto", "a", "png") keeps
                // its check.
                if (checkedRow != null && !string.IsNullOrEmpty(checkedRow.Group) && !string.IsNullOrEmpty(checkedRow.Format) && !string.IsNullOrEmpty(checkedRow.Layers))
                {
                    List<WmsTileSetGridRow> dataBinding = this.gridTileSets.DataSource as List<WmsTileSetGridRow>;

                    if (dataBinding != null)
                    {
                        // Within the same group, every other enabled row whose Layers or Format
                        // differs is unchecked, so at most one set per group stays active. Rows
                        // without a group, format or layers are never affected.
                        foreach (WmsTileSetGridRow wmsTileSetGridRow in dataBinding.Where(ts => ts.Enabled && checkedRow.Group.Equals(ts.Group) && ((!checkedRow.Layers.Equals(ts.Layers)) || (!checkedRow.Format.Equals(ts.Format)))))
                        {
                            wmsTileSetGridRow.Enabled = false;
                        }

                        // The rows are changed directly in the bound list, so the view must be
                        // refreshed to show the cleared checkboxes.
                        this.gridViewTileSets.RefreshData();
                    }
                }
            }
        }

        #endregion


        #region Dipose

        /// <summary>
        /// Disposes the component container when it exists, then lets the base release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Builds a layout holding one grid with four columns, in the order Enabled, Name, Format
        /// and Group. Only Enabled is editable, and CellValueChanging is wired to the handler
        /// above. User sorting, filtering, grouping and the column menus are turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.gridTileSets = new DevExpress.XtraGrid.GridControl();
            this.gridViewTileSets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolTileSetEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoTileSetEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcolTileSetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolTileSetGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gcolTileSetFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTileSets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTileSets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTileSetEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.gridTileSets);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(821, 264, 250, 350);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // gridTileSets
            // 
            this.gridTileSets.Location = new System.Drawing.Point(11, 30);
            this.gridTileSets.MainView = this.gridViewTileSets;
            this.gridTileSets.Name = "gridTileSets";
            this.gridTileSets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoTileSetEnabled});
            this.gridTileSets.Size = new System.Drawing.Size(778, 409);
            this.gridTileSets.TabIndex = 1;
            this.gridTileSets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTileSets});
            // 
            // gridViewTileSets
            // 
            this.gridViewTileSets.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolTileSetEnabled,
            this.gcolTileSetName,
            this.gcolTileSetFormat,
            this.gcolTileSetGroup});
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
            this.gridViewTileSets.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridViewTileSets_CellValueChanging);
            // 
            // gcolTileSetEnabled
            // 
            this.gcolTileSetEnabled.Caption = "Aktywna";
            this.gcolTileSetEnabled.ColumnEdit = this.repoTileSetEnabled;
            this.gcolTileSetEnabled.FieldName = "Enabled";
            this.gcolTileSetEnabled.Name = "gcolTileSetEnabled";
            this.gcolTileSetEnabled.Visible = true;
            this.gcolTileSetEnabled.VisibleIndex = 0;
            this.gcolTileSetEnabled.Width = 61;
            // 
            // repoTileSetEnabled
            // 
            this.repoTileSetEnabled.AutoHeight = false;
            this.repoTileSetEnabled.Caption = "Check";
            this.repoTileSetEnabled.Name = "repoTileSetEnabled";
            // 
            // gcolTileSetName
            // 
            this.gcolTileSetName.Caption = "Nazwa";
            this.gcolTileSetName.FieldName = "Name";
            this.gcolTileSetName.Name = "gcolTileSetName";
            this.gcolTileSetName.OptionsColumn.AllowEdit = false;
            this.gcolTileSetName.OptionsColumn.ReadOnly = true;
            this.gcolTileSetName.Visible = true;
            this.gcolTileSetName.VisibleIndex = 1;
            this.gcolTileSetName.Width = 522;
            // 
            // gcolTileSetGroup
            // 
            this.gcolTileSetGroup.Caption = "Grupa";
            this.gcolTileSetGroup.FieldName = "Group";
            this.gcolTileSetGroup.Name = "gcolTileSetGroup";
            this.gcolTileSetGroup.OptionsColumn.AllowEdit = false;
            this.gcolTileSetGroup.OptionsColumn.ReadOnly = true;
            this.gcolTileSetGroup.Visible = true;
            this.gcolTileSetGroup.VisibleIndex = 3;
            this.gcolTileSetGroup.Width = 93;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Warstwy";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(792, 442);
            this.layoutControlGroup2.Text = "Warstwy";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridTileSets;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(782, 413);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // gcolTileSetFormat
            // 
            this.gcolTileSetFormat.Caption = "Format";
            this.gcolTileSetFormat.FieldName = "Format";
            this.gcolTileSetFormat.Name = "gcolTileSetFormat";
            this.gcolTileSetFormat.OptionsColumn.AllowEdit = false;
            this.gcolTileSetFormat.OptionsColumn.ReadOnly = true;
            this.gcolTileSetFormat.Visible = true;
            this.gcolTileSetFormat.VisibleIndex = 2;
            this.gcolTileSetFormat.Width = 100;
            // 
            // ObvetorWmsRasterLayerSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "ObvetorWmsRasterLayerSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTileSets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTileSets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTileSetEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        #endregion
    }
}
