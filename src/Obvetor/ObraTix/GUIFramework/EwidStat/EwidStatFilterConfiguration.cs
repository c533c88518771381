/*
 * Edits a filter tree of nested EwidStatFilterLogic groups and EwidStatFilterElement conditions,
 * together with a date range element and an accident flag that sit on the root logic. The
 * RootFilterLogic setter copies the root's date and accident settings into the editors while the
 * loading flag is set, then LoadLogicTree rebuilds the tree list from the model. Moving focus in
 * the tree sets selectedFilterLogic and selectedFilterElement, which CheckButtons uses to enable
 * buttons and which the Add, Edit, Complex and Delete handlers change in place, each ending with
 * LoadLogicTree. The root can be saved to or read from XML, and its matching record count is
 * fetched from the EwidStat service on a background worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using System.Xml.Serialization;
using System.IO;
using Obvetor.ObraTix.Filters.EwidStat;
using Obvetor.ObraTix.Model.Entities.EWID;
using System.Linq;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Services.Facade;

namespace Obvetor.ObraTix.GUIFramework.EwidStat
{
    public partial class EwidStatFilterConfiguration : ObvetorForm
    {
        #region Private Fields
        /// <summary>
        /// Parametr, poprzez który zwracany jest korzeń listy filtrowania.
        /// </summary>
        private EwidStatFilterLogic rootFilterLogic;

        /// <summary>
        /// Wybrana logika filtrowania.
        /// </summary>
        private EwidStatFilterLogic selectedFilterLogic;

        /// <summary>
        /// Wybrany filtr.
        /// </summary>
        private EwidStatFilterElement selectedFilterElement;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public EwidStatFilterConfiguration()
        {
            // InitializeComponent must run first because it creates the editors and wires their
            // EditValueChanged events to SetDateElementValues.
            InitializeComponent();
            // Replaces the designer dates with business time; dateFilterElement is still null
            // here, so the SetDateElementValues calls these assignments raise return without doing
            // anything.
            timeEditDateFrom.EditValue = Framework.GetBusinessTime();
            dateEditDateFrom.EditValue = Framework.GetBusinessTime();
            dateEditDateTo.EditValue = Framework.GetBusinessTime().AddDays( 1 );

            // komponent warunku dat
            this.dateFilterElement = new EwidStatDateFilterElement();
            // The date element is a closed range: ValueList[0] is the start and ValueList[1] the
            // end, which is how SetDateElementValues and the RootFilterLogic setter read it.
            this.dateFilterElement.Condition = EwidStatFilterElement.EwidStatFilterCondition.Between;
            // Two entries are added up front because every later reader indexes [0] and [1]
            // directly without checking the count.
            this.dateFilterElement.ValueList.Add( new EwidStatFilterElement.ValueNameEncapsulator( string.Empty, Framework.GetBusinessTime() ) );
            this.dateFilterElement.ValueList.Add( new EwidStatFilterElement.ValueNameEncapsulator( string.Empty, Framework.GetBusinessTime() ) );
            // Finds the date parameter in the framework's parameter list; if none matches, the
            // element is left without ParameterId and Parameter.
            var parameter = Framework.EwidStatParameterList.FirstOrDefault( o => o.Id == (long)EwidStatParameterConstants.Data );
            if ( parameter != null )
            {
                this.dateFilterElement.ParameterId = parameter.Id;
                // The element stores the result of Clone rather than the list entry itself.
                this.dateFilterElement.Parameter = (EwidStatParameter)parameter.Clone();
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Zwraca typ okna.
        /// </summary>
        public override int FormType
        {
            get
            {
                // Fixed window type value reported to the base form.
                return -12;
            }
        }
        #endregion
        /// <summary>
        /// Logika filtrowania.
        /// </summary>
        public EwidStatFilterLogic RootFilterLogic
        {
            get
            {
                return this.rootFilterLogic;
            }
            set
            {
                // The new root is stored before the null check, so assigning null clears the tree
                // through LoadLogicTree below.
                this.rootFilterLogic = value;
                if ( this.rootFilterLogic != null )
                {
                    // Parent links are rebuilt before anything reads ParentFilterLogic, which the
                    // focus handler, Complex and Delete walk; trees read from XML come in through
                    // this path.
                    this.rootFilterLogic.RepairFilterParents();
                    // With loading set, the checkbox, combo and date editor handlers skip their
                    // model changes, so copying values into the controls does not write back into
                    // the root or reset its date element.
                    this.loading = true;
                    this.checkEditAccidents.Checked = this.rootFilterLogic.AddAccidentFilterLogic;
                    if ( this.rootFilterLogic.DateFilterElement != null )
                    {
                        // Adopts the loaded root's date element as the shared one, so later date
                        // edits write straight into the loaded tree.
                        this.dateFilterElement = this.rootFilterLogic.DateFilterElement;
                        // SelectedRange holds the combo index 0 to 4 that SetDateElementValues
                        // stored; this raises SelectedIndexChanged, which under loading only shows
                        // the matching editors.
                        this.comboBoxEditDate.SelectedIndex = this.rootFilterLogic.DateFilterElement.SelectedRange;
                        this.dateEditDateFrom.EditValue = this.rootFilterLogic.DateFilterElement.ValueList[0].StoredValue;
                        // The same start value goes to the day editor, the start time editor and
                        // the year or month editor, since only the ones visible for the range
                        // matter.
                        this.timeEditTimeFrom.EditValue = this.rootFilterLogic.DateFilterElement.ValueList[0].StoredValue;
                        this.timeEditDateFrom.EditValue = this.rootFilterLogic.DateFilterElement.ValueList[0].StoredValue;
                        // The end value feeds both the end date and end time editors, as used by
                        // the between range.
                        this.dateEditDateTo.EditValue = this.rootFilterLogic.DateFilterElement.ValueList[1].StoredValue;
                        this.timeEditTimeTo.EditValue = this.rootFilterLogic.DateFilterElement.ValueList[1].StoredValue;
                    }
                    else
                    {
                        // Without a date element the combo goes to index 0, which hides every date
                        // editor.
                        this.comboBoxEditDate.SelectedIndex = 0;
                    }
                    this.loading = false;
                }
                // Runs for a null root as well, clearing the tree and the preview text.
                this.LoadLogicTree();
            }
        }
        /// <summary>
        /// Filtr dat.
        /// </summary>
        private EwidStatDateFilterElement dateFilterElement;

        /// <summary>
        /// Flaga ustawiana jeżeli trwa wczytywanie danych.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Wczytuje drzewo logik filtrowania.
        /// </summary>
        private void LoadLogicTree()
        {
            // Clearing and refilling the nodes raises FocusedNodeChanged; the flag makes that
            // handler update the selection but put off CheckButtons until the rebuild ends.
            this.loading = true;
            // Keeps the model object behind the focused node so the same logic or element can get
            // focus back after the rebuild; operator rows carry a null tag.
            var recoverTag = this.obvetorTreeListFilter.FocusedNode != null ? this.obvetorTreeListFilter.FocusedNode.Tag : null;
            this.obvetorTreeListFilter.Nodes.Clear();
            this.LoadLogicTree( this.rootFilterLogic, null );
            // If nothing was focused or the object is no longer in the tree, focus falls back to
            // the first node.
            var foundNode = this.obvetorTreeListFilter.FindNodeByTag( recoverTag );
            if ( foundNode == null || recoverTag == null )
            {
                this.obvetorTreeListFilter.FocusedNode = this.obvetorTreeListFilter.Nodes.FirstNode;
            }
            else
            {
                this.obvetorTreeListFilter.FocusedNode = foundNode;
            }
            this.loading = false;
            // Buttons are updated once, after the focus and selection have settled.
            this.CheckButtons();
            if ( this.rootFilterLogic != null )
            {
                // The preview box gets the root's description as HTML.
                this.richEditControlEwidStatFilter.HtmlText = this.rootFilterLogic.UserFriendlyName;
            }
            else
            {
                this.richEditControlEwidStatFilter.HtmlText = string.Empty;
            }
            // Any rebuild may mean the filter has changed, so an older count is hidden instead of
            // left showing a stale number.
            this.labelControlCount.Visible = false;
        }

        /// <summary>
        /// Wczytuje drzewo logik filtrowania.
        /// </summary>
        /// <param name="rootLogic">Korzeń logiki filtrowania.</param>
        /// <param name="rootNode">Korzeń drzewa filtrowania.</param>
        private void LoadLogicTree( EwidStatFilterLogic rootLogic, TreeListNode rootNode )
        {
            // A null logic adds no nodes, which leaves the tree empty for a null root.
            if ( rootLogic != null )
            {
                // Operator rows are drawn only for nested logics; the root is passed with a null
                // parent, so its operator is never shown.
                if ( rootLogic.FilterOperator.HasValue && rootNode != null )
                {
                    var filterOperatorText = new StringBuilder();
                    // The text is HTML because the column uses a rich text editor set to HTML; it
                    // holds the operator's short description, followed by " nie" when negated.
                    filterOperatorText.Append( "<html><body><font size=2 face=Tahoma color=green>" );
                    if ( rootLogic.FilterOperator.HasValue )
                    {
                        filterOperatorText.Append( rootLogic.FilterOperator.ToShortDescription() );
                        if ( rootLogic.OperatorNegation )
                        {
                            filterOperatorText.Append( " nie" );
                        }
                    }
                    filterOperatorText.Append( "</font></body></html> " );
                    // Operator rows get a null tag, so focusing one clears the selection in
                    // FocusedNodeChanged.
                    this.obvetorTreeListFilter.AppendNode( new object[] { filterOperatorText.ToString() }, rootNode, null );
                }
                // The logic's own node is tagged with the logic, and its children are hung under
                // it.
                var logicNode = this.obvetorTreeListFilter.AppendNode( new object[] { rootLogic.UserFriendlyName }, rootNode, rootLogic );
                // FilterBaseList holds both elements and nested logics; nodes are added in the
                // order it yields them.
                foreach ( var obj in rootLogic.FilterBaseList )
                {
                    if ( obj is EwidStatFilterElement )
                    {
                        // An element with an operator gets its operator row as a sibling placed
                        // just before the element's node.
                        if ( obj.FilterOperator.HasValue )
                        {
                            var filterOperatorText = new StringBuilder();
                            filterOperatorText.Append( "<html><body><font size=2 face=Tahoma color=green>" );
                            if ( obj.FilterOperator.HasValue )
                            {
                                filterOperatorText.Append( obj.FilterOperator.ToShortDescription() );
                                if ( obj.OperatorNegation )
                                {
                                    filterOperatorText.Append( " nie" );
                                }
                            }
                            filterOperatorText.Append( "</font></body></html> " );
                            this.obvetorTreeListFilter.AppendNode( new object[] { filterOperatorText.ToString() }, logicNode, null );
                        }
                        // Element rows use the name without brackets and are tagged with the
                        // element for selection and editing.
                        this.obvetorTreeListFilter.AppendNode( new object[] { ( obj as EwidStatFilterElement ).UserFriendlyNameWithoutBrackets }, logicNode, obj );
                    }
                    else if ( obj is EwidStatFilterLogic )
                    {
                        // A nested logic recurses with this logic's node as parent, adding its own
                        // operator row and children.
                        this.LoadLogicTree( obj as EwidStatFilterLogic, logicNode );
                    }
                }
                // ExpandAll runs at every level of recursion, so the whole tree ends up expanded.
                this.obvetorTreeListFilter.ExpandAll();
            }
        }
        /// <summary>
        /// Ustawia aktywność przycisków.
        /// </summary>
        private void CheckButtons()
        {
            // Add is enabled with no filter at all, so the first condition can create the root, or
            // whenever a logic or element is selected.
            this.simpleButtonAdd.Enabled = this.rootFilterLogic == null || this.selectedFilterElement != null || this.selectedFilterLogic != null;
            // Edit works only on a single condition, so it needs an element selected.
            this.simpleButtonEdit.Enabled = this.selectedFilterElement != null;
            // Delete needs a selected logic with at least one element or sub-logic; selecting an
            // element sets its parent as the logic, so an element's parent normally passes this
            // test.
            this.simpleButtonDelete.Enabled = this.selectedFilterLogic != null && ( this.selectedFilterLogic.FilterElementList.Count > 0 || this.selectedFilterLogic.FilterLogicList.Count > 0 );
            // Complex uses the same rule as Delete.
            this.simpleButtonComplex.Enabled = this.selectedFilterLogic != null && ( this.selectedFilterLogic.FilterElementList.Count > 0 || this.selectedFilterLogic.FilterLogicList.Count > 0 );
            // Save and Count both read the root, so they need one.
            this.simpleButtonSave.Enabled = this.rootFilterLogic != null;
            this.simpleButtonCount.Enabled = this.rootFilterLogic != null;
        }
        #region TreeList Events
        /// <summary>
        /// Method called when the XtraTreeList.FocusedNodeChanged event is raised.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void ObvetorTreeListFilter_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e )
        {
            // A missing node or a null tag, such as an operator row, clears both selections.
            if ( e.Node != null && e.Node.Tag != null )
            {
                if ( e.Node.Tag is EwidStatFilterLogic )
                {
                    this.selectedFilterLogic = e.Node.Tag as EwidStatFilterLogic;
                    this.selectedFilterElement = null;
                }
                else if ( e.Node.Tag is EwidStatFilterElement )
                {
                    this.selectedFilterElement = e.Node.Tag as EwidStatFilterElement;
                    // Focusing an element also makes its parent the current logic, so Add and
                    // Delete act on the group that holds the element.
                    this.selectedFilterLogic = this.selectedFilterElement.ParentFilterLogic;
                }
            }
            else
            {
                this.selectedFilterElement = null;
                this.selectedFilterLogic = null;
            }
            // During a rebuild CheckButtons is skipped here, because LoadLogicTree calls it once
            // at the end.
            if ( !this.loading )
            {
                this.CheckButtons();
            }
        }
        #endregion

        #region Date Filter Events
        /// <summary>
        /// Method called when the selected time frame is changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void ComboBoxEditDate_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Every date editor is hidden first, and the switch below shows only those needed for
            // the chosen range.
            this.dateEditDateFrom.Visible = false;
            this.timeEditDateFrom.Visible = false;
            this.dateEditDateTo.Visible = false;
            this.timeEditTimeFrom.Visible = false;
            this.timeEditTimeTo.Visible = false;
            this.labelControlDateTo.Visible = false;
            // A user change detaches the date element from the root; the block below reattaches it
            // when a range other than none is chosen. During loading the root keeps its element.
            if ( this.rootFilterLogic != null && !loading )
            {
                this.rootFilterLogic.DateFilterElement = null;
            }
            switch ( this.comboBoxEditDate.SelectedIndex )
            {
                // Indexes follow the combo items: 1 year, 2 month, 3 day, 4 between. Year and
                // month share timeEditDateFrom and only swap its format and mask.
                case 1: // rok
                    this.timeEditDateFrom.Visible = true;
                    this.timeEditDateFrom.Properties.EditFormat.FormatType = FormatType.DateTime;
                    this.timeEditDateFrom.Properties.EditFormat.FormatString = "yyyy";
                    this.timeEditDateFrom.Properties.DisplayFormat.FormatType = FormatType.DateTime;
                    this.timeEditDateFrom.Properties.DisplayFormat.FormatString = "yyyy";
                    this.timeEditDateFrom.Properties.EditMask = "yyyy";
                    // The handler is taken off while the value is reset so SetDateElementValues
                    // does not run halfway through the switch; it is called once at the end
                    // instead.
                    this.timeEditDateFrom.EditValueChanged -= this.SetDateElementValues;
                    this.timeEditDateFrom.EditValue = Framework.GetBusinessTime();
                    this.timeEditDateFrom.EditValueChanged += this.SetDateElementValues;
                    break;
                case 2: // miesiąc
                    this.timeEditDateFrom.Visible = true;
                    this.timeEditDateFrom.Properties.EditFormat.FormatType = FormatType.DateTime;
                    this.timeEditDateFrom.Properties.EditFormat.FormatString = "MM-yyyy";
                    this.timeEditDateFrom.Properties.DisplayFormat.FormatType = FormatType.DateTime;
                    this.timeEditDateFrom.Properties.DisplayFormat.FormatString = "MM-yyyy";
                    this.timeEditDateFrom.Properties.EditMask = "MM-yyyy";
                    // Same detach and reattach as for the year range.
                    this.timeEditDateFrom.EditValueChanged -= this.SetDateElementValues;
                    this.timeEditDateFrom.EditValue = Framework.GetBusinessTime();
                    this.timeEditDateFrom.EditValueChanged += this.SetDateElementValues;
                    break;
                case 3: // dzień
                    // A single day needs only the start date editor.
                    this.dateEditDateFrom.Visible = true;
                    break;
                case 4: // pomiędzy
                    // Between shows both date editors, both time editors and the separator label.
                    this.labelControlDateTo.Visible = true;
                    this.dateEditDateTo.Visible = true;
                    this.timeEditTimeFrom.Visible = true;
                    this.timeEditTimeTo.Visible = true;
                    this.dateEditDateFrom.Visible = true;
                    break;
            }
            if ( !loading )
            {
                // Any range other than none needs a root to hold the date element, so one is
                // created when missing.
                if ( this.comboBoxEditDate.SelectedIndex != 0 )
                {
                    if ( this.rootFilterLogic == null )
                    {
                        this.rootFilterLogic = new EwidStatFilterLogic();
                        // The new root also becomes the current logic, so a following Add puts its
                        // condition there.
                        this.selectedFilterLogic = rootFilterLogic;
                    }
                    this.rootFilterLogic.DateFilterElement = this.dateFilterElement;
                }
                else if ( this.rootFilterLogic != null && this.rootFilterLogic.FilterElementList.Count == 0 && !this.rootFilterLogic.AddAccidentFilterLogic && this.rootFilterLogic.FilterLogicList.Count == 0 )
                {
                    // With no range chosen and nothing else in the root, such as conditions or the
                    // accident flag, the root is dropped, which disables Save and Count.
                    this.rootFilterLogic = null;
                }
                // Refreshes the stored range and rebuilds the tree; it runs for index 0 too, which
                // only renames the values and reloads.
                this.SetDateElementValues( sender, e );
            }
        }

        /// <summary>
        /// Metoda wywoływana po wybraniu zakresu daty.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SetDateElementValues( object sender, EventArgs e )
        {
            // Does nothing while controls are being filled from the model, or before the
            // constructor has created the date element.
            if ( this.dateFilterElement != null && !loading )
            {
                // The index is stored so the RootFilterLogic setter can put the combo back on the
                // same range.
                this.dateFilterElement.SelectedRange = this.comboBoxEditDate.SelectedIndex;
                switch ( this.comboBoxEditDate.SelectedIndex )
                {
                    case 1:
                        // For year Y the range runs from 1 January Y 00:00:00.000 to 31 December Y
                        // 23:59:59.999, ignoring the month and day in the editor.
                        this.dateFilterElement.ValueList[0].StoredValue = new DateTime( this.timeEditDateFrom.Time.Year, 1, 1, 0, 0, 0, 0, DateTimeKind.Local );
                        this.dateFilterElement.ValueList[1].StoredValue = new DateTime( this.timeEditDateFrom.Time.Year, 12, 31, 23, 59, 59, 999, DateTimeKind.Local );
                        break;
                    case 2:
                        // The month range ends on DaysInMonth of that month, for example day 28 or
                        // 29 for February depending on leap year, at 23:59:59.999.
                        this.dateFilterElement.ValueList[0].StoredValue = new DateTime( this.timeEditDateFrom.Time.Year, this.timeEditDateFrom.Time.Month, 1, 0, 0, 0, 0, DateTimeKind.Local );
                        this.dateFilterElement.ValueList[1].StoredValue = new DateTime( this.timeEditDateFrom.Time.Year, this.timeEditDateFrom.Time.Month, DateTime.DaysInMonth( this.timeEditDateFrom.Time.Year, this.timeEditDateFrom.Time.Month ), 23, 59, 59, 999, DateTimeKind.Local );
                        break;
                    case 3:
                        // A single day covers midnight to 23:59:59.999 of the picked date; the
                        // editor's time of day is ignored.
                        this.dateFilterElement.ValueList[0].StoredValue = new DateTime( this.dateEditDateFrom.DateTime.Year, this.dateEditDateFrom.DateTime.Month, this.dateEditDateFrom.DateTime.Day, 0, 0, 0, 0, DateTimeKind.Local );
                        this.dateFilterElement.ValueList[1].StoredValue = new DateTime( this.dateEditDateFrom.DateTime.Year, this.dateEditDateFrom.DateTime.Month, this.dateEditDateFrom.DateTime.Day, 23, 59, 59, 999, DateTimeKind.Local );
                        break;
                    case 4:
                        // Dates come from the date editors and hours and minutes from the time
                        // editors. The start gets seconds 0 and the end 59.999, so the last minute
                        // is included: 08:15 to 16:30 becomes 08:15:00.000 to 16:30:59.999.
                        this.dateFilterElement.ValueList[0].StoredValue = new DateTime( this.dateEditDateFrom.DateTime.Year, this.dateEditDateFrom.DateTime.Month, this.dateEditDateFrom.DateTime.Day, this.timeEditTimeFrom.Time.Hour, this.timeEditTimeFrom.Time.Minute, 0, 0, DateTimeKind.Local );
                        this.dateFilterElement.ValueList[1].StoredValue = new DateTime( this.dateEditDateTo.DateTime.Year, this.dateEditDateTo.DateTime.Month, this.dateEditDateTo.DateTime.Day, this.timeEditTimeTo.Time.Hour, this.timeEditTimeTo.Time.Minute, 59, 999, DateTimeKind.Local );
                        break;
                }
                // Name is the display text for the stored start value, formatted as day-month-year
                // and hour:minute.
                this.dateFilterElement.ValueList[0].Name = ( (DateTime)this.dateFilterElement.ValueList[0].StoredValue ).ToString( "dd-MM-yyyy HH:mm" );
                if ( this.comboBoxEditDate.SelectedIndex == 4 )
                {
                    this.dateFilterElement.ValueList[1].Name = ( (DateTime)this.dateFilterElement.ValueList[1].StoredValue ).ToString( "dd-MM-yyyy HH:mm" );
                }
                else
                {
                    // For year, month and day the end is at .999 of the last second, so adding 1
                    // ms shows the next midnight: a day range displays as day D 00:00 to day D+1
                    // 00:00.
                    this.dateFilterElement.ValueList[1].Name = ( (DateTime)this.dateFilterElement.ValueList[1].StoredValue ).AddMilliseconds( 1 ).ToString( "dd-MM-yyyy HH:mm" );
                }
                // The tree and preview are rebuilt so the new range text appears.
                this.LoadLogicTree();
            }
        }
        #endregion

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku dodającego warunek.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonAdd_Click( object sender, EventArgs e )
        {
            // The wizard gets two flags: whether the current logic already holds any item, and
            // whether a logic (not an element) is selected and holds more than one item.
            var formEdit = Framework.OpenWindowsManager.CreateForm<EwidStatFilterWizard>( -13, null, this.selectedFilterLogic != null && this.selectedFilterLogic.FilterBaseList.Count > 0, this.selectedFilterElement == null && this.selectedFilterLogic != null && this.selectedFilterLogic.FilterBaseList.Count > 1 );
            if ( formEdit.ShowDialog() == DialogResult.OK )
            {
                // The first condition creates the root and makes it the current logic.
                if ( this.rootFilterLogic == null )
                {
                    this.rootFilterLogic = new EwidStatFilterLogic();
                    this.selectedFilterLogic = rootFilterLogic;
                }
                var addFilterElement = formEdit.FilterElement;
                EwidStatFilterElement.EwidStatFilterOperator? commonOperator = null;
                var commonOperators = true;
                // Checks whether all items share one operator. A null operator on a leading item
                // is skipped because commonOperator stays null, so null, X, X gives common X,
                // while null, X, Y ends with commonOperators false.
                foreach ( var obj in this.selectedFilterLogic.FilterBaseList )
                {
                    if ( commonOperator == null )
                    {
                        commonOperator = obj.FilterOperator;
                    }
                    else if ( obj.FilterOperator != null && ( commonOperator != obj.FilterOperator ) )
                    {
                        commonOperators = false;
                        break;
                    }
                }
                if ( this.selectedFilterElement != null )
                {
                    // With an element selected, a differing operator would mix operators in one
                    // group, so the element and the new condition are wrapped together in a new
                    // sub-logic.
                    if ( !commonOperators ||
                        ( commonOperator != null && commonOperator != addFilterElement.FilterOperator ) )
                    {
                        // new filter logic
                        EwidStatFilterLogic newFilter = new EwidStatFilterLogic();
                        // The wrapper takes the element's operator and negation, and the element's
                        // operator is cleared because it becomes the first item inside the
                        // wrapper.
                        newFilter.FilterOperator = this.selectedFilterElement.FilterOperator;
                        newFilter.OperatorNegation = this.selectedFilterElement.OperatorNegation;
                        this.selectedFilterElement.FilterOperator = null;
                        this.selectedFilterLogic.RemoveFilterElement( this.selectedFilterElement );
                        // The wrapper goes to the element's ApplyOrder, read after removal, so it
                        // takes the element's old place.
                        this.selectedFilterLogic.InsertFilterLogic( newFilter, this.selectedFilterElement.ApplyOrder );
                        newFilter.AddFilterElement( this.selectedFilterElement );
                        newFilter.AddFilterElement( addFilterElement );
                    }
                    else
                    {
                        // Matching operators let the condition be added straight to the current
                        // group.
                        this.selectedFilterLogic.AddFilterElement( addFilterElement );
                    }
                }
                else if ( formEdit.SimpleLogicMode )
                {
                    // In simple logic mode with a logic selected and a differing operator, the new
                    // condition is spread into every child instead of being added once: items A
                    // and op1 B with new op2 C become (A op2 C) op1 (B op2 C).
                    if ( !commonOperators || ( commonOperator != null && commonOperator != addFilterElement.FilterOperator ) )
                    {
                        // The loop runs over a copy of the list because it removes and inserts
                        // sub-logics in the selected logic.
                        foreach ( var filterLogic in new List<EwidStatFilterLogic>( this.selectedFilterLogic.FilterLogicList ) )
                        {
                            // Each sub-logic gets its own check for a shared operator, using the
                            // same rule as the outer scan.
                            commonOperator = null;
                            commonOperators = true;
                            foreach ( var obj in filterLogic.FilterBaseList )
                            {
                                if ( commonOperator == null )
                                {
                                    commonOperator = obj.FilterOperator;
                                }
                                else if ( obj.FilterOperator != null && ( commonOperator != obj.FilterOperator ) )
                                {
                                    commonOperators = false;
                                    break;
                                }
                            }
                            // If the sub-logic would end up with mixed operators, it is wrapped in
                            // a new logic that holds it and a clone of the condition, instead of
                            // receiving the condition directly.
                            if ( !commonOperators || ( commonOperator != null && commonOperator != addFilterElement.FilterOperator ) )
                            {
                                // new filter logic
                                EwidStatFilterLogic newFilter = new EwidStatFilterLogic();
                                newFilter.FilterOperator = filterLogic.FilterOperator;
                                newFilter.OperatorNegation = filterLogic.OperatorNegation;
                                // The sub-logic's operator moves to its wrapper, because the
                                // sub-logic becomes the wrapper's first item.
                                filterLogic.FilterOperator = null;
                                this.selectedFilterLogic.RemoveFilterLogic( filterLogic );
                                this.selectedFilterLogic.InsertFilterLogic( newFilter, filterLogic.ApplyOrder );
                                newFilter.AddFilterLogic( filterLogic );
                                // Each branch gets its own Clone, so the same condition object is
                                // never placed in two groups.
                                newFilter.AddFilterElement( (EwidStatFilterElement)addFilterElement.Clone() );
                            }
                            else
                            {
                                // A sub-logic that already uses the new operator receives the
                                // clone directly.
                                filterLogic.AddFilterElement( (EwidStatFilterElement)addFilterElement.Clone() );
                            }
                        }
                        // Every plain element of the selected logic is wrapped with its own clone
                        // of the condition, keeping its position and operator on the wrapper.
                        foreach ( var filterElement in new List<EwidStatFilterElement>( this.selectedFilterLogic.FilterElementList ) )
                        {
                            // new filter logic
                            EwidStatFilterLogic newFilter = new EwidStatFilterLogic();
                            newFilter.FilterOperator = filterElement.FilterOperator;
                            newFilter.OperatorNegation = filterElement.OperatorNegation;
                            filterElement.FilterOperator = null;
                            this.selectedFilterLogic.RemoveFilterElement( filterElement );
                            this.selectedFilterLogic.InsertFilterLogic( newFilter, filterElement.ApplyOrder );
                            newFilter.AddFilterElement( filterElement );
                            newFilter.AddFilterElement( (EwidStatFilterElement)addFilterElement.Clone() );
                        }
                    }
                    else
                    {
                        // Matching operators let the condition be added once to the selected
                        // logic.
                        this.selectedFilterLogic.AddFilterElement( addFilterElement );
                    }
                }
                else
                {
                    // Outside simple logic mode, a condition for a selected logic is simply
                    // appended.
                    this.selectedFilterLogic.AddFilterElement( addFilterElement );
                }
                this.LoadLogicTree();
            }
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku zamykającego formę.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonClose_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku edytującego warunek.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonEdit_Click( object sender, EventArgs e )
        {
            // Reachable only with an element selected, since Edit is disabled otherwise; the flag
            // tells the wizard whether the element has an operator.
            var formEdit = Framework.OpenWindowsManager.CreateForm<EwidStatFilterWizard>( -13, this.selectedFilterElement, this.selectedFilterElement.FilterOperator != null, false );
            if ( formEdit.ShowDialog() == DialogResult.OK )
            {
                // Fields are copied into the existing element instead of replacing it, so its
                // parent, ApplyOrder and tree position stay as they are.
                this.selectedFilterElement.Condition = formEdit.FilterElement.Condition;
                this.selectedFilterElement.ParameterId = formEdit.FilterElement.ParameterId;
                this.selectedFilterElement.Parameter = formEdit.FilterElement.Parameter;
                this.selectedFilterElement.FilterOperator = formEdit.FilterElement.FilterOperator;
                this.selectedFilterElement.OperatorNegation = formEdit.FilterElement.OperatorNegation;
                // The value list is replaced as a whole with the wizard's values.
                this.selectedFilterElement.ValueList.Clear();
                this.selectedFilterElement.ValueList.AddRange( formEdit.FilterElement.ValueList );

                this.LoadLogicTree();
            }
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku czyniącego filtr złożonym.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonComplex_Click( object sender, EventArgs e )
        {
            // A selected element is wrapped alone in a new logic at its position; the wrapper
            // takes its operator and the element becomes the wrapper's first item.
            if ( this.selectedFilterElement != null )
            {
                var newFilter = new EwidStatFilterLogic();
                newFilter.FilterOperator = this.selectedFilterElement.FilterOperator;
                newFilter.OperatorNegation = this.selectedFilterElement.OperatorNegation;
                this.selectedFilterElement.FilterOperator = null;
                this.selectedFilterLogic.RemoveFilterElement( this.selectedFilterElement );
                this.selectedFilterLogic.InsertFilterLogic( newFilter, this.selectedFilterElement.ApplyOrder );
                newFilter.AddFilterElement( this.selectedFilterElement );
            }
            else if ( this.selectedFilterLogic != null )
            {
                // A nested logic is wrapped the same way inside its parent.
                var parentFilter = this.selectedFilterLogic.ParentFilterLogic;
                if ( parentFilter != null )
                {
                    var newFilter = new EwidStatFilterLogic();
                    newFilter.FilterOperator = this.selectedFilterLogic.FilterOperator;
                    newFilter.OperatorNegation = this.selectedFilterLogic.OperatorNegation;
                    this.selectedFilterLogic.FilterOperator = null;
                    parentFilter.RemoveFilterLogic( this.selectedFilterLogic );
                    parentFilter.InsertFilterLogic( newFilter, this.selectedFilterLogic.ApplyOrder );
                    newFilter.AddFilterLogic( this.selectedFilterLogic );
                }
                else
                {
                    // Wrapping the root builds a new root above it; the accident flag and date
                    // element move up to the new root and the old root becomes its only child.
                    this.rootFilterLogic = new EwidStatFilterLogic();
                    this.rootFilterLogic.AddAccidentFilterLogic = this.selectedFilterLogic.AddAccidentFilterLogic;
                    this.rootFilterLogic.DateFilterElement = this.selectedFilterLogic.DateFilterElement;
                    this.selectedFilterLogic.AddAccidentFilterLogic = false;
                    this.selectedFilterLogic.DateFilterElement = null;
                    this.rootFilterLogic.AddFilterLogic( this.selectedFilterLogic );
                }
            }
            this.LoadLogicTree();
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku usuwającego warunek.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonDelete_Click( object sender, EventArgs e )
        {
            // Nothing changes unless the user confirms.
            if ( XtraMessageBox.Show( "Czy na pewno chcesz usunąć zaznaczony warunek?", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
            {
                EwidStatFilterLogic delFilter = null;
                if ( this.selectedFilterElement != null )
                {
                    // The position is kept before removal for the operator check below.
                    var applyOrder = this.selectedFilterElement.ApplyOrder;
                    this.selectedFilterLogic.RemoveFilterElement( this.selectedFilterElement );
                    if ( this.selectedFilterLogic.FilterBaseList.Count == 0 )
                    {
                        // An element that was the last item leaves an empty group, which is
                        // removed next.
                        delFilter = this.selectedFilterLogic;
                    }
                    else
                    {
                        // If the removed item was the first, nothing with a lower ApplyOrder
                        // remains, and the next item loses its operator because a first item
                        // carries none. With orders 1, 2, 3, removing 1 clears item 2's operator,
                        // while removing 2 changes nothing.
                        var next = this.selectedFilterLogic.FilterBaseList.FirstOrDefault( o => o.ApplyOrder > applyOrder );
                        if ( next != null && !this.selectedFilterLogic.FilterBaseList.Exists( o => o.ApplyOrder < applyOrder ) )
                        {
                            next.FilterOperator = null;
                        }
                    }
                }
                else
                {
                    // A selected logic, with no element selected, is deleted as a whole.
                    delFilter = this.selectedFilterLogic;
                }
                if ( delFilter != null )
                {
                    var pf = delFilter.ParentFilterLogic;
                    if ( pf != null )
                    {
                        // Walks upward: each parent left empty by the removal is removed from its
                        // own parent in turn, and the walk stops at the first parent that keeps
                        // items, after applying the same first-item operator rule.
                        while ( pf != null )
                        {
                            var applyOrder = delFilter.ApplyOrder;
                            pf.RemoveFilterLogic( delFilter );
                            if ( pf.FilterBaseList.Count == 0 )
                            {
                                delFilter = pf;
                                pf = pf.ParentFilterLogic;
                            }
                            else
                            {
                                var next = pf.FilterBaseList.FirstOrDefault( o => o.ApplyOrder > applyOrder );
                                if ( next != null && !pf.FilterBaseList.Exists( o => o.ApplyOrder < applyOrder ) )
                                {
                                    next.FilterOperator = null;
                                }
                                pf = null;
                            }
                        }
                        // After the cascade the root is dropped if it holds nothing at all,
                        // including no date element and no accident flag.
                        if ( this.rootFilterLogic.FilterElementList.Count == 0 && !this.rootFilterLogic.AddAccidentFilterLogic && this.rootFilterLogic.DateFilterElement == null && this.rootFilterLogic.FilterLogicList.Count == 0 )
                        {
                            this.rootFilterLogic = null;
                        }
                    }
                    else if ( this.rootFilterLogic.DateFilterElement == null && !this.rootFilterLogic.AddAccidentFilterLogic )
                    {
                        // Deleting the root when it has no date element and no accident flag
                        // removes the whole filter.
                        this.rootFilterLogic = null;
                    }
                    else
                    {
                        // Otherwise the root stays for its date and accident settings but loses
                        // every condition.
                        this.rootFilterLogic.FilterElementList.Clear();
                        this.rootFilterLogic.FilterLogicList.Clear();
                    }
                }
                this.LoadLogicTree();
            }
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku zapisywanego filtr do pliku.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonSave_Click( object sender, EventArgs e )
        {
            var cmdFileSave = new SaveFileDialog();
            cmdFileSave.CreatePrompt = false;
            cmdFileSave.ValidateNames = true;
            cmdFileSave.AddExtension = true;
            cmdFileSave.DefaultExt = ".xml";
            cmdFileSave.Filter = "Pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*";
            if ( cmdFileSave.ShowDialog() == DialogResult.OK )
            {
                // The whole root tree is serialized to XML and written to the chosen file.
                var sFilterContent = XMLSerializationUtility.SerializeObject<EwidStatFilterLogic>( this.rootFilterLogic );
                var swWriteStream = new StreamWriter( cmdFileSave.FileName );
                swWriteStream.Write( sFilterContent );
                swWriteStream.Close();
            }
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku wczytującego filtr z pliku.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonOpen_Click( object sender, EventArgs e )
        {
            var cmdFileOpen = new OpenFileDialog();
            cmdFileOpen.Multiselect = false;
            cmdFileOpen.Filter = "Pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*";
            if ( cmdFileOpen.ShowDialog() == DialogResult.OK )
            {
                TextReader trReadStream = new StreamReader( cmdFileOpen.FileName );
                var sFilterContent = trReadStream.ReadToEnd();
                trReadStream.Close();
                // Goes through the property setter so parent links are repaired, the date and
                // accident controls are synced and the tree is rebuilt.
                this.RootFilterLogic = XMLSerializationUtility.DeserializeObject<EwidStatFilterLogic>( sFilterContent );
            }
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku rozwijającego wszystkie gałęzie filtrowania.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonExpandAll_Click( object sender, EventArgs e )
        {
            this.obvetorTreeListFilter.ExpandAll();
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku zwijającego wszystkie gałęzie filtrowania.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonCollapseAll_Click( object sender, EventArgs e )
        {
            this.obvetorTreeListFilter.CollapseAll();
        }

        /// <summary>
        /// Metoda wywoływana po wciśnięciu przycisku zliczającego meldunki spełniające warunek filtrowania.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void SimpleButtonCount_Click( object sender, EventArgs e )
        {
            // The count runs on a background worker with a progress message; DoUpdateData does the
            // query and DoUpdateCompleted shows the result.
            this.CreateAndStartBackgroundWorker( this.DoUpdateData, this.DoUpdateCompleted, null, "Trwa aktualizowanie danych...", true );
        }

        /// <summary>
        /// Metoda wykonująca zliczenie meldunków spełniających warunki filtra danych.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void DoUpdateData( object sender, DoWorkEventArgs e )
        {
            // Runs on the worker thread and reads the current root; the count becomes the worker's
            // result.
            e.Result = Framework.ServicesFactory.GetEwidStatService().CountMeldunekByFilter( this.rootFilterLogic );
        }

        /// <summary>
        /// Metoda wykonująca wyświetlenie informacji o meldunkach spełniających warunki filtra danych.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void DoUpdateCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // The form may be closed before the worker ends, so disposal is checked; cancel or
            // error just hides the label.
            if ( !e.Cancelled && e.Error == null && !this.IsDisposed )
            {
                // The label text is built from the count returned by the service.
                this.labelControlCount.Text = "Warunek spełnia " + e.Result + " meldunków";
                this.labelControlCount.Visible = true;
            }
            else
            {
                this.labelControlCount.Visible = false;
            }
        }

        /// <summary>
        /// Metoda wywoływana po zmianie opcji filtra meldunków z wypadków.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void CheckEditAccidents_CheckedChanged( object sender, EventArgs e )
        {
            // Changes made by the RootFilterLogic setter while loading are not written back to the
            // model.
            if ( !loading )
            {
                if ( this.checkEditAccidents.Checked )
                {
                    if ( this.rootFilterLogic == null )
                    {
                        // Turning the flag on with no filter creates the root to hold it.
                        this.rootFilterLogic = new EwidStatFilterLogic();
                        this.selectedFilterLogic = rootFilterLogic;
                    }
                    this.rootFilterLogic.AddAccidentFilterLogic = true;
                }
                else
                {
                    this.rootFilterLogic.AddAccidentFilterLogic = false;
                    // If nothing else is left on the root, no date element and no conditions, the
                    // root is dropped so Save and Count disable.
                    if ( this.rootFilterLogic != null && this.rootFilterLogic.DateFilterElement == null && this.rootFilterLogic.FilterElementList.Count == 0 && this.rootFilterLogic.FilterLogicList.Count == 0 )
                    {
                        this.rootFilterLogic = null;
                    }
                }
                // The tree is rebuilt so the change shows in the tree and the preview text.
                this.LoadLogicTree();
            }
        }
    }
}
