/*
 * Builds a tree of map overlays, their feature layers and the features in them from whatever
 * DataSource holds, and writes in-place cell edits back into the features. RefreshDataSourceCore
 * turns an overlay, a feature layer, or a sequence of overlays, layers or FeatureInfo items into
 * two lookups: overlay to layers, and layer to features. RefreshOverlays then walks these lookups
 * and appends overlay, layer, grouping and feature nodes, and handlers of the *NodeCreating events
 * can veto any of them. The visibility and grouping flags are read during that rebuild. Feature
 * nodes carry a FeatureInfo tag, which editing, filtering and the selection helpers depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Overlays;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
namespace Obvetor.MapaSTv3.Gui.Controls.Features
{
    public class FeaturesTree: TreeListEx
    {
        private bool emptyNamesNodesVisible;
        private bool overlaysNodesVisible = true;
        private bool layersNodesVisible = true;
        private bool featuresColumnsVisible;
        private bool featuresCountVisible = true;
        private bool featuresGroupingEnabled = true;
        private bool featuresEditable = false;
        /// <summary>
        /// Kept so CreateColumns can leave it out of the column sync, and so AppendFeaturesNodes
        /// can rewrite a layer node's label in it.
        /// </summary>
        private TreeListColumn nameColumn;

        public const string NAME_COLUMN_CAPTION = "Wyświetlane pole";

        public FeaturesTree()
        {
            // Clearing first makes nameColumn the column at index 0, which AppendFeatureNode
            // relies on when it fills the display name into slot 0.
            Columns.Clear();

            nameColumn = AddColumn(NAME_COLUMN_CAPTION, 0, false, null, 20, 100, false);

            // Hooked here so every edit is written back to the underlying feature once the editor
            // closes.
            HiddenEditor += FeaturesTree_HiddenEditor;
        }

        public FeaturesTree(System.ComponentModel.IContainer container) : this()
        {
            // Registers the control with its designer container.
            container.Add(this);
        }

        #region EventsDeclaration

        [System.ComponentModel.Category("Spatial Nodes")]
        public event EventHandler<CancelEventArgs<OverlayWrp>> OverlayNodeCreating;

        [System.ComponentModel.Category("Spatial Nodes")]
        public event EventHandler<CancelEventArgs<LayerWrp>> LayerNodeCreating;

        [System.ComponentModel.Category("Spatial Nodes")]
        public event EventHandler<CancelEventArgs<Feature>> FeatureNodeCreating;

        [System.ComponentModel.Category("Spatial Property Changed")]
        public event EventHandler FeaturesGroupingEnabledChanged;

        [System.ComponentModel.Category("Spatial Property Changed")]
        public event EventHandler FeaturesColumnsVisibleChanged;

        [System.ComponentModel.Category("Spatial Data")]
        public event EventHandler ColumnsCreated;

        #endregion EventsDeclaration

        #region PropertiesDeclaration

        [System.ComponentModel.Category("Spatial Data")]
        [System.ComponentModel.DefaultValue(true)]
        public bool OverlaysNodesVisible
        {
            get => overlaysNodesVisible;
            // The setter only stores the flag. The tree reflects it at the next rebuild, when
            // RefreshOverlays reads it. The same holds for the other plain flags below.
            set
            {
                if (overlaysNodesVisible != value)
                {
                    overlaysNodesVisible = value;
                }
            }
        }

        [System.ComponentModel.Category("Spatial Data")]
        [System.ComponentModel.DefaultValue(true)]
        public bool LayersNodesVisible
        {
            get => layersNodesVisible;
            set
            {
                if (layersNodesVisible != value)
                {
                    layersNodesVisible = value;
                }
            }
        }

        [System.ComponentModel.Category("Spatial Appearance")]
        [System.ComponentModel.DefaultValue(false)]
        public bool EmptyNamesNodesVisible
        {
            get => emptyNamesNodesVisible;
            set
            {
                if (emptyNamesNodesVisible != value)
                {
                    emptyNamesNodesVisible = value;
                }
            }
        }

        [System.ComponentModel.Category("Spatial Appearance")]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowFeaturesCount
        {
            get => featuresCountVisible;
            set
            {
                if (featuresCountVisible != value)
                {
                    featuresCountVisible = value;
                }
            }
        }

        [System.ComponentModel.Category("Spatial Appearance")]
        [System.ComponentModel.DefaultValue(true)]
        public bool FeaturesGroupingEnabled
        {
            get => featuresGroupingEnabled;
            set
            {
                if (featuresGroupingEnabled != value)
                {
                    featuresGroupingEnabled = value;

                    OnFeaturesGroupingEnabledChanged(EventArgs.Empty);
                }
            }
        }

        [System.ComponentModel.Category("Spatial Data")]
        [System.ComponentModel.DefaultValue(false)]
        public bool FeaturesColumnsVisible
        {
            get => featuresColumnsVisible;
            set
            {
                if (featuresColumnsVisible != value)
                {
                    featuresColumnsVisible = value;

                    OnFeaturesColumnsVisibleChanged(EventArgs.Empty);
                }
            }
        }

        [System.ComponentModel.Category("Spatial Behavior")]
        [System.ComponentModel.DefaultValue(false)]
        public bool FeaturesEditable
        {
            get => featuresEditable;
            // Also switches the grid's own editing option, so cell editing is turned on or off
            // together with the flag. Columns created afterwards pick up the new value in
            // CreateColumns.
            set
            {
                if (featuresEditable != value)
                {
                    featuresEditable = value;
                    OptionsBehavior.Editable = value;
                }
            }
        }

        #endregion PropertiesDeclaration

        #region Methods

        /// <summary>
        /// Only overlay and layer nodes get an Id-based key. Grouping and feature nodes all fall
        /// back to an empty string.
        /// </summary>
        protected override string GetNodeUniqueIdCore(TreeListNode node)
        {
            if (node.Tag is LayerWrp)
            {
                return (node.Tag as LayerWrp).Id.ToString();
            }
            else if (node.Tag is OverlayWrp)
            {
                return (node.Tag as OverlayWrp).Id.ToString();
            }

            return string.Empty;
        }

        protected override void RefreshDataSourceCore()
        {
            // The rebuild starts from an empty tree. A null DataSource therefore leaves the tree
            // empty.
            Nodes.Clear();

            if (DataSource == null)
                return;

            Dictionary<LayerOverlayWrp, IEnumerable<FeatureLayerWrp>> overlaysToLayersDictionary = null;
            Dictionary<FeatureLayerWrp, IEnumerable<Feature>> layersToFeaturesDictionary = null;
            IEnumerable<FeatureLayerWrp> distinctfeatureLayers = null;

            var opener = new LayerOpener();

            object sourceItems = null;

            // A single overlay or layer is wrapped in a one-element array, so that the sequence
            // branches below can handle every input shape.
            if (DataSource is LayerOverlayWrp)
            {
                sourceItems = new LayerOverlayWrp[] { DataSource as LayerOverlayWrp };
            }
            else if (DataSource is FeatureLayerWrp)
            {
                sourceItems = new FeatureLayerWrp[] { DataSource as FeatureLayerWrp };
            }
            else
            {
                sourceItems = DataSource;
            }


            // Each branch fills both lookups. If DataSource matches none of the three sequence
            // types, they stay null and no nodes are added.
            if(sourceItems is IEnumerable<LayerOverlayWrp>)
            {
                overlaysToLayersDictionary = (sourceItems as IEnumerable<LayerOverlayWrp>)
                    .Distinct()
                    .ToDictionary(item => item, item => item.Layers.OfType<FeatureLayerWrp>());

                distinctfeatureLayers = overlaysToLayersDictionary
                    .SelectMany(item => item.Value)
                    .Distinct();

                // Layers are opened before features are read. ToDictionary runs GetAllFeatures
                // immediately, so all features are fetched while the layers are still open, before
                // CloseLayers runs.
                opener.OpenLayers(distinctfeatureLayers.Cast<LayerWrp>());

                layersToFeaturesDictionary = distinctfeatureLayers
                    .ToDictionary(item => item, item => (IEnumerable<Feature>)item.FeatureSource.GetAllFeatures());
            }
            else if (sourceItems is IEnumerable<FeatureLayerWrp>)
            {
                distinctfeatureLayers = (sourceItems as IEnumerable<FeatureLayerWrp>).Distinct();
                opener.OpenLayers(distinctfeatureLayers.Cast<LayerWrp>());

                layersToFeaturesDictionary = distinctfeatureLayers
                    .ToDictionary(item => item, item => (IEnumerable<Feature>)item.FeatureSource.GetAllFeatures());

                // Overlays are derived from each layer's Overlay property. Only overlays that own
                // at least one of the given layers appear.
                overlaysToLayersDictionary = distinctfeatureLayers
                    .GroupBy(item => item.Overlay)
                    .ToDictionary(item => item.Key, item => item.Select(i => i));
            }
            else if (sourceItems is IEnumerable<FeatureInfo>)
            {
                // The features come from the FeatureInfo items themselves, so no layer is opened
                // in this branch. Items are grouped by layer, and then the layers are grouped by
                // overlay.
                var result = (sourceItems as IEnumerable<FeatureInfo>)
                    .Distinct()
                    .GroupBy(item => item.FeatureLayer)
                    .Select(item => new { Layer = item.Key, Features = item.Select(i => i.Feature) });

                layersToFeaturesDictionary = result.ToDictionary(item => item.Layer, item => item.Features);

                distinctfeatureLayers = result.Select(item => item.Layer).Distinct();

                overlaysToLayersDictionary = distinctfeatureLayers
                    .GroupBy(item => item.Overlay)
                    .ToDictionary(item => item.Key, item => item.AsEnumerable());
            }

            if(overlaysToLayersDictionary != null && layersToFeaturesDictionary != null)
            {
                RefreshOverlays(overlaysToLayersDictionary, layersToFeaturesDictionary);
            }

            opener.CloseLayers();
        }

        private void RefreshOverlays(Dictionary<LayerOverlayWrp, IEnumerable<FeatureLayerWrp>> overlaysToLayers, Dictionary<FeatureLayerWrp, IEnumerable<Feature>> layersToFeatures)
        {
            // The extra columns are synced from every layer that is about to be shown, before any
            // feature node reads Columns.
            if(featuresColumnsVisible)
            {
                CreateColumns(layersToFeatures.Keys.Cast<FeatureLayerWrp>());
            }

            foreach (var overlaysToLayersItem in overlaysToLayers)
            {
                TreeListNode overlayNode = null;
                // With overlay nodes hidden, overlayNode stays null and the layer nodes are
                // appended with a null parent.
                if(overlaysNodesVisible)
                {
                    overlayNode = AppendOverlayNode(overlaysToLayersItem.Key);
                    if (overlayNode == null) //nie dodano węzła OverlayNode - przerywamy tę pętlę i przechodzimy do następnego elementu 
                        continue;
                    //else pozostajemy w pętli dodając potomków do dodanego OverlayNode
                }
                
                // With layer nodes hidden, layerNode stays null, and the features go directly
                // under the overlay node's level.
                foreach(var layer in overlaysToLayersItem.Value)
                {
                    TreeListNode layerNode = null;
                    if(layersNodesVisible)
                    {
                        layerNode = AppendLayerNode(layer, overlayNode);
                        if (layerNode == null) //nie dodano węzła LayerNode - przerywamy tę pętlę i przechodzimy do następnego elementu
                            continue;
                    }

                    var features = layersToFeatures[layer];

                    AppendFeaturesNodes(features, layer, layerNode);
                }


                // An overlay whose layers were all vetoed, or produced no nodes, is removed again.
                // Layer nodes that have no children are not pruned.
                if(overlayNode != null && overlayNode.Nodes.Count == 0)
                {
                    Nodes.Remove(overlayNode);
                }
            }
        }

        private TreeListNode AppendOverlayNode(LayerOverlayWrp layerOverlay)
        {
            // Overlays with an empty name are skipped unless emptyNamesNodesVisible is set. In
            // that case no event is raised.
            if (string.IsNullOrEmpty(layerOverlay.Name) && !emptyNamesNodesVisible)
                return null;

            var args = new CancelEventArgs<OverlayWrp>(layerOverlay);
            OnOverlayNodeCreating(args);

            if (args.Cancel)
                return null;

            // The tag is the overlay itself. GetNodeUniqueIdCore and OnNodeFiltering use it to
            // recognise the node.
            return AppendNode(new object[] { layerOverlay.Name }, null, layerOverlay);
        }

        private TreeListNode AppendLayerNode(FeatureLayerWrp featureLayer, TreeListNode overlayNode)
        {
            if (string.IsNullOrEmpty(featureLayer.Name) && !emptyNamesNodesVisible)
                return null;

            var args = new CancelEventArgs<LayerWrp>(featureLayer);
            OnLayerNodeCreating(args);

            if (args.Cancel)
                return null;

            return AppendNode(new object[] { featureLayer.Name }, overlayNode, featureLayer);
        }

        private void AppendFeaturesNodes(IEnumerable<Feature> features, FeatureLayerWrp featureLayer, TreeListNode layerNode)
        {
            var displayColumn = featureLayer.FeatureSource.DisplayColumn;

            // Features that lack the layer's display column are dropped. The rest are grouped by
            // that column's value. For example, the values "A", "A" and "B" give a group "A" of
            // two and a group "B" of one.
            var groups = features
                .Where(feature => feature.ColumnValues.Keys.Contains(displayColumn))
                .GroupBy(feature => feature.ColumnValues[displayColumn])
                .Select(g => new { GroupName = g.Key, Features = g });

            int addedFeatures = 0;
            foreach (var group in groups)
            {
                if (string.IsNullOrEmpty(group.GroupName) && !emptyNamesNodesVisible)
                    continue;

                // A single feature gets no grouping node. In the example above, "B" is appended
                // directly under the layer node.
                if (group.Features.Count() == 1)
                {
                    AppendFeatureNode(group.Features.First(), featureLayer, layerNode, group.GroupName);
                    ++addedFeatures;
                }
                else
                {
                    TreeListNode groupingFeaturesNode = null;
                    var groupName = group.GroupName;
                    if (featuresCountVisible)
                    {
                        // With counts shown, the group "A" of two is labelled "A (2)". Its feature
                        // nodes still carry the plain name "A".
                        groupName += string.Format(" ({0})", group.Features.Count());
                    }

                    if (featuresGroupingEnabled)
                    {
                        // The grouping node is tagged with a list of FeatureInfo, not a single
                        // FeatureInfo. Editing and GetSelectedFeatures therefore treat it as a
                        // container, not as a feature.
                        groupingFeaturesNode = AppendNode(new object[] { groupName }, layerNode, group.Features.Select(item => new FeatureInfo(item, featureLayer)).ToList());
                    }
                    else
                    {
                        // With grouping off, the features of a multi-member group are appended as
                        // siblings directly under the layer node.
                        groupingFeaturesNode = layerNode;
                    }

                    foreach (var feature in group.Features)
                    {
                        AppendFeatureNode(feature, featureLayer, groupingFeaturesNode, group.GroupName);
                        ++addedFeatures;
                    }
                }
            }

            if (featuresCountVisible && layerNode != null)
            {
                // The label becomes "Name (added/total)". Given 3 features passed on out of a
                // source count of 5, it reads "Roads (3/5)". The added count includes features
                // whose node creation a handler cancelled.
                layerNode.SetValue(nameColumn, string.Format("{0} ({1}/{2})", featureLayer.Name, addedFeatures, featureLayer.FeatureSource.GetCount()));
            }
        }

        private TreeListNode AppendFeatureNode(Feature feature, FeatureLayerWrp featureLayer, TreeListNode parentNode, string featureNodeName)
        {
            // The name is checked again because AppendFeatureNode is also the single point that
            // raises FeatureNodeCreating.
            if (string.IsNullOrEmpty(featureNodeName) && !emptyNamesNodesVisible)
                return null;

            var args = new CancelEventArgs<Feature>(feature);
            OnFeatureNodeCreating(args);

            if (args.Cancel)
                return null;

            object[] appendedValue = null;

            if (featuresColumnsVisible)
            {
                // The row is as wide as the tree. Slot 0 holds the display name, and each further
                // slot is filled by matching the column caption to the feature's column name.
                // Cells for columns the feature lacks stay null.
                appendedValue = new object[Columns.Count];
                appendedValue[0] = featureNodeName;
                for (var i = 1; i < Columns.Count; ++i)
                {
                    var column = Columns[i];
                    if (feature.ColumnValues.ContainsKey(column.Caption))
                    {
                        appendedValue[i] = feature.ColumnValues[column.Caption];
                    }
                }
            }
            else
            {
                appendedValue = new object[] { featureNodeName };
            }

            return AppendNode(appendedValue, parentNode, new FeatureInfo(feature, featureLayer));
        }

        protected override void OnNodeFiltering(CancelTreeListNodeEventArgs args)
        {
            // Overlay and layer nodes get Cancel set before the base handler runs, so the base
            // sees the flag already set for them.
            if(args.Value.Tag is LayerOverlayWrp || args.Value.Tag is LayerWrp)
            {
                args.Cancel = true;
            }

            base.OnNodeFiltering(args);
        }

        public IEnumerable<Feature> GetSelectedFeatures()
        {
            List<Feature> resultItems = new List<Feature>();

            // Only the first selected node is used. The result is an empty list, never null, when
            // nothing is selected.
            if (Selection != null && Selection.Count > 0)
            {
                // From that node, GetNodes keeps nodes that pass the Visible predicate. Only
                // FeatureInfo-tagged nodes contribute features, so grouping, layer and overlay
                // nodes yield the features below them.
                var features = GetNodes(Selection[0], item => item.Visible)
                    .Where(node => node.Tag is FeatureInfo)
                    .Select(node => (node.Tag as FeatureInfo).Feature);

                resultItems.AddRange(features);
            }

            return resultItems;
        }

        public FeatureLayerWrp GetSelectedFeatureLayer()
        {
            if (Selection != null && Selection.Count > 0)
            {
                // Searches from the first selected node for a node tagged with a FeatureLayerWrp.
                // The method returns null when there is no selection or no such node.
                var layerNode = GetNodeByTagType<FeatureLayerWrp>(Selection[0]);

                if (layerNode != null)
                {
                    return layerNode.Tag as FeatureLayerWrp;
                }
            }

            return null;
        }
        #endregion Methods

        #region EventMethods

        protected virtual void OnOverlayNodeCreating(CancelEventArgs<OverlayWrp> args)
        {
            // Raised for every overlay about to get a node. A handler may set Cancel to skip it.
            OverlayNodeCreating?.Invoke(this, args);
        }

        protected virtual void OnLayerNodeCreating(CancelEventArgs<LayerWrp> args)
        {
            LayerNodeCreating?.Invoke(this, args);
        }

        protected virtual void OnFeatureNodeCreating(CancelEventArgs<Feature> args)
        {
            FeatureNodeCreating?.Invoke(this, args);
        }

        protected virtual void OnFeaturesColumnsVisibleChanged(EventArgs args)
        {
            FeaturesColumnsVisibleChanged?.Invoke(this, args);
        }

        protected virtual void OnFeaturesGroupingEnabledChanged(EventArgs args)
        {
            FeaturesGroupingEnabledChanged?.Invoke(this, args);
        }

        protected virtual void OnColumnsCreated(EventArgs args)
        {
            ColumnsCreated?.Invoke(this, args);
        }

        #endregion EventMethods
        private void CreateColumns(IEnumerable<FeatureLayerWrp> featureLayers)
        {
            // Lists every column name of every given layer. The query is deferred and is re-read
            // by each Contains call below.
            var layersColumnsNames = featureLayers.SelectMany(item => item.FeatureSource.GetColumns()).Select(item => item.ColumnName);

            var treeColumns = Columns.Cast<TreeListColumn>().Except(new TreeListColumn[] { nameColumn });
            // Drops each extra column whose caption no given layer provides. For example, with
            // columns "A" and "B" and layer columns "B" and "C", column "A" is removed.
            treeColumns.Where(item => !layersColumnsNames.Contains(item.Caption)).ToList().ForEach(item => Columns.Remove(item));

            // treeColumns is a deferred query, so these names are read from Columns after the
            // removal above. In the example, only "B" is left.
            var treeColumnsNames = treeColumns.Select(item => item.Caption);

            var needToCreateNames = layersColumnsNames.Where(item => !treeColumnsNames.Contains(item));
            // New columns are placed after the highest visible index, so existing columns keep
            // their positions. In the example, "C" is appended at the end.
            var visibleIndex = Columns.Cast<TreeListColumn>().Max(item => item.VisibleIndex);

            foreach (var columnName in needToCreateNames)
            {
                AddColumn(columnName, ++visibleIndex, FeaturesEditable);
            }

            OnColumnsCreated(EventArgs.Empty);
        }

        protected override void RaiseShowingEditor(ref bool cancel)
        {
            base.RaiseShowingEditor(ref cancel);

            // The base result is overwritten. Only nodes tagged with a single FeatureInfo can be
            // edited, so overlay, layer and grouping nodes never open an editor.
            cancel = !(FocusedNode.Tag is FeatureInfo); // przerywa edycję, gdy węzeł nie ma informacji o features (czyli np. OverlayNode, LayerNode)
        }

        private void FeaturesTree_HiddenEditor(object sender, EventArgs e)
        {
            // Edits are written back only while FeaturesEditable is on. Non-feature nodes return
            // at the null check below.
            if (!featuresEditable)
                return;

            FeatureInfo selectedFeature = FocusedNode.Tag as FeatureInfo;
            if (Equals(selectedFeature, null))
                return;

            EditableFeatureLayerWrp editableLayer = selectedFeature.FeatureLayer as EditableFeatureLayerWrp;
            // The column caption serves as the feature's column name, matching how
            // AppendFeatureNode filled the cell.
            string columnName = FocusedColumn.Caption;
            var columnValue = FocusedNode.GetValue(FocusedColumn);
            string value = columnValue != null ? columnValue.ToString() : string.Empty;

            // An empty cell is ignored, so an edit can never clear a value or store an empty one.
            if (!string.IsNullOrEmpty(value))
            {
                if (selectedFeature.Feature.ColumnValues.ContainsKey(columnName))
                {
                    // An unchanged value is skipped, so no modification is started for it.
                    if (selectedFeature.Feature.ColumnValues[columnName] != value)
                    {
                        if (!Equals(editableLayer, null))
                        {
                            // For editable layers, the modification buffer is started with the
                            // feature before its value changes. On other layers, the value changes
                            // without the buffer.
                            editableLayer.FeatureSource.FeaturesModificationBuffer.BeginModifications(selectedFeature.Feature);
                        }
                        selectedFeature.Feature.ColumnValues[columnName] = value;
                    }
                }
                else
                {
                    // A column the feature did not have yet is added with the typed value. For
                    // editable layers, the modification buffer is started first.
                    if (!Equals(editableLayer, null))
                    {
                        editableLayer.FeatureSource.FeaturesModificationBuffer.BeginModifications(selectedFeature.Feature);
                    }
                    selectedFeature.Feature.ColumnValues.Add(columnName, value);
                }
            }
        }
    }
}
