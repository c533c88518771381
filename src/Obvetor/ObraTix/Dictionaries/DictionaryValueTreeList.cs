/*
 * A tree-list picker control that shows the values of one dictionary as a hierarchy and lets
 * callers load, search, select and read back those values. Each Load method first calls
 * SetUpColumns, which records the dictionary and adds its extra columns. It then builds a flat
 * list into primaryDataSource and binds it; KeyFieldName "Id" and ParentFieldName "ParentValueId"
 * turn that flat list into the tree. Search binds a filtered copy and restores primaryDataSource
 * when the phrase is empty. A subscription to dictionary frames, opened once in
 * InitializeSettings, patches whichever list is bound when values are modified, added or removed.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using System.Drawing;
using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Dictionaries
{
    /// <summary>
    /// Hosts dictionary values in a flat list of AbstractSimpleDictionaryValue, with an optional
    /// null entry; the tree structure comes only from each value's Id and ParentValueId.
    /// </summary>
    public class DictionaryValueTreeList : ObvetorTreeList, IChoosingControl
    {
        #region Variables
        /// <summary>
        /// Off by default. When on, InitializeSettings puts an ID column at index 0, and
        /// SetUpColumns keeps two base columns instead of one.
        /// </summary>
        private bool showIdColumn;
        /// <summary>
        /// Only read in the CAT_BSIS_PARAMS case of SetUpColumns, where it decides whether the
        /// extra column is added.
        /// </summary>
        private bool showOuColumn = true;
        /// <summary>
        /// Guards the XDictionaryFrame subscription, so the repeated InitializeSettings calls made
        /// by the property setters subscribe only once. Dispose clears it after unsubscribing.
        /// </summary>
        private bool dictFrameSubscribed;
        /// <summary>
        /// The dictionary passed to the most recent SetUpColumns call. The property setters use it
        /// to rebuild columns, and ProcessDictFrame uses it to accept only new values of this
        /// dictionary.
        /// </summary>
        private SimpleDictionary dictionary;
        /// <summary>
        /// The unfiltered list from the last Load call. Search filters from it and rebinds it on an
        /// empty phrase; it may be null when nothing was loaded.
        /// </summary>
        private List<AbstractSimpleDictionaryValue> primaryDataSource;
        /// <summary>
        /// The name column created by InitializeSettings; phrase matching reads node display text
        /// from this column.
        /// </summary>
        private TreeListColumn nameColumn;
        private IContainer components;
        #endregion

        #region Constructor/Destructor
        public DictionaryValueTreeList()
            : base()
        {
            InitializeComponent();
            InitializeSettings();
        }

        /// <summary>
        /// Adds the control to the container before initialising, so the container disposes it
        /// together with its other components.
        /// </summary>
        public DictionaryValueTreeList(IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();
            InitializeSettings();
        }

        /// <summary>
        /// Drops the frame subscription when the object is finalised, if the framework's XACC
        /// instance still exists.
        /// </summary>
        ~DictionaryValueTreeList()
        {
            if (Framework.XACC != null)
                Framework.XACC.RemoveSubscription(ProcessDictFrame);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Changing the value rebuilds all columns. InitializeSettings clears them and re-adds the
        /// base ones, then SetUpColumns re-adds the columns of the current dictionary; the order
        /// matters because the first call removes everything the second adds.
        /// </summary>
        public bool ShowOuColumn
        {
            get { return showOuColumn; }
            set 
            {
                if (showOuColumn != value)
                {
                    showOuColumn = value;
                    this.InitializeSettings();
                    this.SetUpColumns(dictionary);
                }
            }
        }

        /// <summary>
        /// Same rebuild as ShowOuColumn. Toggling this moves the name column between index 0 and 1
        /// and changes how many base columns SetUpColumns keeps.
        /// </summary>
        public bool ShowIdColumn
        {
            get { return showIdColumn; }
            set
            {
                if (showIdColumn != value)
                {
                    showIdColumn = value;
                    this.InitializeSettings();
                    this.SetUpColumns(dictionary);
                }
            }
        }

        public bool IsSelectionEmpty
        {
            get { return Selection.Count == 0; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the data records behind the selected nodes in selection order. The blank row
        /// added by addNullValue yields a null entry here.
        /// </summary>
        public List<object> GetSelectedItems()
        {
            List<object> result = new List<object>();
            foreach (TreeListNode node in Selection)
            {
                result.Add(GetDataRecordByNode(node));
            }
            return result;
        }

        /// <summary>
        /// Returns false for null or non-dictionary-value items, or when no node has the item's Id.
        /// With expand set, it opens every node in the selection after the value is focused.
        /// </summary>
        public bool SelectItem(object item, bool expand)
        {
            if (item != null && item is AbstractSimpleDictionaryValue)
            {
                if (SelectDictionaryValue(item as AbstractSimpleDictionaryValue))
                {
                    if (expand)
                    {
                        foreach (TreeListNode node in Selection)
                        {
                            node.Expanded = true;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks the node up by the entity's Id, not by the current selection, and returns the text
        /// of the column identified by columnNumber. Returns an empty string for non-entities or
        /// Ids not in the bound list.
        /// </summary>
        public string GetSelectedItemDisplayText(object obj, int columnNumber)
        {
            if (obj != null && obj is StandardPersistentEntity)
            {
                TreeListNode node = this.FindNodeByKeyID((obj as StandardPersistentEntity).Id);
                if (node != null)
                    return node.GetDisplayText(columnNumber);
                else
                    return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the focused node rather than Selection. The blank null row also gives null.
        /// </summary>
        public StandardPersistentEntity GetSelectedValue()
        {
            if (FocusedNode != null)
                return GetDataRecordByNode(FocusedNode) as AbstractSimpleDictionaryValue;
            else
                return null;
        }

        /// <summary>
        /// The DictionaryConstants overloads turn the enum into a dictionary Id, fetch the
        /// dictionary through Framework.GenericDictionaryFramework and delegate to the
        /// SimpleDictionary overloads below.
        /// </summary>
        public void LoadDictionary(DictionaryConstants dictionary)
        {
            LoadDictionary(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionary), null);
        }

        public void LoadDictionary(DictionaryConstants dictionary, bool addNullValue)
        {
            LoadDictionary(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionary), null, addNullValue);
        }

        public void LoadDictionary(DictionaryConstants dictionary, List<long> excludeIds)
        {
            LoadDictionary(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionary), excludeIds);
        }

        public void LoadDictionaryWithInactive(DictionaryConstants dictionary)
        {
            LoadDictionaryWithInactive(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionary), null);
        }


        public void LoadDictionaryWithInactive(DictionaryConstants dictionary, List<long> excludeIds)
        {
            LoadDictionaryWithInactive(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionary), excludeIds);
        }

        public void LoadDictionary(SimpleDictionary dictionary)
        {
            LoadDictionary(dictionary, null);
        }

        public void LoadDictionary(SimpleDictionary dictionary, List<long> excludeIds)
        {
            LoadDictionary(dictionary, excludeIds, false);
        }

        /// <summary>
        /// Builds the list from GetValuesByDictionaryId, drops values whose Id is in excludeIds
        /// and, if asked, prepends a null row. After binding, it collapses the tree and focuses the
        /// first visible row, which is that null row when one was added.
        /// </summary>
        public void LoadDictionary(SimpleDictionary dictionary, List<long> excludeIds, bool addNullValue)
        {
            // Runs before the data is bound, so columns and ShowRoot match the dictionary even
            // when it is null and the list is cleared.
            this.SetUpColumns(dictionary);

            if (dictionary == null)
                primaryDataSource = null;
            else
            {
                primaryDataSource = DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId(dictionary.Id);
                if (excludeIds != null && excludeIds.Count > 0)
                {
                    // Builds a new list instead of editing the returned one; e.g. values with Ids
                    // 1,2,3 and excludeIds {2} leave 1,3.
                    primaryDataSource = primaryDataSource.Where(o => !excludeIds.Contains(o.Id)).ToList<AbstractSimpleDictionaryValue>();
                }

                if (addNullValue)
                {
                    // The null entry appears as an empty first row. Search, NodeCellStyle and
                    // SelectDictionaryValue all tolerate it.
                    primaryDataSource.Insert(0, null);
                }
            }

            DataSource = primaryDataSource;
            if (Nodes.Count > 0)
            {
                this.CollapseAll();
                FocusedNode = GetNodeByVisibleIndex(0);
            }
        }

        /// <summary>
        /// Loads only rootValue and its descendants instead of the whole dictionary.
        /// </summary>
        public void LoadDictionaryBranch(SimpleDictionary dictionary, AbstractSimpleDictionaryValue rootValue)
        {
            LoadDictionaryBranch(dictionary, rootValue, false);
        }

        /// <summary>
        /// The branch list starts with rootValue followed by all its descendants in depth-first
        /// order. For the CAT_BSIS_PARAMS dictionary with hideIncorrect set, up to five values with
        /// fixed BsisElementKindConstants Ids are then removed from it. A null rootValue clears the
        /// tree.
        /// </summary>
        public void LoadDictionaryBranch(SimpleDictionary dictionary, AbstractSimpleDictionaryValue rootValue, bool hideIncorrect)
        {
            this.SetUpColumns(dictionary);

            if (rootValue == null)
                primaryDataSource = null;
            else
            {
                primaryDataSource = new List<AbstractSimpleDictionaryValue>();
                primaryDataSource.Add(rootValue);
                SearchForChildren(rootValue, ref primaryDataSource);

                // Each of the five lookups removes at most one value and is skipped when that Id
                // is not in the branch.
                if (dictionary.Id == (long)DictionaryConstants.CAT_BSIS_PARAMS && hideIncorrect)
                {
                    AbstractSimpleDictionaryValue val = primaryDataSource.FirstOrDefault(v => v.Id == (long)BsisElementKindConstants.RulesInvocation);
                    if (val != null)
                        primaryDataSource.Remove(val);

                    val = primaryDataSource.FirstOrDefault(v => v.Id == (long)BsisElementKindConstants.BsisTransInvocation);
                    if (val != null)
                        primaryDataSource.Remove(val);

                    val = primaryDataSource.FirstOrDefault(v => v.Id == (long)BsisElementKindConstants.ParameterInvocation);
                    if (val != null)
                        primaryDataSource.Remove(val);

                    val = primaryDataSource.FirstOrDefault(v => v.Id == (long)BsisElementKindConstants.ActivityInvocation);
                    if (val != null)
                        primaryDataSource.Remove(val);

                    val = primaryDataSource.FirstOrDefault(v => v.Id == (long)BsisElementKindConstants.ConfirmationInvocation);
                    if (val != null)
                        primaryDataSource.Remove(val);
                }
            }

            DataSource = primaryDataSource;
            if (Nodes.Count > 0)
            {
                this.CollapseAll();
                FocusedNode = GetNodeByVisibleIndex(0);
            }
        }

        /// <summary>
        /// Loads the CAT_BSIS_PARAMS values grouped by element kind, keeping the root elements.
        /// </summary>
        public void LoadKSISDictionaryBranches(List<BSISElementKind> kinds)
        {
            LoadKSISDictionaryBranches(kinds, true);
        }

        /// <summary>
        /// Collects, for each distinct kind in the order given, the CAT_BSIS_PARAMS values whose
        /// BsisElementKind equals it, and binds them as one list. A null or empty kinds list clears
        /// the tree. Every value in that dictionary must be a BSISCatSSDictionaryValue, or the Cast
        /// throws when enumerated.
        /// </summary>
        public void LoadKSISDictionaryBranches(List<BSISElementKind> kinds, bool loadRootElement)
        {
            SimpleDictionary dict = Framework.GenericDictionaryFramework.GetDictionaryById((long)DictionaryConstants.CAT_BSIS_PARAMS);

            this.SetUpColumns(dict);

            if (kinds == null || kinds.Count == 0)
                primaryDataSource = null;
            else
            {
                primaryDataSource = new List<AbstractSimpleDictionaryValue>();

                // Skips repeated kinds, so passing [A, B, A] loads the values of A and B once
                // each.
                List<BSISElementKind> processed = new List<BSISElementKind>();
                foreach (BSISElementKind kind in kinds)
                {
                    if (!processed.Contains(kind))
                    {
                        processed.Add(kind);

                        IEnumerable<BSISCatSSDictionaryValue> loaded = dict.ValueList.Cast<BSISCatSSDictionaryValue>()
                            .Where(val => val.BsisElementKind == kind);

                        List<AbstractSimpleDictionaryValue> castedLoaded = loaded.Cast<AbstractSimpleDictionaryValue>().ToList();
                        
                        if (!loadRootElement)
                        {
                            // Finds only the first value of this kind that has no parent and
                            // removes it. Remove does nothing when there is none.
                            BSISCatSSDictionaryValue nullParentValueElement = loaded.Where(val => !val.ParentValueId.HasValue).FirstOrDefault();
                            castedLoaded.Remove(nullParentValueElement); //remove element without a parent
                        }

                        primaryDataSource.AddRange(castedLoaded); //add loaded rows of kind
                    }
                }
            }

            DataSource = primaryDataSource;
            if (Nodes.Count > 0)
            {
                this.CollapseAll();
                FocusedNode = GetNodeByVisibleIndex(0);
            }
        }

        /// <summary>
        /// Filters case-insensitively on Name after trimming leading spaces. Each match is added
        /// together with all its ancestors, so matches keep their place in the tree. The result is
        /// sorted by name and bound in place of primaryDataSource. Focus then goes to the first
        /// matching leaf, or failing that to the first matching node of any kind.
        /// </summary>
        public void Search(string phrase)
        {
            if (String.IsNullOrEmpty(phrase))
            {
                DataSource = primaryDataSource;
                return;
            }

            phrase = phrase.TrimStart(' ');

            List<AbstractSimpleDictionaryValue> filteredDataSource = new List<AbstractSimpleDictionaryValue>();

            foreach (AbstractSimpleDictionaryValue val in primaryDataSource)
            {
                // Null entries, such as the optional blank row, are skipped so Name is never read
                // on them.
                if (val != null && val.Name.ToLower().Contains(phrase.ToLower()))
                {
                    BuildFilteredSource(ref filteredDataSource, val);
                }
            }

            // The comparer orders names case-insensitively; the tree then rebuilds the hierarchy
            // from the Id and ParentValueId links in this sorted list.
            filteredDataSource.Sort(new DictionaryValueNameComparer());
            DataSource = filteredDataSource;

            if (!SelectDictionaryValueByPhrase(phrase, true))
                SelectDictionaryValueByPhrase(phrase, false);
        }

        /// <summary>
        /// Same flow as LoadDictionary, but it reads GetAllValuesByDictionaryId and offers no null
        /// row.
        /// </summary>
        public void LoadDictionaryWithInactive(SimpleDictionary dictionary)
        {
            LoadDictionaryWithInactive(dictionary, null);
        }

        public void LoadDictionaryWithInactive(SimpleDictionary dictionary, List<long> excludeIds)
        {
            this.SetUpColumns(dictionary);

            if (dictionary == null)
                primaryDataSource = null;
            else
            {
                primaryDataSource = DataFramework.GenericDictionaryFramework.GetAllValuesByDictionaryId(dictionary.Id);

                if (excludeIds != null && excludeIds.Count > 0)
                {
                    primaryDataSource = primaryDataSource.Where(o => !excludeIds.Contains(o.Id)).ToList<AbstractSimpleDictionaryValue>();
                }
            }

            DataSource = primaryDataSource;
            if (Nodes.Count > 0)
            {
                this.CollapseAll();
                FocusedNode = GetNodeByVisibleIndex(0);
            }
        }

        /// <summary>
        /// Always clears the selection first. For a value it focuses the node with the same Id and
        /// reports whether one exists. For null it collapses the tree and focuses the first visible
        /// row, returning false.
        /// </summary>
        public bool SelectDictionaryValue(AbstractSimpleDictionaryValue dictionaryValue)
        {
            Selection.Clear();
            if (dictionaryValue != null)
            {
                TreeListNode node = this.FindNodeByKeyID(dictionaryValue.Id);
                if (node != null)
                    SetFocusedNode(node, true);
                return node != null;
            }
            else if (Nodes.Count > 0)
            {
                this.CollapseAll();
                FocusedNode = GetNodeByVisibleIndex(0);
            }
            return false;
        }

        /// <summary>
        /// Walks the top-level nodes in order and focuses the first hit found by
        /// InnerSelectDictionaryValueByPhrase. It returns false when nothing matches and then
        /// leaves focus unchanged.
        /// </summary>
        public bool SelectDictionaryValueByPhrase(string phrase, bool leafOnly)
        {
            foreach (TreeListNode node in this.Nodes)
            {
                TreeListNode selectedNode = InnerSelectDictionaryValueByPhrase(node, phrase, leafOnly);
                if (selectedNode != null)
                {
                    SetFocusedNode(selectedNode, true);
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Depth-first search over the name column's display text, case-insensitive. A node with
        /// children is returned before its children only when leafOnly is false. For a parent
        /// "Tabs" with child "Grab" and phrase "ab", leafOnly true returns "Grab" and false returns
        /// "Tabs".
        /// </summary>
        private TreeListNode InnerSelectDictionaryValueByPhrase(TreeListNode node, string phrase, bool leafOnly)
        {
            if (node.HasChildren)
            {
                if (node.GetDisplayText(nameColumn).ToLower().Contains(phrase.ToLower()) && !leafOnly)
                    return node;

                foreach (TreeListNode childNode in node.Nodes)
                {
                    TreeListNode selectedNode = InnerSelectDictionaryValueByPhrase(childNode, phrase, leafOnly);
                    if (selectedNode != null)
                        return selectedNode;
                }
            }
            else if (node.GetDisplayText(nameColumn).ToLower().Contains(phrase.ToLower()))
                return node;

            return null;
        }

        /// <summary>
        /// Appends descendants in pre-order: root R with children A (which has child A1) and B
        /// yields R, A, A1, B once the caller has added R.
        /// </summary>
        private void SearchForChildren(AbstractSimpleDictionaryValue parent, ref List<AbstractSimpleDictionaryValue> dt)
        {
            foreach (AbstractSimpleDictionaryValue val in parent.ChildrenValueList)
            {
                dt.Add(val);
                if (val.ChildrenValueList.Count > 0)
                {
                    SearchForChildren(val, ref dt);
                }
            }
        }

        /// <summary>
        /// Adds the value and then each ancestor through ParentValue until one has no
        /// ParentValueId. The Contains check stops duplicates when two matches share ancestors,
        /// e.g. A1 and A2 under A under R give A1, A, R, A2.
        /// </summary>
        private void BuildFilteredSource(ref List<AbstractSimpleDictionaryValue> filteredDataSource, AbstractSimpleDictionaryValue current)
        {
            if (!filteredDataSource.Contains(current))
                filteredDataSource.Add(current);

            if (current.ParentValueId.HasValue)
                BuildFilteredSource(ref filteredDataSource, current.ParentValue);
        }

        /// <summary>
        /// Removes every column and re-creates the base ones, so any dictionary-specific columns
        /// have to be added again by SetUpColumns afterwards.
        /// </summary>
        private void InitializeSettings()
        {
            Columns.Clear();
            if (showIdColumn)
            {
                TreeListColumn column = Columns.Add();
                column.Caption = "ID";
                column.Visible = true;
                column.FieldName = "Id";
                column.Width = 100;
                column.OptionsColumn.FixedWidth = true;
                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                column.VisibleIndex = 0;
            }
            nameColumn = Columns.Add();
            nameColumn.Caption = "Wartość";
            nameColumn.Visible = true;
            nameColumn.FieldName = "Name";
            nameColumn.VisibleIndex = showIdColumn ? 1 : 0;

            // Registers ProcessDictFrame for dictionary frames only on the first call, since the
            // property setters call this method again.
            if (!dictFrameSubscribed)
            {
                Framework.XACC.AddSubscription(Obvetor.XACCv3.Frames.XCommandClass.XDictionaryFrame, ProcessDictFrame);
                dictFrameSubscribed = true;
            }
        }

        /// <summary>
        /// Keeps the bound list in step with dictionary changes signalled by frames. Each command
        /// reloads the value by RecordID and edits whichever list is bound, so during a search it
        /// changes the filtered copy and leaves primaryDataSource alone. A BindingSource is
        /// refreshed with ResetBindings, while a plain IList needs RefreshDataSource.
        /// </summary>
        private void ProcessDictFrame(object sender, Obvetor.XACCv3.FrameDataEventArgs eventArgs)
        {   
            // Modify replaces the element at the index where IndexOf finds an equal value. Values
            // not already in the list are ignored.
            if (eventArgs.FrameData.CommandNumber == (long)Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.Modify)
            {
                AbstractSimpleDictionaryValue val = Framework.GenericDictionaryFramework.GetValueById(((Obvetor.XACCv3.Frames.XDictionaryFrame.XDictionaryData)eventArgs.FrameData).RecordID);
                if (val != null)
                {
                    if (DataSource is System.Windows.Forms.BindingSource)
                    {
                        int existingIndex = (DataSource as System.Windows.Forms.BindingSource).IndexOf(val);
                        // The found slot is overwritten with the freshly loaded instance so the
                        // row shows its current data.
                        if (existingIndex >= 0)
                        {
                            (DataSource as System.Windows.Forms.BindingSource)[existingIndex] = val;
                            (DataSource as System.Windows.Forms.BindingSource).ResetBindings(false);
                        }
                    }
                    else if (DataSource is System.Collections.IList)
                    {
                        int existingIndex = (DataSource as System.Collections.IList).IndexOf(val);
                        if (existingIndex >= 0)
                        {
                            (DataSource as System.Collections.IList)[existingIndex] = val;
                            RefreshDataSource();
                        }
                    }
                }
            }
            else if (eventArgs.FrameData.CommandNumber == (long)Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.New)
            {
                // New is only added when the value belongs to the loaded dictionary and IndexOf
                // does not already find it.
                AbstractSimpleDictionaryValue val = Framework.GenericDictionaryFramework.GetValueById(((Obvetor.XACCv3.Frames.XDictionaryFrame.XDictionaryData)eventArgs.FrameData).RecordID);
                if (dictionary != null && val != null && val.DictionaryId == dictionary.Id)
                {
                    if (DataSource is System.Windows.Forms.BindingSource)
                    {
                        if ((DataSource as System.Windows.Forms.BindingSource).IndexOf(val) < 0)
                        {
                            (DataSource as System.Windows.Forms.BindingSource).Add(val);
                            (DataSource as System.Windows.Forms.BindingSource).ResetBindings(false);
                        }
                    }
                    else if (DataSource is System.Collections.IList)
                    {
                        if ((DataSource as System.Collections.IList).IndexOf(val) < 0)
                        {
                            (DataSource as System.Collections.IList).Add(val);
                            RefreshDataSource();
                        }
                    }
                }
            }
            else if (eventArgs.FrameData.CommandNumber == (long)Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.Remove)
            {
                // Remove deletes the matching element, if present, without checking which
                // dictionary it belongs to.
                AbstractSimpleDictionaryValue val = Framework.GenericDictionaryFramework.GetValueById(((Obvetor.XACCv3.Frames.XDictionaryFrame.XDictionaryData)eventArgs.FrameData).RecordID);
                if (val != null)
                {
                    if (DataSource is System.Windows.Forms.BindingSource)
                    {
                        int existingIndex = (DataSource as System.Windows.Forms.BindingSource).IndexOf(val);
                        if (existingIndex >= 0)
                        {
                            (DataSource as System.Windows.Forms.BindingSource).RemoveAt(existingIndex);
                            (DataSource as System.Windows.Forms.BindingSource).ResetBindings(false);
                        }
                    }
                    else if (DataSource is System.Collections.IList)
                    {
                        int existingIndex = (DataSource as System.Collections.IList).IndexOf(val);
                        if (existingIndex >= 0)
                        {
                            (DataSource as System.Collections.IList).RemoveAt(existingIndex);
                            RefreshDataSource();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Colours each row by the value's validity against the business time. Rows are red when
        /// DateTo has passed or the value is deleted, and blue when DateFrom is still ahead. Black
        /// is set first so other rows and the null row keep the default.
        /// </summary>
        private void DictionaryValueTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
           
            AbstractSimpleDictionaryValue val = (AbstractSimpleDictionaryValue)base.GetDataRecordByNode(e.Node);
            e.Appearance.ForeColor = Color.Black;
            if (val != null)
            {
                if ((val.DateTo != null && val.DateTo < Framework.GetBusinessTime()) || val.Deleted)
                    e.Appearance.ForeColor = Color.Red;
                else if (val.DateFrom > Framework.GetBusinessTime())
                    e.Appearance.ForeColor = Color.Blue;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components and unsubscribes from frames once, clearing the flag so
        /// the subscription is not removed twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (dictFrameSubscribed && Framework.XACC != null)
                {
                    Framework.XACC.RemoveSubscription(ProcessDictFrame);
                    dictFrameSubscribed = false;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the tree read-only, hides menus, grid lines and the indicator, and hooks the
        /// colouring handler. KeyFieldName and ParentFieldName tell the tree to link each row to
        /// the row whose Id equals its ParentValueId.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // DictionaryValueTreeList
            // 
            this.KeyFieldName = "Id";
            this.OptionsBehavior.Editable = false;
            this.OptionsMenu.EnableColumnMenu = false;
            this.OptionsMenu.EnableFooterMenu = false;
            this.OptionsMenu.ShowAutoFilterRowItem = false;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.OptionsView.ShowVertLines = false;
            this.ParentFieldName = "ParentValueId";
            this.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(DictionaryValueTreeList_NodeCellStyle);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Orders values by Name, ignoring case; used only to sort search results.
        /// </summary>
        private class DictionaryValueNameComparer : IComparer<AbstractSimpleDictionaryValue>
        {
            public int Compare(AbstractSimpleDictionaryValue x, AbstractSimpleDictionaryValue y)
            {
                return x.Name.ToLower().CompareTo(y.Name.ToLower());
            }
        }

        /// <summary>
        /// Stores the dictionary, shows root lines only for tree kinds, strips extra columns down
        /// to the base ones, then adds the columns of the given dictionary. Finally it locks every
        /// column against moving.
        /// </summary>
        private void SetUpColumns(SimpleDictionary dictionary)
        {
            this.dictionary = dictionary;

            this.OptionsView.ShowRoot = dictionary != null && (dictionary.DictionaryKind == Model.Entities.Dictionaries.DictionaryKinds.TreeCatalog ||
                dictionary.DictionaryKind == Model.Entities.Dictionaries.DictionaryKinds.TreeDictionary);

            // Deletes from the end down to the base columns. With the ID column shown and 4
            // columns, indices 3 and 2 go and ID and name remain; without it only index 0, the
            // name column, stays.
            int columnIterator = Columns.Count - 1;
            while (columnIterator > (showIdColumn ? 1 : 0))
            {
                this.Columns.RemoveAt(columnIterator);
                columnIterator--;
            }

            if (dictionary != null)
            {
                // Column headers are shown only when the dictionary adds columns. When the ID
                // column is on, header visibility is left unchanged.
                if (!showIdColumn)
                    OptionsView.ShowColumns = true;

                // Each known dictionary Id binds extra columns to its value properties, mostly
                // AttributeN fields, or to nested paths such as "IncidentTypePSP.Name".
                switch ((Obvetor.ObraTix.Model.Entities.Dictionaries.DictionaryConstants)dictionary.Id)
                {
                    case DictionaryConstants.CAT_BSIS_TYPES:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Służba";
                            col.Visible = true;
                            col.FieldName = "Attribute2";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Pełna nazwa";
                            col2.Visible = true;
                            col2.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.BSISCatSSDictionary:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Służba";
                            col.Visible = true;
                            col.FieldName = "Attribute1";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Skrót";
                            col2.Visible = true;
                            col2.FieldName = "Attribute2";

                            TreeListColumn col3 = Columns.Add();
                            col3.Caption = "Organizacja";
                            col3.Visible = true;
                            col3.FieldName = "Attribute3";
                            break;
                        }
                    case DictionaryConstants.CAT_ADM_SUBTYPES:
                        { 
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod rodzaju miejscowości (TERYT)";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_ADM_TYPES:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod rodzaju ADM (TERYT)";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_ZEST:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Skrócona nazwa zestawienia";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_SECTION:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Typ kontaktu";
                            col.Visible = true;
                            col.FieldName = "Attribute1";
                            break;
                        }
                    case DictionaryConstants.CAT_COUNTRY_DIAL:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Numer kierunkowy";
                            col.Visible = true;
                            col.FieldName = "Attribute1";
                            break;
                        }
                    case DictionaryConstants.BSISElementKinds:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Rodzaj elementu BSIS";
                            col.Visible = true;
                            col.FieldName = "Attribute1";
                            break;
                        }
                    case DictionaryConstants.BSISPeriodAggregates:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Okres ważności";
                            col.Visible = true;
                            col.FieldName = "Attribute2";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Jednostka okresu ważności";
                            col2.Visible = true;
                            col2.FieldName = "Attribute1";
                            break;
                        }
                    case DictionaryConstants.BSISPeriods:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Okres ważności";
                            col.Visible = true;
                            col.FieldName = "Attribute2";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Jednostka okresu ważności";
                            col2.Visible = true;
                            col2.FieldName = "Attribute1";
                            break;
                        }
                    case DictionaryConstants.CAT_BSIS_PARAMS:
                        {
                            if (showOuColumn)
                            {
                                TreeListColumn col2 = Columns.Add();
                                col2.Caption = "Jednostka";
                                col2.Visible = true;
                                col2.FieldName = "Attribute1";
                            }
                            break;
                        }
                    case DictionaryConstants.BSISParameterTypes:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Typ parametru";
                            col.Visible = true;
                            col.FieldName = "Attribute1";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Jednostka";
                            col2.Visible = true;
                            col2.FieldName = "Attribute3";
                            break;
                        }
                    case DictionaryConstants.DictionaryAttributesDataTypesDictionary:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Jednostka";
                            col.Visible = true;
                            col.FieldName = "Attribute1";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Typ danych";
                            col2.Visible = true;
                            col2.FieldName = "Attribute3";
                            break;
                        }
                    case DictionaryConstants.CAT_JM:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Grupa jednostek";
                            col.Visible = true;
                            col.FieldName = "Attribute1";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Przelicznik do jednostki SI";
                            col2.Visible = true;
                            col2.FieldName = "Attribute2";
                            break;
                        }
                    case DictionaryConstants.DICT_DEPARTMENT:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod działu";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_OWNER_CODE:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod właściciela";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_INCIDENT_CAUSE:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod przyczyny";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_FIRE_CAUSE_UE:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod przyczyny UE";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.CAT_BT:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kod BT";
                            col.Visible = true;
                            col.FieldName = "Attribute0";
                            break;
                        }
                    case DictionaryConstants.SiWcprCategory:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kategoria SI WCPR dla Pożaru";
                            col.Visible = true;
                            col.FieldName = "SiWcprFireCategory.NameWithParentNames";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Kategoria SI WCPR dla Miejscowego Zagrożenia";
                            col2.Visible = true;
                            col2.FieldName = "SiWcprLocalThreatCategory.NameWithParentNames";
                            break;
                        }
                    case DictionaryConstants.SIWcpr:
                        {
                            TreeListColumn col = Columns.Add();
                            col.Caption = "Kategoria SI WCPR";
                            col.Visible = true;
                            col.FieldName = "Attribute0";

                            TreeListColumn col2 = Columns.Add();
                            col2.Caption = "Podkategoria SI WCPR";
                            col2.Visible = true;
                            col2.FieldName = "Attribute1";

                            TreeListColumn col3 = Columns.Add();
                            col3.Caption = "Rodzaj zdarzenia PSP";
                            col3.Visible = true;
                            col3.FieldName = "IncidentTypePSP.Name";

                            TreeListColumn col4 = Columns.Add();
                            col4.Caption = "Podrodzaj zdarzenia PSP";
                            col4.Visible = true;
                            col4.FieldName = "IncidentSubTypePSP.Name";

                            break;
                        }
                    // Dictionaries without extra columns show no headers, unless the ID column is
                    // visible.
                    default:
                        {
                            if (!showIdColumn)
                                OptionsView.ShowColumns = false;
                            break;
                        }
                }
            }

            foreach (TreeListColumn column in Columns)
            {
                column.OptionsColumn.AllowMove = false;
                column.OptionsColumn.AllowMoveToCustomizationForm = false;
            }
        }
    }
}
