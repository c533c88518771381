/*
 * Shows map features in a DevExpress grid, one row per feature. Each row has four leading built-in
 * columns: overlay name, layer name, display value, and a hidden copy of the display value.
 * Attribute columns follow them. Setting DataSource to an overlay, a feature layer, a collection
 * of either, or a collection of FeatureInfo runs RefreshDataSource. That method flattens the input
 * into layer-to-features pairs, builds a DataTable through FillDataColumns and FillDataRows, and
 * records every DataRow against its FeatureInfo so that grid rows can be mapped back to features.
 * After binding it places the built-in columns, applies grouping, switches every column to
 * numeric-aware custom sorting and restores any saved expansion and focus. The popup menu uses the
 * row-to-feature map to zoom the map viewer, highlight features or copy values, and view events
 * keep the summary label and the two count events current.
 */
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Controls.Grid;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Gui.Controls.Common;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Features {

    public class FeaturesGridControl : XtraUserControl {

        #region Constants

        /// <summary>
        /// Positions of the four built-in columns. FillDataColumns adds them first in this order,
        /// and the row value arrays, ResetGrouping, PresetBuiltInColumns and the EndGrouping
        /// handler all index by them, so attribute and initial columns always start at index 4.
        /// </summary>
        private const int OVERLAY_COLUMN_INDEX = 0;
        private const int LAYER_COLUMN_INDEX = 1;
        private const int DISPLAY_FIELD_COLUMN_INDEX = 2;
        private const int AUX_DISPLAY_FIELD_COLUMN_INDEX = 3;

        /// <summary>
        /// These names are both the DataColumn names and the grid field names. An attribute column
        /// with the same name is merged into the built-in one by the Distinct in FillDataColumns,
        /// and its cells keep the built-in value because attribute filling starts at index 4.
        /// </summary>
        private const string OVERLAY_COLUMN_NAME = "POWŁOKA";
        private const string LAYER_COLUMN_NAME = "WARSTWA";
        private const string DISPLAY_FIELD_COLUMN_NAME = "ATRYBUT";
        private const string AUX_DISPLAY_FIELD_COLUMN_NAME = "AUX_ATRYBUT";

        /// <summary>
        /// Placeholder {0} takes the rows left after filtering and {1} the total bound rows; the
        /// bold tag renders because the label has AllowHtmlString set in InitializeComponent.
        /// </summary>
        private const string SUMMARY_FORMAT = "<b>Ilość obiektów:</b> {0} ({1})";

        #endregion

        #region Events

        /// <summary>
        /// Raised from the view's DataSourceChanged handler, so listeners hear about each change of
        /// the grid's data source.
        /// </summary>
        public event EventHandler TotalDataRowsCountChanged;
        /// <summary>
        /// Raised from the view's ColumnFilterChanged handler, which is when the number of rows
        /// passing the filter can change.
        /// </summary>
        public event EventHandler CurrentDataRowsCountChanged;

        #endregion

        #region Fields

        /// <summary>
        /// Read only by the zoom and highlight menu handlers, so it must be set before those menu
        /// items are used.
        /// </summary>
        private WinformsMapEx mapViewer;

        /// <summary>
        /// The caller's input as given; RefreshDataSource only reads it and converts a local copy,
        /// so the property keeps returning the original object.
        /// </summary>
        private object dataSource;

        /// <summary>
        /// When true, every column reported by the bound layers, plus any FeatureInfo aux keys,
        /// becomes a table column and is filled per feature. When false and no initial columns
        /// exist, the table holds only the four built-in columns.
        /// </summary>
        private bool autoPopulateColumns = true;
        private bool autoExpand;
        /// <summary>
        /// When true, each RefreshDataSource overwrites groupByOverlay and groupByLayer from the
        /// number of layers bound.
        /// </summary>
        private bool autoGroupByLayerCount;
        private bool groupByOverlay = true;
        private bool groupByLayer = true;
        private bool groupByDisplayField;
        /// <summary>
        /// Becomes true after the first bind that reaches the table stage. From then on, built-in
        /// column placement is redone only when the columns were rebuilt.
        /// </summary>
        private bool presetColumnsAligned;
        /// <summary>
        /// Wraps viewFeatures so expansion and focus can be saved before a rebind and put back
        /// after it.
        /// </summary>
        private GridViewRowsState rowsState;
        /// <summary>
        /// Cleared at the start of each RefreshDataSource and filled row by row in FillDataRows, so
        /// it holds exactly the rows of the current table. Every path from grid row to feature
        /// depends on it.
        /// </summary>
        private Dictionary<DataRow, FeatureInfo> dataRowsToFeaturesInfo = new Dictionary<DataRow, FeatureInfo>();
        /// <summary>
        /// Caller-supplied grid columns. While this list has items, columns survive rebinds and
        /// their captions decide which data columns are created.
        /// </summary>
        private GeoList<GridColumn> initialColumns = new GeoList<GridColumn>();

        #endregion

        #region Components

        private DevExpress.XtraEditors.LabelControl labSummary;
        private IContainer components;
        private Obvetor.Geo.Gui.Controls.Grid.GridControlEx gridFeatures;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFeatures;
        private PopupMenuEx menuFeatures;
        private BarManager barManager;
        private BarButtonItem btnZoomTo;
        private BarButtonItem btnHighlight;
        private BarButtonItem btnHighlightAll;
        private BarButtonItem btnColumnsChoose;
        private DevExpress.Utils.ImageCollection imgsColumns;
        private BarButtonItem btnCopyValue;

        #endregion

        #region Constructors

        /// <summary>
        /// rowsState is created after InitializeComponent because it needs viewFeatures, which does
        /// not exist before that call.
        /// </summary>
        public FeaturesGridControl() {
            this.InitializeComponent();
            this.rowsState = new GridViewRowsState(this.viewFeatures);
            this.viewFeatures.DataSourceChanged += this.ViewFeatures_DataSourceChanged;
            this.viewFeatures.ColumnFilterChanged += this.ViewFeatures_ColumnFilterChanged;
            this.viewFeatures.EndGrouping += this.ViewFeatures_EndGrouping;
            this.viewFeatures.CustomColumnSort += this.ViewFeatures_CustomColumnSort;
            // Changes to InitialColumns are applied to the grid's columns right away through this
            // handler, not on the next rebind.
            this.initialColumns.ListChanged += this.InitialColumns_ListChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter only stores the reference; nothing is redrawn or rebound.
        /// </summary>
        [DefaultValue(null)]
        public WinformsMapEx MapViewer {
            get { return this.mapViewer; }
            set {
                if (this.mapViewer != value) {
                    this.mapViewer = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GridControlEx Grid {
            get { return this.gridFeatures; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GridView GridView {
            get { return this.viewFeatures; }
        }

        [Browsable(false)]
        public GeoList<GridColumn> InitialColumns {
            get { return this.initialColumns; }
        }

        /// <summary>
        /// The comparison is by reference, so assigning the same object again does not rebind. Call
        /// RefreshDataSource to pick up changes inside an object that is already assigned.
        /// </summary>
        public object DataSource {
            get { return this.dataSource; }
            set {
                if (this.dataSource != value) {
                    this.dataSource = value;
                    this.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Changing this does not rebind; it takes effect on the next RefreshDataSource.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoPopulateColumns {
            get { return this.autoPopulateColumns; }
            set {
                if (this.autoPopulateColumns != value) {
                    this.autoPopulateColumns = value;
                }
            }
        }

        /// <summary>
        /// Read only during RefreshDataSource, so changing it does not expand or collapse groups
        /// that are already shown.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoExpand {
            get { return this.autoExpand; }
            set {
                if (this.autoExpand != value) {
                    this.autoExpand = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other flags, this one rebinds at once, because the grouping it derives
        /// depends on the layer count known only during a refresh.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoGroupByLayerCount {
            get { return this.autoGroupByLayerCount; }
            set {
                if (this.autoGroupByLayerCount != value) {
                    this.autoGroupByLayerCount = value;
                    this.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Regroups the current rows at once without rebinding. With AutoGroupByLayerCount on, the
        /// next refresh replaces this value.
        /// </summary>
        [DefaultValue(true)]
        public bool GroupByOverlay {
            get { return this.groupByOverlay; }
            set {
                if (this.groupByOverlay != value) {
                    this.groupByOverlay = value;
                    this.ResetGrouping();
                }
            }
        }

        [DefaultValue(true)]
        public bool GroupByLayer {
            get { return this.groupByLayer; }
            set {
                if (this.groupByLayer != value) {
                    this.groupByLayer = value;
                    this.ResetGrouping();
                }
            }
        }

        [DefaultValue(false)]
        public bool GroupByDisplayField {
            get { return this.groupByDisplayField; }
            set {
                if (this.groupByDisplayField != value) {
                    this.groupByDisplayField = value;
                    this.ResetGrouping();
                }
            }
        }

        [DefaultValue(true)]
        public bool ColumnHeadersVisible {
            get { return this.viewFeatures.OptionsView.ShowColumnHeaders; }
            set { this.viewFeatures.OptionsView.ShowColumnHeaders = value; }
        }

        [DefaultValue(true)]
        public bool SummaryFooterVisible {
            get { return this.labSummary.Visible; }
            set { this.labSummary.Visible = value; }
        }

        [Browsable(false)]
        public int TotalDataRowsCount {
            get {
                // Assumes the grid is only ever bound to a DataTable, as RefreshDataSource does.
                if (this.gridFeatures.DataSource != null)
                    { return (this.gridFeatures.DataSource as DataTable).Rows.Count; }
                return 0;
            }
        }

        /// <summary>
        /// The view's DataRowCount counts only rows that pass the current filter and excludes group
        /// rows. Compare it with TotalDataRowsCount for the filtered-versus-all figures in the
        /// footer.
        /// </summary>
        [Browsable(false)]
        public int CurrentDataRowsCount {
            get { return this.viewFeatures.DataRowCount; }
        }

        [DefaultValue(true)]
        public bool FilteringEnabled {
            get { return this.viewFeatures.OptionsCustomization.AllowFilter; }
            set { this.viewFeatures.OptionsCustomization.AllowFilter = value; }
        }

        [DefaultValue(true)]
        public bool GroupingEnabled {
            get { return this.viewFeatures.OptionsCustomization.AllowGroup; }
            set { this.viewFeatures.OptionsCustomization.AllowGroup = value; }
        }

        [DefaultValue(false)]
        public bool ShowAutoFilterRow {
            get { return this.viewFeatures.OptionsView.ShowAutoFilterRow; }
            set { this.viewFeatures.OptionsView.ShowAutoFilterRow = value; }
        }

        [DefaultValue(false)]
        public bool ShowGroupPanel {
            get { return this.viewFeatures.OptionsView.ShowGroupPanel; }
            set { this.viewFeatures.OptionsView.ShowGroupPanel = value; }
        }

        [DefaultValue(true)]
        public bool ShowColumnCaptionInGroupRow {
            // The caption format string doubles as the stored flag; any other GroupFormat reads as
            // false.
            get { return this.viewFeatures.GroupFormat == "{0}: [#image]{1} {2}"; }
            set { this.viewFeatures.GroupFormat = value ? "{0}: [#image]{1} {2}" : "[#image]{1} {2}"; }
        }

        #endregion

        #region Public methods

        #region Features

        /// <summary>
        /// The order of the Group calls sets the nesting: with all three flags on, overlay groups
        /// are outermost, then layer, then display value. BeginUpdate and EndUpdate make the grid
        /// redraw once after all changes.
        /// </summary>
        public void ResetGrouping() {
            this.viewFeatures.BeginUpdate();
            this.viewFeatures.ClearGrouping();
            // Each grouping column is checked against the column count, so grouping is skipped
            // until the built-in columns exist.
            if (this.groupByOverlay && this.viewFeatures.Columns.Count > FeaturesGridControl.OVERLAY_COLUMN_INDEX)
                { this.viewFeatures.Columns[FeaturesGridControl.OVERLAY_COLUMN_INDEX].Group(); }
            if (this.groupByLayer && this.viewFeatures.Columns.Count > FeaturesGridControl.LAYER_COLUMN_INDEX)
                { this.viewFeatures.Columns[FeaturesGridControl.LAYER_COLUMN_INDEX].Group(); }
            if (this.groupByDisplayField && this.viewFeatures.Columns.Count > FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX)
                { this.viewFeatures.Columns[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX].Group(); }
            this.viewFeatures.EndUpdate();
        }

        /// <summary>
        /// A focused group row yields the features of all data rows under it, and a focused data
        /// row yields just its own feature.
        /// </summary>
        public List<FeatureInfo> GetFocusedFeaturesInfo() {
            return this.GetFeaturesInfoByRowHandle(this.viewFeatures.FocusedRowHandle);
        }

        /// <summary>
        /// Turns any row handle into the features behind it. The result is empty when the handle
        /// covers no data rows, for example on an empty grid.
        /// </summary>
        public List<FeatureInfo> GetFeaturesInfoByRowHandle(int rowHandle) {
            // For a group row this yields all child data rows; group rows themselves give no
            // DataRow and are skipped.
            var rowHandles = this.viewFeatures.GetChildRowsHandlesByRowHandle(rowHandle);
            var result = new List<FeatureInfo>();
            foreach (var handle in rowHandles) {
                var row = this.viewFeatures.GetDataRow(handle);
                if (row != null) {
                    // Every bound DataRow was added to this map in FillDataRows, so the lookup
                    // holds while the table stays bound.
                    result.Add(this.dataRowsToFeaturesInfo[row]);
                }
            }
            return result;
        }

        #endregion

        #region Layout

        public void ExpandAll() {
            this.viewFeatures.ExpandAllGroups();
        }

        public void CollapseAll() {
            this.viewFeatures.CollapseAllGroups();
        }

        /// <summary>
        /// Converts each link to a LinkPersistInfo for the same bar item and then uses the overload
        /// below, so both overloads insert the same way.
        /// </summary>
        public void AppendPopupMenuItems(List<BarItemLink> links, BarItemLinkLocation location) {
            var linksInfo = links.Select(item => new LinkPersistInfo(item.Item)).ToList();
            this.AppendPopupMenuItems(linksInfo, location);
        }

        public void AppendPopupMenuItems(List<LinkPersistInfo> linksInfo, BarItemLinkLocation location) {
            // Distinct stops the same bar item being registered twice when several links share it.
            var items = linksInfo.Select(item => item.Item).Distinct().ToArray();
            this.barManager.Items.AddRange(items);
            // Top inserts before the built-in items; any other location appends after them,
            // keeping the given order.
            int index = location == BarItemLinkLocation.Begin ? 0 : this.menuFeatures.LinksPersistInfo.Count;
            // The index is advanced after each insert, so items keep their given order at the
            // chosen spot. For example, inserting A and B at Begin gives A, B, then the built-in
            // items.
            foreach (var info in linksInfo) {
                this.menuFeatures.LinksPersistInfo.Insert(index++, info);
            }
        }

        #endregion

        #region Data binding

        /// <summary>
        /// Rebuilds the grid from DataSource in full. The steps are: save the row state, clear the
        /// map and binding, convert the input to layer-to-features pairs, build and bind a new
        /// DataTable, place the built-in columns, group, set sorting, then expand or restore. Any
        /// input of another type leaves the grid unbound.
        /// </summary>
        public void RefreshDataSource() {
            // Rows state is saved only when rows exist; saving an empty grid would wipe the
            // previous state before the rebind.
            if (this.TotalDataRowsCount > 0) { this.rowsState.SaveRowsState(); }
            // Cleared before binding so the map never keeps rows from the previous table, which
            // would make highlight-all reach features that are no longer shown.
            this.dataRowsToFeaturesInfo.Clear();
            // The grid is unbound before its columns are cleared or rebuilt, so the view never
            // shows a table whose columns do not match.
            this.gridFeatures.DataSource = null;
            // Columns are cleared only without initial columns; caller-supplied columns must
            // survive a rebind.
            if (!this.initialColumns.Any()) {
                this.viewFeatures.Columns.Clear();
            }
            if (this.DataSource == null) {
                return;
            }

            // A local copy is converted, so the dataSource field keeps the caller's object and the
            // setter's reference check still works next time.
            object source = this.dataSource;
            // An overlay or a set of overlays is flattened to its feature layers, so the layer
            // branch below handles all three inputs.
            if (source is LayerOverlayWrp || source is IEnumerable<LayerOverlayWrp>) {
                source = source is LayerOverlayWrp ?
                    (source as LayerOverlayWrp).Layers.OfType<FeatureLayerWrp>() :
                    (source as IEnumerable<LayerOverlayWrp>)
                        .Distinct()
                        .SelectMany(item => item.Layers.OfType<FeatureLayerWrp>());
            }

            // Stays null except for FeatureInfo input, which is the only input type that can carry
            // aux values.
            IEnumerable<string> auxColumnsNames = null;
            // Each pair holds a layer (null for FeatureInfo input without a layer) and the
            // features to show under it. The number of pairs is the layer count used by
            // AutoGroupByLayerCount.
            List<KeyValuePair<FeatureLayerWrp, List<FeatureInfo>>> layersToFeatures = null;

            // Distinct drops a layer listed twice, so its features are not added twice. That
            // matters because each row is added to the dictionary keyed by its DataRow.
            if (source is FeatureLayerWrp || source is IEnumerable<FeatureLayerWrp>) {
                IEnumerable<FeatureLayerWrp> layers = source is FeatureLayerWrp ?
                    new [] { source as FeatureLayerWrp } :
                    (source as IEnumerable<FeatureLayerWrp>).Distinct();

                // Excluded feature ids are filtered here so they never reach the table or the
                // row-to-feature map.
                layersToFeatures = layers
                    .Select(layerItem => new KeyValuePair<FeatureLayerWrp, List<FeatureInfo>>(
                        layerItem,
                        layerItem.FeatureSource.GetAllFeatures()
                            .Where(feature => !layerItem.FeatureSource.FeatureIdsToExclude.Contains(feature.Id))
                            .Select(featureItem => new FeatureInfo(featureItem, layerItem))
                            .ToList()))
                    .ToList();
            } else if (source is IEnumerable<FeatureInfo>) {
                // Distinct removes repeated entries as judged by FeatureInfo's own equality. This
                // result feeds both the aux column names and the regrouping by layer.
                var featuresInfo = (source as IEnumerable<FeatureInfo>).Distinct();
                auxColumnsNames = featuresInfo
                    .SelectMany(item => item.AuxColumnValues.Keys)
                    .Distinct();
                // Features are regrouped by their layer; a null layer yields one group whose rows
                // get empty overlay and layer names.
                layersToFeatures = featuresInfo
                    .GroupBy(item => item.FeatureLayer)
                    .Select(item => new KeyValuePair<FeatureLayerWrp, List<FeatureInfo>>(
                        item.Key,
                        item.Cast<FeatureInfo>().ToList())).ToList();
            } else { return; }

            // An empty source leaves the grid unbound and columns as cleared above, so counts read
            // zero.
            if (!layersToFeatures.Any()) { return; }

            // The order matters: columns must exist before FillDataRows, which sizes each row's
            // value array from them, and the table is bound only once it is full.
            var table = new DataTable();
            this.FillDataColumns(table, layersToFeatures, auxColumnsNames);
            this.FillDataRows(table, layersToFeatures);
            this.gridFeatures.DataSource = table;
            // Columns are aligned on the first successful bind and whenever they were recreated;
            // otherwise later rebinds keep whatever order and visibility the user set.
            this.PresetBuiltInColumns(!this.presetColumnsAligned || !this.initialColumns.Any());
            this.presetColumnsAligned = true;
            // With a single layer, overlay and layer grouping are turned off, since one group
            // level per value would add nothing.
            if (this.autoGroupByLayerCount) {
                // Example: features from two layers set both flags to true, and a single layer
                // sets both to false. The fields are written directly, so the property setters'
                // ResetGrouping does not run here; the call below applies them.
                this.groupByOverlay = layersToFeatures.Count > 1;
                this.groupByLayer = layersToFeatures.Count > 1;
            }
            // Grouping runs after PresetBuiltInColumns so the built-in columns are at indices 0 to
            // 2 when ResetGrouping groups them by position.
            this.ResetGrouping();
            // Custom sort mode routes every column through ViewFeatures_CustomColumnSort so
            // numeric text sorts by value.
            foreach (GridColumn column in this.viewFeatures.Columns) {
                column.SortMode = ColumnSortMode.Custom;
            }
            // Expanding runs before the state restore, so a saved state, when present, overrides
            // the expand-all.
            if (this.autoExpand) {
                this.ExpandAll();
            }
            // The saved state is restored only when it holds something, so a fresh bind keeps the
            // defaults set by grouping and AutoExpand.
            if (this.rowsState.ExpandedRowsInfo.Any() ||
                this.rowsState.FocusedRowInfo.RowHandle > 0 ||
                this.rowsState.FocusedRowInfo.FirstVisibleIndex > 0 ||
                this.rowsState.FocusedRowInfo.LastVisibleIndex > 0) {
                this.rowsState.RestoreRowsState();
            }
        }

        #endregion

        #endregion

        #region Protected methods

        /// <summary>
        /// Raised through this virtual method so a derived control can react before or instead of
        /// the event.
        /// </summary>
        protected virtual void OnTotalDataRowsCountChanged(EventArgs args) {
            if (this.TotalDataRowsCountChanged != null)
                { this.TotalDataRowsCountChanged(this, args); }
        }

        /// <summary>
        /// Same pattern as OnTotalDataRowsCountChanged, for the filtered row count.
        /// </summary>
        protected virtual void OnCurrentDataRowsCountChanged(EventArgs args) {
            if (this.CurrentDataRowsCountChanged != null)
                { this.CurrentDataRowsCountChanged(this, args); }
        }

        #endregion

        #region Private methods

        #region Built-in columns

        /// <summary>
        /// Ensures the four built-in grid columns exist at indices 0 to 3, either by taking those
        /// the table created or by creating new ones. When alignColumns is true, it also sets their
        /// order, images, hide rules and the pairing of the aux column with the display column.
        /// </summary>
        private void PresetBuiltInColumns(bool alignColumns) {
            List<GridColumn> columns = this.viewFeatures.Columns.Cast<GridColumn>().ToList();
            Dictionary<int, GridColumn> builtInColumnsMap = new Dictionary<int, GridColumn>();
            // If the data table already produced the built-in columns, they are taken by position;
            // this relies on FillDataColumns always adding them first in index order.
            if (columns.Any(item => item.FieldName == OVERLAY_COLUMN_NAME)) {
                builtInColumnsMap.Add(FeaturesGridControl.OVERLAY_COLUMN_INDEX, columns[FeaturesGridControl.OVERLAY_COLUMN_INDEX]);
                builtInColumnsMap.Add(FeaturesGridControl.LAYER_COLUMN_INDEX, columns[FeaturesGridControl.LAYER_COLUMN_INDEX]);
                builtInColumnsMap.Add(FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX, columns[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX]);
                builtInColumnsMap.Add(FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX, columns[FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX]);
            } else {
                builtInColumnsMap.Add(FeaturesGridControl.OVERLAY_COLUMN_INDEX, new GridColumn {
                    Caption = FeaturesGridControl.OVERLAY_COLUMN_NAME,
                    FieldName = FeaturesGridControl.OVERLAY_COLUMN_NAME,
                });
                builtInColumnsMap.Add(FeaturesGridControl.LAYER_COLUMN_INDEX, new GridColumn {
                    Caption = FeaturesGridControl.LAYER_COLUMN_NAME,
                    FieldName = FeaturesGridControl.LAYER_COLUMN_NAME,
                });
                builtInColumnsMap.Add(FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX, new GridColumn {
                    Caption = FeaturesGridControl.DISPLAY_FIELD_COLUMN_NAME,
                    FieldName = FeaturesGridControl.DISPLAY_FIELD_COLUMN_NAME,
                });
                builtInColumnsMap.Add(FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX, new GridColumn {
                    Caption = FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_NAME,
                    FieldName = FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_NAME,
                });
                // Reached when the grid has no built-in columns yet, for example when
                // InitialColumns receives columns before any bind. They are added before the
                // caller's columns so they get the first positions.
                this.viewFeatures.Columns.AddRange(builtInColumnsMap.Values.ToArray());
            }
            if (alignColumns) {
                foreach (var columnItem in builtInColumnsMap) {
                    columnItem.Value.VisibleIndex = columnItem.Key;
                    // Uses the column's position as its header image index in imgsColumns, so each
                    // built-in header shows the image stored at its own position.
                    columnItem.Value.ImageIndex = columnItem.Key;
                    // Only overlay and layer columns can be hidden by the user; the display
                    // columns must stay in place.
                    columnItem.Value.OptionsColumn.AllowShowHide = columnItem.Key == FeaturesGridControl.OVERLAY_COLUMN_INDEX || columnItem.Key == FeaturesGridControl.LAYER_COLUMN_INDEX;
                    columnItem.Value.OptionsColumn.ShowInCustomizationForm = columnItem.Key == FeaturesGridControl.OVERLAY_COLUMN_INDEX || columnItem.Key == FeaturesGridControl.LAYER_COLUMN_INDEX;
                }
                // Pinning the display column to the left keeps each feature's identifying value in
                // view while the attribute columns scroll sideways.
                builtInColumnsMap[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX].Fixed = FixedStyle.Left;
                builtInColumnsMap[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                var auxColumn = builtInColumnsMap[FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX];
                // The aux column takes the display caption so it looks like the display column
                // when it replaces it.
                auxColumn.Caption = FeaturesGridControl.DISPLAY_FIELD_COLUMN_NAME;
                auxColumn.Fixed = FixedStyle.Left;
                // Hidden by default; the EndGrouping handler shows it only while the display
                // column is grouped.
                auxColumn.Visible = false;
                auxColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                // Moving is turned off so the aux column stays where EndGrouping puts it.
                auxColumn.OptionsColumn.AllowMove = false;
                // Sorting and filtering of the aux column go through the display column's field,
                // so both order rows the same way.
                auxColumn.FieldNameSortGroup = builtInColumnsMap[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX].FieldName;
                auxColumn.OptionsFilter.FilterBySortField = DefaultBoolean.True;
            }
        }

        #endregion

        #region Data binding

        /// <summary>
        /// Builds the table schema: the four built-in names first, then either the captions of the
        /// initial columns or, with AutoPopulateColumns, every layer column name and any aux names.
        /// With neither, the table holds only the four built-in columns.
        /// </summary>
        private void FillDataColumns(DataTable table, List<KeyValuePair<FeatureLayerWrp, List<FeatureInfo>>> layersToFeatures, IEnumerable<string> auxColumnsNames) {
            List<string> columnsNames = new List<string> {
                FeaturesGridControl.OVERLAY_COLUMN_NAME,
                FeaturesGridControl.LAYER_COLUMN_NAME,
                FeaturesGridControl.DISPLAY_FIELD_COLUMN_NAME,
                FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_NAME,
            };
            // Initial columns take priority, so with any initial column present the layer column
            // lists are not consulted here even when AutoPopulateColumns is true.
            if (this.initialColumns.Any()) {
                // With initial columns, their captions become the data column names, so a caption
                // must match a feature column name to get values.
                var columnsCaptions = this.initialColumns.Select(item => item.Caption).Distinct();
                columnsNames.AddRange(columnsCaptions);
            } else if (this.autoPopulateColumns) {
                // Column names from several layers may repeat; DataTable rejects duplicate names,
                // so they are taken once below.
                var usedColumnsNames = layersToFeatures.SelectMany(item => this.GetColumnsNames(item));
                columnsNames.AddRange(usedColumnsNames);
                if (auxColumnsNames != null && auxColumnsNames.Any()) {
                    columnsNames.AddRange(auxColumnsNames);
                }
            }
            // Distinct keeps the first occurrence of each name, so the built-in names stay at
            // indices 0 to 3 even if a layer reports the same name later.
            var columns = columnsNames.Distinct().Select(item => new DataColumn(item)).ToArray();
            table.Columns.AddRange(columns);
        }

        /// <summary>
        /// Adds one table row per feature and records it in dataRowsToFeaturesInfo. Built-in cells
        /// are always filled. Later cells are filled only with AutoPopulateColumns, from the
        /// feature's own columns first and then from its aux values; otherwise they stay null.
        /// </summary>
        private void FillDataRows(DataTable table, List<KeyValuePair<FeatureLayerWrp, List<FeatureInfo>>> layersToFeatures) {
            var columns = table.Columns.Cast<DataColumn>().Select(item => item.ColumnName).ToList();
            foreach (var layerInfo in layersToFeatures) {
                var layer = layerInfo.Key;
                var featuresInfo = layerInfo.Value;
                // Stays null when AutoPopulateColumns is off; the loop that reads it below is
                // skipped in that case.
                List<string> columnsNames = null;
                if (this.autoPopulateColumns) {
                    columnsNames = this.GetColumnsNames(layerInfo).ToList();
                    // List.Sort and List.BinarySearch both use the default string comparer, so the
                    // search below finds exactly the names GetColumnsNames listed for this layer.
                    columnsNames.Sort();
                }
                foreach (var featureInfo in featuresInfo) {
                    // Sorted for the same reason as columnsNames: the aux lookup below is a binary
                    // search.
                    var auxColumnsNames = featureInfo.AuxColumnValues.Keys.OrderBy(item => item).ToList();
                    // An empty display column name makes the lookup below fall back to the feature
                    // id.
                    var displayColumnName = string.Empty;
                    // One slot per table column, in table column order, so the array can be passed
                    // straight to Rows.Add.
                    var dataValues = new object[columns.Count];
                    // A null layer comes only from FeatureInfo input whose features have no layer;
                    // those rows get empty overlay and layer names and group together.
                    if (layer != null) {
                        dataValues[FeaturesGridControl.OVERLAY_COLUMN_INDEX] = layer.Overlay.Name;
                        dataValues[FeaturesGridControl.LAYER_COLUMN_INDEX] = layer.Name;
                        displayColumnName = layer.FeatureSource.DisplayColumn;
                    } else {
                        dataValues[FeaturesGridControl.OVERLAY_COLUMN_INDEX] = string.Empty;
                        dataValues[FeaturesGridControl.LAYER_COLUMN_INDEX] = string.Empty;
                    }
                    // When the layer's display column is missing from the feature, or there is no
                    // layer, the feature id is shown instead, so the display cell is never left
                    // empty by a missing key.
                    if (featureInfo.Feature.ColumnValues.ContainsKey(displayColumnName)) {
                        dataValues[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX] = featureInfo.Feature.ColumnValues[displayColumnName];
                    } else {
                        dataValues[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX] = featureInfo.Feature.Id;
                    }
                    // The hidden aux column mirrors the display value so it can stand in for the
                    // display column as a visible, sortable column once the display column is
                    // grouped.
                    dataValues[FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX] = dataValues[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX];
                    if (this.autoPopulateColumns) {
                        // Index 4 is the first column after the four built-in ones; filling starts
                        // there so built-in values are never overwritten.
                        for (int i = 4; i < columns.Count; i++) {
                            string columnName = columns[i];
                            // BinarySearch is valid only because columnsNames was sorted just
                            // above; an unsorted list would give false misses and leave cells
                            // null.
                            if (columnsNames.BinarySearch(columnName) >= 0) {
                                // A name the layer reports is read from the feature's values. If
                                // both the layer columns and the aux keys hold a name, the layer
                                // value takes precedence.
                                dataValues[i] = featureInfo.Feature.ColumnValues[columnName];
                            } else if (auxColumnsNames.BinarySearch(columnName) >= 0) {
                                dataValues[i] = featureInfo.AuxColumnValues[columnName];
                            } else {
                                dataValues[i] = null;
                            }
                        }
                    }
                    // Rows.Add returns the new DataRow, and that same instance is the key later
                    // returned by the view's GetDataRow, which is how grid rows map back to
                    // features.
                    var row = table.Rows.Add(dataValues);
                    this.dataRowsToFeaturesInfo.Add(row, featureInfo);
                }
            }
        }

        /// <summary>
        /// Returns one layer's column names, distinct and in default string order. FillDataColumns
        /// uses them to build the schema and FillDataRows to decide which cells to fill.
        /// </summary>
        private IEnumerable<string> GetColumnsNames(KeyValuePair<FeatureLayerWrp, List<FeatureInfo>> layerToFeatures) {
            IEnumerable<string> names = null;
            // With a layer, the names come from its feature source schema, so a column is listed
            // even when a feature has no value stored for it.
            if (layerToFeatures.Key != null) {
                names = layerToFeatures.Key.FeatureSource
                    .GetColumns()
                    .Select(item => item.ColumnName);
            } else {
                var sampleFeatureInfo = layerToFeatures.Value.FirstOrDefault();
                // Without a layer, the first feature's keys stand for the whole group; other
                // features may hold columns it lacks.
                names = sampleFeatureInfo != null ? sampleFeatureInfo.Feature.ColumnValues.Keys : new string[] { };
            }
            names = names
                .Distinct()
                .OrderBy(item => item);
            return names;
        }

        #endregion

        #region Summary

        /// <summary>
        /// Example: a filter leaving 5 of 12 features shows 5 followed by 12 in parentheses. Called
        /// from both the data-source and filter handlers so the label follows either change.
        /// </summary>
        private void RefreshSummaryFooter() {
            this.labSummary.Text = String.Format(FeaturesGridControl.SUMMARY_FORMAT,
                this.CurrentDataRowsCount,
                this.TotalDataRowsCount);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// On a group row this zooms to all features in the group; the map is refreshed only when
        /// there was something to zoom to.
        /// </summary>
        private void BtnZoomTo_ItemClick(object sender, ItemClickEventArgs e) {
            List<FeatureInfo> features = this.GetFeaturesInfoByRowHandle(this.viewFeatures.FocusedRowHandle);
            if (features.Any()) {
                this.mapViewer.ExtentManager.ZoomToFeatures(features.Select(item => item.Feature));
                this.mapViewer.Refresh();
            }
        }

        /// <summary>
        /// Highlights the features of the focused row, or all features under it for a group row;
        /// nothing happens when the focus covers no data rows.
        /// </summary>
        private void BtnHighlight_ItemClick(object sender, ItemClickEventArgs e) {
            List<FeatureInfo> features = this.GetFeaturesInfoByRowHandle(this.viewFeatures.FocusedRowHandle);
            if (features.Any()) {
                var highlightLayer = this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer;
                highlightLayer.Highlight(features.Select(item => item.Feature), true);
            }
        }

        private void BtnHighlightAll_ItemClick(object sender, ItemClickEventArgs e) {
            var highlightLayer = this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer;
            // Highlights every bound feature, including rows currently hidden by a filter.
            highlightLayer.Highlight(dataRowsToFeaturesInfo.Values.Select(item => item.Feature), true);
        }

        /// <summary>
        /// Opens the view's column chooser. Only overlay and layer of the built-in columns appear
        /// there, as set in PresetBuiltInColumns.
        /// </summary>
        private void BtnColumnsChoose_ItemClick(object sender, ItemClickEventArgs e) {
            this.viewFeatures.ShowCustomization();
        }

        /// <summary>
        /// Copies what lies under the point where the menu opened: a data row copies the current
        /// selection, a group row copies its child rows, and a cell copies its display text. A hit
        /// anywhere else copies nothing.
        /// </summary>
        private void BtnCopyValue_ItemClick(object sender, ItemClickEventArgs e) {
            // The hit test uses the point where the menu opened, not the current mouse position.
            Point clientPoint = this.gridFeatures.PointToClient(this.menuFeatures.PopupScreenPoint);
            GridHitInfo info = this.viewFeatures.CalcHitInfo(clientPoint);
            if (info.HitTest == GridHitTest.Row) {
                if (!this.viewFeatures.IsGroupRow(info.RowHandle)) {
                    // CopyToClipboard copies the view's selected rows, so with multi-select on the
                    // copy can hold more than the clicked row.
                    this.viewFeatures.CopyToClipboard();
                } else {
                    // The user's selection is put back after copying a group's children, so the
                    // copy does not change what is selected.
                    var previousSelection = this.viewFeatures.GetSelectedRows();
                    this.viewFeatures.SelectRows(this.viewFeatures.GetChildRowsHandlesByRowHandle(info.RowHandle), true);
                    this.viewFeatures.CopyToClipboard();
                    this.viewFeatures.SelectRows(previousSelection, true);
                }
            } else if (info.HitTest == GridHitTest.RowCell) {
                // Display text is used rather than the raw cell value, so the clipboard receives
                // the text as the grid shows it.
                string value = this.viewFeatures.GetRowCellDisplayText(info.RowHandle, info.Column);
                // Empty cell text is not copied, leaving the clipboard as it was.
                if (!String.IsNullOrEmpty(value)) {
                    ClipboardHelper.SetText(value, TextDataFormat.Text, false);
                }
            }
        }

        /// <summary>
        /// The total is taken from the bound table, so it updates here and not on filter changes.
        /// </summary>
        private void ViewFeatures_DataSourceChanged(object sender, EventArgs e) {
            this.OnTotalDataRowsCountChanged(e);
            this.RefreshSummaryFooter();
        }

        /// <summary>
        /// Only the filtered count changes here; the total stays the same.
        /// </summary>
        private void ViewFeatures_ColumnFilterChanged(object sender, EventArgs e) {
            this.OnCurrentDataRowsCountChanged(e);
            this.RefreshSummaryFooter();
        }

        /// <summary>
        /// Keeps the display value visible while the display column is grouped. The grid removes a
        /// grouped column from the cell area, so the hidden aux copy is moved in as the first
        /// visible column and hidden again when grouping ends.
        /// </summary>
        private void ViewFeatures_EndGrouping(object sender, EventArgs e) {
            // Guards against handling a grouping change before the four built-in columns exist,
            // which would throw on the indexer.
            if (this.viewFeatures.Columns.Count > DISPLAY_FIELD_COLUMN_INDEX &&
                this.viewFeatures.Columns.Count > AUX_DISPLAY_FIELD_COLUMN_INDEX) {
                var displayColumn = this.viewFeatures.Columns[FeaturesGridControl.DISPLAY_FIELD_COLUMN_INDEX];
                var auxDisplayColumn = this.viewFeatures.Columns[FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX];
                // The aux column is shown first only while the display column is grouped, because
                // a grouped column leaves the visible row list.
                if (this.viewFeatures.GroupedColumns.Contains(displayColumn)) {
                    auxDisplayColumn.VisibleIndex = 0;
                } else {
                    auxDisplayColumn.VisibleIndex = -1;
                }
            }
        }

        /// <summary>
        /// Null values and any pair where either side is not numeric fall through unhandled, so
        /// mixed text and numbers in one column sort by the grid's default comparison.
        /// </summary>
        private void ViewFeatures_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            double value1, value2;
            // Only when both values parse as numbers is the order taken over; for example "9"
            // before "10", where text order would put "10" first. Otherwise the grid's default
            // comparison applies.
            if (e.Value1 != null && e.Value2 != null &&
                double.TryParse(e.Value1.ToString(), out value1) && double.TryParse(e.Value2.ToString(), out value2)) {
                e.Handled = true;
                e.Result = value1.CompareTo(value2);
            }
        }

        /// <summary>
        /// Mirrors InitialColumns changes onto the grid's columns right away.
        /// </summary>
        private void InitialColumns_ListChanged(object sender, GeoListChangedEventArgs<GridColumn> args) {
            switch (args.Action) {
                // New initial columns need the built-in columns in place first, so their indices
                // stay 0 to 3.
                case GeoListAction.Add:
                    this.PresetBuiltInColumns(true);
                    this.viewFeatures.Columns.AddRange(args.Items.ToArray());
                    break;
                case GeoListAction.Insert:
                    this.PresetBuiltInColumns(true);
                    // Offsets the list index past the four built-in columns. Example: inserting at
                    // list index 2 places the column at grid index 6.
                    this.viewFeatures.Columns.Insert(args.Index + FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX + 1, args.Items.First());
                    break;
                case GeoListAction.Remove:
                    foreach (GridColumn column in args.Items) {
                        this.viewFeatures.Columns.Remove(column);
                    }
                    break;
                // Clearing removes the built-in columns as well; they come back on the next
                // PresetBuiltInColumns call, from a rebind or a later Add or Insert.
                case GeoListAction.Clear:
                    this.viewFeatures.Columns.Clear();
                    break;
            }
            // Grouping is reapplied because column changes can shift which columns sit at the
            // built-in indices.
            this.ResetGrouping();
        }

        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Hides the grid column at the aux display index, so it depends on the built-in columns
        /// already being present.
        /// </summary>
        public void Test() {
            this.viewFeatures.Columns[FeaturesGridControl.AUX_DISPLAY_FIELD_COLUMN_INDEX].Visible = false;
        }

        #endregion

        #region Designer components

        /// <summary>
        /// Disposes the designer container, which holds the image collection, the popup menu and
        /// the bar manager created with it in InitializeComponent, then lets the base control
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(FeaturesGridControl));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.gridFeatures = new Obvetor.Geo.Gui.Controls.Grid.GridControlEx();
			this.viewFeatures = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.imgsColumns = new DevExpress.Utils.ImageCollection(this.components);
			this.menuFeatures = new Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx(this.components);
			this.btnZoomTo = new DevExpress.XtraBars.BarButtonItem();
			this.btnHighlight = new DevExpress.XtraBars.BarButtonItem();
			this.btnHighlightAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnsChoose = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyValue = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.labSummary = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gridFeatures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewFeatures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuFeatures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// gridFeatures
			// 
			this.gridFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridFeatures.Location = new System.Drawing.Point(0, 0);
			this.gridFeatures.MainView = this.viewFeatures;
			this.gridFeatures.Name = "gridFeatures";
			this.gridFeatures.PopupMenu = this.menuFeatures;
			this.gridFeatures.Size = new System.Drawing.Size(400, 182);
			this.gridFeatures.TabIndex = 0;
			this.gridFeatures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFeatures});
			// 
			// viewFeatures
			// 
			this.viewFeatures.BestFitMaxRowCount = 100;
			this.viewFeatures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.viewFeatures.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.viewFeatures.GridControl = this.gridFeatures;
			this.viewFeatures.Images = this.imgsColumns;
			this.viewFeatures.Name = "viewFeatures";
			this.viewFeatures.OptionsBehavior.Editable = false;
			this.viewFeatures.OptionsDetail.EnableMasterViewMode = false;
			this.viewFeatures.OptionsMenu.EnableColumnMenu = false;
			this.viewFeatures.OptionsMenu.EnableFooterMenu = false;
			this.viewFeatures.OptionsMenu.EnableGroupPanelMenu = false;
			this.viewFeatures.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.viewFeatures.OptionsSelection.MultiSelect = true;
			this.viewFeatures.OptionsSelection.UseIndicatorForSelection = false;
			this.viewFeatures.OptionsView.EnableAppearanceEvenRow = true;
			this.viewFeatures.OptionsView.EnableAppearanceOddRow = true;
			this.viewFeatures.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.viewFeatures.OptionsView.ShowGroupPanel = false;
			this.viewFeatures.OptionsView.ShowIndicator = false;
			this.viewFeatures.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
			// 
			// imgsColumns
			// 
			this.imgsColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsColumns.ImageStream")));
			this.imgsColumns.Images.SetKeyName(0, "Overlay_16.png");
			this.imgsColumns.Images.SetKeyName(1, "FeatureLayerBullet_16.png");
			this.imgsColumns.Images.SetKeyName(2, "FeatureGroup_16.png");
			// 
			// menuFeatures
			// 
			this.menuFeatures.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoomTo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHighlight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHighlightAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnsChoose, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyValue)});
			this.menuFeatures.Manager = this.barManager;
			this.menuFeatures.Name = "menuFeatures";
			this.menuFeatures.PopupScreenPoint = new System.Drawing.Point(860, 592);
			// 
			// btnZoomTo
			// 
			this.btnZoomTo.Caption = "Pokaż na mapie";
			this.btnZoomTo.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Eye_16;
			this.btnZoomTo.Id = 2;
			this.btnZoomTo.Name = "btnZoomTo";
			this.btnZoomTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnZoomTo_ItemClick);
			// 
			// btnHighlight
			// 
			this.btnHighlight.Caption = "Podświetl";
			this.btnHighlight.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.BulbOn_16;
			this.btnHighlight.Id = 0;
			this.btnHighlight.Name = "btnHighlight";
			this.btnHighlight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnHighlight_ItemClick);
			// 
			// btnHighlightAll
			// 
			this.btnHighlightAll.Caption = "Podświetl wszystkie";
			this.btnHighlightAll.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.BulbOn_16;
			this.btnHighlightAll.Id = 1;
			this.btnHighlightAll.Name = "btnHighlightAll";
			this.btnHighlightAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnHighlightAll_ItemClick);
			// 
			// btnColumnsChoose
			// 
			this.btnColumnsChoose.Caption = "Wybierz kolumny";
			this.btnColumnsChoose.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Columns_16;
			this.btnColumnsChoose.Id = 3;
			this.btnColumnsChoose.Name = "btnColumnsChoose";
			this.btnColumnsChoose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnColumnsChoose_ItemClick);
			// 
			// btnCopyValue
			// 
			this.btnCopyValue.Caption = "Kopiuj";
			this.btnCopyValue.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ClipboardCopy_16;
			this.btnCopyValue.Id = 4;
			this.btnCopyValue.Name = "btnCopyValue";
			this.btnCopyValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCopyValue_ItemClick);
			// 
			// barManager
			// 
			this.barManager.DockingEnabled = false;
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnZoomTo,
            this.btnHighlight,
            this.btnHighlightAll,
            this.btnColumnsChoose,
            this.btnCopyValue});
			this.barManager.MaxItemId = 5;
			// 
			// labSummary
			// 
			this.labSummary.AllowHtmlString = true;
			this.labSummary.Appearance.BackColor = System.Drawing.Color.White;
			this.labSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labSummary.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
			this.labSummary.LineVisible = true;
			this.labSummary.Location = new System.Drawing.Point(0, 182);
			this.labSummary.Name = "labSummary";
			this.labSummary.Size = new System.Drawing.Size(400, 18);
			toolTipTitleItem1.Text = "Ilość obiektów";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Wyświetla ilość obiektów aktualnie widocznych w tabeli. W nawiasach podana jest c" +
    "ałkowita ilość obiektów.";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.labSummary.SuperTip = superToolTip1;
			this.labSummary.TabIndex = 1;
			this.labSummary.Text = "<b>Ilość obiektów:</b> 0 (0)";
			// 
			// FeaturesGridControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridFeatures);
			this.Controls.Add(this.labSummary);
			this.Name = "FeaturesGridControl";
			this.Size = new System.Drawing.Size(400, 200);
			((System.ComponentModel.ISupportInitialize)(this.gridFeatures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewFeatures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuFeatures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
