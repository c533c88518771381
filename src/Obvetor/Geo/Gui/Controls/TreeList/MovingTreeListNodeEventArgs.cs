using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// Raised while a node (Value) is being moved under NewParentNode, into the place of
    /// ReplacingNode; a handler may cancel the move.
    /// </summary>
    public class MovingTreeListNodeEventArgs : CancelTreeListNodeEventArgs
    {
        public MovingTreeListNodeEventArgs(TreeListNode node, TreeListNode newParentNode, TreeListNode replacingNode) : base(node)
        {
            NewParentNode = newParentNode;
            ReplacingNode = replacingNode;
        }

        public TreeListNode NewParentNode { get; private set; }

        public TreeListNode ReplacingNode { get; private set; }
    }
}
