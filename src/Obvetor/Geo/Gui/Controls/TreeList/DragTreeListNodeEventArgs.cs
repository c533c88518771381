using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// A node (DragNode) dragged over or dropped on TargetNode. Handlers set DragArgs.Effect, and
    /// may stop the tree from reordering the nodes itself.
    /// </summary>
    public class DragTreeListNodeEventArgs
    {
        public DragTreeListNodeEventArgs(TreeListNode dragNode, TreeListNode targetNode, DragEventArgs dragArgs)
        {
            DragNode = dragNode;
            TargetNode = targetNode;
            DragArgs = dragArgs;
            AllowNodesAutoReorder = true;
        }

        public TreeListNode DragNode { get; private set; }

        public TreeListNode TargetNode { get; private set; }

        public DragEventArgs DragArgs { get; private set; }

        public bool AllowNodesAutoReorder { get; set; }
    }
}
