// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite, not served): the tree list's node
// loading, collapsing and focusing hooks as 026's dictionary trees (ADM, OU, dictionary values) call them.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { CanCollapse = true; }

        public bool CanCollapse { get; set; }
    }
}
