/*
 * Searches the map's feature layers for a typed value and shows what matched. The user checks
 * layers and columns and picks a condition; FindFeatures passes these to the map viewer's search
 * manager and refills the rows list that the results grid is bound to. Focusing a result row sets
 * selectedRow and fills the details grid with that feature's values. In selection mode, Accept
 * hands back the focused match through SelectedMatch instead of searching again. The search text,
 * condition, checked nodes, expanded groups and splitter positions round-trip through
 * FeaturesSearchFrameState, and MapViewer must be set before a search or a highlight, as both read
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using ThinkGeo.MapSuite.Core;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Search;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Gui.Controls.Sources;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.Geo.Gui.Controls.Grid;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Validation;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Gui.Frames.Search
{
    public partial class FeaturesSearchFrame : GeoToolFrame
    {
        /// <summary>
        /// Gives the frame its layers, its search manager and the highlight layer; stays null until
        /// MapViewer is assigned.
        /// </summary>
        WinformsMapEx mapViewer;

        /// <summary>
        /// This same list instance is the grid's DataSource, so results are cleared and added in
        /// place and then RefreshDataSource is called, rather than assigning a new list.
        /// </summary>
        readonly List<SearchMatchGridRow> rows = new List<SearchMatchGridRow>();
        /// <summary>
        /// The row under the grid's focused row, or null when there are no results.
        /// </summary>
        SearchMatchGridRow selectedRow;

        /// <summary>
        /// When true, Accept returns the focused match to the caller instead of starting a search.
        /// </summary>
        bool selectionMode;

        public FeaturesSearchFrame()
            : base()
        {
            InitializeComponent();

            // Puts the find button from auxMenuBarItems onto the frame's menu bar.
            AppendLinks(GeoToolFrameLinkContainer.MenuBar, auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());

            gridMatches.DataSource = rows;

            // Goes through the property so the OK button starts disabled, because no row is
            // selected yet.
            SelectionMode = false;

            // The rule gets the condition editor as well as the text editor it validates.
            SearchValueValidationRule rule = new SearchValueValidationRule();
            rule.SearchConditionEdit = cmbSearchCondition;
            rule.ErrorText = "Proszę wpisać poprawną wartość";
            ValidationProvider.SetValidationRule(txtSearchValue, rule);
        }

        public WinformsMapEx MapViewer
        {
            get { return mapViewer; }
            // Only a different viewer reloads the layers tree, and only feature layers are listed;
            // assigning null keeps the tree as it was.
            set
            {
                if(mapViewer != value)
                {
                    mapViewer = value;

                    if (mapViewer != null)
                    {
                        ctrlLayersTree.LayersTree.DataSource = mapViewer.OverlaysManager.GetLayers().OfType<FeatureLayerWrp>().Cast<LayerWrp>();
                    }
                }
            }
        }

        public SearchMatch SelectedMatch
        {
            get { return (selectedRow == null) ? null : selectedRow.SearchMatch; }
        }

        public bool SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                // OK is enabled only in selection mode with a focused result; the search and focus
                // handlers repeat this same test.
                BtnOkSettings.Enabled = selectionMode && (selectedRow != null);
            }
        }

        protected override void Preload()
        {
            base.Preload();

            // EditValue holds the enum as a long, which is why reads go through Convert.ToInt64
            // and writes cast to long.
            cmbSearchCondition.Properties.DataSource = EnumWrapper<SearchCondition>.GetListByEnum();
            cmbSearchCondition.EditValue = (long)SearchCondition.Contains;
        }

        protected override void RestoreDefaults()
        {
            base.RestoreDefaults();

            // Defaults are every layer checked, the main feature source columns checked, and the
            // Contains condition.
            ctrlLayersTree.LayersTree.CheckAllNodes();
            ctrlColumnsTree.FeatureSourceColumnsTree.CheckMainFeatureSourceColumns();
            cmbSearchCondition.EditValue = (long)SearchCondition.Contains;
        }

        protected override void RestoreDefaultSize()
        {
            // Matches the 550x400 frame size from the designer and puts the splitters back at
            // their starting places.
            this.ParentForm.ClientSize = new System.Drawing.Size(550, 400);
            splitterMain.Location = new System.Drawing.Point(0, 178);
            splitterConfig.Location = new System.Drawing.Point(308, 0);
            splitterResults.Location = new System.Drawing.Point(308, 0);
        }

        protected override Type GetFrameStateType()
        {
            // Tells the base frame which state class this frame saves and reads.
            return typeof(FeaturesSearchFrameState);
        }

        protected override void WriteStateObject(IGeoFrameState stateObject)
        {
            // Each splitter stores one coordinate: the main splitter its Y, the two side splitters
            // their X.
            base.WriteStateObject(stateObject);

            (stateObject as FeaturesSearchFrameState).SearchValue = txtSearchValue.Text;
            (stateObject as FeaturesSearchFrameState).SearchCondition = (SearchCondition)Convert.ToInt64(cmbSearchCondition.EditValue);

            (stateObject as FeaturesSearchFrameState).CheckedLayersNodesState = ctrlLayersTree.LayersTree.GetNodesState();
            (stateObject as FeaturesSearchFrameState).CheckedColumnsNodesState = ctrlColumnsTree.FeatureSourceColumnsTree.GetNodesState();

            (stateObject as FeaturesSearchFrameState).ShowColumnsTree = grpColumns.Expanded;
            (stateObject as FeaturesSearchFrameState).ShowColumnsValuesGrid = grpColumnsValues.Expanded;
            (stateObject as FeaturesSearchFrameState).MainSplitterPosition = splitterMain.Location.Y;
            (stateObject as FeaturesSearchFrameState).ConfigSplitterPosition = splitterConfig.Location.X;
            (stateObject as FeaturesSearchFrameState).ResultsSplitterPosition = splitterResults.Location.X;
        }

        protected override void ReadStateObject(IGeoFrameState stateObject)
        {
            base.ReadStateObject(stateObject);

            // Expects the object to be a FeaturesSearchFrameState; the result of the cast is used
            // without a null check.
            FeaturesSearchFrameState frameState = stateObject as FeaturesSearchFrameState;

            txtSearchValue.Text = frameState.SearchValue;
            cmbSearchCondition.EditValue = (long)frameState.SearchCondition;

            ctrlLayersTree.LayersTree.RestoreNodesState(frameState.CheckedLayersNodesState);
            // The columns tree is rebuilt from the restored layer checks before its own node state
            // is restored, so the column nodes exist when their checks are applied.
            ctrlColumnsTree.FeatureSourceColumnsTree.DataSource = ctrlLayersTree.LayersTree.GetCheckedLayers().Cast<FeatureLayerWrp>();
            ctrlColumnsTree.FeatureSourceColumnsTree.RestoreNodesState(frameState.CheckedColumnsNodesState);

            grpColumns.Expanded = frameState.ShowColumnsTree;
            grpColumnsValues.Expanded = frameState.ShowColumnsValuesGrid;

            splitterMain.Location = new System.Drawing.Point(0, frameState.MainSplitterPosition);
            splitterConfig.Location = new System.Drawing.Point(frameState.ConfigSplitterPosition, 0);
            splitterResults.Location = new System.Drawing.Point(frameState.ResultsSplitterPosition, 0);
        }

        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            // Outside selection mode Accept always searches; in selection mode it searches while
            // no row is selected and otherwise goes to the base handling, as every other action
            // does.
            if (action == GeoFrameAction.Accept)
            {
                if (!selectionMode)
                {
                    FindFeatures();
                }
                else
                {
                    if(selectedRow == null)
                    {
                        FindFeatures();
                    }
                    else
                    {
                        base.ExecuteActionCore(action);
                    }
                }
            }
            else
            {
                base.ExecuteActionCore(action);
            }
        }

        /// <summary>
        /// Maps the focused grid handle back to an index in rows, because sorting can put, for
        /// example, rows[3] on the first visible line. A negative index leaves the previous
        /// selectedRow unchanged, and an empty list resets it to null.
        /// </summary>
        void RefreshSelectedRow()
        {
            if (rows.Any())
            {
                int dataSourceIndex = gridViewMatches.GetDataSourceRowIndex(gridViewMatches.FocusedRowHandle);

                if (dataSourceIndex >= 0)
                {
                    selectedRow = rows[dataSourceIndex];
                }
            }
            else
            {
                selectedRow = null;
            }
        }

        /// <summary>
        /// With no selection the details grid is left as it is. The list is the feature id under
        /// "UID", then every column value, then area and length.
        /// </summary>
        void RefreshMatchDetails()
        {
            if (selectedRow != null)
            {
                BaseShape baseShape = selectedRow.SearchMatch.Feature.GetShape();

                // Only area shapes get an area and only line shapes a length; otherwise the value
                // is 0, so a line reports a GIS_AREA of 0.
                double area = (baseShape is AreaBaseShape) ? ((baseShape as AreaBaseShape).GetArea(GeographyUnit.Meter, AreaUnit.SquareMeters)) : 0;
                double length = (baseShape is LineBaseShape) ? (baseShape as LineBaseShape).GetLength(GeographyUnit.Meter, DistanceUnit.Meter) : 0;

                List<NamedValue<string>> pairs = selectedRow.SearchMatch.Feature.ColumnValues.Select(item => new NamedValue<string>(item.Key, item.Value))
                                                            .ToList();

                pairs.Insert(0, new NamedValue<string>("UID", selectedRow.SearchMatch.Feature.Id));
                pairs.Add(new NamedValue<string>("GIS_AREA", area.ToString(6)));
                pairs.Add(new NamedValue<string>("GIS_LENGTH", length.ToString(6)));

                gridMatchDetails.DataSource = pairs;
            }
        }

        void FindFeatures()
        {
            // Only checked layers that are feature layers with a non-null FeatureSource are
            // searched.
            IEnumerable<ISearchable> featureSources = ctrlLayersTree.LayersTree.GetCheckedLayers().Where
            (
                layer => ((layer is FeatureLayerWrp) && ((layer as FeatureLayerWrp).FeatureSource != null))
            )
            .Select
            (
                layer => (layer as FeatureLayerWrp).FeatureSource
            );

            String matchValue = txtSearchValue.Text;
            SearchCondition searchCondition = (SearchCondition)Convert.ToInt64(cmbSearchCondition.EditValue);
            // While the columns group is collapsed the search covers all columns, whatever the
            // tree shows; the checked column names are passed in either case.
            SearchColumnsKind searchColumnsKind = (grpColumns.Expanded) ? ctrlColumnsTree.ColumnsKind : SearchColumnsKind.All;
            List<string> columnsNames = ctrlColumnsTree.FeatureSourceColumnsTree.GetCheckedFeatureSourceColumns().ToList();

            List<SearchMatch> searchResults = mapViewer.FeaturesSearchManager.FindFeatures(featureSources, matchValue, searchCondition, false, searchColumnsKind, columnsNames, false);

            // Old results and details are cleared before the new results arrive, so a failed
            // search leaves an empty grid.
            rows.Clear();
            gridMatchDetails.DataSource = null;

            if ((searchResults != null) && (searchResults.Any()))
            {
                rows.AddRange(searchResults.Select(item => new SearchMatchGridRow(item)));
                gridMatches.RefreshDataSource();

                // Selects the newly focused row and shows its details right after the refill.
                RefreshSelectedRow();
                RefreshMatchDetails();
            }
            else
            {
                gridMatches.RefreshDataSource();
                // Because rows is now empty, this sets selectedRow to null, so the next line
                // disables OK before the message is shown.
                RefreshSelectedRow();
                BtnOkSettings.Enabled = selectionMode && (selectedRow != null);

                GeoMessageBox.ShowInformation("Wyszukiwanie nie zwróciło wyników.");
            }
        }

        /// <summary>
        /// The indexes follow the order of imgsLayers: 0 overlay, 1 Swd overlay, 2 feature layer, 3
        /// raster layer, 4 editable feature layer. The first test that matches wins, so the order
        /// of the tests decides the image for a tag that would match more than one.
        /// </summary>
        void CtrlLayersTree_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            if (e.Node.Tag is SwdLayerOverlayWrp)
            {
                e.NodeImageIndex = 1;
            }
            else if (e.Node.Tag is LayerOverlayWrp)
            {
                e.NodeImageIndex = 0;
            }
            else if (e.Node.Tag is EditableFeatureLayerWrp)
            {
                e.NodeImageIndex = 4;
            }
            else if (e.Node.Tag is FeatureLayerWrp)
            {
                e.NodeImageIndex = 2;
            }
            else if (e.Node.Tag is RasterLayerWrp)
            {
                e.NodeImageIndex = 3;
            }
        }

        void CtrlLayersTree_CheckChanged(object sender, EventArgs e)
        {
            // Each change of the layer checks rebuilds the columns tree from the checked feature
            // layers, and OfType drops any other kind of layer.
            ctrlColumnsTree.FeatureSourceColumnsTree.DataSource = ctrlLayersTree.LayersTree.GetCheckedLayers().OfType<FeatureLayerWrp>();
        }

        void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindFeatures();
        }

        void GridViewResults_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The details and the OK button both follow the newly focused row.
            RefreshSelectedRow();
            RefreshMatchDetails();

            BtnOkSettings.Enabled = selectionMode && (selectedRow != null);
        }

        void BtnResultHighlight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Highlights only the focused match on the map; it does nothing when no row is
            // selected.
            if (selectedRow != null)
            {
                List<Feature> features = new List<Feature>() { selectedRow.SearchMatch.Feature };
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(features, true);
            }
        }
    }
}
