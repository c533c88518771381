/*
 * Routes the base tree's check events, the move methods, drag and drop, and RemoveNodes each
 * through a virtual On... step that raises its event, then into a modification buffer that is
 * committed at once. In Manual commit mode, moves and removals leave the nodes alone, and the tree
 * is rebuilt with RefreshDataSource. Setting DataSource reaches UpdateDataSource, which refreshes
 * at once or, before the handle exists, in OnHandleCreated. Ids come from GetNodeUniqueIdCore
 * through SafeId, and nodes without an id are skipped in every state capture and restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common.Search;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// A tree list whose checks, moves (buttons or drag and drop) and removals go through
    /// overridable steps (a cancelable ...ing step, then the change) and are collected per user
    /// action in modification buffers; a refresh of the data source rebuilds the nodes through
    /// RefreshDataSourceCore and keeps the node states chosen in NodesStateSaveOptions, matched
    /// by the nodes' unique ids.
    /// </summary>
    public partial class TreeListEx : DevExpress.XtraTreeList.TreeList
    {
        public TreeListEx()
        {
            // Each check adds to its buffer and commits it. A RemoveNodes call or a move commits
            // once after it has added its entries.
            NodeCheckModificationBuffer = new TreeListModificationsBuffer<TreeListNode>();
            NodeMoveModificationBuffer = new TreeListModificationsBuffer<TreeListNodeMovedInfo>();
            NodeRemoveModificationBuffer = new TreeListModificationsBuffer<TreeListNode>();
            NodesStateSaveOptions = new TreeListNodesStateSaveOptions();
            BeforeCheckNode += TreeListEx_BeforeCheckNode;
            AfterCheckNode += TreeListEx_AfterCheckNode;
            FocusedNodeChanged += (sender, e) => RaiseAfterFocusNode(e.Node);
            // Without AllowDrop, OnDragOver and OnDragDrop would not receive the drags that
            // OnMouseMove starts.
            AllowDrop = true;
        }

        public event CancelTreeListNodeEventHandler NodeCheckChanging;
        public new event TreeListNodeEventHandler NodeCheckChanged;
        public event EventHandler DataSourceRefreshed;

        /// <summary>
        /// True only while RefreshDataSource runs, so UpdateDataSource calls made by the base
        /// refresh inside it go straight to the base instead of starting another refresh.
        /// </summary>
        private bool refreshingDataSource;
        /// <summary>
        /// Set when a DataSource arrives before the handle exists. OnHandleCreated then runs a
        /// single deferred refresh, however many changes came in.
        /// </summary>
        private bool refreshPending;
        /// <summary>
        /// Raised from OnMouseUp with the hit info of the click, so handlers can fill
        /// BarItemsToHide.
        /// </summary>
        public new event TreeListPopupShowingEventHandler PopupMenuShowing;
        public event MovingTreeListNodeEventHandler NodeMoving;
        public event CancelTreeListNodeEventHandler NodeRemoving;
        public event DragTreeListNodeEventHandler NodeDragging;
        public event DragTreeListNodeEventHandler NodeDragged;
        /// <summary>
        /// Raised only for a node about to be hidden. Setting Cancel keeps that node visible.
        /// </summary>
        public event CancelTreeListNodeEventHandler NodeFiltering;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListModificationsBuffer<TreeListNode> NodeCheckModificationBuffer { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListModificationsBuffer<TreeListNodeMovedInfo> NodeMoveModificationBuffer { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListModificationsBuffer<TreeListNode> NodeRemoveModificationBuffer { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListNodesStateSaveOptions NodesStateSaveOptions { get; private set; }

        /// <summary>The menu shown on a right click in the tree.</summary>
        [DefaultValue(null)]
        public PopupMenu PopupMenu { get; set; }

        public TreeListColumn AddColumn(string caption, int visibleIndex, bool allowEdit = true, RepositoryItem editor = null)
        {
            TreeListColumn column = Columns.Add();
            column.Caption = caption;
            // The caption doubles as the FieldName, so the column shows the data field of that
            // name.
            column.FieldName = caption;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.ColumnEdit = editor;
            column.VisibleIndex = visibleIndex;
            return column;
        }

        public TreeListColumn AddColumn(string caption, int visibleIndex, bool allowEdit, RepositoryItem editor, int minWidth, int width, bool fixedWidth)
        {
            TreeListColumn column = AddColumn(caption, visibleIndex, allowEdit, editor);
            column.MinWidth = minWidth;
            column.Width = width;
            column.OptionsColumn.FixedWidth = fixedWidth;
            return column;
        }

        /// <summary>The node itself or its nearest ancestor whose tag is a T; null when none is.</summary>
        public TreeListNode GetNodeByTagType<T>(TreeListNode node)
        {
            // Walks up from the node itself. For example, a leaf whose own tag is not a T but
            // whose parent's tag is gets its parent. A null node gives null.
            for (TreeListNode current = node; current != null; current = current.ParentNode)
                if (current.Tag is T) return current;
            return null;
        }

        public new TreeListNode AppendNode(object nodeData, TreeListNode parentNode = null, object tag = null)
        {
            // Hides the base overload so that the parent and the tag can be left out.
            return base.AppendNode(nodeData, parentNode, tag);
        }

        public TreeListNode GetNodeById(string id)
        {
            // A linear search over AllNodes that returns null when no node has the id. A null id
            // matches the first node whose id cannot be computed.
            return AllNodes().FirstOrDefault(node => SafeId(node) == id);
        }

        /// <summary>Checks, unchecks or inverts the nodes that satisfy the predicate.</summary>
        public void SetNodesCheckState(Func<TreeListNode, bool> predicate, TreeListNodeCheckAction action)
        {
            foreach (TreeListNode node in AllNodes().Where(predicate))
                node.Checked = action == TreeListNodeCheckAction.Check || (action == TreeListNodeCheckAction.Invert && !node.Checked);
        }

        public void CheckAllNodes()
        {
            SetNodesCheckState(node => true, TreeListNodeCheckAction.Check);
        }

        public void UnCheckAllNodes()
        {
            SetNodesCheckState(node => true, TreeListNodeCheckAction.Uncheck);
        }

        public void InvertCheckNodes()
        {
            SetNodesCheckState(node => true, TreeListNodeCheckAction.Invert);
        }

        public List<TreeListNode> GetAllNodes()
        {
            return AllNodes();
        }

        public List<TreeListNode> GetCheckedNodes()
        {
            return AllNodes().Where(node => node.Checked).ToList();
        }

        /// <summary>Rebuilds the nodes, keeping the node states chosen in NodesStateSaveOptions.</summary>
        public new void RefreshDataSource()
        {
            // The ids are read before the rebuild because RefreshDataSourceCore builds new nodes,
            // and ids, not node objects, link the old tree to the new one.
            var checkedIds = new HashSet<string>(SafeIds(GetCheckedNodes()));
            var expandedIds = new HashSet<string>(SafeIds(AllNodes().Where(node => node.Expanded)));
            var selectedIds = new HashSet<string>(SafeIds(Selection));
            // The finally ends the unbound load and clears the flag even if RefreshDataSourceCore
            // throws.
            BeginUnboundLoad();
            refreshingDataSource = true;
            try
            {
                // Emptied before the rebuild, so afterwards Selection holds only restored nodes
                // and none from the old tree.
                Selection.Clear();
                RefreshDataSourceCore();
                foreach (TreeListNode node in AllNodes())
                {
                    string id = SafeId(node);
                    if (id == null) continue;
                    // Check state is written both ways, but expansion is only ever turned on, so a
                    // new node keeps whatever expansion the rebuild gave it.
                    if (NodesStateSaveOptions.SaveNodesCheckState) node.Checked = checkedIds.Contains(id);
                    if (NodesStateSaveOptions.SaveNodesExpandState && expandedIds.Contains(id)) node.Expanded = true;
                    if (NodesStateSaveOptions.SaveNodesSelection && selectedIds.Contains(id)) Selection.Add(node);
                }
            }
            finally
            {
                refreshingDataSource = false;
                EndUnboundLoad();
            }
            // Raised outside the try, after the load has ended, so it does not fire when the
            // rebuild throws.
            DataSourceRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new DataSource builds the nodes as RefreshDataSource does, through RefreshDataSourceCore
        /// (the callers set DataSource alone and wait for DataSourceRefreshed), once the tree's handle is
        /// made; a null one clears them.
        /// </summary>
        protected override void UpdateDataSource(bool updateContent)
        {
            // During RefreshDataSource, or when DataSource is null, the base update runs
            // unchanged. This keeps the base refresh inside RefreshDataSourceCore from recursing.
            if (refreshingDataSource || DataSource == null)
            {
                base.UpdateDataSource(updateContent);
                return;
            }
            // Before the handle exists the refresh is only marked as pending.
            if (!IsHandleCreated)
            {
                refreshPending = true;
                return;
            }
            RefreshDataSource();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs after the base handler; the flag is cleared first, so the deferred refresh
            // happens once.
            if (refreshPending)
            {
                refreshPending = false;
                RefreshDataSource();
            }
        }

        /// <summary>The nodes of the whole tree that satisfy the predicate.</summary>
        public List<TreeListNode> GetNodes(Func<TreeListNode, bool> predicate)
        {
            return AllNodes().Where(predicate).ToList();
        }

        /// <summary>The node and its descendants that satisfy the predicate.</summary>
        public List<TreeListNode> GetNodes(TreeListNode node, Func<TreeListNode, bool> predicate)
        {
            // Depth first, with each node before its children. Hidden nodes are included, because
            // node.Nodes is walked without regard to Visible.
            var result = new List<TreeListNode>();
            if (predicate(node)) result.Add(node);
            foreach (TreeListNode child in node.Nodes)
                result.AddRange(GetNodes(child, predicate));
            return result;
        }

        /// <summary>
        /// Hides the nodes whose text in the column does not satisfy the condition, unless a
        /// descendant does or OnNodeFiltering exempts them; an empty text shows every node.
        /// </summary>
        public void FilterNodes(int columnIndex, SearchCondition searchCondition, bool caseSensitive, string text)
        {
            // An index outside the columns gives a null column. Then, for a non-empty text, no
            // node matches, and only nodes exempted through NodeFiltering stay visible, together
            // with their ancestors.
            TreeListColumn column = columnIndex >= 0 && columnIndex < Columns.Count ? Columns[columnIndex] : null;
            foreach (TreeListNode node in Nodes)
                FilterNode(node, column, searchCondition, caseSensitive, text);
        }

        public void MoveNodeUp(TreeListNode node)
        {
            // A step of -1 moves the node one place toward the first sibling. MoveNode ignores the
            // move when the node is already first.
            MoveNode(node, -1);
        }

        public void MoveNodeDown(TreeListNode node)
        {
            MoveNode(node, 1);
        }

        public void RemoveNodes(IList<TreeListNode> nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                // Each node gets its own cancelable step. A canceled node is neither removed nor
                // added to the buffer.
                var args = new CancelTreeListNodeEventArgs(node);
                OnNodeRemoving(args);
                if (args.Cancel) continue;
                // Outside Manual mode the tree removes the node from its parent's collection, or
                // from the top level. In Manual mode it only records the node for the owner.
                if (NodeRemoveModificationBuffer.CommitMode != ModificationsBufferCommitMode.Manual)
                    (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Remove(node);
                NodeRemoveModificationBuffer.Add(node);
            }
            // Committed once, after every node has been handled, so a single RemoveNodes call is
            // one buffered action.
            NodeRemoveModificationBuffer.Commit();
            // In Manual mode the owner has changed the model: the tree is rebuilt from it.
            if (NodeRemoveModificationBuffer.CommitMode == ModificationsBufferCommitMode.Manual) RefreshDataSource();
        }

        protected virtual string GetNodeUniqueIdCore(TreeListNode node)
        {
            // Defaults to the node's Id as text. State survives a rebuild only for nodes whose id
            // is the same before and after it. An override may throw NotImplementedException to
            // give a node no id.
            return node.Id.ToString();
        }

        protected virtual void RefreshDataSourceCore()
        {
            // Overrides build the nodes here. It runs inside the unbound load, with
            // refreshingDataSource set.
            base.RefreshDataSource();
        }

        protected virtual void OnNodeCheckChanging(CancelTreeListNodeEventArgs args)
        {
            NodeCheckChanging?.Invoke(this, args);
        }

        protected virtual void OnNodeCheckChanged(TreeListNodeEventArgs args)
        {
            NodeCheckChanged?.Invoke(this, args);
            // The node is buffered after the handlers have run and committed at once, so each
            // check is its own buffered action.
            NodeCheckModificationBuffer.Add(args.Value);
            NodeCheckModificationBuffer.Commit();
        }

        protected virtual void OnNodeMoving(MovingTreeListNodeEventArgs args)
        {
            NodeMoving?.Invoke(this, args);
        }

        protected virtual void OnNodeRemoving(CancelTreeListNodeEventArgs args)
        {
            NodeRemoving?.Invoke(this, args);
        }

        protected virtual void OnNodeDragging(DragTreeListNodeEventArgs args)
        {
            NodeDragging?.Invoke(this, args);
        }

        protected virtual void OnNodeDragged(DragTreeListNodeEventArgs args)
        {
            NodeDragged?.Invoke(this, args);
        }

        protected virtual void OnNodeFiltering(CancelTreeListNodeEventArgs args)
        {
            NodeFiltering?.Invoke(this, args);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || PopupMenu == null)
                return;
            // The owner names the menu items that make no sense for the node under the mouse.
            var args = new TreeListPopupShowingEventArgs(CalcHitInfo(e.Location));
            PopupMenuShowing?.Invoke(this, args);
            // Every link's visibility is reset on each click, so an item hidden for one node shows
            // again for the next.
            foreach (BarItemLink link in PopupMenu.ItemLinks)
                link.Item.Visibility = args.BarItemsToHide.Contains(link.Item) ? BarItemVisibility.Never : BarItemVisibility.Always;
            PopupMenu.ShowPopup(PointToScreen(e.Location), this);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A node dragged with the left button is handed to the drag and drop of the control.
            if (e.Button != MouseButtons.Left || OptionsDragAndDrop.DragNodesMode == DragNodesMode.None)
                return;
            // A drag starts only when the press is over a node. The node itself is the drag data,
            // which OnDragOver and OnDragDrop read back by its type.
            TreeListNode node = CalcHitInfo(e.Location).Node;
            if (node != null)
                DoDragDrop(node, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Drag data that is not a TreeListNode is left to the base handling. Here the target
            // may be null, when the mouse is over no node.
            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (dragNode == null) return;
            // Nothing moves while dragging over; handlers only set the effect through DragArgs.
            OnNodeDragging(new DragTreeListNodeEventArgs(dragNode, GetDropTarget(e), e));
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode targetNode = GetDropTarget(e);
            // A drop on empty space, or of other data, does nothing beyond the base handling.
            if (dragNode == null || targetNode == null) return;
            var args = new DragTreeListNodeEventArgs(dragNode, targetNode, e);
            // NodeDragging is raised again at the drop so handlers can settle the final Effect.
            // NodeDragged follows only when the drop is accepted.
            OnNodeDragging(args);
            if (e.Effect != DragDropEffects.None) OnNodeDragged(args);
            // If the drop is refused, or a handler clears AllowNodesAutoReorder, the nodes stay
            // where they are.
            if (e.Effect == DragDropEffects.None || !args.AllowNodesAutoReorder) return;
            // Dropped among the target's siblings, at the target's place; a node dropped onto a
            // top-level node from below the top level goes into it.
            if (dragNode.ParentNode != null && targetNode.ParentNode == null)
                MoveNodeTo(dragNode, null, targetNode.Nodes.Count, targetNode);
            else
                MoveNodeTo(dragNode, targetNode.ParentNode, GetNodeIndex(targetNode), targetNode);
        }

        private bool FilterNode(TreeListNode node, TreeListColumn column, SearchCondition searchCondition, bool caseSensitive, string text)
        {
            bool childVisible = false;
            // Every child is visited, because |= does not short-circuit, so each descendant gets
            // its Visible set even after an earlier child has matched.
            foreach (TreeListNode child in node.Nodes)
                childVisible |= FilterNode(child, column, searchCondition, caseSensitive, text);
            // Example: with the text "ab" and a condition that falls to the substring test, a node
            // "xabx" is shown, and so is its non-matching parent, through childVisible.
            bool visible = string.IsNullOrEmpty(text) || childVisible || Matches(column == null ? null : node.GetDisplayText(column), searchCondition, caseSensitive, text);
            if (!visible)
            {
                var args = new CancelTreeListNodeEventArgs(node);
                OnNodeFiltering(args);
                // Cancel from a handler means the node is kept visible.
                visible = args.Cancel;
            }
            node.Visible = visible;
            // The result feeds the parent's childVisible.
            return visible;
        }

        private static bool Matches(string value, SearchCondition searchCondition, bool caseSensitive, string text)
        {
            // A missing column text never matches, even under NotEquals.
            if (value == null) return false;
            // Both comparisons are ordinal, so ignoring case does not follow culture rules.
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            switch (searchCondition)
            {
                case SearchCondition.BeginsWith: return value.StartsWith(text, comparison);
                case SearchCondition.IsEquals: return string.Equals(value, text, comparison);
                case SearchCondition.NotEquals: return !string.Equals(value, text, comparison);
                // Any other condition is a substring test.
                default: return value.IndexOf(text, comparison) >= 0;
            }
        }

        private TreeListNode GetDropTarget(DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, so they are converted to client coordinates
            // before the hit test. The result is null when the point is over no node.
            return CalcHitInfo(PointToClient(new System.Drawing.Point(e.X, e.Y))).Node;
        }

        private void MoveNode(TreeListNode node, int step)
        {
            TreeListNodes siblings = node.ParentNode == null ? Nodes : node.ParentNode.Nodes;
            // Example: the node at index 2 of five siblings with step 1 gets index 3 and takes the
            // place of siblings[3], which is passed as replacingNode.
            int newIndex = siblings.IndexOf(node) + step;
            // A move past either end does nothing and raises no event.
            if (newIndex < 0 || newIndex >= siblings.Count) return;
            MoveNodeTo(node, node.ParentNode, newIndex, siblings[newIndex]);
        }

        private void MoveNodeTo(TreeListNode node, TreeListNode newParentNode, int newIndex, TreeListNode replacingNode)
        {
            var args = new MovingTreeListNodeEventArgs(node, newParentNode, replacingNode);
            OnNodeMoving(args);
            if (args.Cancel) return;
            TreeListNode oldParentNode = node.ParentNode;
            if (NodeMoveModificationBuffer.CommitMode != ModificationsBufferCommitMode.Manual)
            {
                // With no new parent, a nested node goes into replacingNode, as on a drop onto a
                // top-level node, while a top-level node stays at the top level.
                TreeListNode parent = newParentNode ?? (oldParentNode != null ? replacingNode : null);
                if (parent != oldParentNode)
                    (parent == null ? Nodes : parent.Nodes).Add(node);
                SetNodeIndex(node, newIndex);
            }
            // The buffer records newParentNode as it was passed, which is null for a drop into a
            // top-level node, not the parent computed above.
            NodeMoveModificationBuffer.Add(new TreeListNodeMovedInfo(node, oldParentNode, newParentNode, newIndex, replacingNode));
            NodeMoveModificationBuffer.Commit();
            // In Manual mode the tree has not moved the node itself, so the rebuild shows the
            // result the owner applied.
            if (NodeMoveModificationBuffer.CommitMode == ModificationsBufferCommitMode.Manual) RefreshDataSource();
        }

        private void TreeListEx_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            var args = new CancelTreeListNodeEventArgs(e.Node);
            OnNodeCheckChanging(args);
            // A cancel is passed on as CanCheck = false, through which the base tree refuses the
            // change.
            if (args.Cancel) e.CanCheck = false;
        }

        private void TreeListEx_AfterCheckNode(object sender, NodeEventArgs e)
        {
            OnNodeCheckChanged(new TreeListNodeEventArgs(e.Node));
        }

        private string SafeId(TreeListNode node)
        {
            // Only NotImplementedException is caught. Any other exception from an override reaches
            // the caller.
            try { return GetNodeUniqueIdCore(node); }
            catch (NotImplementedException) { return null; }
        }

        private IEnumerable<string> SafeIds(IEnumerable<TreeListNode> nodes)
        {
            // ToList takes the ids at once, so RefreshDataSource holds them before the nodes are
            // rebuilt. Nodes without an id are dropped.
            return nodes.Select(SafeId).Where(id => id != null).ToList();
        }
    }
}
