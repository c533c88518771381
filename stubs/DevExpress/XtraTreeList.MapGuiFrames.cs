// Stand-in for DevExpress XtraTreeList (not served): the cell value and node change events that the
// map GUI settings pages (035) listen to. The stand-in tree edits no cells in place, so the Raise
// methods raise them.
using System;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public enum NodeChangeTypeEnum
    {
        Add, Remove, Expanded, Collapsed, CheckedState, HasChildren, Selectable, Tag, ImageIndex, SelectImageIndex, StateImageIndex, User1, User2, User3,
    }

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node)
        {
            ChangeType = changeType;
        }

        public NodeChangeTypeEnum ChangeType { get; private set; }
    }

    public partial class TreeList
    {
        public event CellValueChangedEventHandler CellValueChanging;
        public event NodeChangedEventHandler NodeChanged;

        public void RaiseCellValueChanging(CellValueChangedEventArgs e) { CellValueChanging?.Invoke(this, e); }
        public void RaiseNodeChanged(NodeChangedEventArgs e) { NodeChanged?.Invoke(this, e); }
    }
}
