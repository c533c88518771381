// Stand-in for DevExpress.XtraTreeList's tree list control, columns and column menu (DevExpress WinForms
// suite), which no registry serves: the tree list holds columns and root nodes; a node's cell values
// are read from its data by the columns' field names; the text export writes every node's row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListMenuType
    {
        User,
        Column,
        Footer,
        RowFooter,
        Node
    }

    public partial class TreeListOptionsPrint
    {
        public bool PrintTree { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool PrintPageHeader { get; set; } = true;
        public bool PrintAllNodes { get; set; }
        public bool AutoWidth { get; set; } = true;
    }

    public partial class TreeList : UserControl
    {
        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(null);
            OptionsPrint = new TreeListOptionsPrint();
            InitView();
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListOptionsPrint OptionsPrint { get; private set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; UpdateDataSource(true); } }

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>All nodes of the tree, at every level.</summary>
        public int AllNodesCount { get { return AllNodes().Count; } }

        /// <summary>Changes between BeginUpdate and EndUpdate are drawn (and the selection change told) once, at the end.</summary>
        public void BeginUpdate() { SuspendLayout(); LockView(); }
        public void EndUpdate() { ResumeLayout(); UnlockView(); }
        public virtual void BeginUnboundLoad() { BeginUpdate(); }
        public virtual void EndUnboundLoad() { EndUpdate(); }

        protected internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) { if (PopupMenuShowing != null) PopupMenuShowing(this, e); }

        public List<TreeListNode> AllNodes()
        {
            List<TreeListNode> all = new List<TreeListNode>();
            Action<TreeListNodes> walk = null;
            walk = ns => { foreach (TreeListNode n in ns) { all.Add(n); walk(n.Nodes); } };
            walk(Nodes);
            return all;
        }

        /// <summary>A node's value of a column: from a data row or a property of the node's Tag.</summary>
        public object GetNodeValue(TreeListNode node, TreeListColumn column)
        {
            object data = node.Tag;
            if (data == null || string.IsNullOrEmpty(column.FieldName)) return null;
            if (data is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(column.FieldName) ? drv[column.FieldName] : null;
            if (data is System.Data.DataRow dr) return dr.Table.Columns.Contains(column.FieldName) ? dr[column.FieldName] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(data).Find(column.FieldName, false);
            return pd == null ? null : pd.GetValue(data);
        }

        private List<TreeListColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); } }

        private string Text(TreeListNode node, TreeListColumn column) { object v = GetNodeValue(node, column); return v == null || v == DBNull.Value ? string.Empty : v.ToString(); }

        public void ExportToText(string filePath, TextExportOptions options)
        {
            string sep = options == null || options.Separator == null ? "\t" : options.Separator;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(sep, VisibleColumns.Select(c => c.GetCaption())));
            foreach (TreeListNode n in AllNodes())
                sb.AppendLine(string.Join(sep, VisibleColumns.Select(c => Text(n, c))));
            File.WriteAllText(filePath, sb.ToString(), options != null && options.Encoding != null ? options.Encoding : Encoding.UTF8);
        }

        public void ExportToHtml(string filePath, HtmlExportOptions options)
        {
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
            sb.Append("<tr>").Append(string.Concat(VisibleColumns.Select(c => "<th>" + System.Net.WebUtility.HtmlEncode(c.GetCaption()) + "</th>"))).Append("</tr>");
            foreach (TreeListNode n in AllNodes())
                sb.Append("<tr>").Append(string.Concat(VisibleColumns.Select(c => "<td>" + System.Net.WebUtility.HtmlEncode(Text(n, c)) + "</td>"))).Append("</tr>");
            sb.Append("</table></body></html>");
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }

        public void ExportToMht(string filePath, MhtExportOptions options) { ExportToHtml(filePath, options); }
        public void ExportToXls(string filePath, XlsExportOptions options) { throw new NotSupportedException("The DevExpress stand-in writes no XLS files."); }
        public void ExportToXlsx(string filePath, XlsxExportOptions options) { throw new NotSupportedException("The DevExpress stand-in writes no XLSX files."); }
        public void ExportToPdf(string filePath) { throw new NotSupportedException("The DevExpress stand-in writes no PDF files."); }
        public void ExportToRtf(string filePath) { throw new NotSupportedException("The DevExpress stand-in writes no RTF files."); }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu) { Menu = menu; }

        public TreeListMenu Menu { get; set; }
        public bool Allow { get; set; } = true;
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }

    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool Printable { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public partial class TreeListColumn : Component
    {
        private bool visible = true;
        private int visibleIndex = -1;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; } = 75;
        public FixedStyle Fixed { get; set; }
        public SortOrder SortOrder { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeList TreeList { get; internal set; }

        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } set { if (TreeList != null) TreeList.Columns.Move(this, value); } }

        public bool Visible
        {
            get { return visible && visibleIndex >= 0; }
            set
            {
                visible = value;
                if (value && visibleIndex < 0 && TreeList != null) visibleIndex = TreeList.Columns.Count(c => c.Visible);
                if (!value) visibleIndex = -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; }
        }

        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
    }

    /// <summary>The tree's columns; a list (as a look-up's data source takes it).</summary>
    public partial class TreeListColumnCollection : IEnumerable<TreeListColumn>, IList
    {
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        private readonly TreeList treeList;

        public TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public int Count { get { return columns.Count; } }
        public TreeListColumn this[int index] { get { return columns[index]; } }
        public TreeListColumn this[string fieldName] { get { return columns.FirstOrDefault(c => c.FieldName == fieldName); } }

        public TreeListColumn Add() { return Add(new TreeListColumn()); }
        public TreeListColumn Add(TreeListColumn column) { column.TreeList = treeList; columns.Add(column); return column; }
        public void AddRange(TreeListColumn[] range) { foreach (TreeListColumn c in range) Add(c); }
        public void Remove(TreeListColumn column) { columns.Remove(column); }
        public void Clear() { columns.Clear(); }
        public int IndexOf(TreeListColumn column) { return columns.IndexOf(column); }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        /// <summary>The column of the name (none for an empty name, as unnamed columns have none).</summary>
        public TreeListColumn ColumnByName(string name) { return string.IsNullOrEmpty(name) ? null : columns.FirstOrDefault(c => c.Name == name); }

        public IEnumerator<TreeListColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }

        object IList.this[int index] { get { return columns[index]; } set { ((TreeListColumn)value).TreeList = treeList; columns[index] = (TreeListColumn)value; } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { Add((TreeListColumn)value); return columns.Count - 1; }
        bool IList.Contains(object value) { return columns.Contains(value as TreeListColumn); }
        int IList.IndexOf(object value) { return columns.IndexOf(value as TreeListColumn); }
        void IList.Insert(int index, object value) { ((TreeListColumn)value).TreeList = treeList; columns.Insert(index, (TreeListColumn)value); }
        void IList.Remove(object value) { columns.Remove(value as TreeListColumn); }
        object ICollection.SyncRoot { get { return columns; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)columns).CopyTo(array, index); }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; private set; }
        public virtual TreeListMenuType MenuType { get { return TreeListMenuType.User; } }
    }

    public class TreeListColumnMenu : TreeListMenu
    {
        public TreeListColumnMenu(TreeList treeList, TreeListColumn column) : base(treeList) { Column = column; }

        public TreeListColumn Column { get; private set; }
        public override TreeListMenuType MenuType { get { return TreeListMenuType.Column; } }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        /// <summary>The node's value of a column (a TreeListColumn, or a field name): the value set on the
        /// node, else read from its bound record, else from its data (Tag).</summary>
        public object GetValue(object column)
        {
            TreeListColumn resolved = ResolveColumn(column);
            object cell;
            if (resolved != null && cellValues.TryGetValue(resolved, out cell)) return cell;
            string field = column is TreeListColumn c ? c.FieldName : column as string;
            if (DataRecord != null) return TreeList.ReadField(DataRecord, field);
            if (Tag == null || string.IsNullOrEmpty(field)) return null;
            if (Tag is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (Tag is System.Data.DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(Tag).Find(field, false);
            return pd == null ? null : pd.GetValue(Tag);
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; private set; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }

        public TreeListNode OldNode { get; private set; }
    }

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
            CanCheck = true;
        }

        public CheckState PrevState { get; private set; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; }
    }

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { NodeImageIndex = -1; }

        public int NodeImageIndex { get; set; }
    }

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column) : base(node)
        {
            Column = column;
            Appearance = new DevExpress.Utils.AppearanceObject();
        }

        public TreeListColumn Column { get; private set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; private set; }
    }

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { CanExpand = true; }

        public bool CanExpand { get; set; }
    }

    public class BeforeFocusNodeEventArgs : FocusedNodeChangedEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(oldNode, node) { CanFocus = true; }

        public bool CanFocus { get; set; }
    }

    /// <summary>The node events of a tree list: focusing, checking, expanding a node raise them.</summary>
    public partial class TreeList
    {
        private TreeListNode focusedNode;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event NodeEventHandler NodeCheckChanged;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event GetStateImageEventHandler GetStateImage;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                // Focusing a node selects it alone, as a click on it does.
                if (focusedNode == value) return;
                SetFocus(value, true);
            }
        }

        /// <summary>Checks or unchecks a node as a click on its check box would.</summary>
        public void SetNodeCheckState(TreeListNode node, CheckState state)
        {
            CheckNodeEventArgs args = new CheckNodeEventArgs(node, node.Checked ? CheckState.Checked : CheckState.Unchecked, state);
            BeforeCheckNode?.Invoke(this, args);
            if (!args.CanCheck) return;
            node.CheckState = args.State;
            NodeCheckChanged?.Invoke(this, new NodeEventArgs(node));
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        /// <summary>Expands (or collapses) a node as a click on its button would.</summary>
        public void SetNodeExpanded(TreeListNode node, bool expanded)
        {
            if (expanded)
            {
                BeforeExpandEventArgs args = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, args);
                if (!args.CanExpand) return;
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
            }
            else
            {
                AfterCollapse?.Invoke(this, new NodeEventArgs(node));
            }
        }

        /// <summary>The state image index of a node, as its handlers give it.</summary>
        public int GetNodeStateImage(TreeListNode node)
        {
            GetStateImageEventArgs args = new GetStateImageEventArgs(node);
            GetStateImage?.Invoke(this, args);
            return args.NodeImageIndex;
        }

        /// <summary>The appearance of a node's cell, as its handlers give it; they are handed the tree's font to start from.</summary>
        public DevExpress.Utils.AppearanceObject GetNodeCellStyle(TreeListNode node, TreeListColumn column)
        {
            GetCustomNodeCellStyleEventArgs args = new GetCustomNodeCellStyleEventArgs(node, column);
            args.Appearance.Font = Font;
            NodeCellStyle?.Invoke(this, args);
            return args.Appearance;
        }
    }
}
