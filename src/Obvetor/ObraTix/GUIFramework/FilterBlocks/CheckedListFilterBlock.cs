/*
 * Shows a DevExpress tree list with checkboxes and turns the checked rows into a filter. It works
 * either as a flat list or as a parent/child tree, depending on which LoadData overload ran last.
 * GetFilter reads the checked keys into a FilterSimple inside a FilterList, and can replace each
 * key with a list of ids read by reflection (ListIds). GetUpdatedSettings and RestoreComponent
 * save and reapply checked keys; Search uses that pair to keep checks while it swaps the bound
 * data. In tree mode, check changes go through a TreeListNodeStates helper whose CheckedChanged
 * raises ValueChanged; in list mode AfterCheckNode raises it. isTree starts true, so the tree
 * overload of LoadData must run before the tree-mode paths that use nodeStates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using System.Reflection;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public class CheckedListFilterBlock : AbstractFilterBlock, ITreeFilterComponent
    {
        #region Variables

        /// <summary>
        /// Handed out by reference through ExpandedNodesIds, so callers share this one list
        /// instance.
        /// </summary>
        private List<int> expandedNodesIds = new List<int>();
        /// <summary>
        /// Chooses between the tree code paths (which use nodeStates and the focused node) and the
        /// flat-list paths (which act on every root node). Each LoadData overload sets it.
        /// </summary>
        private bool isTree = true;
        /// <summary>
        /// Copies the showBottomPanel argument of LoadData; TreeList1_MouseClick also uses it to
        /// allow or block the right-click selection menu.
        /// </summary>
        private bool showPanel = true;
        /// <summary>
        /// Passed to FilterSimple.SetObjectSeparator each time GetFilter builds a filter.
        /// </summary>
        private string separator = string.Empty;
        /// <summary>
        /// Copied onto every FilterSimple that GetFilter creates; defaults to OR.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.OR;
        /// <summary>
        /// Key name handed to the filter through SetKeyName. It is separate from
        /// treeList1.KeyFieldName, which LoadData sets to the value field.
        /// </summary>
        private string idName = "id";
        /// <summary>
        /// Read only when the tree overload of LoadData builds nodeStates, so set it before that
        /// call.
        /// </summary>
        private bool isThreeStateCheck;

        /// <summary>
        /// Stays null until the tree overload of LoadData runs; RestoreComponent then falls back to
        /// setting node.Checked directly.
        /// </summary>
        private TreeListNodeStates nodeStates;
        /// <summary>
        /// The full, unfiltered source as an IList, kept so Search can rebind to it. It is null
        /// when the source is not an IList, and in that case Search does not touch the data.
        /// </summary>
        private IList primaryDataSource;
        /// <summary>
        /// Index in findSiSVal of the highlighted search match; -1 until a search finds something.
        /// </summary>
        private int actualSearchIndex = -1;
        /// <summary>
        /// Matches from the last DoSearch, in depth-first tree order; Prev/Next step through them.
        /// </summary>
        private TreeListNodes findSiSVal;

        /// <summary>
        /// Built by GetIds only when ListIds is set before LoadData. Maps a node's key to a list of
        /// ids that GetFilter emits in place of that key.
        /// </summary>
        private Dictionary<object, IList> dictionaryIdList = null;
        // pole używane w filtrach, w którym będzie przekazana nazwa kolumny do wyszukania
        private string listIds = null;
        /// <summary>
        /// When true, RestoreComponent locks check-state events while it reapplies checks, and
        /// TreeList1_NodeCellStyle tints checked rows light blue.
        /// </summary>
        private bool isBsisFilter;

        /// <summary>
        /// Container of designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControlTreeListButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeselectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInvertSelection;
        private DevExpress.XtraBars.BarManager popupManager;
        private DevExpress.XtraBars.PopupMenu popupMenuSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInvertSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeselectAll;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.PanelControl panelControlTreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNext;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrev;
        private DevExpress.XtraEditors.SimpleButton simpleButonClearFilter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraEditors.TextEdit textEditSearch;
        private DevExpress.XtraEditors.PanelControl panelControlTreeListSearch;
        /// <summary>
        /// The checkbox tree. Column 0 shows the display field, and the hidden treeListColumn2
        /// carries the key field.
        /// </summary>
        protected ObvetorTreeList treeList1;
        #endregion

        #region Constructors

        public CheckedListFilterBlock()
        {
            // Setup configures treeList1, so it has to run after InitializeComponent creates it.
            InitializeComponent();
            isBsisFilter = false;
            Setup();
        }

        public CheckedListFilterBlock(IContainer container)
        {
            // Registers this block with the container so it is disposed together with it.
            container.Add(this);
            InitializeComponent();
            isBsisFilter = false;
            Setup();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised through RaiseOnValueChanged after programmatic changes (SelectAll, DeselectAll,
        /// ClearChecks) as well as user check changes.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Oznacza czy filtr jest słownikiem bsis
        /// </summary>
        public bool IsBsisFilter
        {
            get { return isBsisFilter; }
            set { isBsisFilter = value; }
        }

        /// <summary>
        /// Określa, czy zaznaczony node ma zmieniać kolor
        /// </summary>
        public bool ChangeBackgroundAfterCheckNode
        {
            // Passes through to the tree list. The tree overload of LoadData separately turns the
            // same option on for nodeStates.
            get { return treeList1.ChangeBackgroundAfterCheckNode; }
            set { treeList1.ChangeBackgroundAfterCheckNode = value; }
        }

        public List<int> ExpandedNodesIds
        {
            get { return expandedNodesIds; }
        }

        public TreeList FilterTree
        {
            get { return treeList1; }     
        }

        public override bool IsFilterActive
        {
            // Reported by ObvetorTreeList; GetFilter returns an empty FilterList when no keys are
            // collected.
            get { return this.treeList1.IsAnyNodeChecked; }
        }

        /// <summary>
        /// Określa, czy uruchomiony jest tryb trzystanowy.
        /// </summary>
        public bool IsThreeStateCheck
        {
            get { return isThreeStateCheck; }
            set { isThreeStateCheck = value; }
        }

        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        /// <summary>
        /// Gets/sets name of id column name
        /// </summary>
        public string IdName
        {
            get { return idName; }
            set { idName = value; }
        }

        public EnumFilterLogic FilterLogic
        {
            get { return filterLogic; }
            set { filterLogic = value; }
        }

        /// <summary>
        /// Metoda obsługująca zdarzenie zaznaczenia Checka, w przypadku filtrow tj. Podmioty 
        /// chcemy wykonac metode wyszukania po wybraniu elementu
        /// </summary>
        public NodeEventHandler OnNodeChecked
        {
            // Write-only. Every assignment adds one more AfterCheckNode handler and there is no
            // matching removal, so assigning the same handler twice makes it run twice.
            set { this.treeList1.AfterCheckNode += value; }
        }

        public bool ShowSearchPanel
        {
            // InitializeComponent hides the search panel by default.
            get { return panelControlTreeListSearch.Visible; }
            set { panelControlTreeListSearch.Visible = value; }
        }

        /// <summary>
        /// Pobiera, czy ma być widoczne dolny panel kontrolek.
        /// </summary>
        public bool ShowBottomPanel
        {
            get { return panelControlTreeListButtons.Visible; }
            set { panelControlTreeListButtons.Visible = value; }
        }

        public string ListIds
        {
            // Read only inside LoadData, where GetIds runs, so it must be set before loading data.
            get { return listIds; }
            set { listIds = value; }
        }

        #endregion

        #region IFilterComponent Members

        /// <summary>
        /// Walks every root and all descendants depth-first and collects the key (treeListColumn2's
        /// field) of each node whose Checked is true. The result is an ArrayList of raw key values.
        /// </summary>
        public IFilterComponentSettings GetUpdatedSettings()
        {
            ArrayList values = new ArrayList();

            foreach(TreeListNode node in treeList1.Nodes)
            {
                GetCheckedNodes(node, ref values);
            }

            CheckedListFilterBlockSettings settings = new CheckedListFilterBlockSettings();
            settings.SelectedValues = values;

            return settings;
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            // Settings of another type, or null, are ignored, but the background refresh at the
            // end still runs.
            if (settings != null && settings is CheckedListFilterBlockSettings)
            {
                CheckedListFilterBlockSettings s = (CheckedListFilterBlockSettings)settings;

                // Clears first so that only the saved keys end up checked; ClearChecks also raises
                // ValueChanged.
                ClearChecks();

                // For bsis filters, check-state events stay locked while the keys are applied.
                // Node states are then recomputed from each root with UpdateNodesState before the
                // lock is released.
                if (isBsisFilter && nodeStates != null)
                    nodeStates.LockCheckStateChangeEvents();

                foreach (object obj in s.SelectedValues)
                {
                    // Keys that are absent from the current binding return null and are skipped,
                    // for example after Search has narrowed the data source.
                    TreeListNode node = treeList1.FindNodeByKeyID(obj);

                    // The first else pairs with "if (isBsisFilter)" and the second with "if
                    // (nodeStates != null)". So a block without nodeStates (list mode, or tree
                    // mode before LoadData) sets Checked directly.
                    if (node != null)
                        if (nodeStates != null)
                            if (isBsisFilter)
                                nodeStates.ChangeNodeCheckState(node, CheckState.Checked, false);
                            else
                                nodeStates.ChangeNodeCheckState(node, CheckState.Checked);
                        else
                            node.Checked = true;
                }

                if (isBsisFilter && nodeStates != null)
                {
                    foreach (TreeListNode node in treeList1.Nodes)
                        nodeStates.UpdateNodesState(node);

                    nodeStates.UnlockCheckStateChangeEvents();
                }
            }
            // Runs even when the settings were rejected above.
            treeList1.SetBackgroundColorAfterCheckNodes();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Flat-list overload. It hides the root lines and expand buttons, turns off indeterminate
        /// checks, and sets whole-list captions on the buttons and menu items, because in this mode
        /// they act on every node.
        /// </summary>
        public void LoadData(object dataSource, string valueName, string displayName, bool showBottomPanel)
        {
            isTree = false;
            showPanel = showBottomPanel;
            panelControlTreeListButtons.Visible = showBottomPanel;

            treeList1.OptionsView.ShowRoot = false;
            treeList1.OptionsBehavior.AllowIndeterminateCheckState = false;
            treeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            treeList1.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            treeList1.OptionsView.ShowButtons = false;

            simpleButtonSelectAll.ToolTip = "Wybierz wszystkie";
            barButtonItemSelectAll.Caption = "Wybierz wszystkie";

            simpleButtonInvertSelection.ToolTip = "Odwróć zaznaczenie";
            barButtonItemInvertSelection.Caption = "Odwróć zaznaczenie";

            simpleButtonDeselectAll.ToolTip = "Odznacz wszystkie";
            barButtonItemDeselectAll.Caption = "Odznacz wszystkie";

            // Keeps the source for Search; a non-IList source leaves this null.
            primaryDataSource = dataSource as IList;

            treeList1.DataSource = dataSource;
            treeList1.KeyFieldName = valueName;
            // Column 0 displays the name, while treeListColumn2 holds the key, hidden.
            // GetUpdatedSettings reads keys through treeListColumn2.FieldName, so both must point
            // at valueName.
            treeList1.Columns[0].FieldName = displayName;

            treeListColumn2.FieldName = valueName;
            treeListColumn2.Visible = false;

            // Rebuilt on every load from the new source, keyed by the value field.
            if (!String.IsNullOrEmpty(listIds))
            {
                dictionaryIdList = GetIds(primaryDataSource, listIds, valueName);
            }
        }

        public void LoadData(object dataSource, string valueName, string displayName, string parentName, bool showBottomPanel)
        {
            // Convenience overload; handleNodeEvents defaults to true.
            LoadData(dataSource, valueName, displayName, parentName, showBottomPanel, true);
        }

        /// <summary>
        /// Tree overload: binds parentName as the hierarchy field and builds a fresh
        /// TreeListNodeStates, which reads isThreeStateCheck at this moment.
        /// </summary>
        public void LoadData(object dataSource, string valueName, string displayName, string parentName, bool showBottomPanel, bool handleNodeEvents)
        {
            isTree = true;
            showPanel = showBottomPanel;
            panelControlTreeListButtons.Visible = showBottomPanel;

            treeList1.OptionsView.ShowRoot = true;
            treeList1.OptionsSelection.EnableAppearanceFocusedRow = true;
            treeList1.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;

            // The captions describe subtree actions, because in tree mode the buttons act on the
            // focused node and its descendants.
            simpleButtonSelectAll.ToolTip = "Zaznacz wybraną pozycję oraz wszystkie jej podległe";
            barButtonItemSelectAll.Caption = "Zaznacz wybraną pozycję oraz wszystkie jej podległe";

            simpleButtonInvertSelection.ToolTip = "Odwróć zaznaczenie wybranej pozycji oraz wszystkich jej podległych";
            barButtonItemInvertSelection.Caption = "Odwróć zaznaczenie wybranej pozycji oraz wszystkich jej podległych";

            simpleButtonDeselectAll.ToolTip = "Odznacz wybraną pozycję oraz wszystkie jej podległe";
            barButtonItemDeselectAll.Caption = "Odznacz wybraną pozycję oraz wszystkie jej podległe";

            primaryDataSource = dataSource as IList;

            treeList1.DataSource = dataSource;
            treeList1.KeyFieldName = valueName;
            treeList1.Columns[0].FieldName = displayName;
            treeList1.ParentFieldName = parentName;

            treeListColumn2.FieldName = valueName;
            treeListColumn2.Visible = false;

            nodeStates = new TreeListNodeStates(this, isThreeStateCheck);

            nodeStates.ChangeBackgroundAfterCheckNode = true;
            nodeStates.HandleNodeEvents = handleNodeEvents;

            // Starts collapsed with the first visible node focused, so the subtree buttons have a
            // target right away. The guard skips this for an empty tree.
            if (treeList1.Nodes.Count > 0)
            {
                treeList1.CollapseAll();
                treeList1.FocusedNode = treeList1.GetNodeByVisibleIndex(0);
            }

            if (!String.IsNullOrEmpty(listIds))
            {
                dictionaryIdList = GetIds(primaryDataSource, listIds, valueName);
            }

            // Subscribed on the newly created nodeStates. Tree-mode check changes reach
            // ValueChanged only through this handler, since TreeList1_AfterCheckNode ignores tree
            // mode.
            nodeStates.CheckedChanged += new EventHandler(NodeStates_CheckedChanged);
        }

        public IFilterList GetFilter(string prefix)
        {
            // Deleted entries are excluded unless the two-argument overload asks for them.
            return GetFilter(prefix, false);
        }

        public IFilterList GetFilter(string prefix, bool withDeleted)
        {
            FilterSimple<object> newFilter = new FilterSimple<object>();
            newFilter.FilterLogic = filterLogic;
            newFilter.Prefix = prefix;
            newFilter.SetObjectSeparator(separator);
            newFilter.SetKeyName(idName);

            // Tree mode: every node at any depth whose state is Checked (indeterminate excluded),
            // in depth-first order. Keys are unboxed as long, and negative keys are left out; a
            // key of -1 contributes nothing.
            if (isTree)
            {
                List<TreeListNode> tmp = new List<TreeListNode>();
                tmp = GetAllCheckedNodes();
                for (int i = 0; i < tmp.Count; ++i)
                {

                    if ((long)tmp[i].GetValue(treeList1.KeyFieldName) >= 0)
                    {
                        // With a non-empty id map, each checked key is replaced by its mapped ids.
                        // For example, key 5 mapped to [10, 11] adds 10 and 11. A key without an
                        // entry adds nothing. Lookup uses the boxed key's Equals, so the map keys
                        // and node keys must be the same boxed type.
                        if (dictionaryIdList != null && dictionaryIdList.Count > 0)
                        {
                            IList ids;
                            if (dictionaryIdList.TryGetValue(tmp[i].GetValue(treeList1.KeyFieldName), out ids))
                            {
                                foreach (long id in ids)
                                {
                                    newFilter.Add(id);
                                }
                            }
                        }
                        else
                        {
                            newFilter.Add(tmp[i].GetValue(treeList1.KeyFieldName));
                        }
                    }
                }
            }
            else
            {
                // List mode examines only root nodes and applies no negative-key check.
                for (int i = 0; i < treeList1.Nodes.Count; ++i)
                {
                    if (treeList1.Nodes[i].Checked)
                    {
                        if (dictionaryIdList != null && dictionaryIdList.Count > 0 )
                        {
                            IList ids;
                            if (dictionaryIdList.TryGetValue(treeList1.Nodes[i].GetValue(treeList1.KeyFieldName), out ids))
                            {
                                foreach (long id in ids)
                                {
                                    newFilter.Add(id);
                                }
                            }
                        }
                        else
                        {
                            newFilter.Add(treeList1.Nodes[i].GetValue(treeList1.KeyFieldName));
                        }
                    }
                }
            }

            FilterList filter = new FilterList();

            // With nothing collected the returned FilterList is empty, so an unchecked block adds
            // no condition.
            if (!newFilter.IsFilterEmpty)
                filter.Add(newFilter, withDeleted);

            return filter;
        }

        /// <summary>
        /// Depth-first pre-order: each node comes before its children. Only fully checked nodes are
        /// included.
        /// </summary>
        public List<TreeListNode> GetAllCheckedNodes()
        {
            List<TreeListNode> checkedNodesList = new List<TreeListNode>();

            for (int i = 0; i < treeList1.Nodes.Count; ++i)
                GetCheckedNodes(treeList1.Nodes[i], ref checkedNodesList, false);

            return checkedNodesList;
        }

        /// <summary>
        /// Same walk as GetAllCheckedNodes, but indeterminate parents are included too.
        /// </summary>
        public List<TreeListNode> GetAllCheckedAndIndeterminateNodes()
        {
            List<TreeListNode> checkedNodesList = new List<TreeListNode>();

            for (int i = 0; i < treeList1.Nodes.Count; ++i)
                GetCheckedNodes(treeList1.Nodes[i], ref checkedNodesList, true);

            return checkedNodesList;
        }

        public void DisableMultiselect()
        {
            treeList1.OptionsSelection.MultiSelect = false;
        }

        public void SetBackgroundColorAfterCheckNodes(bool markGroupsAndTabs)
        {
            treeList1.SetBackgroundColorAfterCheckNodes(markGroupsAndTabs);
        }

        public void SelectAll()
        {
            // Detaching AfterCheckNode keeps list mode from raising ValueChanged once per node; a
            // single raise follows at the end. The handler is reattached before that raise.
            treeList1.AfterCheckNode -= new NodeEventHandler(this.TreeList1_AfterCheckNode);

            if (isTree)
            {
                // BeginUpdate/EndUpdate batch the redraw while CheckAll visits every root (with
                // false as its second argument), then Refresh repaints once.
                treeList1.BeginUpdate();
                foreach (TreeListNode node in treeList1.Nodes)
                    nodeStates.CheckAll(node, false);
                treeList1.EndUpdate();
                treeList1.Refresh();
            }
            else
            {
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = true;
            }

            treeList1.AfterCheckNode += new NodeEventHandler(this.TreeList1_AfterCheckNode);

            RaiseOnValueChanged();
        }

        public void DeselectAll()
        {
            // Mirrors SelectAll: the handler is detached, the whole tree or list is unchecked, the
            // handler is reattached, and ValueChanged is raised once.
            treeList1.AfterCheckNode -= new NodeEventHandler(this.TreeList1_AfterCheckNode);

            if (isTree)
            {
                treeList1.BeginUpdate();
                foreach (TreeListNode node in treeList1.Nodes)
                    nodeStates.UncheckAll(node, false);
                treeList1.EndUpdate();
                treeList1.Refresh();
            }
            else
            {
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = false;
            }

            treeList1.AfterCheckNode += new NodeEventHandler(this.TreeList1_AfterCheckNode);

            RaiseOnValueChanged();
        }

        public void ClearChecks()
        {
            // Unlike DeselectAll, this leaves the AfterCheckNode handler attached. It still ends
            // with one RaiseOnValueChanged.
            if (isTree)
            {
                treeList1.BeginUpdate();
                foreach (TreeListNode node in treeList1.Nodes)
                    nodeStates.UncheckAll(node, false);
                treeList1.EndUpdate();
                treeList1.Refresh();
            }
            else
            {
                for (int i = 0; i < treeList1.Nodes.Count; i++)
                {
                    treeList1.Nodes[i].Checked = false;
                }
            }
            RaiseOnValueChanged();
        }

        /// <summary>
        /// Also resets the search panel. Every search button is disabled until new text re-enables
        /// the Search button.
        /// </summary>
        public override void Clear()
        {
            ClearChecks();
            textEditSearch.Text = string.Empty;
            simpleButonClearFilter.Enabled = false;
            simpleButtonNext.Enabled = false;
            simpleButtonSearch.Enabled = false;
            simpleButtonPrev.Enabled = false;
        }

        public TreeListNodes GetNodes()
        {
            return treeList1.Nodes;
        }

        public TreeListNode FindNodeByKeyID(object id)
        {
            return treeList1.FindNodeByKeyID(id);
        }

        public void Search(string phrase)
        {
            // Saves the current checks before the data source changes; RestoreComponent at the end
            // reapplies them to whatever nodes the new binding contains.
            IFilterComponentSettings componentSettings = GetUpdatedSettings();
            if (primaryDataSource != null)
            {
                // A phrase that is empty or only leading spaces rebinds the full source and
                // collapses it. Only spaces are trimmed here, whereas DoSearch also trims tabs and
                // line breaks.
                if (string.IsNullOrEmpty(phrase.TrimStart(' ')))
                {
                    treeList1.DataSource = primaryDataSource;
                    treeList1.CollapseAll();
                }
                else
                {
                    phrase = phrase.TrimStart(' ');
                    List<AbstractSimpleDictionaryValue> filteredDataSource = new List<AbstractSimpleDictionaryValue>();
                    // Matches names case-insensitively by substring; every item must be an
                    // AbstractSimpleDictionaryValue. Each match pulls in its ancestor chain, so
                    // the narrowed tree still connects to a root.
                    foreach (AbstractSimpleDictionaryValue dictionaryItem in primaryDataSource.Cast<AbstractSimpleDictionaryValue>())
                    {
                        if (dictionaryItem.Name.ToLower().Contains(phrase.ToLower()))
                        {
                            BuildFilteredSource(ref filteredDataSource, dictionaryItem);
                        }
                    }
                    // Sorted by lower-cased name, then bound. The tree rebuilds the hierarchy from
                    // the parent field.
                    filteredDataSource.Sort(new DictionaryValueNameComparer());
                    treeList1.DataSource = filteredDataSource;
                    // Focuses the first matching leaf if there is one; otherwise it focuses the
                    // first match of any kind.
                    if (!SelectValueByPhrase(phrase, true))
                    {
                        SelectValueByPhrase(phrase, false);
                    }
                    treeList1.ExpandAll();
                }
            }
            RestoreComponent(componentSettings);    
        }

        public bool SelectValueByPhrase(string phrase, bool leafOnly)
        {
            // Scans roots in order and stops at the first depth-first match, focusing it.
            foreach (TreeListNode node in treeList1.Nodes)
            {
                TreeListNode found = InnerSelectValueByPhrase(node, phrase, leafOnly);
                if (found != null)
                {
                    treeList1.SetFocusedNode(found, true);
                    return true;
                }
            }
            return false;
        }

        public override List<Control> GetIgnoredControls()
        {
            return new List<Control> { textEditSearch };
        }

        #endregion

        #region Protected Methods

        protected void RaiseOnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
            if (!isTree)
            {
                treeList1.SetBackgroundColorAfterCheckNodes();
            }           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Orders dictionary values by their lower-cased Name, using string.CompareTo.
        /// </summary>
        private class DictionaryValueNameComparer : IComparer<AbstractSimpleDictionaryValue>
        {
            public int Compare(AbstractSimpleDictionaryValue x, AbstractSimpleDictionaryValue y)
            {
                return x.Name.ToLower().CompareTo(y.Name.ToLower());
            }
        }

        /// <summary>
        /// Zaznacza pierwszy węzeł w drzewie, którego wartość zawiera phrase
        /// </summary>
        private TreeListNode InnerSelectValueByPhrase(TreeListNode node, string phrase, bool leafOnly )
        {
            // A parent node counts as a match only when leafOnly is false, but its children are
            // searched either way. With phrase "kot", a parent "Koty" holding a leaf "Kot domowy"
            // gives the leaf when leafOnly is true and the parent when it is false.
            if (node.HasChildren)
            {
                if (node.GetDisplayText(treeList1.Columns[0]).ToLower().Contains(phrase.ToLower()) && !leafOnly)
                {
                    return node;
                }
                foreach (TreeListNode subNode in node.Nodes)
                {
                    TreeListNode found = InnerSelectValueByPhrase(subNode, phrase, leafOnly);
                    if (found != null)
                        return found;
                }
            }
            else
            {
                if (node.GetDisplayText(treeList1.Columns[0]).ToLower().Contains(phrase.ToLower()))
                {
                    return node;
                }
            }

            return null;
        }

        private void BuildFilteredSource(ref List<AbstractSimpleDictionaryValue> filteredDataSource, AbstractSimpleDictionaryValue current)
        {
            // The Contains check stops duplicates when two matches share an ancestor. The
            // recursion ends at an item whose ParentValueId is null.
            if (!filteredDataSource.Contains(current))
            {
                filteredDataSource.Add(current);
            }
            if (current.ParentValueId != null)
            {
                BuildFilteredSource(ref filteredDataSource, current.ParentValue);
            }
        }

        /// <summary>
        /// Pobiera wszystkie zaznaczone nody w drzewie
        /// </summary>
        private void GetCheckedNodes(TreeListNode parent, ref ArrayList selectedValues)
        {
            // Collects raw key values of checked nodes for GetUpdatedSettings, visiting the parent
            // before its children.
            if (parent.Checked)
            {
                selectedValues.Add(parent.GetValue(treeListColumn2.FieldName));
            }

            foreach (TreeListNode node in parent.Nodes)
            {
                GetCheckedNodes(node, ref selectedValues);
            }
        }

        private void Setup()
        {
            // Makes a read-only checkbox list without headers, grid lines or indicator.
            // AutoPopulateColumns is off, so only the two designer columns exist.
            treeList1.OptionsView.ShowCheckBoxes = true;
            treeList1.OptionsView.ShowColumns = false;
            treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList1.OptionsBehavior.Editable = false;
            treeList1.OptionsView.ShowHorzLines = false;
            treeList1.OptionsView.ShowVertLines = false;
            treeList1.OptionsView.ShowIndicator = false;
            treeList1.OptionsBehavior.AutoPopulateColumns = false;
            treeList1.OptionsMenu.EnableColumnMenu = false;
            treeList1.OptionsMenu.EnableFooterMenu = false;
        }

        private void GetCheckedNodes(TreeListNode node, ref List<TreeListNode> checkedNodesList, bool countIndeterminate)
        {
            // Adds fully checked nodes, plus indeterminate ones when countIndeterminate is true,
            // then recurses into the children.
            if (node.CheckState == CheckState.Checked || (countIndeterminate && node.CheckState == CheckState.Indeterminate))
                checkedNodesList.Add(node);

            if (node.HasChildren)
                for (int i = 0; i < node.Nodes.Count; ++i)
                    GetCheckedNodes(node.Nodes[i], ref checkedNodesList, countIndeterminate);
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// In tree mode the action covers the focused node and its subtree; in list mode it covers
        /// every root node. TreeList1_FocusedNodeChanged disables these buttons while no node is
        /// focused in tree mode.
        /// </summary>
        private void SimpleButtonSelectAll_Click(object sender, EventArgs e)
        {
            treeList1.AfterCheckNode -= new NodeEventHandler(this.TreeList1_AfterCheckNode);

            if (isTree)
                nodeStates.CheckAll(treeList1.FocusedNode);
            else
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = true;

            treeList1.AfterCheckNode += new NodeEventHandler(this.TreeList1_AfterCheckNode);

            RaiseOnValueChanged();
        }

        private void SimpleButtonDeselectAll_Click(object sender, EventArgs e)
        {
            treeList1.AfterCheckNode -= new NodeEventHandler(this.TreeList1_AfterCheckNode);

            if (isTree)
                nodeStates.UncheckAll(treeList1.FocusedNode);
            else
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = false;

            treeList1.AfterCheckNode += new NodeEventHandler(this.TreeList1_AfterCheckNode);

            RaiseOnValueChanged();
        }

        private void SimpleButtonInvertSelection_Click(object sender, EventArgs e)
        {
            treeList1.AfterCheckNode -= new NodeEventHandler(this.TreeList1_AfterCheckNode);

            if (isTree)
                nodeStates.InvertNodes(treeList1.FocusedNode);
            else
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = !node.Checked;

            treeList1.AfterCheckNode += new NodeEventHandler(this.TreeList1_AfterCheckNode);

            RaiseOnValueChanged();
        }

        private void TreeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // The right-click menu appears only when the bottom panel is shown. In tree mode the
            // click must land on a cell, and that node becomes the menu's target; in list mode any
            // right-click opens it.
            if (showPanel && e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hInfo = treeList1.CalcHitInfo(e.Location);
                if (isTree)
                {
                    if (hInfo.HitInfoType == HitInfoType.Cell)
                    {
                        treeList1.FocusedNode = hInfo.Node;
                        popupMenuSelection.ShowPopup(Cursor.Position);
                    }
                }
                else
                {
                    treeList1.FocusedNode = hInfo.Node;
                    popupMenuSelection.ShowPopup(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// The popup-menu counterparts of the buttons, applying the same tree or list action.
        /// Unlike the buttons, they neither detach AfterCheckNode nor call RaiseOnValueChanged
        /// themselves.
        /// </summary>
        private void BarButtonItemSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isTree)
                nodeStates.CheckAll(treeList1.FocusedNode);
            else
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = true;
        }

        private void BarButtonItemInvertSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isTree)
                nodeStates.InvertNodes(treeList1.FocusedNode);
            else
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = !node.Checked;
        }

        private void BarButtonItemDeselectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isTree)
                nodeStates.UncheckAll(treeList1.FocusedNode);
            else
                foreach (TreeListNode node in treeList1.Nodes)
                    node.Checked = false;
        }

        private void TreeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only tree mode needs a focused node; in list mode the buttons act on every node and
            // stay as they are.
            if (!isTree)
                return;

            if (e.Node == null)
            {
                simpleButtonSelectAll.Enabled = false;
                simpleButtonInvertSelection.Enabled = false;
                simpleButtonDeselectAll.Enabled = false;
                return;
            }

            simpleButtonSelectAll.Enabled = true;
            simpleButtonInvertSelection.Enabled = true;
            simpleButtonDeselectAll.Enabled = true;
        }

        private void NodeStates_CheckedChanged(object sender, EventArgs e)
        {
            // The tree-mode route to ValueChanged, fired by nodeStates.
            RaiseOnValueChanged();
        }

        private void TreeList1_AfterCheckNode(object sender, NodeEventArgs e)     
        {
            // Limited to list mode so tree-mode changes, which already arrive through
            // nodeStates.CheckedChanged, are not raised twice.
            if (!isTree)
            {
                RaiseOnValueChanged();
            }           
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e)
        {
            DoSearch(textEditSearch.Text);
        }

        private void SimpleButtonPrev_Click(object sender, EventArgs e)
        {
            // Steps back one match. For example, with 3 matches at index 2, the first Prev moves
            // to 1; the next moves to 0 and disables Prev. Next is re-enabled, the following match
            // is deselected, and the current one is selected and focused.
            actualSearchIndex--;
            if (actualSearchIndex <= 0)
            {
                simpleButtonPrev.Enabled = false;
            }
            if (!simpleButtonNext.Enabled)
            {
                simpleButtonNext.Enabled = true;
            }
            findSiSVal[actualSearchIndex + 1].Selected = false;
            findSiSVal[actualSearchIndex].Selected = true;
            findSiSVal[actualSearchIndex].TreeList.FocusedNode = findSiSVal[actualSearchIndex];
        }

        private void SimpleButtonNext_Click(object sender, EventArgs e)
        {
            // With 3 matches starting at 0, Next moves to 1 and then to 2, where index equals
            // Count - 1 and Next is disabled. Prev becomes available after the first step.
            actualSearchIndex++;
            if (actualSearchIndex >= findSiSVal.Count - 1)
            {
                simpleButtonNext.Enabled = false;
            }
            if (!simpleButtonPrev.Enabled)
            {
                simpleButtonPrev.Enabled = true;
            }
            findSiSVal[actualSearchIndex - 1].Selected = false;
            findSiSVal[actualSearchIndex].Selected = true;
            findSiSVal[actualSearchIndex].TreeList.FocusedNode = findSiSVal[actualSearchIndex];
        }

        private void SimpleButonClearFilter_Click(object sender, EventArgs e)
        {
            // Clears the text and disables navigation; focus returns to the box so the user can
            // type again.
            textEditSearch.Text = string.Empty;
            simpleButtonNext.Enabled = false;
            simpleButtonPrev.Enabled = false;
            simpleButonClearFilter.Enabled = false;
            simpleButtonSearch.Enabled = false;
            textEditSearch.Focus();
        }

        private void TextEditSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit drops navigation through the previous results. Search is enabled only when
            // the text, after leading whitespace is trimmed, is longer than 2 characters: "  ab"
            // becomes "ab" and stays disabled, while "abc" enables it.
            simpleButtonNext.Enabled = false;
            simpleButtonPrev.Enabled = false;
            simpleButonClearFilter.Enabled = false;

            string text = textEditSearch.Text;
            char[] trimChars = new[] { ' ', '\t', '\r', '\n' };
            text = text.TrimStart(trimChars);

            if (!string.IsNullOrEmpty(text) && text.Length > 2)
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
            // Enter starts a search directly, without the length check that gates the Search
            // button.
            if (e.KeyCode == Keys.Return)
            {
                DoSearch(textEditSearch.Text);
            }
        }
        private void TreeList1_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node != null)
            {
                // Red text marks invalid dictionary values and deleted entities; CatCourse rows
                // use their DictValue's validity. Any other record type keeps the default text
                // color.
                object value = treeList1.GetDataRecordByNode(e.Node);

                var entity = value as StandardPersistentEntity;
                if (entity != null)
                {
                    if (entity is AbstractSimpleDictionaryValue)
                    {
                        e.Appearance.ForeColor = (entity as AbstractSimpleDictionaryValue).IsValid
                                                     ? Color.Black
                                                     : Color.Red;
                    }
                    else
                    {
                        e.Appearance.ForeColor = entity.Deleted ? Color.Red : Color.Black;
                    }
                }
                
                else if (value is CourseTypeCheckedListFilterBlock.CatCourse)
                {
                    var val = (value as CourseTypeCheckedListFilterBlock.CatCourse).DictValue.IsValid;
                    e.Appearance.ForeColor = val ? Color.Black : Color.Red;
                }

                // For bsis filters, a checked or indeterminate row gets a light blue background
                // unless it is focused; unchecked or focused rows stay transparent.
                if (isBsisFilter)
                    e.Appearance.BackColor = e.Node.CheckState == CheckState.Unchecked || e.Node.Focused ? Color.Transparent : Color.LightBlue;
            }
        }

        private void DoSearch(string search)
        {
            // Turns off multi-select so only the current match is highlighted. Unlike Search, this
            // does not change the bound data; it only walks the nodes already in the tree.
            DisableMultiselect();
            char[] trimChars = new[] { ' ', '\t', '\r', '\n' };
            search = search.TrimStart(trimChars);
            findSiSVal = GetNodesSorted(search, null);
            // With at least one match, the first is selected and focused, Prev is disabled, and
            // Clear is enabled. Next is enabled only when there are two or more matches. With
            // none, the buttons stay as TextEditSearch_EditValueChanged left them.
            if (findSiSVal.Count > 0)
            {
                findSiSVal[0].Selected = true;
                findSiSVal[0].TreeList.FocusedNode = findSiSVal[0];
                actualSearchIndex = 0;
                simpleButtonPrev.Enabled = false;
                simpleButonClearFilter.Enabled = true;
                if (findSiSVal.Count > 1)
                {
                    simpleButtonNext.Enabled = true;
                }
            }
        }

        private TreeListNodes GetNodes(string search)
        {
            // Looks up, by Id, the tree node of each source item whose Name contains the text
            // (case-sensitive).
            TreeListNodes nodes = new TreeListNodes(null);
            foreach (AbstractSimpleDictionaryValue obj in primaryDataSource)
            {
                if (obj.Name.Contains(search))
                {
                    nodes.Add(treeList1.FindNodeByKeyID(obj.Id));
                }
            }
            return nodes;
        }

        private TreeListNodes GetNodesSorted(string search, TreeListNodes nodes)
        {
            // Called with null to start at the roots. It returns, in depth-first order, every node
            // whose column-0 value contains the lower-cased text, each parent listed before its
            // matching descendants.
            search = search.ToLower();
            TreeListNodes tmpNodes = new TreeListNodes(null);
            if (nodes == null)
            {
                nodes = GetNodes();
            }
            foreach (TreeListNode node in nodes)
            {
                if (node.GetValue(nodes.TreeList.Columns[0]).ToString().ToLower().Contains(search))
                {
                    tmpNodes.Add(node);
                }
                if (node.HasChildren)
                {
                    foreach (TreeListNode foundNode in GetNodesSorted(search, node.Nodes))
                    {
                        tmpNodes.Add(foundNode);
                    }
                }
            }
            return tmpNodes;

        }

        /// <summary>
        /// Funkcja przyjmuje listę obiektów i zbudowany na jej podstawie Dictionary gdzie kluczem będzię wartość "idName", 
        /// a wartością Ilista zawierająca id.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="idsList">Nazwa pola w liście zawierającego secondaryIdList. (zawiera listę id primary)</param>
        /// <param name="idName">Nazwa pola, którego wartość będzie kluczem. (zazwyczaj primaryID)</param>
        /// <returns></returns>
        private Dictionary<object, IList> GetIds(IEnumerable list, string idsList, string idName)
        {
            // Reads both properties by reflection on each object's runtime type. Objects missing
            // either property, or whose list is null, are skipped. Two objects with the same key
            // make Dictionary.Add throw. For example, an item with id 5 and list [10, 11] yields 5
            // mapped to [10, 11].
            Dictionary<object, IList> dict = new Dictionary<object, IList>();
            foreach (object obj in list)
            {
                Type type = obj.GetType();
                PropertyInfo property = type.GetProperty(idName);
                if (property != null)
                {
                    object value = property.GetValue(obj, null);
                    property = type.GetProperty(idsList);
                    if (property != null)
                    {
                        IList lista = (IList)property.GetValue(obj, null);
                        if (lista != null)
                        {
                            dict.Add(value, lista);
                        }
                    }
                }
            }
            return dict;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: the tree fills the upper panel above the bottom button panel, and the
        /// hidden search panel docks at the bottom. Search, Prev, Next and Clear start disabled,
        /// and all tree and button events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(CheckedListFilterBlock));
            this.panelControlTreeListButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDeselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonInvertSelection = new DevExpress.XtraEditors.SimpleButton();
            this.popupManager = new DevExpress.XtraBars.BarManager();
            this.treeList1 = new ObvetorTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInvertSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeselectAll = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSelection = new DevExpress.XtraBars.PopupMenu();
            this.panelControlTreeList = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPrev = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButonClearFilter = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
            this.panelControlTreeListSearch = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeListButtons)).BeginInit();
            this.panelControlTreeListButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeList)).BeginInit();
            this.panelControlTreeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeListSearch)).BeginInit();
            this.panelControlTreeListSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlTreeListButtons
            // 
            this.panelControlTreeListButtons.Controls.Add(this.simpleButtonSelectAll);
            this.panelControlTreeListButtons.Controls.Add(this.simpleButtonDeselectAll);
            this.panelControlTreeListButtons.Controls.Add(this.simpleButtonInvertSelection);
            this.panelControlTreeListButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlTreeListButtons.Location = new System.Drawing.Point(0, 40);
            this.panelControlTreeListButtons.Name = "panelControlTreeListButtons";
            this.panelControlTreeListButtons.Size = new System.Drawing.Size(127, 31);
            this.panelControlTreeListButtons.TabIndex = 6;
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSelectAll.Image")));
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(5, 3);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(35, 23);
            this.simpleButtonSelectAll.TabIndex = 1;
            this.simpleButtonSelectAll.ToolTip = "Wybierz wszystkie";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.SimpleButtonSelectAll_Click);
            // 
            // simpleButtonDeselectAll
            // 
            this.simpleButtonDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDeselectAll.Image")));
            this.simpleButtonDeselectAll.Location = new System.Drawing.Point(87, 3);
            this.simpleButtonDeselectAll.Name = "simpleButtonDeselectAll";
            this.simpleButtonDeselectAll.Size = new System.Drawing.Size(35, 23);
            this.simpleButtonDeselectAll.TabIndex = 3;
            this.simpleButtonDeselectAll.ToolTip = "Odznacz wszystkie";
            this.simpleButtonDeselectAll.Click += new System.EventHandler(this.SimpleButtonDeselectAll_Click);
            // 
            // simpleButtonInvertSelection
            // 
            this.simpleButtonInvertSelection.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInvertSelection.Image")));
            this.simpleButtonInvertSelection.Location = new System.Drawing.Point(46, 3);
            this.simpleButtonInvertSelection.Name = "simpleButtonInvertSelection";
            this.simpleButtonInvertSelection.Size = new System.Drawing.Size(35, 23);
            this.simpleButtonInvertSelection.TabIndex = 2;
            this.simpleButtonInvertSelection.ToolTip = "Odwróć zaznaczenie";
            this.simpleButtonInvertSelection.Click += new System.EventHandler(this.SimpleButtonInvertSelection_Click);
            // 
            // popupManager
            // 
            this.popupManager.AllowCustomization = false;
            this.popupManager.AllowMoveBarOnToolbar = false;
            this.popupManager.AllowQuickCustomization = false;
            this.popupManager.DockingEnabled = false;
            this.popupManager.Form = this.treeList1;
            this.popupManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSelectAll,
            this.barButtonItemInvertSelection,
            this.barButtonItemDeselectAll});
            this.popupManager.MaxItemId = 3;
            // 
            // treeList1
            // 
            this.treeList1.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.treeList1.ChangeBackgroundAfterCheckNode = false;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.MenuManager = this.popupManager;
            this.treeList1.Name = "treeList1";
            this.treeList1.NodeChangeDelay = 1;
            this.treeList1.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList1.Size = new System.Drawing.Size(127, 40);
            this.treeList1.TabIndex = 0;
            this.treeList1.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeList1_NodeCellStyle);
            this.treeList1.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.TreeList1_AfterCheckNode);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeList1_FocusedNodeChanged);
            this.treeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeList1_MouseClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "treeListColumn2";
            this.treeListColumn2.FieldName = "treeListColumn2";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "Wybierz wszystkie";
            this.barButtonItemSelectAll.Id = 0;
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemInvertSelection
            // 
            this.barButtonItemInvertSelection.Caption = "Odwróć zaznaczenie";
            this.barButtonItemInvertSelection.Id = 1;
            this.barButtonItemInvertSelection.Name = "barButtonItemInvertSelection";
            this.barButtonItemInvertSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemInvertSelection_ItemClick);
            // 
            // barButtonItemDeselectAll
            // 
            this.barButtonItemDeselectAll.Caption = "Odznacz wszystkie";
            this.barButtonItemDeselectAll.Id = 2;
            this.barButtonItemDeselectAll.Name = "barButtonItemDeselectAll";
            this.barButtonItemDeselectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDeselectAll_ItemClick);
            // 
            // popupMenuSelection
            // 
            this.popupMenuSelection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInvertSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeselectAll)});
            this.popupMenuSelection.Manager = this.popupManager;
            this.popupMenuSelection.Name = "popupMenuSelection";
            // 
            // panelControlTreeList
            // 
            this.panelControlTreeList.AutoSize = true;
            this.panelControlTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlTreeList.Controls.Add(this.treeList1);
            this.panelControlTreeList.Controls.Add(this.panelControlTreeListButtons);
            this.panelControlTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlTreeList.Location = new System.Drawing.Point(0, 0);
            this.panelControlTreeList.Name = "panelControlTreeList";
            this.panelControlTreeList.Size = new System.Drawing.Size(127, 71);
            this.panelControlTreeList.TabIndex = 4;
            // 
            // simpleButtonNext
            // 
            this.simpleButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonNext.Enabled = false;
            this.simpleButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonNext.Image")));
            this.simpleButtonNext.Location = new System.Drawing.Point(72, 5);
            this.simpleButtonNext.Name = "simpleButtonNext";
            this.simpleButtonNext.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonNext.TabIndex = 13;
            this.simpleButtonNext.ToolTip = "Następny wynik";
            this.simpleButtonNext.Click += new System.EventHandler(this.SimpleButtonNext_Click);
            // 
            // simpleButtonPrev
            // 
            this.simpleButtonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonPrev.Enabled = false;
            this.simpleButtonPrev.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPrev.Image")));
            this.simpleButtonPrev.Location = new System.Drawing.Point(43, 5);
            this.simpleButtonPrev.Name = "simpleButtonPrev";
            this.simpleButtonPrev.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonPrev.TabIndex = 12;
            this.simpleButtonPrev.ToolTip = "Poprzedni wynik";
            this.simpleButtonPrev.Click += new System.EventHandler(this.SimpleButtonPrev_Click);
            // 
            // simpleButonClearFilter
            // 
            this.simpleButonClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButonClearFilter.Enabled = false;
            this.simpleButonClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("simpleButonClearFilter.Image")));
            this.simpleButonClearFilter.Location = new System.Drawing.Point(101, 5);
            this.simpleButonClearFilter.Name = "simpleButonClearFilter";
            this.simpleButonClearFilter.Size = new System.Drawing.Size(23, 20);
            this.simpleButonClearFilter.TabIndex = 14;
            this.simpleButonClearFilter.ToolTip = "Zakończ szukanie";
            this.simpleButonClearFilter.Click += new System.EventHandler(this.SimpleButonClearFilter_Click);
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSearch.Enabled = false;
            this.simpleButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSearch.Image")));
            this.simpleButtonSearch.Location = new System.Drawing.Point(14, 5);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonSearch.TabIndex = 11;
            this.simpleButtonSearch.ToolTip = "Szukaj";
            this.simpleButtonSearch.Click += new System.EventHandler(this.SimpleButtonSearch_Click);
            // 
            // textEditSearch
            // 
            this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSearch.Location = new System.Drawing.Point(3, 5);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Properties.MaxLength = 240;
            this.textEditSearch.Size = new System.Drawing.Size(5, 20);
            this.textEditSearch.TabIndex = 10;
            this.textEditSearch.EditValueChanged += new System.EventHandler(this.TextEditSearch_EditValueChanged);
            this.textEditSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextEditSearch_KeyUp);
            // 
            // panelControlTreeListSearch
            // 
            this.panelControlTreeListSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlTreeListSearch.Controls.Add(this.textEditSearch);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButtonNext);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButtonSearch);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButtonPrev);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButonClearFilter);
            this.panelControlTreeListSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlTreeListSearch.Location = new System.Drawing.Point(0, 71);
            this.panelControlTreeListSearch.Name = "panelControlTreeListSearch";
            this.panelControlTreeListSearch.Size = new System.Drawing.Size(127, 28);
            this.panelControlTreeListSearch.TabIndex = 15;
            this.panelControlTreeListSearch.Visible = false;
            // 
            // CheckedListFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlTreeList);
            this.Controls.Add(this.panelControlTreeListSearch);
            this.Name = "CheckedListFilterBlock";
            this.Size = new System.Drawing.Size(127, 99);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeListButtons)).EndInit();
            this.panelControlTreeListButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeList)).EndInit();
            this.panelControlTreeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeListSearch)).EndInit();
            this.panelControlTreeListSearch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Serialization Classes
        
        /// <summary>
        /// Saved state of the block: the raw key values of the checked nodes. A new instance holds
        /// an empty list, so restoring it just clears every check.
        /// </summary>
        public class CheckedListFilterBlockSettings : IFilterComponentSettings
        {
            private ArrayList selectedValues;

            public CheckedListFilterBlockSettings()
            {
                selectedValues = new ArrayList();
            }

            public ArrayList SelectedValues
            {
                get { return selectedValues; }
                set { selectedValues = value; }
            }
        }
        #endregion
    }
}
