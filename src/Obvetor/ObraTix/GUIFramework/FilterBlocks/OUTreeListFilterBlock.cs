/*
 * Wraps an OUTreeList in a filter block: the check marks on organisation-unit nodes become a
 * FilterOU inside a FilterList, and the check layout can be saved into
 * OUTreeListFilterBlockSettings and restored from it. One of the LoadData overloads or LoadPSPData
 * must run first. Each of them fills the tree, creates the TreeListNodeStates object that every
 * check operation and filter walk reads, and subscribes to its CheckedChanged so that ValueChanged
 * fires. GetFilter walks the roots recursively through CheckNodesTree and, depending on each
 * node's NodeState, adds a whole unit, adds a single Id or descends into the children.
 * GetUpdatedSettings records those states together with the SQL of the resulting filter. A search
 * panel, hidden by default, lists the units whose name contains the typed text and steps through
 * them with Prev/Next, using three indices into the result list.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.ObraTix.Dictionaries;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using static Obvetor.ObraTix.Framework;
using DevExpress.XtraTreeList.Nodes;
using System.Xml.Serialization;
using System.Collections.Generic;
using static Obvetor.ObraTix.DataFramework;
using System.Linq;
using System;
using Obvetor.ObraTix.Model.Entities;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{

    /// <summary>
    /// Klasa odpowiadająca za filtracje jednostek organizacyjnych.
    /// </summary>
    public partial class OUTreeListFilterBlock : AbstractFilterBlock, ITreeFilterComponent
    {
        /// <summary>
        /// Ustawienia dla OUTreeListFilterBlock
        /// </summary>
        public class OUTreeListFilterBlockSettings : IFilterComponentSettings
        {
            /// <summary>
            /// Saved NodeState for each OrganizationUnit Id; the three derived lists below are
            /// computed from this dictionary.
            /// </summary>
            private SerializableDictionary<long, NodeState> ouNodesStates;

            private string whereSql;

            public OUTreeListFilterBlockSettings()
            {
                // Starts empty, so a new settings object holds no saved states and an empty
                // WhereSql.
                this.ouNodesStates = new SerializableDictionary<long, NodeState>();
                this.whereSql = string.Empty;
            }

            #region Properties

            /// <summary>
            /// Filled by GetUpdatedSettings from GetFilter("OU.").SQLQuery with an empty argument;
            /// it stays empty until then.
            /// </summary>
            public string WhereSql
            {
                get { return whereSql; }
                set { whereSql = value; }
            }

            public SerializableDictionary<long, NodeState> OUNodesStates
            {
                get { return ouNodesStates; }
                set { 
                    ouNodesStates = value;

                    // Replacing the dictionary clears the three cached lists, so each one is
                    // rebuilt from the new states on its next read. Changes made inside the
                    // dictionary object itself don't clear them.
                    ousChecked = null;
                    allChecked = null;
                    uncheckedAllChildrenChecked = null;
                }
            }

            private List<long> allChecked;

            /// <summary>
            /// węzły drzewa o statusie CheckedAll
            /// </summary>
            [XmlIgnore]
            public List<long> AllChecked
            {
                get 
                {
                    // Built lazily on the first read and reused until OUNodesStates is assigned
                    // again. Example: the states {5: CheckedAll, 7: CheckedChildrenNot, 9:
                    // CheckedAll} give 5 and 9.
                    if (allChecked == null)
                    {
                        allChecked = new List<long>();

                        foreach (var item in ouNodesStates)
                        {
                            if (item.Value == NodeState.CheckedAll && !allChecked.Contains(item.Key))
                            {
                                allChecked.Add(item.Key);
                            }
                        }
                    }

                    return allChecked; 
                }
            }

            private List<long> uncheckedAllChildrenChecked;

            /// <summary>
            /// węzły drzewa o statusie UncheckedAllChildrenChecked
            /// </summary>
            [XmlIgnore]
            public List<long> UncheckedAllChildrenChecked
            {
                get
                {
                    // Same lazy cache as AllChecked, collecting the Ids whose state is
                    // UncheckedAllChildrenChecked.
                    if (uncheckedAllChildrenChecked == null)
                    {
                        uncheckedAllChildrenChecked = new List<long>();

                        foreach (var item in ouNodesStates)
                        {
                            if (item.Value == NodeState.UncheckedAllChildrenChecked && !uncheckedAllChildrenChecked.Contains(item.Key))
                            {
                                uncheckedAllChildrenChecked.Add(item.Key);
                            }
                        }
                    }

                    return uncheckedAllChildrenChecked;
                }
            }

            private List<long> ousChecked;

            /// <summary>
            /// węzły drzewa o statusach CheckedChildrenNot lub CheckedSomeChildrenChecked
            /// </summary>
            [XmlIgnore]
            public List<long> OusChecked
            {
                get
                {
                    // Two states feed this list; with the example states given for AllChecked it
                    // holds only 7.
                    if (ousChecked == null)
                    {
                        ousChecked = new List<long>();

                        foreach (var item in ouNodesStates)
                        {
                            if (item.Value == NodeState.CheckedChildrenNot || item.Value == NodeState.CheckedSomeChildrenChecked)
                            {
                                if (!ousChecked.Contains(item.Key))
                                {
                                    ousChecked.Add(item.Key);
                                }
                            }
                        }
                    }

                    return ousChecked;
                }
            }

            #endregion
        }

        #region Fields

        /// <summary>
        /// Only stored by its property; the parameterless LoadData applies it to the root nodes.
        /// </summary>
        private bool showOnlyFireBrigade;

        private List<int> expandedNodesIds = new List<int>();

        /// <summary>
        /// Replaced by every LoadData/LoadPSPData call and null before the first one, so the check,
        /// filter and settings methods need a load first.
        /// </summary>
        private TreeListNodeStates nodeStates;

        /// <summary>
        /// Null until GetUpdatedSettings creates it or RestoreComponent stores the object it was
        /// given; GetUpdatedSettings then reuses and overwrites this same instance.
        /// </summary>
        private OUTreeListFilterBlockSettings settings;

        #endregion

        #region Constructors

        public OUTreeListFilterBlock()
        {
            InitializeComponent();
        }

        public OUTreeListFilterBlock(IContainer container)
        {

            // The block registers itself with the container before its child controls are built.
            container.Add(this);

            InitializeComponent();
        }

        #endregion


        #region Proeprties

        /// <summary>
        /// Lista węzłów rozwiniętych w formie ID
        /// </summary>
        public List<int> ExpandedNodesIds
        {
            get { return expandedNodesIds; }
        }

        public TreeList FilterTree
        {
            get { return ouTreeList1; }
        }

        public OUTreeListFilterBlockSettings Settings
        {
            get { return settings; }
        }

        /// <summary>
        /// Wybrane elementy komponentu filtrowania
        /// </summary>
        public override bool IsFilterActive
        {
            // True as soon as the tree reports any checked node; NodeState is not consulted here.
            get { return ouTreeList1.IsAnyNodeChecked; }
        }




        #region ISimpleFilterComponent Members

        public EnumFilterLogic FilterLogic
        {
            // Always AND; assigned values are ignored.
            get { return EnumFilterLogic.AND; }
            set { }
        }

        /// <summary>
        /// Ciąg definiujący znak używany jako separator wyników
        /// </summary>
        private string separator = string.Empty;
        /// <summary>
        /// Passed to FilterOU.SetObjectSeparator by both GetFilter overloads.
        /// </summary>
        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        private bool showPanel = true;

        public bool ShowBottomPanel
        {
            get
            {
                return showPanel;
            }
            set
            {
                showPanel = value;
                // Hiding the bottom panel also turns off the right-click menu, because
                // OUTreeList1_MouseClick checks showPanel.
                panelControl1.Visible = value;
            }
        }

        private bool showSearchPanel = false;

        public bool ShowSearchPanel
        {
            get
            {
                return showSearchPanel;
            }
            set
            {
                showSearchPanel = value;
                // The designer also starts this panel hidden, matching the false default.
                panelControlTreeListSearch.Visible = value;
            }
        }

        public int NameColumnWidth
        {
            get { return ouTreeList1.NameColumnWidth; }
            set { ouTreeList1.NameColumnWidth = value; }
        }

        public bool ShowCooperatingOU
        {
            get { return ouTreeList1.ShowCooperatingOU; }
            set { ouTreeList1.ShowCooperatingOU = value; }
        }

        public bool ShowSiOS
        {
            get { return ouTreeList1.ShowSiOS; }
            set { ouTreeList1.ShowSiOS = value; }
        }

        public bool ShowOSPKSRG
        {
            get { return ouTreeList1.ShowOSPKSRG; }
            set { ouTreeList1.ShowOSPKSRG = value; }
        }

        public bool ShowOSP
        {
            get { return ouTreeList1.ShowOSP; }
            set { ouTreeList1.ShowOSP = value; }
        }

        public bool ShowZSP
        {
            get { return ouTreeList1.ShowZSP; }
            set { ouTreeList1.ShowZSP = value; }
        }

        public bool ShowOther
        {
            get { return ouTreeList1.ShowOther; }
            set { ouTreeList1.ShowOther = value; }
        }

        public bool ShowOnlyFireBrigade
        {
            get { return showOnlyFireBrigade; }
            set
            {
                // Takes effect only at the next parameterless LoadData; setting it after a load
                // leaves the tree as it is.
                showOnlyFireBrigade = value;
            }
        }

        public OUTreeList OUTreeList
        {
            get
            {
                return ouTreeList1;
            }
        }

        /// <summary>
        /// When true and nothing is checked, GetFilter falls back to the tree's RootOU.
        /// </summary>
        private bool addRootFilter = true;

        public bool AddRootFilter
        {
            get { return addRootFilter; }
            set { addRootFilter = value; }
        }

        /// <summary>
        /// Copied into each FilterOU that GetFilter builds.
        /// </summary>
        private bool coalesceDeleted = true;

        public bool CoalesceDeleted
        {
            get { return coalesceDeleted; }
            set { coalesceDeleted = value; }
        }

        #endregion

        #endregion

        #region Public methods

        public void LoadData()
        {
            // Order matters. The tree is filled before TreeListNodeStates is built over it, root
            // visibility is then applied, and the tree is collapsed with its first visible node
            // focused. Only after that is CheckedChanged subscribed, so events nodeStates raises
            // during these steps don't reach RaiseOnValueChanged.
            ouTreeList1.LoadOU(false);
            nodeStates = new TreeListNodeStates(this);

            SetShowOnlyFireBrigade(showOnlyFireBrigade);

            ColapseTree();
            nodeStates.CheckedChanged += new System.EventHandler(NodeStates_CheckedChanged);
        }

        public void LoadData(OUServiceDictionaryValue ouServiceDictionaryValue)
        {
            // Same sequence as the parameterless overload, but the tree is filled for one service
            // value and ShowOnlyFireBrigade is not applied.
            ouTreeList1.LoadOU(ouServiceDictionaryValue);
            nodeStates = new TreeListNodeStates(this);

            ColapseTree();
            nodeStates.CheckedChanged += new System.EventHandler(NodeStates_CheckedChanged);
        }

        public void LoadData(OrganizationUnit rootOU, bool showRoot)
        {
            // Fills the tree under rootOU, passing showRoot through to LoadOU; ShowOnlyFireBrigade
            // is not applied here either.
            ouTreeList1.LoadOU(rootOU, showRoot);
            nodeStates = new TreeListNodeStates(this);

            ColapseTree();
            nodeStates.CheckedChanged += new System.EventHandler(NodeStates_CheckedChanged);
        }

        public void LoadPSPData(bool showKG)
        {
            // The four Show flags are switched off on the tree before LoadPSP runs and stay off
            // afterwards, so later loads keep them off unless they are reset through the
            // properties.
            ouTreeList1.ShowOSP = false;
            ouTreeList1.ShowOSPKSRG = false;
            ouTreeList1.ShowOther = false;
            ouTreeList1.ShowZSP = false;

            ouTreeList1.LoadPSP(showKG);
            nodeStates = new TreeListNodeStates(this);

            ColapseTree();
            nodeStates.CheckedChanged += new System.EventHandler(NodeStates_CheckedChanged);
        }

        public IFilterList GetFilter(string prefix)
        {
            // Builds one FilterOU from the prefix, CoalesceDeleted and the separator, then fills
            // it by walking every root node from last to first.
            FilterOU filterOu = new FilterOU();
            filterOu.Prefix = prefix;
            filterOu.CoalesceDeleted = coalesceDeleted;
            filterOu.SetObjectSeparator(separator);

            // Updates are suspended because CheckNodesTree may expand nodes temporarily to reach
            // their children.
            ouTreeList1.BeginUpdate();

            for (int i = ouTreeList1.Nodes.Count - 1; i >= 0; i--)
            {
                CheckNodesTree(ouTreeList1.Nodes[i], ref filterOu);
            }

            ouTreeList1.EndUpdate();

            // Fallback for an empty selection: when addRootFilter is true and a RootOU exists, the
            // filter covers the root unit. When addRootFilter is false or there is no RootOU, the
            // empty FilterOU is still added below.
            if (addRootFilter && filterOu.IsFilterEmpty)
            {
                if (OUTreeList.RootOU != null)
                {
                    filterOu.Add(OUTreeList.RootOU);
                }
            }

            FilterList filterList = new FilterList();
            filterList.Add(filterOu);

            return filterList;
        }

        public IFilterList GetFilter(string prefix, bool withDeleted)
        {
            // Same walk and fallback as GetFilter(prefix); only the way the result is packed
            // differs.
            FilterOU filterOu = new FilterOU();
            filterOu.Prefix = prefix;
            filterOu.CoalesceDeleted = coalesceDeleted;
            filterOu.SetObjectSeparator(separator);

            ouTreeList1.BeginUpdate();

            for (int i = ouTreeList1.Nodes.Count - 1; i >= 0; i--)
            {
                CheckNodesTree(ouTreeList1.Nodes[i], ref filterOu);
            }

            ouTreeList1.EndUpdate();

            if (addRootFilter && filterOu.IsFilterEmpty)
            {
                if (OUTreeList.RootOU != null)
                {
                    filterOu.Add(OUTreeList.RootOU);
                }
            }

            FilterList filterList = new FilterList();

            // Unlike the other overload, an empty FilterOU is left out, so the returned list can
            // be empty. A non-empty one is added together with withDeleted.
            if (!filterOu.IsFilterEmpty)
            {
                filterList.Add(filterOu, withDeleted);
            }

            return filterList;
        }

        public IFilterComponentSettings GetUpdatedSettings()
        {
            if (settings == null)
            {
                settings = new OUTreeListFilterBlockSettings();
            }

            // A new dictionary is built on every call, so units the walk no longer reaches drop
            // out of the saved states.
            SerializableDictionary<long, NodeState> states = new SerializableDictionary<long, NodeState>();

            for (int i = ouTreeList1.Nodes.Count - 1; i >= 0; i--)
            {
                // The state is looked up by the tree node's Id but stored under the
                // OrganizationUnit Id taken from the Tag. Nodes tagged with anything else are not
                // stored, yet they may still be descended into.
                NodeState nodeState = nodeStates.GetNodeState(ouTreeList1.Nodes[i].Id);

                if (ouTreeList1.Nodes[i].Tag is OrganizationUnit)
                {
                    states.Add((ouTreeList1.Nodes[i].Tag as OrganizationUnit).Id, nodeState);
                }

                // Nodes in CheckedAll, CheckedChildrenNot or UncheckedAll are not descended into;
                // for them the node's own entry is all that is stored. Mixed states recurse
                // through GetCheckedNodes.
                if (nodeState != NodeState.CheckedAll && nodeState != NodeState.CheckedChildrenNot && nodeState != NodeState.UncheckedAll)
                {
                    GetCheckedNodes(ouTreeList1.Nodes[i], ref states);
                }
            }

            // Assigning OUNodesStates clears the cached lists first. WhereSql then comes from a
            // full GetFilter run with the "OU." prefix, which may expand nodes along the way.
            settings.OUNodesStates = states;
            settings.WhereSql = GetFilter("OU.").SQLQuery(string.Empty);

            return settings;
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            // Anything other than an OUTreeListFilterBlockSettings, null included, is ignored and
            // the checks stay as they are, but the background colours at the end are still
            // refreshed.
            if (settings != null && settings is OUTreeListFilterBlockSettings)
            {
                ouTreeList1.BeginUpdate();

                this.settings = (OUTreeListFilterBlockSettings)settings;

                // All existing checks are removed first; ClearChecks also raises ValueChanged.
                ClearChecks();

                // The logged user's unit is handled before the general loop. If it has a node and
                // a saved state, the three checked states map to Checked, UncheckedAll maps to
                // Unchecked, and the other two unchecked states map to Indeterminate. Its
                // CheckState is set directly here, and the loop below visits the same entry again.
                TreeListNode node = GetNodeByOuData(Framework.LoggedUser.OU);
                if (node != null && this.settings.OUNodesStates.ContainsKey(Framework.LoggedUser.OUId))
                {
                    var nodeState = this.settings.OUNodesStates[Framework.LoggedUser.OUId];
                    switch (nodeState)
                    {
                        case NodeState.CheckedAll:
                        case NodeState.CheckedChildrenNot:
                        case NodeState.CheckedSomeChildrenChecked:
                            node.CheckState = CheckState.Checked;
                            break;
                        case NodeState.UncheckedAll:
                            node.CheckState = CheckState.Unchecked;
                            break;
                        default:
                            node.CheckState = CheckState.Indeterminate;
                            break;
                    }
                }
                
                foreach (var item in this.settings.OUNodesStates)
                {
                    // Each saved Id is resolved to an OrganizationUnit through the dictionary
                    // framework and then to a node by its Tag; Ids with no node in the current
                    // tree are skipped.
                    TreeListNode n = ouTreeList1.FindNodeByTag(Framework.OUDictionaryFramework.GetOUById(item.Key));
                    if (n != null)
                    {
                        // Starts at Checked, so CheckedAll, CheckedChildrenNot and
                        // CheckedSomeChildrenChecked keep it. Example: a saved
                        // UncheckedSomeChildrenChecked becomes Indeterminate.
                        CheckState cs = CheckState.Checked;
                        switch (item.Value)
                        {
                            case NodeState.CheckedAll:
                            case NodeState.CheckedChildrenNot:
                                break;
                            case NodeState.CheckedSomeChildrenChecked:
                                break;
                            case NodeState.UncheckedAll:
                                cs = CheckState.Unchecked;
                                break;
                            case NodeState.UncheckedAllChildrenChecked:
                            case NodeState.UncheckedSomeChildrenChecked:
                                cs = CheckState.Indeterminate;
                                break;
                        }

                        nodeStates.ChangeNodeCheckState(n, cs);
                        // The saved NodeState is written back after the check change because a
                        // CheckState alone can't tell CheckedAll from CheckedChildrenNot, and
                        // CheckNodesTree and GetUpdatedSettings read the NodeState.
                        nodeStates.SetNodeState(n.Id, item.Value);
                    }
                }

                if (node != null)
                {
                    node.Expanded = true;
                    // DoEvents lets the expansion be processed before the node receives focus.
                    Application.DoEvents();

                    ouTreeList1.FocusedNode = node;
                }

                ouTreeList1.EndUpdate();
            }

            ouTreeList1.SetBackgroundColorAfterCheckNodes();
        }

        public void ExpandAll()
        {
            // Each root is both marked expanded and asked to expand all of its descendants.
            for (int i = ouTreeList1.Nodes.Count - 1; i >= 0; i--)
            {
                ouTreeList1.Nodes[i].Expanded = true;
                ouTreeList1.Nodes[i].ExpandAll();
            }
        }

        public void ColapseTree()
        {
            ouTreeList1.CollapseAll();

            if (ouTreeList1.Nodes.Count > 0)
            {
                // After collapsing, focus goes to the first visible node, which gives the bottom
                // buttons a node to act on.
                ouTreeList1.SetFocusedNode(ouTreeList1.GetNodeByVisibleIndex(0), true);
            }
        }

        public void CheckOUNode(OrganizationUnit ou)
        {
            // Units that have no node in the tree are ignored; the change goes through nodeStates
            // so that its NodeState record stays in step.
            var node = ouTreeList1.FindNodeByTag(ou);
            if (node != null)
            {
                nodeStates.ChangeNodeCheckState(node, CheckState.Checked);
            }
        }

        public void UncheckOUNode(OrganizationUnit ou)
        {
            var node = ouTreeList1.FindNodeByTag(ou);
            if (node != null)
            {
                nodeStates.ChangeNodeCheckState(node, CheckState.Unchecked);
            }
        }

        public override void Clear()
        {
            // Resets only the search panel and keeps the node checks; ClearChecks is the method
            // that removes those.
            this.textEditSearch.Text = string.Empty;
            
            this.simpleButonClearFilter.Enabled = false;
            this.simpleButtonNext.Enabled = false;
            this.simpleButtonSearch.Enabled = false;
            this.simpleButtonPrev.Enabled = false;
        }

        public void ClearChecks()
        {
            // Each root is unchecked through nodeStates with false as the second argument, and
            // then the tree is redrawn. ValueChanged fires even when the tree has no nodes.
            if (ouTreeList1.Nodes != null)
            {
                ouTreeList1.BeginUpdate();
                for (int i = ouTreeList1.Nodes.Count - 1; i >= 0; i--)
                {
                    nodeStates.UncheckAll(ouTreeList1.Nodes[i], false);
                }
                ouTreeList1.EndUpdate();
                ouTreeList1.Refresh();
            }

            RaiseOnValueChanged();
        }

        public TreeListNode GetNodeByOuData(OrganizationUnit ou)
        {
            // Returns null for a null unit or for a unit that has no node in the tree.
            TreeListNode node = null;

            if (ou != null)
            {

                node = ouTreeList1.FindNodeByTag(ou);
            }

            return node;
        }

        public void CheckOUNodeWithChildren(OrganizationUnit ou)
        {
            // A unit without a node yields a null node, which the overload below ignores.
            CheckOUNodeWithChildren(GetNodeByOuData(ou));
        }

        public void CheckOUNodeWithChildren(TreeListNode node)
        {
            if (node != null)
            {
                nodeStates.CheckAll(node);
            }
        }

        public void BeginUpdate()
        {
            // Lets callers batch several check or uncheck calls under one tree update; each call
            // must be paired with EndUpdate.
            ouTreeList1.BeginUpdate();
        }

        public void EndUpdate()
        {
            ouTreeList1.EndUpdate();
        }

        public void DisableMultiselect()
        {
            // Each search also calls this, so multiselect stays off once a search has run.
            ouTreeList1.OptionsSelection.MultiSelect = false;
        }

        public override List<Control> GetIgnoredControls()
        {
            // The search box is the only control reported to the base class.
            return new List<Control>() { textEditSearch };
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Raised by RaiseOnValueChanged, which runs after check changes reported by nodeStates,
        /// after the bottom buttons and after ClearChecks.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region Private methods

        private void RaiseOnValueChanged()
        {
            // Subscribers are notified before the tree refreshes the background colours of checked
            // nodes.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }

            ouTreeList1.SetBackgroundColorAfterCheckNodes();
        }

        private void GetCheckedNodes(TreeListNode parent, ref SerializableDictionary<long, NodeState> states)
        {
            // Recursive helper of GetUpdatedSettings; it walks the children last to first and uses
            // the same stop rule as its caller.
            for (int i = parent.Nodes.Count - 1; i >= 0; i--)
            {
                NodeState cs = nodeStates.GetNodeState(parent.Nodes[i].Id);

                // Leaves ignore their stored NodeState and take one from their check box: Checked
                // gives CheckedChildrenNot, while Unchecked or Indeterminate gives UncheckedAll.
                // Both are stop states, so leaves never recurse.
                if (!parent.Nodes[i].HasChildren)
                {
                    if (parent.Nodes[i].CheckState == CheckState.Checked)
                    {
                        cs = NodeState.CheckedChildrenNot;
                    }
                    else
                    {
                        cs = NodeState.UncheckedAll;
                    }
                }

                if (parent.Nodes[i].Tag is OrganizationUnit)
                {
                    states.Add((parent.Nodes[i].Tag as OrganizationUnit).Id, cs);
                }

                if (cs != NodeState.CheckedAll && cs != NodeState.CheckedChildrenNot && cs != NodeState.UncheckedAll)
                {
                    GetCheckedNodes(parent.Nodes[i], ref states);
                }
            }
        }

        private void CheckNodesTree(TreeListNode node, ref FilterOU filter)
        {
            // Turns one node's NodeState into filter entries and recurses where the state says
            // only part of the subtree is checked.
            if (node == null)
            {
                return;
            }

            // A leaf contributes only when its check box is Checked. It adds its unit Id, or -1L
            // when the Tag isn't an OrganizationUnit, and its NodeState is not read.
            if (!node.HasChildren) // node lisciasty
            {
                if (node.Checked)
                {
                    OrganizationUnit ou = node.Tag as OrganizationUnit;
                    if (ou != null)
                    {
                        filter.Add(ou.Id);
                    }
                    else
                    {
                        filter.Add(-1L);
                    }

                }

                return;
            }

            NodeState cs = nodeStates.GetNodeState(node.Id);

            switch (cs)
            {
                // For CheckedAll with a unit, the whole OrganizationUnit goes in through the
                // Add(OrganizationUnit) overload and its subtree is not walked. Without a unit,
                // the node is expanded and messages are pumped so its children can be read, and
                // each child is walked instead.
                case NodeState.CheckedAll:
                    {
                        OrganizationUnit ou = node.Tag as OrganizationUnit;
                        if (ou == null)
                        {
                            node.Expanded = true;
                            Application.DoEvents();

                            for (int i = node.Nodes.Count - 1; i >= 0; i--)
                            {
                                CheckNodesTree(node.Nodes[i], ref filter);
                            }
                        }
                        else
                        {
                            filter.Add(ou);
                        }

                        break;
                    }
                // Only the node itself counts: its unit Id, or -1L when the Tag isn't an
                // OrganizationUnit.
                case NodeState.CheckedChildrenNot:
                    {
                        OrganizationUnit ou = node.Tag as OrganizationUnit;
                        if (ou == null)
                        {
                            filter.Add(-1L);
                        }
                        else
                        {
                            filter.Add(ou.Id);
                        }
                        break;
                    }
                // The node's own Id is added and then its children are walked for their own
                // entries. Example: a checked unit 10 with a checked leaf 11 and an unchecked leaf
                // 12 yields 10 and 11.
                case NodeState.CheckedSomeChildrenChecked:
                    {
                        OrganizationUnit ou = node.Tag as OrganizationUnit;
                        if (ou != null)
                        {
                            filter.Add(ou.Id);

                            if (node.Nodes == null)
                            {
                                break;
                            }
                        }

                        // A collapsed node that reports children but holds none in Nodes is
                        // expanded, and messages are pumped so the children exist before the loop
                        // runs. The earlier Expanded value is put back afterwards.
                        bool expanded = node.Expanded;

                        if (!node.Expanded)
                        {
                            if (node.HasChildren)
                            {
                                if (node.Nodes.Count == 0)
                                {
                                    node.Expanded = true;
                                    Application.DoEvents();
                                }
                            }
                        }

                        for (int i = node.Nodes.Count - 1; i >= 0; i--)
                        {
                            CheckNodesTree(node.Nodes[i], ref filter);
                        }

                        node.Expanded = expanded;

                        break;
                    }
                case NodeState.UncheckedSomeChildrenChecked:
                    {
                        // The node itself is never added; only its checked descendants contribute,
                        // through the same expand-and-restore walk as the case above.
                        if (node.Nodes == null)
                        {
                            break;
                        }

                        bool expanded = node.Expanded;

                        if (!node.Expanded)
                        {
                            if (node.HasChildren)
                            {
                                if (node.Nodes.Count == 0)
                                {
                                    node.Expanded = true;
                                    Application.DoEvents();
                                }
                            }
                        }

                        for (int i = node.Nodes.Count - 1; i >= 0; i--)
                        {
                            CheckNodesTree(node.Nodes[i], ref filter);
                        }

                        node.Expanded = expanded;

                        break;
                    }
                case NodeState.UncheckedAllChildrenChecked:
                    {
                        // As with UncheckedSomeChildrenChecked, the node is not added and every
                        // child is walked.
                        OrganizationUnit ou = node.Tag as OrganizationUnit;
                        
                        bool expanded = node.Expanded;

                        if (!node.Expanded)
                        {
                            if (node.HasChildren)
                            {
                                if (node.Nodes.Count == 0)
                                {
                                    node.Expanded = true;
                                    Application.DoEvents();
                                }
                            }
                        }

                        for (int i = node.Nodes.Count - 1; i >= 0; i--)
                        {
                            CheckNodesTree(node.Nodes[i], ref filter);
                        }

                        node.Expanded = expanded;

                        break;
                    }
                case NodeState.UncheckedAll:
                    // Nothing below an UncheckedAll node is visited.
                    break;
            }
        }

        /// <summary>
        /// Zaznaczenie wybranego węzła i wszystkich jej dzieci
        /// </summary>
        private void SimpleButtonSelectAll_Click(object sender, System.EventArgs e)
        {
            // Acts on the focused node; OUTreeList1_FocusedNodeChanged disables these buttons
            // while no node has focus.
            nodeStates.CheckAll(ouTreeList1.FocusedNode);

            RaiseOnValueChanged();
        }

        /// <summary>
        /// Odznaczenie wybranego węzła i wszystkich jej dzieci
        /// </summary>
        private void SimpleButtonDeselectAll_Click(object sender, System.EventArgs e)
        {
            nodeStates.UncheckAll(ouTreeList1.FocusedNode);

            RaiseOnValueChanged();
        }

        /// <summary>
        /// Odwrócenie zaznaczenia wybranego węzła oraz jego dzieci
        /// </summary>
        private void SimpleButtonInvertSelection_Click(object sender, System.EventArgs e)
        {
            nodeStates.InvertNodes(ouTreeList1.FocusedNode);

            RaiseOnValueChanged();
        }

        private void OUTreeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens only for right clicks on a cell and only while the bottom panel is
            // shown. The clicked node is focused first so that the menu items act on it.
            if (e.Button == MouseButtons.Right)
            {
                if (showPanel)
                {
                    TreeListHitInfo hitInfo = ouTreeList1.CalcHitInfo(e.Location);
                    if (hitInfo.HitInfoType == HitInfoType.Cell)
                    {
                        ouTreeList1.FocusedNode = hitInfo.Node;
                        popupMenuSelection.ShowPopup(System.Windows.Forms.Cursor.Position);
                    }
                }
            }
        }

        private void BarButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Menu counterpart of the Select All button, acting on the node that the right click
            // focused.
            nodeStates.CheckAll(ouTreeList1.FocusedNode);
        }

        private void BarButtonItemInvertSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Menu counterpart of the Invert button, acting on the node that the right click
            // focused.
            nodeStates.InvertNodes(ouTreeList1.FocusedNode);
        }

        private void BarButtonItemDeselectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Menu counterpart of the Deselect button, acting on the node that the right click
            // focused.
            nodeStates.UncheckAll(ouTreeList1.FocusedNode);
        }

        private void OUTreeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The three bottom buttons are enabled exactly when a node has focus.
            if (e.Node == null)
            {
                simpleButtonSelectAll.Enabled = false;
                simpleButtonInvertSelection.Enabled = false;
                simpleButtonDeselectAll.Enabled = false;
            }
            else
            {
                simpleButtonSelectAll.Enabled = true;
                simpleButtonInvertSelection.Enabled = true;
                simpleButtonDeselectAll.Enabled = true;
            }
        }

        private void SetShowOnlyFireBrigade(bool value)
        {
            for (int i = ouTreeList1.Nodes.Count - 1; i >= 0; i--)
            {
                // Each root's Tag is read as an OUServiceDictionaryValue. Roots whose Id is not
                // OrganizationUnitServices.PSP are hidden when value is true and shown when it is
                // false; PSP roots are left unchanged. Only top-level nodes are affected.
                if ((ouTreeList1.Nodes[i].Tag as OUServiceDictionaryValue).Id != (long)OrganizationUnitServices.PSP)
                {
                    ouTreeList1.Nodes[i].Visible = !value;
                }
            }
        }

        private void NodeStates_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards every check change that nodeStates reports to ValueChanged.
            RaiseOnValueChanged();
        }

        #endregion

        #region Search methods

        private void SimpleButtonSearch_Click(object sender, EventArgs e)
        {          
            // Same entry point as pressing Enter in the search box.
            DoSearch();
        }

        private void SimpleButtonPrev_Click(object sender, EventArgs e)
        {
            // Steps back: the current match becomes the next one, the previous one becomes
            // current, and a new previous one is probed. Example: with selectable matches at 0 and
            // 2, current 2 and prev 0, Prev makes current 0 and next 2, and GetPrevOuIndex(0)
            // returns -1, which disables Prev.
            this.simpleButtonPrev.Enabled = false;
            nextOuIndex = currentOuIndex;
            currentOuIndex = prevOuIndex;

            ouTreeList1.BeginUpdate();

            prevOuIndex = GetPrevOuIndex(currentOuIndex);

            // GetPrevOuIndex has collapsed the tree, so the current match is selected again
            // afterwards.
            ouTreeList1.SelectOU(searchOus[currentOuIndex]);

            ouTreeList1.EndUpdate();

            this.simpleButtonPrev.Enabled = (prevOuIndex == -1 ? false : true);
            this.simpleButtonNext.Enabled = (nextOuIndex == -1 ? false : true);
        }       

        private void SimpleButtonNext_Click(object sender, EventArgs e)
        {
            // Mirror of the Prev handler, moving forward; GetNextOuIndex collapses the tree before
            // the current match is selected again.
            this.simpleButtonNext.Enabled = false;
            prevOuIndex = currentOuIndex;
            currentOuIndex = nextOuIndex;

            ouTreeList1.BeginUpdate();

            nextOuIndex = GetNextOuIndex(currentOuIndex);

            ouTreeList1.SelectOU(searchOus[currentOuIndex]);

            ouTreeList1.EndUpdate();

            this.simpleButtonPrev.Enabled = (prevOuIndex == -1 ? false : true);
            this.simpleButtonNext.Enabled = (nextOuIndex == -1 ? false : true);
        }      

        private void SimpleButonClearFilter_Click(object sender, EventArgs e)
        {
            // Clears the text and disables every search button; the stored result list and indices
            // stay until the next DoSearch replaces them.
            this.textEditSearch.Text = string.Empty;

            this.simpleButtonNext.Enabled = false;
            this.simpleButtonPrev.Enabled = false;
            this.simpleButonClearFilter.Enabled = false;
            this.simpleButtonSearch.Enabled = false;

            textEditSearch.Focus();
        }
        private void TextEditSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit invalidates the current result: navigation and Clear are disabled and the
            // tree selection is cleared.
            simpleButtonNext.Enabled = false;
            simpleButtonPrev.Enabled = false;
            simpleButonClearFilter.Enabled = false;
            ouTreeList1.Selection.Clear();

            string searchString = this.textEditSearch.Text;
            searchString = searchString.TrimStart(new char[] { ' ', '\t', '\r', '\n' });
            // Search is enabled only when at least three characters remain after leading
            // whitespace is trimmed. For example, "  ab" trims to "ab" and keeps Search disabled.
            if (!string.IsNullOrEmpty(searchString) && searchString.Length > 2)
            {
                simpleButtonSearch.Enabled = true;
            }
            else
            {
                simpleButtonSearch.Enabled = false;
            }
        }

        private void TextEditSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the search whether or not the Search button is enabled, so shorter texts
            // can still be searched from the keyboard.
            if (e.KeyCode == Keys.Enter)
            {
                DoSearch();
            }
        }

        /// <summary>
        /// Results of the last DoSearch and three positions in that list; -1 means there is no such
        /// match.
        /// </summary>
        private List<OrganizationUnit> searchOus;
        private int currentOuIndex = -1;
        private int nextOuIndex = -1;
        private int prevOuIndex = -1;

        private void DoSearch()
        {
            DisableMultiselect();            
            // The text is lower-cased and trimmed only at the start, to match the lower-cased
            // names in SelectNodes.
            string search = this.textEditSearch.Text.ToLower();
            search = search.TrimStart(new char[] { ' ', '\t', '\r', '\n' });

            searchOus = SelectNodes(search);

            // The indices are reset before each search so that positions from an earlier result
            // never carry over.
            currentOuIndex = -1;
            nextOuIndex = -1;
            prevOuIndex = -1;

            if (searchOus.Count > 0)
            {
                ouTreeList1.BeginUpdate();

                // The current match is the first result the tree can select. Probing for the next
                // match selects that result and collapses the tree, so the current match is
                // selected again below. Example: for results A, B, C where only A and C can be
                // selected, current is 0 and next is 2, Prev stays disabled and Next is enabled.
                currentOuIndex = GetCurrentOuIndex();
                nextOuIndex = GetNextOuIndex(currentOuIndex);

                // When no result can be selected, nothing is selected, Clear stays disabled and
                // both navigation buttons end up disabled.
                if (currentOuIndex != -1)
                {
                    ouTreeList1.CollapseAll();

                    ouTreeList1.SelectOU(searchOus[currentOuIndex]);

                    this.simpleButonClearFilter.Enabled = true;
                }

                ouTreeList1.EndUpdate();

                this.simpleButtonPrev.Enabled = (prevOuIndex == -1 ? false : true);
                this.simpleButtonNext.Enabled = (nextOuIndex == -1 ? false : true);
            }

        }

        /// <summary>
        /// Returns the first index whose unit the tree's SelectOU accepts, or -1 if none; a
        /// successful probe leaves that unit selected.
        /// </summary>
        private int GetCurrentOuIndex()
        {
            int currentIndex = -1;

            for (int i = 0; i < searchOus.Count; i++)
            {
                if (ouTreeList1.SelectOU(searchOus[i]))
                {
                    currentIndex = i;
                    break;
                }
            }

            return currentIndex;
        }

        private int GetNextOuIndex(int currentIndex)
        {
            int nextIndex = -1;

            // The scan starts just after currentIndex, so it starts at 0 when currentIndex is -1.
            // At the last index it returns -1 without probing anything.
            if (currentIndex < searchOus.Count-1)
            {
                for (int i = currentIndex+1; i < searchOus.Count; i++)
                {
                    if (ouTreeList1.SelectOU(searchOus[i]))
                    {
                        nextIndex = i;
                        break;
                    }
                }
            }

            // The tree is collapsed after every probe run, whether or not a match was found.
            ouTreeList1.CollapseAll();

            return nextIndex;
        }

        private int GetPrevOuIndex(int currentIndex)
        {
            int prevIndex = -1;

            // The scan runs backwards from currentIndex - 1; at 0 or -1 nothing lies before it and
            // -1 is returned.
            if (currentIndex > 0)
            {
                for (int i = currentIndex - 1; i >= 0; i--)
                {
                    if (ouTreeList1.SelectOU(searchOus[i]))
                    {
                        prevIndex = i;
                        break;
                    }
                }
            }

            ouTreeList1.CollapseAll();

            return prevIndex;
        }

        private List<OrganizationUnit> SelectNodes(string search)
        {
            // Looks units up by name or number through the dictionary framework, then keeps only
            // those whose lower-cased Name contains the text, so a unit whose name doesn't contain
            // it is dropped even when its number matched. Example: "sta" keeps a unit named "Main
            // Station".
            var ous = DataFramework.OUDictionaryFramework.GetAllOUsByNameOrNumber(search, null, false).Where(ou =>
                                    {
                                        return ou.Name.ToLower().Contains(search);
                                    }).ToList();
            return ous;
        }

        #endregion
    }
}
