// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite, not served): node reordering
// within its parent, node cell values by index, previous/next visible node, filter visibility,
// the after-check/after-focus notifications, the state image list, drag-and-drop options, view
// options and the check box drawing and in-place editor hooks, as 004's TreeListEx and 035's trees
// call them. The check box hook is raised as each box is drawn; the in-place editor hooks as the
// tree's text editor opens and closes (and when asked through GetNodeCellEdit/CanShowEditor).
using System;
using System.ComponentModel;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCheckBoxEventArgs : EventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(TreeListNode node) { Node = node; ObjectArgs = new ObjectInfoArgs(); }

        public TreeListNode Node { get; private set; }
        public ObjectInfoArgs ObjectArgs { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem repositoryItem)
        {
            Node = node;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public enum DragNodesMode { None, Single, Multiple }
    public enum DropNodesMode { Default, Standard, Advanced }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        public DropNodesMode DropNodesMode { get; set; }
    }

    public partial class TreeListOptionsBehavior
    {
        public bool EnableFiltering { get; set; }
    }

    public partial class TreeListMultiSelection
    {
        /// <summary>Makes the node the only selected one.</summary>
        public void Set(TreeListNode node)
        {
            Owner?.BeginSelectionChange();
            Clear();
            Add(node);
            Owner?.EndSelectionChange();
        }
    }

    public partial class TreeList
    {
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

        public event NodeEventHandler AfterFocusNode;
        /// <summary>Raised when the in-place editor closes.</summary>
        public event EventHandler HiddenEditor;
        public event CancelEventHandler ShowingEditor;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

        public object StateImageList { get; set; }

        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();

        public TreeListColumn FocusedColumn { get; set; }

        /// <summary>Redraws the rows (their cell values and styles are read again).</summary>
        public void RefreshRowsInfo()
        {
            Invalidate();
        }

        /// <summary>The editor of a node's cell: the column's, unless a handler gives another.</summary>
        public RepositoryItem GetNodeCellEdit(TreeListNode node, TreeListColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            RaiseGetCustomNodeCellEdit(new GetCustomNodeCellEditEventArgs(node, column, item), ref item);
            return item;
        }

        /// <summary>Whether the focused cell's editor may open (false when a handler cancels).</summary>
        public bool CanShowEditor()
        {
            bool cancel = false;
            RaiseShowingEditor(ref cancel);
            return !cancel;
        }

        protected internal virtual void RaiseAfterFocusNode(TreeListNode node)
        {
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
        }

        protected internal virtual void RaiseShowingEditor(ref bool cancel)
        {
            var args = new CancelEventArgs(cancel);
            ShowingEditor?.Invoke(this, args);
            cancel = args.Cancel;
        }

        protected internal virtual void RaiseGetCustomNodeCellEdit(GetCustomNodeCellEditEventArgs e, ref RepositoryItem item)
        {
            CustomNodeCellEdit?.Invoke(this, e);
            item = e.RepositoryItem;
        }

        /// <summary>Moves a node to an index among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            TreeListNodes siblings = node.ParentNode == null ? Nodes : node.ParentNode.Nodes;
            siblings.MoveTo(node, index);
        }

        public int GetNodeIndex(TreeListNode node)
        {
            return (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).IndexOf(node);
        }

        protected internal virtual void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
        {
            CustomDrawNodeCheckBox?.Invoke(this, e);
        }

        protected internal void RaiseAfterCheckNode(TreeListNode node)
        {
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        private bool visible = true;

        /// <summary>A cell value by column (object) or column index.</summary>
        public object this[object column]
        {
            get
            {
                TreeListColumn c = ResolveColumn(column);
                object value;
                if (c != null && cellValues.TryGetValue(c, out value)) return value;
                return GetValue(c ?? column);
            }
            set { SetValue(column, value); }
        }

        public TreeListNode NextVisibleNode
        {
            get { return TreeList == null ? null : TreeList.GetNodeByVisibleIndex(TreeList.GetVisibleIndexByNode(this) + 1); }
        }

        public TreeListNode PrevVisibleNode
        {
            get { return TreeList == null ? null : TreeList.GetNodeByVisibleIndex(TreeList.GetVisibleIndexByNode(this) - 1); }
        }

        /// <summary>False for a node hidden by a filter.</summary>
        public bool Visible { get { return visible; } set { visible = value; TreeList?.ViewChanged(); } }
    }

    public partial class TreeListNodes
    {
        internal void MoveTo(TreeListNode node, int index)
        {
            if (!nodes.Remove(node)) return;
            nodes.Insert(Math.Max(0, Math.Min(index, nodes.Count)), node);
            Changed();
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
    }

    public partial class TreeListAppearanceCollection
    {
        public DevExpress.Utils.AppearanceObject HideSelectionRow { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
