using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// An event about several tree list nodes (Value).
    /// </summary>
    public class TreeListNodesEventArgs : ReadOnlyValueEventArgs<IList<TreeListNode>>
    {
        public TreeListNodesEventArgs(IList<TreeListNode> nodes) : base(nodes)
        {
        }
    }
}
