// Stand-in for DevExpress.XtraTreeList (the tree list of the DevExpress WinForms suite), which no registry
// serves: its nodes and hit info: a node holds its data (Tag), check state, parent and
// child nodes.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>What lies under a point of a tree list: the node, or null.</summary>
    public partial class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; private set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        private readonly TreeListNodes nodes;

        public TreeListNode()
        {
            nodes = new TreeListNodes(this);
        }

        private bool isChecked;

        public object Tag { get; set; }
        public bool Checked { get { return isChecked; } set { if (isChecked == value) return; isChecked = value; TreeList?.ViewChanged(); } }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get { return nodes; } }
    }

    /// <summary>The child nodes of a node; adding one makes this node its parent.</summary>
    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeListNode owner;

        public TreeListNodes(TreeListNode owner) { this.owner = owner; }

        /// <summary>The tree whose root nodes these are (null for a node's children).</summary>
        internal DevExpress.XtraTreeList.TreeList Tree { get; set; }

        private void Changed() { (owner != null ? owner.TreeList : Tree)?.ViewChanged(); }

        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }

        public TreeListNode Add(TreeListNode node)
        {
            if (node.ParentNode != null)
                node.ParentNode.Nodes.nodes.Remove(node);
            node.ParentNode = owner;
            nodes.Add(node);
            Changed();
            return node;
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
