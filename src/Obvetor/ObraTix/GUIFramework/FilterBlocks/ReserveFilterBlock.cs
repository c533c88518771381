/*
 * Shows the active reserves visible to the logged user's unit as a checkable tree and turns the
 * checked leaf reserves into an id filter. LoadData builds a flat list of ReserveItem rows, and
 * the tree list nests them through the KeyFieldName "Id" and ParentFieldName "ParentId" set in the
 * designer. A user click goes through BeforeCheckNode, which toggles between two states, and then
 * AfterCheckNode, which cascades the state down and up and raises ValueChanged. GetUpdatedSettings
 * and RestoreComponent save and reapply check states in a dictionary keyed by reserve id. While
 * the code itself changes check states, the two check handlers are detached so that they do not
 * act on those changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Model.Entities.Reserves;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class ReserveFilterBlock : AbstractFilterBlock, ITreeFilterComponent, IFilterChangeNotifier
    {
        #region Klasy

        /// <summary>
        /// NodeStates maps a reserve id to its check state. GetNodesCheckState stores only Checked
        /// and Indeterminate entries, and RestoreComponent skips ids that are absent or Unchecked,
        /// so the nodes for those ids keep whatever state they already have.
        /// </summary>
        public class ReserveTreeListFilterBlockSettings : IFilterComponentSettings
        {
            private SerializableDictionary<long, CheckState> nodeStates;
            public ReserveTreeListFilterBlockSettings()
            {
                nodeStates = new SerializableDictionary<long, CheckState>();
            }

            public SerializableDictionary<long, CheckState> NodeStates
            {
                get { return nodeStates; }
                set { nodeStates = value; }
            }
        }

        /// <summary>
        /// A row bound to the tree. Id and ParentId match the key and parent field names set in the
        /// designer, Name feeds the single "Name" column, and Item keeps the source Reserve.
        /// </summary>
        private class ReserveItem
        {
            private long id;
            private long parentId;
            private string name;
            private Reserve item;

            public long Id
            {
                get { return id; }
                set { id = value; }
            }

            public long ParentId
            {
                get { return parentId; }
                set { parentId = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public Reserve Item
            {
                get { return item; }
                set { item = value; }
            }
        }

        #endregion

        #region Zmienne

        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;
        /// <summary>
        /// Passed to filter.SetKeyName in GetFilter. objectSeparator below is passed to
        /// SetObjectSeparator in the same way.
        /// </summary>
        private string keyName = "id";
        private string objectSeparator = string.Empty;

        #endregion

        #region Metody

        public ReserveFilterBlock()
        {
            InitializeComponent();
        }

        public ReserveFilterBlock(IContainer container)
        {
            // Registers the block with the given container before the child controls are built.
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region ITreeFilterComponent Members

        #region Właściwości

        public EnumFilterLogic FilterLogic
        {
            get { return filterLogic; }
            set { filterLogic = value; }
        }

        public string ObjectSeparator
        {
            get
            {
                return objectSeparator;
            }
            set
            {
                objectSeparator = value;
            }
        }

        public string KeyName
        {
            get
            {
                return keyName;
            }
            set
            {
                keyName = value;
            }
        }

        public List<int> ExpandedNodesIds
        {
            get { return new List<int>(); }
        }

        #endregion

        #region Metody

        public override bool IsFilterActive
        {
            // Delegates the check to the tree list's IsAnyNodeChecked.
            get { return reserveTreeList.IsAnyNodeChecked; }
        }

        public TreeList FilterTree
        {
            get { return reserveTreeList; }
        }

        public override void Clear()
        {
        }

        public void ClearChecks()
        {
            if (reserveTreeList.Nodes != null)
            {
                // Each root is unchecked together with all its descendants. ValueChanged is raised
                // only once, after the whole loop.
                for (int i = reserveTreeList.Nodes.Count - 1; i >= 0; i--)
                {
                    reserveTreeList.Nodes[i].CheckState = CheckState.Unchecked;
                    SetCheckedChildNodes(reserveTreeList.Nodes[i], CheckState.Unchecked);
                }
            }
            RaiseOnValueChanged();
        }

        public IFilterComponentSettings GetUpdatedSettings()
        {
            ReserveTreeListFilterBlockSettings settings = new ReserveTreeListFilterBlockSettings();

            SerializableDictionary<long, CheckState> nodeStates = new SerializableDictionary<long, CheckState>();
            foreach (TreeListNode node in reserveTreeList.Nodes)
            {
                GetNodesCheckState(node, ref nodeStates);
            }
            settings.NodeStates = nodeStates;

            return settings;
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            // Any settings object of another type throws InvalidCastException here.
            ReserveTreeListFilterBlockSettings blockSettings = (ReserveTreeListFilterBlockSettings)settings;

            // Nodes at every level are collected, each parent before its children, so a child's
            // own saved state is applied after its parent's cascade.
            List<TreeListNode> nodeList = new List<TreeListNode>();
            foreach (TreeListNode node in reserveTreeList.Nodes)
            {
                nodeList.Add(node);
            }
            // nodeList grows while it is being walked. The index loop reads Count on every pass,
            // which makes this a breadth-first walk; a foreach over the same list would throw when
            // the list is modified.
            for (int i = 0; i < nodeList.Count; i++)
            {
                foreach (TreeListNode childNode in nodeList[i].Nodes)
                {
                    nodeList.Add(childNode);
                }
            }

            foreach (TreeListNode node in nodeList)
            {
                ReserveItem reserveItem = reserveTreeList.GetDataRecordByNode(node) as ReserveItem;
                // Only ids saved as Checked or Indeterminate change a node. This method never
                // unchecks anything.
                if (reserveItem != null && (blockSettings.NodeStates.ContainsKey(reserveItem.Id) && blockSettings.NodeStates[reserveItem.Id] != CheckState.Unchecked))
                {
                    reserveTreeList.BeforeCheckNode -= ReserveTreeList_BeforeCheckNode;
                    reserveTreeList.AfterCheckNode -= ReserveTreeList_AfterCheckNode;

                    node.CheckState = blockSettings.NodeStates[reserveItem.Id];
                    // An Indeterminate node does not cascade, because its checked descendants have
                    // their own entries later in nodeList. A Checked node pushes its state to all
                    // its descendants.
                    if (node.CheckState != CheckState.Indeterminate)
                    {
                        SetCheckedChildNodes(node, node.CheckState);
                    }

                    reserveTreeList.BeforeCheckNode += ReserveTreeList_BeforeCheckNode;
                    reserveTreeList.AfterCheckNode += ReserveTreeList_AfterCheckNode;
                }
            }

            // Backgrounds are recolored once, after every node has been restored.
            reserveTreeList.SetBackgroundColorAfterCheckNodes();
        }

        #region Ładowanie rezerwatów

        public void LoadData()
        {
            // BeginUpdate and EndUpdate wrap the rebinding so the tree is redrawn only once.
            reserveTreeList.BeginUpdate();

            List<Reserve> rezerwaty = Framework.ServicesFactory.GetReservesService().GetActiveReservesVisibleForOU(Framework.LoggedUser.OUId);
            List<ReserveItem> dataSource = new List<ReserveItem>();

            foreach (Reserve res in rezerwaty)
            {
                ReserveItem item = new ReserveItem();
                item.Id = res.Id;
                item.Name = res.ReserveName;
                item.Item = res;
                // A reserve becomes a root (ParentId 0) when it is its own parent or its parent is
                // not among the loaded reserves. For example, with 5 (parent 5), 7 (parent 5) and
                // 9 (parent 3, not loaded), the results are 5→0, 7→5 and 9→0. The parent lookup
                // scans the whole list for each reserve.
                if (res.Id == res.ParentId || (rezerwaty.Where(res2 => res2.Id == res.ParentId).FirstOrDefault() == null))
                {
                    item.ParentId = 0;
                }
                else
                {
                    item.ParentId = res.ParentId;
                }

                dataSource.Add(item);
            }
            reserveTreeList.DataSource = dataSource;

            reserveTreeList.EndUpdate();
        }

        #endregion

        #region Filtry

        public IFilterList GetFilter(string prefix)
        {
            return GetFilter(prefix, false);
        }

        /// <summary>
        /// A null prefix leaves the filter's own prefix in place. The method returns null when
        /// Nodes is null. Otherwise it returns a FilterList that holds the id filter, or an empty
        /// list when no leaf is checked.
        /// </summary>
        public IFilterList GetFilter(string prefix, bool withDeleted)
        {
            FilterSimple<long> filter = new FilterSimple<long>();
            if (prefix != null)
            {
                filter.Prefix = prefix;
            }

            if (reserveTreeList.Nodes == null)
            {
                return null;
            }

            filter.SetKeyName(keyName);
            filter.SetObjectSeparator(objectSeparator);

            List<ReserveItem> itemsList = new List<ReserveItem>();

            // Only leaves contribute. If parent A has leaves B (checked) and C (unchecked), the
            // filter receives only B's id.
            for (int i = 0; i < reserveTreeList.Nodes.Count; i++)
            {
                GetCheckedNodesList(reserveTreeList.Nodes[i], ref itemsList);
            }

            for (int i = 0; i < itemsList.Count; i++)
            {
                filter.Add(itemsList[i].Id);
            }

            FilterList result = new FilterList();
            if (!filter.IsFilterEmpty)
            {
                result.Add(filter);
            }

            return result;
        }

        /// <summary>
        /// Pobiera wszystkie zaznaczone node'y (documenty). 
        /// Zaznaczone node'y posiadające dzieci nie są brane pod uwagę (podświetlenie w dół).
        /// </summary>
        /// <param name="node">Rodzic node.</param>
        /// <param name="list">Lista węzłów które nie mają dzieci oraz są zaznaczone.</param>
        private void GetCheckedNodesList(TreeListNode node, ref List<ReserveItem> list)
        {
            // A node with children is never added itself, even when it is checked; only its leaves
            // can be added.
            if (node.HasChildren)
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    GetCheckedNodesList(node.Nodes[i], ref list);
                }
            }
            else
            {
                if (node.Checked)
                {
                    ReserveItem ri = reserveTreeList.GetDataRecordByNode(node) as ReserveItem;
                    if (ri != null)
                    {
                        list.Add(ri);
                    }
                }
            }
        }

        /// <summary>
        /// Records a node's state when it is not Unchecked and its id is not already present. The
        /// walk descends only into Indeterminate nodes, because under a Checked or Unchecked node
        /// the cascade sets every descendant to that same state. For example, root R
        /// (Indeterminate) with A (Checked, children A1 and A2) and B (Unchecked) gives {R:
        /// Indeterminate, A: Checked}. On restore, A1 and A2 are rebuilt by cascading from A.
        /// </summary>
        private void GetNodesCheckState(TreeListNode parent, ref SerializableDictionary<long, CheckState> nodes)
        {
            ReserveItem ri = reserveTreeList.GetDataRecordByNode(parent) as ReserveItem;
            if (ri != null)
            {
                if (!nodes.ContainsKey(ri.Id))
                {
                    if (parent.CheckState != CheckState.Unchecked)
                    {
                        nodes.Add(ri.Id, parent.CheckState);
                    }
                }
                if (parent.CheckState == CheckState.Indeterminate)
                {
                    foreach (TreeListNode node in parent.Nodes)
                    {
                        GetNodesCheckState(node, ref nodes);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Metody prywatne

        private void ReserveTreeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            // A click moves Checked to Unchecked and moves Unchecked or Indeterminate to Checked.
            // A user therefore never picks Indeterminate directly; that state is set only by
            // SetCheckedParentNodes or by a restore.
            if (e.PrevState == CheckState.Checked)
            {
                e.State = CheckState.Unchecked;
            }
            else
            {
                e.State = CheckState.Checked;
            }
        }

        private void ReserveTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            reserveTreeList.BeforeCheckNode -= ReserveTreeList_BeforeCheckNode;
            reserveTreeList.AfterCheckNode -= ReserveTreeList_AfterCheckNode;

            // Children are set first, then the ancestors are recomputed from the clicked node's
            // new state.
            SetCheckedChildNodes(e.Node, e.Node.CheckState);
            SetCheckedParentNodes(e.Node, e.Node.CheckState);

            reserveTreeList.BeforeCheckNode += ReserveTreeList_BeforeCheckNode;
            reserveTreeList.AfterCheckNode += ReserveTreeList_AfterCheckNode;

            // Subscribers are notified after the handlers are reattached and the whole tree is
            // consistent.
            RaiseOnValueChanged();
        }

        #region Zdarzenia

        public event EventHandler ValueChanged;

        /// <summary>
        /// Besides notifying subscribers, this recolors the checked nodes on every change.
        /// </summary>
        private void RaiseOnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }

            reserveTreeList.SetBackgroundColorAfterCheckNodes();
        }

        #endregion

        private void ReserveTreeList_AfterExpand(object sender, NodeEventArgs e)
        {
            // On expand, a parent's definite state is copied to its children. An Indeterminate
            // parent leaves its children's own states untouched.
            if (e.Node.CheckState != CheckState.Indeterminate)
            {
                SetCheckedChildNodes(e.Node, e.Node.CheckState);
            }
        }

        /// <summary>
        /// Ta metoda służy do zaznaczenia wszystkich node'ów równolegle (wszystkie node'y na dole zostają zaznaczone).
        /// </summary>
        /// <param name="node">Node dla którego chcemy zaznaczyć dzieci.</param>
        /// <param name="check">Informacja o zaznaczeniu node'a.</param>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            // Depth-first recursion that sets every descendant, not only the direct children.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].CheckState = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// Ta metoda służy do zaznaczenia node'ów pionowo (wszystkie node'y na górze zostają zaznaczone jak jeden zostanie zaznaczony).
        /// </summary>
        /// <param name="node">Node dla którego chcemy zaznaczyć nodey w górę.</param>
        /// <param name="check">Informacja o zaznaczeniu node'a.</param>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            // The parent gets the state `check` when all its children, including this node, equal
            // `check`; otherwise it becomes Indeterminate. b flips to true at the first child that
            // differs, and the loop stops there. The recursion carries the original `check`
            // upward. For example, if P has X (Checked) and Y (Unchecked), P becomes
            // Indeterminate; its parent G then compares its own children against Checked, finds P
            // different, and also becomes Indeterminate.
            if (node.ParentNode != null)
            {
                bool b = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    CheckState state = node.ParentNode.Nodes[i].CheckState;
                    if (!check.Equals(state))
                    {
                        b = !b;
                        break;
                    }
                }

                node.ParentNode.CheckState = b ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        #endregion
        #endregion
    }
}
