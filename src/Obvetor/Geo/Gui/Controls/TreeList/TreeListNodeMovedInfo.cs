using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// A node move done in a TreeListEx: the node, its parents before and after, its new index
    /// among its new siblings and the node it took the place of (or was dropped onto).
    /// </summary>
    public class TreeListNodeMovedInfo
    {
        public TreeListNodeMovedInfo(TreeListNode movedNode, TreeListNode oldParentNode, TreeListNode newParentNode, int newIndex, TreeListNode replacedNode)
        {
            MovedNode = movedNode;
            OldParentNode = oldParentNode;
            NewParentNode = newParentNode;
            NewIndex = newIndex;
            ReplacedNode = replacedNode;
        }

        public TreeListNode MovedNode { get; private set; }
        public TreeListNode OldParentNode { get; private set; }
        public TreeListNode NewParentNode { get; private set; }
        public int NewIndex { get; private set; }
        public TreeListNode ReplacedNode { get; private set; }
    }
}
