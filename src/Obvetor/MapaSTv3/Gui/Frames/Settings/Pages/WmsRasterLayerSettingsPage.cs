/*
 * Settings page for a WMS raster layer. It fills the CRS and image format lookups from the server
 * capabilities, builds grid rows for the named layers and the tile sets, and writes the user's
 * choices back to the layer's WMS client. InitializeCore fills the lookups, and LoadSettingsCore
 * builds the rows from the capabilities and the client's current configuration. The grid handlers
 * and the move buttons then change Visible and ShowOrder on those rows, each time rebinding a
 * newly sorted list, and SaveSettingsCore reads the bound lists back. Rows with an integer
 * ShowOrder are shown in that order, and rows with a null ShowOrder sort after them by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Gui.Frames.WMS;


namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    [ToolboxItem(false)]
    public partial class WmsRasterLayerSettingsPage : LayerSettingsPage
    {
        /// <summary>
        /// Passes a null layer to the base. The Core methods below cast this.Layer to
        /// WmsRasterLayerWrp and dereference it, so they need a layer supplied through the other
        /// constructor.
        /// </summary>
        public WmsRasterLayerSettingsPage()
            : this(null)
        {
        }

        public WmsRasterLayerSettingsPage(WmsRasterLayerWrp wmsRasterLayer)
            : base(wmsRasterLayer)
        {
            InitializeComponent();
        }

        protected override void InitializeCore()
        {
            base.InitializeCore();
            // CRS choices come from the root layer when it declares any; otherwise they are the
            // distinct union of its direct children's CRS lists. For example, a root with none and
            // children {A,B} and {B,C} gives [A,B,C]. The CRS editor's layout item is set to never
            // be visible.
            var wmsRasterLayerWrp = this.Layer as WmsRasterLayerWrp;
            var capabilytiInfo = wmsRasterLayerWrp.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability;
            var crs = capabilytiInfo.Layer.CRS.Any() ?
                capabilytiInfo.Layer.CRS.ToArray() :
                capabilytiInfo.Layer.Layers.SelectMany(item => item.CRS).Distinct().ToArray();
            cmbCRS.Properties.DataSource = crs;
            cmbImageFormat.Properties.DataSource = wmsRasterLayerWrp.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability.Request.GetMap.Formats;
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();
            var wmsRasterLayer = this.Layer as WmsRasterLayerWrp;
            this.txtURL.Text = wmsRasterLayer.RasterSource.WmsClient.WebMapService.UrlConfig.Url;
            this.cmbCRS.EditValue = wmsRasterLayer.RasterSource.WmsClient.Crs;
            this.cmbImageFormat.EditValue = wmsRasterLayer.RasterSource.WmsClient.ImageFormat;
            this.chckInformationsEnabled.Checked = wmsRasterLayer.RasterSource.InformationsEnabled;

            // Only direct children of the root layer that have a Name become rows; unnamed layers
            // are dropped.
            var rows = wmsRasterLayer.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability.Layer.Layers
                .Where(item => item.Name != null)
                .Select(item => new WmsLayerGridRow(item))
                .ToList();
            // A layer is usable when it declares no CRS at all or when its list contains the
            // EPSG_2180 id. Unusable rows are later painted red and cannot be edited.
            rows.ForEach(item => item.Enabled = !item.LayerInfo.CRS.Any() || item.LayerInfo.CRS
                                                        .Contains(Obvetor.Geo.Common.Projection.SridRepository.EPSG_2180.Id));
            // A row starts checked only if it is usable and its name is already in the client's
            // layer list.
            rows.ForEach(item => item.Visible = item.Enabled &&
                                                wmsRasterLayer.RasterSource.WmsClient.LayersNames.Contains(item.Name));

            // ShowOrder follows the client's layer list order. For example, LayersNames [b, a]
            // gives b 0 and a 1. Names that match no visible row are skipped without using up a
            // number.
            int visibleLayerOrder = 0;
            foreach (var visibleLayer in wmsRasterLayer.RasterSource.WmsClient.LayersNames)
            {
                // set order of visible layers
                var layer = rows.FirstOrDefault(l => l.Name.Equals(visibleLayer) && l.Visible);
                if (layer != null)
                {
                    layer.ShowOrder = visibleLayerOrder++;
                }
            }
            // order layers (highest shown at end)
            this.gridLayers.DataSource = rows.OrderBy(l => l.ShowOrder ?? int.MaxValue).ThenBy(l => l.Name).ToList();

            var tileSetRows = wmsRasterLayer.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets
                .Select(item => new WmsTileSetGridRow(item)).ToList();
            // The tile set tab is disabled and the grid is left unbound when the server advertises
            // no tile sets.
            this.grpTileSets.Enabled = tileSetRows.Any();
            if (tileSetRows.Any())
            {
                // A row is marked enabled when a saved config matches it on CRS, Format and Layers
                // together. The anonymous-type keys compare each of these members with Equals.
                foreach (var item in tileSetRows.Join(
                    wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs,
                    tileSetRow => new { tileSetRow.CRS, tileSetRow.Format, tileSetRow.Layers },
                    tileSetConfig => new { tileSetConfig.CRS, tileSetConfig.Format, tileSetConfig.Layers },
                    (tileSetRow, tileSetConfig) => tileSetRow))
                {

                    item.Enabled = true;
                }
                this.gridTileSets.DataSource = tileSetRows;
            }

        }

        /// <summary>
        /// Writes only the group whose tab is selected, so the layer settings and the tile set
        /// configs are never both replaced in one save. The information flag is saved in either
        /// case.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();
            var wmsRasterLayer = this.Layer as WmsRasterLayerWrp;
            wmsRasterLayer.RasterSource.InformationsEnabled = this.chckInformationsEnabled.Checked;
            if (tabCtrlGroup.SelectedTabPageIndex == 0)
            {   // Kontrolki grupy "Warstwy"
                wmsRasterLayer.RasterSource.WmsClient.Crs = this.cmbCRS.EditValue as string;
                wmsRasterLayer.RasterSource.WmsClient.ImageFormat = this.cmbImageFormat.EditValue as string;

                List<WmsLayerGridRow> layerRows = this.gridLayers.DataSource as List<WmsLayerGridRow>;
                wmsRasterLayer.RasterSource.WmsClient.LayersNames.Clear();
                if (layerRows != null)
                {
                    // The bound list is kept sorted by ShowOrder, so the names are written in
                    // display order, with hidden rows filtered out.
                    var layerNames = layerRows.Where(item => item != null && item.Visible).Select(item => item.Name);
                    wmsRasterLayer.RasterSource.WmsClient.LayersNames.AddRange(layerNames);
                }
            }
            else
            {   // Kontrolki grupy "Kafelki"
                var tileSetRows = this.gridTileSets.DataSource as List<WmsTileSetGridRow>;
                wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.Clear();
                if (tileSetRows != null)
                {
                    // Every checked tile set row becomes a new WmsTileSetConfig built from its
                    // CRS, Format and Layers.
                    var tileSetConfigs = tileSetRows.Where(item => item != null && item.Enabled)
                        .Select(item => new WmsTileSetConfig(item.CRS, item.Format, item.Layers));
                    wmsRasterLayer.RasterSource.WmsClient.TileSetConfigs.AddRange(tileSetConfigs);
                }
            }
        }

        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();
        }

        /// <summary>
        /// Only the Visible column is editable, so cancelling the editor on an unusable row stops
        /// that layer from being checked; the warning explains why.
        /// </summary>
        private void GridViewLayers_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (this.gridViewLayers.FocusedRowHandle >= 0 &&
                ((gridViewLayers.GetRow(this.gridViewLayers.FocusedRowHandle)) as WmsLayerGridRow).Enabled == false)
            {
                e.Cancel = true;
                GeoMessageBox.ShowWarning("Warstwa którą chcesz wyświetlić nie posiada zgodnego z systemem SWD-ST układu odniesienia (EPSG:2180), mimo, że serwer WMS deklaruje obsługę tego układu. Skontaktuj się z właścicielem serwera WMS i przeczytaj mu treść tego komunikatu lub poproś o udostępnienie warstw w układzie EPSG:2180");
            }
        }

        /// <summary>
        /// Unusable rows get a red background in every cell.
        /// </summary>
        private void GridViewLayers_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0 &&
                ((gridViewLayers.GetRow(e.RowHandle)) as WmsLayerGridRow).Enabled == false)
            {
                e.Appearance.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Up is enabled only for an ordered row that does not have the smallest ShowOrder, and
        /// Down only for one that does not have the largest. Unordered rows disable both.
        /// </summary>
        private void GridViewLayers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var focusedRow = this.gridViewLayers.GetFocusedRow() as WmsLayerGridRow;
            var gridRows = this.gridLayers.DataSource as List<WmsLayerGridRow>;
            this.btnMoveUp.Enabled =
                focusedRow != null &&
                focusedRow.ShowOrder.HasValue &&
                gridRows.Any(r => r.ShowOrder.HasValue) &&
                focusedRow.ShowOrder.Value != gridRows.Where(r => r.ShowOrder.HasValue).Min(r => r.ShowOrder.Value);

            this.btnMoveDown.Enabled =
                focusedRow != null &&
                focusedRow.ShowOrder.HasValue &&
                gridRows.Any(r => r.ShowOrder.HasValue) &&
                focusedRow.ShowOrder.Value != gridRows.Where(r => r.ShowOrder.HasValue).Max(r => r.ShowOrder.Value);
        }

        /// <summary>
        /// The URL box is read-only, so entering it moves focus straight on to the next control in
        /// tab order.
        /// </summary>
        private void TxtURL_Enter(object sender, EventArgs e)
        {
            SelectNextControl(this.txtURL, true, true, true, true);
        }

        /// <summary>
        /// The list is sorted ascending, so the last row with a smaller ShowOrder is the nearest
        /// shown row above. For example, with orders 0, 1, 2 and focus on 2, that neighbour becomes
        /// 2 and the focused row becomes 1.
        /// </summary>
        private void BtnMoveUp_Click(object sender, EventArgs e)
        {
            var focusedRow = this.gridViewLayers.GetFocusedRow() as WmsLayerGridRow;
            var gridRows = this.gridLayers.DataSource as List<WmsLayerGridRow>;
            if (focusedRow != null && focusedRow.ShowOrder.HasValue && gridRows != null)
            {
                var layerToSwap = gridRows.LastOrDefault(r => r.ShowOrder != null && r.ShowOrder < focusedRow.ShowOrder);
                if (layerToSwap != null)
                {
                    layerToSwap.ShowOrder = focusedRow.ShowOrder;
                    focusedRow.ShowOrder = focusedRow.ShowOrder - 1;
                }
                // The sorted copy is rebound and the same row object is refocused, so the
                // selection follows the moved layer.
                gridRows = gridRows.OrderBy(l => l.ShowOrder ?? int.MaxValue).ThenBy(l => l.Name).ToList();
                this.gridLayers.DataSource = gridRows;
                this.gridViewLayers.FocusedRowHandle = this.gridViewLayers.GetRowHandle(gridRows.IndexOf(focusedRow));
            }
        }

        /// <summary>
        /// Mirror of moving up. The first row with a larger ShowOrder is the nearest below; it
        /// takes the focused row's number, and the focused row takes one more.
        /// </summary>
        private void BtnMoveDown_Click(object sender, EventArgs e)
        {
            var focusedRow = this.gridViewLayers.GetFocusedRow() as WmsLayerGridRow;
            var gridRows = this.gridLayers.DataSource as List<WmsLayerGridRow>;
            if (focusedRow != null && focusedRow.ShowOrder.HasValue && gridRows != null)
            {
                var layerToSwap = gridRows.FirstOrDefault(r => r.ShowOrder != null && r.ShowOrder > focusedRow.ShowOrder);
                if (layerToSwap != null)
                {
                    layerToSwap.ShowOrder = focusedRow.ShowOrder;
                    focusedRow.ShowOrder = focusedRow.ShowOrder + 1;
                }
                gridRows = gridRows.OrderBy(l => l.ShowOrder ?? int.MaxValue).ThenBy(l => l.Name).ToList();
                this.gridLayers.DataSource = gridRows;
                this.gridViewLayers.FocusedRowHandle = this.gridViewLayers.GetRowHandle(gridRows.IndexOf(focusedRow));
            }
        }

        /// <summary>
        /// Runs while the Visible checkbox changes, before the value is committed, so Visible and
        /// ShowOrder on the row are set here directly.
        /// </summary>
        private void GridViewLayers_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var layer = this.gridViewLayers.GetRow(e.RowHandle) as WmsLayerGridRow;
            var gridRows = this.gridLayers.DataSource as List<WmsLayerGridRow>;
            if (e.Column == this.gcolLayerVisible && layer != null && gridRows != null &&
                e.Value is bool)
            {
                if ((bool) e.Value)
                {
                    layer.Visible = true;
                    // A newly checked layer is appended after all ordered rows. For example, with
                    // existing orders 0 and 1 it gets 2; with none it gets 0.
                    layer.ShowOrder = gridRows.Any(r => r.ShowOrder.HasValue) ?
                        gridRows.Where(r => r.ShowOrder.HasValue).Max(r => r.ShowOrder.Value) + 1 :
                        0;
                }
                else
                {
                    layer.Visible = false;
                    // Unchecking drops the order, so the row sorts among the hidden rows by name.
                    layer.ShowOrder = null;
                }
                gridRows = gridRows.OrderBy(l => l.ShowOrder ?? int.MaxValue).ThenBy(l => l.Name).ToList();
                this.gridLayers.DataSource = gridRows;
                this.gridViewLayers.FocusedRowHandle = this.gridViewLayers.GetRowHandle(gridRows.IndexOf(layer));
            }
        }
    }
}
