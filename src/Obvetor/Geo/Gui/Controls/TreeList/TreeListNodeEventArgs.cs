using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// An event about a single tree list node (Value).
    /// </summary>
    public class TreeListNodeEventArgs : ReadOnlyValueEventArgs<TreeListNode>
    {
        public TreeListNodeEventArgs(TreeListNode node) : base(node)
        {
        }
    }
}
