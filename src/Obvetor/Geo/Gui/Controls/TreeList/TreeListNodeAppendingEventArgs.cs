using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// Raised before a node (Value) is appended to a tree list; a handler may cancel it.
    /// </summary>
    public class TreeListNodeAppendingEventArgs : CancelTreeListNodeEventArgs
    {
        public TreeListNodeAppendingEventArgs(TreeListNode node) : base(node)
        {
        }
    }
}
