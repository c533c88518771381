/*
 * Shows map overlays as root nodes with their layers as child nodes, and lets the user check, move
 * and delete them. The nodes come either from the overlays manager or from the inherited
 * DataSource, holding overlay wrappers or bare layers. In selector mode the checkboxes only pick
 * items; check state is saved and can be read back through the GetChecked and GetSelected helpers.
 * In manager mode checks mirror IsVisible, edits on tile-cached overlays are blocked, and the
 * batched check, remove and move changes raised by the inherited modification buffers are written
 * back to the overlays manager. Each write-back is wrapped in ActionExecuting and ActionExecuted
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
	public class LayersTree : TreeListEx
	{
		#region Klasy, delegaty
		/// <summary>
		/// Each action matches one AutoCommmit handler below and is passed in the event args to
		/// ActionExecuting and ActionExecuted.
		/// </summary>
		public enum LayersTreeManagerAction {VisibilityChange, Move, Delete }
		/// <summary>
		/// LayersManager ties checkboxes to IsVisible and writes changes back; LayersSelector
		/// treats checks only as a selection.
		/// </summary>
		public enum LayersTreeMode { LayersManager, LayersSelector }
		/// <summary>
		/// Chooses whether RefreshDataSourceCore reads the overlays manager or the inherited
		/// DataSource.
		/// </summary>
		public enum LayersTreeDataSourceKind { OverlaysManager, DataSource }
		#endregion

		#region Zmienne lokalne
		private LayersTreeMode mode = LayersTreeMode.LayersSelector;
		private LayersTreeDataSourceKind dataSourceKind = LayersTreeDataSourceKind.DataSource;
		/// <summary>
		/// Read by every commit handler and by GetSelectedOrDefaultOverlay whatever DataSourceKind
		/// is set.
		/// </summary>
		private LayerOverlayManager overlaysManager;
		/// <summary>
		/// In selector mode, true allows several checked nodes with parent and child syncing; false
		/// keeps a single checked node.
		/// </summary>
		private Boolean layersMultiCheck = false;
		/// <summary>
		/// When true every appended node is moved to index 0, so the tree shows the source order
		/// reversed; the move handler maps indexes back.
		/// </summary>
		private Boolean invertLayersOrder = false;
		/// <summary>
		/// When false, overlay nodes left with no children are removed, including overlays whose
		/// layers were all filtered out as hidden.
		/// </summary>
		private Boolean showEmptyOverlays = true;
		/// <summary>
		/// Read only in selector mode; when false, invisible overlays and layers get no nodes.
		/// </summary>
		private Boolean showHiddenLayers = true;
		private TreeListColumn nameColumn;
		#endregion

		#region Konstruktor
		public LayersTree()
			: base()
		{
			// Moving and sorting are turned off; the move handler maps node indexes straight to
			// positions in the overlay and layer lists, so node order must match model order.
			nameColumn = AddColumn("Warstwa", 0, false, null);
			nameColumn.OptionsColumn.AllowMove = false;
			nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			nameColumn.Fixed = FixedStyle.Left;
			nameColumn.OptionsColumn.AllowSort = false;

			// The handlers apply the batches to the model only in manager mode.
			NodeCheckModificationBuffer.AutoCommmit += NodeCheckModificationBuffer_AutoCommmit;
			NodeRemoveModificationBuffer.AutoCommmit += NodeRemoveModificationBuffer_AutoCommmit;
			NodeMoveModificationBuffer.AutoCommmit += NodeMoveModificationBuffer_AutoCommmit;
		}
		#endregion

		#region Zdarzenia
		[Category("Spatial Data")]
		public event EventHandler OverlaysManagerChanging;
		[Category("Spatial Data")]
		public event EventHandler OverlaysManagerChanged;
		[Category("Spatial Data")]
		public event LayersTreeManagerActionExecuteEventHandler ActionExecuting;
		[Category("Spatial Data")]
		public event LayersTreeManagerActionExecuteEventHandler ActionExecuted;
		#endregion

		#region Właściwości
		[Category("Spatial Behavior")]
		[DefaultValue(LayersTreeMode.LayersSelector)]
		public LayersTreeMode Mode
		{
			get { return mode; }
			set
			{
				if (mode != value)
				{
					mode = value;
					// Check state is saved only in selector mode; in manager mode checks are set
					// from IsVisible on every rebuild.
					NodesStateSaveOptions.SaveNodesCheckState = mode == LayersTreeMode.LayersSelector;
				}
			}
		}
		[Category("Spatial Data")]
		[DefaultValue(LayersTreeDataSourceKind.DataSource)]
		public LayersTreeDataSourceKind DataSourceKind
		{
			get { return dataSourceKind; }
			set
			{
				if (dataSourceKind != value)
				{
					dataSourceKind = value;
				}
			}
		}
		[Category("Spatial Data")]
		public LayerOverlayManager OverlaysManager
		{
			get { return overlaysManager; }
			// The setter always runs, even for the same manager: Changing fires before the field
			// is replaced and Changed after it, and the Changed handler rebuilds the nodes.
			set { OnOverlaysManagerChanging(EventArgs.Empty); overlaysManager = value; OnOverlaysManagerChanged(EventArgs.Empty); }
		}
		[Category("Spatial Behavior")]
		[DefaultValue(false)]
		public Boolean LayersMultiCheck
		{
			get { return layersMultiCheck; }
			set { if (layersMultiCheck != value) { layersMultiCheck = value; } }
		}
		[Category("Spatial Behavior")]
		[DefaultValue(false)]
		public Boolean InvertLayersOrder
		{
			get { return invertLayersOrder; }
			// This flag, ShowEmptyOverlays and ShowHiddenLayers are read only while nodes are
			// built, so a new value shows after the next refresh.
			set { if (invertLayersOrder != value) { invertLayersOrder = value; } }
		}
		[Category("Spatial Behavior")]
		[DefaultValue(true)]
		public Boolean ShowEmptyOverlays
		{
			get { return showEmptyOverlays; }
			set { if (showEmptyOverlays != value) { showEmptyOverlays = value; } }
		}
		[Category("Spatial Behavior")]
		[DefaultValue(true)]
		public Boolean ShowHiddenLayers
		{
			get { return showHiddenLayers; }
			set { if (showHiddenLayers != value) { showHiddenLayers = value; } }
		}
		#endregion

		#region Metody
		protected override string GetNodeUniqueIdCore(TreeListNode node)
		{
			// The node id comes from the wrapper's Id; a node whose tag is neither type throws.
			if (node.Tag is LayerWrp) { return (node.Tag as LayerWrp).Id.ToString(); }
			if (node.Tag is OverlayWrp) { return (node.Tag as OverlayWrp).Id.ToString(); }
			throw new NotImplementedException("Brak implementacji");
		}
		protected override void RefreshDataSourceCore()
		{
			// Cleared first, so each early return leaves an empty tree.
			Nodes.Clear();
			if (dataSourceKind == LayersTreeDataSourceKind.OverlaysManager && (overlaysManager == null || !overlaysManager.Overlays.Any())) { return; }
			if (dataSourceKind == LayersTreeDataSourceKind.DataSource && DataSource == null) { return; }

			Dictionary<LayerOverlayWrp, IEnumerable<LayerWrp>> overlaysToLayers = null;
			switch (dataSourceKind)
			{
				case LayersTreeDataSourceKind.OverlaysManager:
					// Distinct drops repeated overlays, which would otherwise make ToDictionary
					// throw on a duplicate key.
					overlaysToLayers = overlaysManager.Overlays.Distinct().ToDictionary(item => item, item => (IEnumerable<LayerWrp>)item.Layers);
					break;
				case LayersTreeDataSourceKind.DataSource:
					if (DataSource is IEnumerable)
					{
						// Overlays take precedence: layers are read only when the source has no
						// LayerOverlayWrp items, so layers in a mixed list are ignored.
						IEnumerable<LayerOverlayWrp> overlays = (DataSource as IEnumerable).OfType<LayerOverlayWrp>().Distinct();
						if (overlays.Any())
						{
							overlaysToLayers = overlays.ToDictionary(item => item, item => (IEnumerable<LayerWrp>)item.Layers);
						}
						else
						{
							IEnumerable<LayerWrp> layers = (DataSource as IEnumerable).OfType<LayerWrp>().Distinct();
							if (layers.Any())
							{
								// Layers are grouped under their Overlay: layers A and B of
								// overlay X and C of Y give the nodes X{A,B} and Y{C}.
								overlaysToLayers = layers.GroupBy(item => item.Overlay).ToDictionary(item => item.Key, item => item.Select(subItem => subItem));
							}
						}
					}
					break;
				default:
					break;
			}
			// A source that is not enumerable, or has neither type of item, leaves the tree empty.
			if (overlaysToLayers != null) { RefreshOverlays(overlaysToLayers); }
		}
		private void RefreshOverlays(Dictionary<LayerOverlayWrp, IEnumerable<LayerWrp>> overlaysToLayers)
		{
			foreach (KeyValuePair<LayerOverlayWrp, IEnumerable<LayerWrp>> keyValue in overlaysToLayers)
			{
				// A null node means the overlay was filtered out, so its layers are skipped as
				// well.
				TreeListNode overlayNode = AppendOverlayNode(keyValue.Key);
				if (overlayNode != null)
				{
					foreach (LayerWrp layer in keyValue.Value)
					{
						AppendLayerNode(layer, overlayNode);
					}
					if (!showEmptyOverlays && overlayNode.Nodes.Count == 0)
					{
						Nodes.Remove(overlayNode);
					}
				}
			}
		}
		private TreeListNode AppendOverlayNode(LayerOverlayWrp layerOverlay)
		{
			if (mode == LayersTreeMode.LayersSelector && !showHiddenLayers && !layerOverlay.IsVisible) { return null; }
			// Tile-cached overlays get a suffix on the shown name; the node's tag is the overlay
			// itself.
			String name = layerOverlay.Name + (layerOverlay.TileCacheEnabled ? " (włączone buforowanie)" : String.Empty);
			TreeListNode node = AppendNode(new Object[] { name }, null, layerOverlay);
			// Moving each new node to index 0 reverses the order: overlays X, Y, Z show as Z, Y,
			// X, and layers reverse within their overlay in the same way.
			if (invertLayersOrder) { SetNodeIndex(node, 0); }
			// In selector mode the check is left to the restored node state.
			if (mode == LayersTreeMode.LayersManager) { node.Checked = layerOverlay.IsVisible; }
			return node;
		}
		private TreeListNode AppendLayerNode(LayerWrp layer, TreeListNode overlayNode)
		{
			if (mode == LayersTreeMode.LayersSelector && !showHiddenLayers && !layer.IsVisible) { return null; }
			TreeListNode node = AppendNode(new Object[] { layer.Name }, overlayNode, layer);
			if (invertLayersOrder) { SetNodeIndex(node, 0); }
			if (mode == LayersTreeMode.LayersManager) { node.Checked = layer.IsVisible; }
			return node;
		}
		protected override void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
		{
			base.RaiseCustomDrawNodeCheckBox(e);
			// A layer's checkbox is drawn disabled when its overlay is tile-cached, matching the
			// cancel in OnNodeCheckChanging; overlay checkboxes are drawn normally.
			if (mode == LayersTreeMode.LayersManager && e.Node.Tag is LayerWrp)
			{
				LayerWrp layer = e.Node.Tag as LayerWrp;
				if (layer != null && layer.Overlay != null && layer.Overlay.TileCacheEnabled)
				{
					e.ObjectArgs.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
				}
			}
		}
		protected override void OnNodeCheckChanging(CancelTreeListNodeEventArgs args)
		{
			base.OnNodeCheckChanging(args);
			if (mode == LayersTreeMode.LayersManager)
			{
				// Only layer nodes are blocked; an overlay node can still be toggled while it is
				// cached.
				LayerWrp layer = args.Value.Tag as LayerWrp;
				if (layer != null && layer.Overlay != null && layer.Overlay.TileCacheEnabled)
				{
					args.Cancel = true;
					GeoMessageBox.ShowInformation("Nie można wykonać polecenia, ponieważ powłoka znajduje się w trybie buforowania.");
				}
			}
		}
		protected override void OnNodeCheckChanged(TreeListNodeEventArgs args)
		{
			if (mode == LayersTreeMode.LayersSelector)
			{
				// Unchecking a child unchecks its overlay, checking the last unchecked child
				// checks it, and any change reaches all children: with A and B checked, unchecking
				// A clears the overlay, and checking A again restores it.
				if (layersMultiCheck)
				{
					if (args.Value.ParentNode != null)
					{
						if (!args.Value.Checked)
						{
							args.Value.ParentNode.Checked = false;
						}
						else if (!args.Value.ParentNode.Nodes.Cast<TreeListNode>().Any(item => !item.Checked))
						{
							args.Value.ParentNode.Checked = true;
						}
					}

					foreach (TreeListNode node in args.Value.Nodes)
					{
						node.Checked = args.Value.Checked;
					}
				}
				else
				{
					// Single selection: all checks are cleared, then the clicked node is checked.
					// Clicking an overlay with layers checks its first layer instead; an overlay
					// with no layers is checked itself.
					GetAllNodes().ForEach(item => { item.Checked = false; });
					if (args.Value.ParentNode == null && args.Value.Nodes.Count > 0)
					{
						args.Value.Nodes[0].Checked = true;
					}
					else
					{
						args.Value.Checked = true;
					}
				}
			}
			base.OnNodeCheckChanged(args);
		}
		protected override void OnNodeMoving(MovingTreeListNodeEventArgs args)
		{
			if (mode == LayersTreeMode.LayersManager)
			{
				LayerWrp layer = args.Value.Tag as LayerWrp;
				// When there is no new parent node, the replacing node's overlay is taken as the
				// target.
				LayerOverlayWrp parentOverlay = args.NewParentNode != null ? args.NewParentNode.Tag as LayerOverlayWrp : args.ReplacingNode.Tag as LayerOverlayWrp;
				// SWD feature layers may go only into SWD overlays; layer is null when an overlay
				// node is dragged, so that case skips both checks.
				if (layer is SwdFeatureLayerWrp && !(parentOverlay is SwdLayerOverlayWrp))
				{
					args.Cancel = true;
					GeoMessageBox.ShowInformation("Nie można przenieść warstwy, ponieważ docelowa powłoka nie jest powłoką SWD.");
				}
				else if (layer != null && layer.Overlay != null)
				{
					// Both the source and the target overlay must be free of tile caching.
					if (layer.Overlay.TileCacheEnabled || parentOverlay.TileCacheEnabled)
					{
						args.Cancel = true;
						GeoMessageBox.ShowInformation("Nie można wykonać polecenia, ponieważ powłoka znajduje się w trybie buforowania.");
					}
				}
			}
			base.OnNodeMoving(args);
		}
		protected override void OnNodeRemoving(CancelTreeListNodeEventArgs args)
		{
			if (mode == LayersTreeMode.LayersManager)
			{
				LayerWrp layer = args.Value.Tag as LayerWrp;
				if (layer != null && layer.Overlay != null && layer.Overlay.TileCacheEnabled)
				{
					args.Cancel = true;
					GeoMessageBox.ShowInformation("Nie można wykonać polecenia, ponieważ powłoka znajduje się w trybie buforowania.");
				}
			}
			base.OnNodeRemoving(args);
		}
		public void CheckVisibleLayers()
		{
			// Only layer nodes change: a node is checked when both the layer and its overlay are
			// visible, and RaiseAfterCheckNode is called only for nodes whose check changed.
			foreach (TreeListNode checkedNode in GetAllNodes().Where(item => item.Tag is LayerWrp))
			{
				LayerWrp layer = checkedNode.Tag as LayerWrp;
				Boolean isVisible = layer.IsVisible && layer.Overlay != null && layer.Overlay.IsVisible;
				if (checkedNode.Checked != isVisible)
				{
					checkedNode.Checked = isVisible;
					RaiseAfterCheckNode(checkedNode);
				}
			}
		}
		public List<LayerOverlayWrp> GetSelectedOverlays()
		{
			return Selection.Cast<TreeListNode>().Where(node => node.Tag is LayerOverlayWrp).Select(node => node.Tag as LayerOverlayWrp).ToList();
		}
		public List<LayerWrp> GetSelectedLayers()
		{
			return Selection.Cast<TreeListNode>().Where(node => node.Tag is LayerWrp).Select(node => node.Tag as LayerWrp).ToList();
		}
		public List<LayerOverlayWrp> GetCheckedOverlays()
		{
			return GetCheckedNodes().Where(node => node.Tag is LayerOverlayWrp).Select(node => node.Tag as LayerOverlayWrp).ToList();
		}
		public List<LayerWrp> GetCheckedLayers()
		{
			return GetCheckedNodes().Where(node => node.Tag is LayerWrp).Select(node => node.Tag as LayerWrp).ToList();
		}
		public LayerOverlayWrp GetSelectedOverlay()
		{
			// Tile-cached overlays are skipped. This returns the first usable selected overlay, or
			// else the overlay of the first selected layer whose overlay is usable, or else null.
			LayerOverlayWrp overlay = GetSelectedOverlays().Where(item => item != null && !item.TileCacheEnabled).FirstOrDefault();
			if (overlay != null) { return overlay; }
			overlay = GetSelectedLayers().Select(layer => layer.Overlay).Where(item => item != null && !item.TileCacheEnabled).FirstOrDefault();
			if (overlay != null) { return overlay; }
			return null;
		}
		public LayerOverlayWrp GetSelectedOrDefaultOverlay(Boolean defaultDynamicOverlay)
		{
			LayerOverlayWrp overlay = GetSelectedOverlay();

			// A fallback is used when nothing usable is selected or its kind differs from the one
			// asked for: a selected plain overlay with defaultDynamicOverlay true is replaced by
			// the manager's first SWD overlay.
			if (overlay == null || defaultDynamicOverlay != overlay is SwdLayerOverlayWrp)
			{
				IEnumerable<LayerOverlayWrp> typeOverlays = overlaysManager.Overlays.OfType<SwdLayerOverlayWrp>().Cast<LayerOverlayWrp>();
				if (defaultDynamicOverlay)
				{
					overlay = typeOverlays.FirstOrDefault();
				}
				else
				{
					// The plain fallback skips SWD overlays and cached ones; the SWD fallback
					// above does not check caching.
					overlay = overlaysManager.Overlays.Where(item => item != null && !item.TileCacheEnabled).Except(typeOverlays).FirstOrDefault();
				}
				if (overlay == null)
				{
					// As a last resort a new named overlay is created and returned; the code here
					// does not add it to the manager.
					overlay = defaultDynamicOverlay ? new SwdLayerOverlayWrp { Name = "Powłoka SWD-ST" } : new LayerOverlayWrp { Name = "Powłoka" };
				}
			}

			return overlay;
		}
		private DragDropEffects GetDragDropEffect(TreeListNode dragNode, TreeListNode targetNode)
		{
			if (dragNode != null && targetNode != null && dragNode != targetNode)
			{
				// A move is allowed when dragging a layer anywhere or an overlay onto another
				// overlay; dropping an overlay onto a layer gives None.
				return dragNode.ParentNode != null || targetNode.ParentNode == null ? DragDropEffects.Move : DragDropEffects.None;
			}
			return DragDropEffects.None;
		}
		protected override void OnNodeDragging(DragTreeListNodeEventArgs args)
		{
			args.DragArgs.Effect = GetDragDropEffect(args.DragNode, args.TargetNode);
			base.OnNodeDragging(args);
		}
		protected virtual void OnOverlaysManagerChanging(EventArgs args)
		{
			if (OverlaysManagerChanging != null) { OverlaysManagerChanging(this, args); }
		}
		protected virtual void OnOverlaysManagerChanged(EventArgs args)
		{
			// Nodes are rebuilt only when the new manager is not null; setting null leaves the old
			// nodes in place.
			if (overlaysManager != null) { RefreshDataSource(); }
			if (OverlaysManagerChanged != null) { OverlaysManagerChanged(this, args); }
		}
		protected virtual void OnActionExecuting(LayersTreeManagerActionExecuteEventArgs args)
		{
			if (ActionExecuting != null) { ActionExecuting(this, args); }
		}
		protected virtual void OnActionExecuted(LayersTreeManagerActionExecuteEventArgs args)
		{
			if (ActionExecuted != null) { ActionExecuted(this, args); }
		}
		#endregion

		#region Zdarzenia obiektów
		private void NodeCheckModificationBuffer_AutoCommmit(Object sender, ReadOnlyValueListEventArgs<TreeListNode> e)
		{
			if (mode != LayersTreeMode.LayersManager) { return; }
			// Affected items are collected first, so ActionExecuting handlers see them before any
			// IsVisible changes.
			List<LayerOverlayWrp> overlays = new List<LayerOverlayWrp>();
			List<LayerWrp> layers = new List<LayerWrp>();
			foreach (TreeListNode node in e.Items)
			{
				if (node.Tag is LayerOverlayWrp) { overlays.Add(node.Tag as LayerOverlayWrp); }
				else if (node.Tag is LayerWrp) { layers.Add(node.Tag as LayerWrp); }
			}
			LayersTreeManagerActionExecuteEventArgs typeArgs = new LayersTreeManagerActionExecuteEventArgs(LayersTreeManagerAction.VisibilityChange, overlays, layers);
			OnActionExecuting(typeArgs);
			foreach (TreeListNode node in e.Items)
			{
				// Visibility is copied from each node's final check state after ActionExecuting
				// has run.
				if (node.Tag is LayerOverlayWrp) { (node.Tag as LayerOverlayWrp).IsVisible = node.Checked; }
				else if (node.Tag is LayerWrp)
				{
					LayerWrp layer = node.Tag as LayerWrp;
					layer.IsVisible = node.Checked;
				}
			}
			OnActionExecuted(typeArgs);
		}
		private void NodeRemoveModificationBuffer_AutoCommmit(Object sender, ReadOnlyValueListEventArgs<TreeListNode> e)
		{
			if (mode != LayersTreeMode.LayersManager) { return; }
			List<LayerOverlayWrp> overlays = new List<LayerOverlayWrp>();
			List<LayerWrp> layers = new List<LayerWrp>();
			foreach (TreeListNode node in e.Items)
			{
				if (node.Tag is LayerOverlayWrp) { overlays.Add(node.Tag as LayerOverlayWrp); }
				else if (node.Tag is LayerWrp) { layers.Add(node.Tag as LayerWrp); }
			}
			LayersTreeManagerActionExecuteEventArgs typeArgs = new LayersTreeManagerActionExecuteEventArgs(LayersTreeManagerAction.Delete, overlays, layers);
			OnActionExecuting(typeArgs);
			// Layers are taken from the event args while overlays come from the local list.
			overlaysManager.DeleteLayers(typeArgs.AffectedLayers);
			overlaysManager.DeleteOverlays(overlays);
			// ActionExecuted gets new args built from the id collections of the first args, not
			// from the deleted wrappers.
			OnActionExecuted(new LayersTreeManagerActionExecuteEventArgs(LayersTreeManagerAction.Delete, typeArgs.AffectedOverlaysIds, typeArgs.AffectedLayersIds));
		}
		private void NodeMoveModificationBuffer_AutoCommmit(Object sender, ReadOnlyValueListEventArgs<TreeListNodeMovedInfo> e)
		{
			if (mode != LayersTreeMode.LayersManager) { return; }
			List<LayerOverlayWrp> overlays = new List<LayerOverlayWrp>();
			List<LayerWrp> layers = new List<LayerWrp>();
			foreach (TreeListNodeMovedInfo iInfo in e.Items)
			{
				// A root node is an overlay and a child node is a layer, judged by the old parent.
				if (iInfo.OldParentNode == null) { overlays.Add(iInfo.MovedNode.Tag as LayerOverlayWrp); }
				else { layers.Add(iInfo.MovedNode.Tag as LayerWrp); }
			}
			LayersTreeManagerActionExecuteEventArgs typeArgs = new LayersTreeManagerActionExecuteEventArgs(LayersTreeManagerAction.Move, overlays, layers);
			OnActionExecuting(typeArgs);
			foreach (TreeListNodeMovedInfo info in e.Items)
			{
				if (info.OldParentNode == null)
				{
					LayerOverlayWrp layerOverlay = info.MovedNode.Tag as LayerOverlayWrp;
					overlaysManager.Overlays.Remove(layerOverlay);
					// With inversion the shown index is mirrored: with 3 overlay nodes, dropping
					// one at shown index 0 puts it at list index 2.
					Int32 index = invertLayersOrder ? Nodes.Count - 1 - info.NewIndex : info.NewIndex;
					overlaysManager.Overlays.Insert(index, layerOverlay);
				}
				else
				{
					(info.OldParentNode.Tag as LayerOverlayWrp).Layers.Remove(info.MovedNode.Tag as LayerWrp);
					LayerOverlayWrp overlay = null;
					Int32 layerIndex = -1;
					if (info.NewParentNode != null)
					{
						overlay = info.NewParentNode.Tag as LayerOverlayWrp;
						// The count includes the moved node: with 4 children and NewIndex 1, an
						// inverted tree inserts at index 2.
						layerIndex = invertLayersOrder ? info.NewParentNode.Nodes.Count - 1 - info.NewIndex : info.NewIndex;
					}
					else
					{
						overlay = info.ReplacedNode.Tag as LayerOverlayWrp;
						// When dropped onto an overlay row, the layer goes last in the list, or
						// first when inverted, so either way it ends up last in the shown order.
						layerIndex = invertLayersOrder ? 0 : overlay.Layers.Count;
					}
					overlay.Layers.Insert(layerIndex, info.MovedNode.Tag as LayerWrp);
				}
			}
			OnActionExecuted(typeArgs);
		}
		#endregion
	}
}
