using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// An event about a tree list node (Value) whose action a handler may cancel.
    /// </summary>
    public class CancelTreeListNodeEventArgs : CancelEventArgs<TreeListNode>
    {
        public CancelTreeListNodeEventArgs(TreeListNode node) : base(node)
        {
        }
    }
}
