// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite, not served): the tree list's nodes
// (unbound ones appended with their cell values, bound ones built from DataSource by KeyFieldName and
// ParentFieldName), expanding and collapsing with their events, focusing through RaiseFocusedNodeChanged,
// selection, visible rows and hit tests (rows of a fixed height), the view, behaviour,
// selection and menu options, as 026's dictionary trees (ADM, OU, dictionary values) and ObvetorTreeList
// call them. The drawing and the mouse and keys are in XtraTreeList.DrawingAndInput.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Keeps the tree list's nodes. AppendNode adds unbound nodes and fills their cells by column
    /// order. UpdateDataSource rebuilds bound nodes from the DataSource records: it puts each node
    /// under the record whose key field equals its parent field, makes it a root when no such
    /// record is found or the record is its own parent, and then refocuses the record that was
    /// focused before, if it is still there. Setting a node's Expanded goes through ChangeExpanded.
    /// That method raises BeforeExpand or BeforeCollapse, stops if a handler refuses, and otherwise
    /// sets the flag, calls ViewChanged and raises the matching After event. Visible indexes,
    /// lookups by visible index and hit tests all come from VisibleNodes, which walks the roots and
    /// the children of expanded nodes in order. The selection holds a node at most once and tells
    /// its tree of each change that actually happens.
    /// </summary>
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { CanCollapse = true; }

        public bool CanCollapse { get; set; }
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public enum HitInfoType
    {
        None,
        Empty,
        Column,
        Row,
        Cell,
        Button,
        NodeCheckBox
    }

    public partial class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; set; }
        public TreeListColumn Column { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public bool ShowRoot { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
    }

    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
    }

    public partial class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public partial class TreeListOptionsPrint
    {
        public bool UsePrintStyles { get; set; }
    }

    /// <summary>The appearances of a tree list's parts.</summary>
    public partial class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    /// <summary>The selected nodes of a tree list; a node's Selected flag reads and changes it.</summary>
    public partial class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        /// <summary>The tree told of each change (it raises SelectionChanged).</summary>
        internal TreeList Owner { get; set; }

        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }

        public void Add(TreeListNode node) { if (node != null && !nodes.Contains(node)) { nodes.Add(node); Owner?.OnSelectionMutated(); } }
        public void Remove(TreeListNode node) { if (nodes.Remove(node)) Owner?.OnSelectionMutated(); }
        public void Clear() { if (nodes.Count == 0) return; nodes.Clear(); Owner?.OnSelectionMutated(); }
        public bool Contains(TreeListNode node) { return nodes.Contains(node); }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class TreeList : ISupportInitialize
    {
        /// <summary>
        /// In this stub every row is a fixed 18 pixels high, and hit tests use that height.
        /// DevExpress's TreeList instead sizes its rows from their appearance unless its settable
        /// RowHeight property is given a value.
        /// </summary>
        public const int RowHeight = 18;

        private object dataSource;
        private int nextNodeId;
        private bool loadingData;

        public event BeforeCollapseEventHandler BeforeCollapse;

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public int TreeLevelWidth { get; set; } = 18;
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();

        /// <summary>
        /// Both calls do nothing in this stub. DevExpress's TreeList holds back layout and data
        /// updates between BeginInit and EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Adds an unbound node under parentNode (null: a root) holding the given cell values.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = new TreeListNode { Tag = tag };
            AttachNode(node);
            object[] values = nodeData as object[];
            if (values != null)
                for (int i = 0; i < values.Length && i < Columns.Count; i++)
                    node.SetValue(Columns[i], values[i]);
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            if (parentNode != null) parentNode.HasChildren = true;
            return node;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }

        private void AttachNode(TreeListNode node)
        {
            node.TreeList = this;
            node.Id = nextNodeId++;
        }

        /// <summary>Removes every node; the focus goes with them.</summary>
        public void ClearNodes()
        {
            Selection.Clear();
            if (FocusedNode != null) FocusedNode = null;
            Nodes.Clear();
        }

        /// <summary>Rebuilds the nodes from DataSource: one node a record, under the record whose key is its parent value.</summary>
        protected virtual void UpdateDataSource(bool updateContent)
        {
            if (loadingData) return;
            loadingData = true;
            try
            {
                TreeListNode focused = FocusedNode;
                object focusedRecord = focused == null ? null : focused.DataRecord;
                ClearNodes();
                IEnumerable records = DataRecords();
                if (records == null) return;
                Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
                List<KeyValuePair<TreeListNode, object>> pending = new List<KeyValuePair<TreeListNode, object>>();
                foreach (object record in records)
                {
                    TreeListNode node = new TreeListNode { DataRecord = record };
                    AttachNode(node);
                    object key = ReadField(record, KeyFieldName);
                    if (key != null && !byKey.ContainsKey(key)) byKey.Add(key, node);
                    pending.Add(new KeyValuePair<TreeListNode, object>(node, ReadField(record, ParentFieldName)));
                }
                foreach (KeyValuePair<TreeListNode, object> p in pending)
                {
                    TreeListNode parent;
                    if (p.Value != null && byKey.TryGetValue(p.Value, out parent) && parent != p.Key)
                    {
                        parent.Nodes.Add(p.Key);
                        parent.HasChildren = true;
                    }
                    else
                        Nodes.Add(p.Key);
                }
                if (focusedRecord != null)
                {
                    TreeListNode again = AllNodes().FirstOrDefault(n => Equals(n.DataRecord, focusedRecord));
                    if (again != null) FocusedNode = again;
                }
            }
            finally
            {
                loadingData = false;
            }
        }

        public void RefreshDataSource() { UpdateDataSource(true); }

        private IEnumerable DataRecords()
        {
            object source = dataSource;
            if (source is System.Data.DataSet ds && ds.Tables.Count > 0) source = ds.Tables[0];
            if (source is System.Data.DataTable table) return table.DefaultView;
            if (source is IListSource ls) return ls.GetList();
            return source as IEnumerable;
        }

        internal static object ReadField(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            object value = null;
            if (record is System.Data.DataRowView drv) value = drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            else if (record is System.Data.DataRow dr) value = dr.Table.Columns.Contains(field) ? dr[field] : null;
            else
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(record).Find(field, true);
                value = pd == null ? null : pd.GetValue(record);
            }
            return value == DBNull.Value ? null : value;
        }

        /// <summary>The record a bound node was built from (null for an unbound node).</summary>
        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.DataRecord; }

        /// <summary>The node whose record's key field holds keyID.</summary>
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            if (keyID == null) return null;
            return AllNodes().FirstOrDefault(n => n.DataRecord != null && KeyEquals(ReadField(n.DataRecord, KeyFieldName), keyID));
        }

        private static bool KeyEquals(object a, object b)
        {
            if (a == null || b == null) return false;
            if (Equals(a, b)) return true;
            try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { return false; }
        }

        public TreeListNode FindNodeByID(int nodeID) { return AllNodes().FirstOrDefault(n => n.Id == nodeID); }

        /// <summary>The nodes a user would see: the roots and the children of expanded nodes, top to bottom.</summary>
        public List<TreeListNode> VisibleNodes()
        {
            List<TreeListNode> list = new List<TreeListNode>();
            Action<TreeListNodes> walk = null;
            walk = ns => { foreach (TreeListNode n in ns) if (n.Visible) { list.Add(n); if (n.Expanded) walk(n.Nodes); } };
            walk(Nodes);
            return list;
        }

        public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            List<TreeListNode> visible = VisibleNodes();
            return visibleIndex >= 0 && visibleIndex < visible.Count ? visible[visibleIndex] : null;
        }

        public int GetVisibleIndexByNode(TreeListNode node) { return VisibleNodes().IndexOf(node); }

        /// <summary>What lies under a point: the column headers on top, then one row of RowHeight a visible
        /// node from the top one shown (its button, check box, or a cell of the drawn columns).</summary>
        public TreeListHitInfo CalcHitInfo(Point point) { return HitTest(point); }

        /// <summary>Expands the node's ancestors so that it is among the visible nodes.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            for (TreeListNode p = node == null ? null : node.ParentNode; p != null; p = p.ParentNode)
                if (!p.Expanded) p.Expanded = true;
        }

        /// <summary>Focuses the node; gives its visible index.</summary>
        public int SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
            return GetVisibleIndexByNode(node);
        }

        protected virtual void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode)
        {
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(oldNode, newNode));
        }

        public virtual void ExpandAll()
        {
            Action<TreeListNodes> walk = null;
            walk = ns => { foreach (TreeListNode n in ns.ToList()) { if (n.HasChildren || n.Nodes.Count > 0) n.Expanded = true; walk(n.Nodes); } };
            walk(Nodes);
        }

        public virtual void CollapseAll()
        {
            foreach (TreeListNode n in AllNodes())
                if (n.Expanded) n.Expanded = false;
        }

        /// <summary>Expands or collapses a node as its button would: the Before* handlers may refuse it.</summary>
        internal void ChangeExpanded(TreeListNode node, bool expanded)
        {
            if (expanded)
            {
                BeforeExpandEventArgs before = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, before);
                if (!before.CanExpand) return;
                node.expanded = true;
                ViewChanged();
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
            }
            else
            {
                BeforeCollapseEventArgs before = new BeforeCollapseEventArgs(node);
                BeforeCollapse?.Invoke(this, before);
                if (!before.CanCollapse) return;
                node.expanded = false;
                ViewChanged();
                AfterCollapse?.Invoke(this, new NodeEventArgs(node));
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        private readonly Dictionary<TreeListColumn, object> cellValues = new Dictionary<TreeListColumn, object>();
        private CheckState checkState;
        private bool hasChildren;
        internal bool expanded;

        public TreeList TreeList { get; internal set; }
        public int Id { get; internal set; }
        internal object DataRecord { get; set; }
        public int StateImageIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;

        public int Level { get { int level = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) level++; return level; } }
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }

        /// <summary>Whether the node shows an expand button (its children may be loaded only when it expands).</summary>
        public bool HasChildren
        {
            get { return hasChildren || Nodes.Count > 0; }
            set { hasChildren = value; }
        }

        /// <summary>Expanding or collapsing goes through the tree list's Before/After events.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                if (TreeList != null) TreeList.ChangeExpanded(this, value);
                else expanded = value;
            }
        }

        public CheckState CheckState
        {
            get { return checkState == CheckState.Indeterminate ? CheckState.Indeterminate : (Checked ? CheckState.Checked : CheckState.Unchecked); }
            set { checkState = value; Checked = value == CheckState.Checked; }
        }

        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
            set
            {
                if (TreeList == null) return;
                if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this);
            }
        }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode n in Nodes.ToList()) n.ExpandAll();
        }

        /// <summary>Sets a cell value (the column, its index or its field name).</summary>
        public void SetValue(object column, object value)
        {
            TreeListColumn c = ResolveColumn(column);
            if (c != null) { cellValues[c] = value; TreeList?.ViewChanged(); }
        }

        /// <summary>A cell's text: the value set on the node, else its record's (or Tag's) field.</summary>
        public string GetDisplayText(object column)
        {
            TreeListColumn c = ResolveColumn(column);
            if (c == null) return string.Empty;
            object value;
            if (!cellValues.TryGetValue(c, out value))
                value = DataRecord != null ? TreeList.ReadField(DataRecord, c.FieldName) : GetValue(c);
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        private TreeListColumn ResolveColumn(object column)
        {
            if (column is TreeListColumn c) return c;
            if (TreeList == null) return null;
            if (column is int i) return i >= 0 && i < TreeList.Columns.Count ? TreeList.Columns[i] : null;
            if (column is string s) return TreeList.Columns[s] ?? TreeList.Columns.ColumnByName(s);
            return null;
        }
    }

    public partial class TreeListNodes
    {
        public TreeListNode FirstNode { get { return nodes.Count > 0 ? nodes[0] : null; } }
        public TreeListNode LastNode { get { return nodes.Count > 0 ? nodes[nodes.Count - 1] : null; } }
        public TreeListNode ParentNode { get { return owner; } }

        public void Remove(TreeListNode node)
        {
            if (nodes.Remove(node)) { node.ParentNode = null; Changed(); }
        }

        public void Clear()
        {
            foreach (TreeListNode node in nodes) node.ParentNode = null;
            nodes.Clear();
            Changed();
        }

        public int IndexOf(TreeListNode node) { return nodes.IndexOf(node); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool FixedWidth { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
    }

    public partial class TreeListColumn
    {
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public partial class TreeListColumnCollection
    {
        public void RemoveAt(int index) { columns.RemoveAt(index); }

        /// <summary>Puts a column at another index of the collection.</summary>
        public void Move(TreeListColumn column, int index)
        {
            if (!columns.Remove(column)) return;
            columns.Insert(Math.Max(0, Math.Min(index, columns.Count)), column);
        }
    }
}
