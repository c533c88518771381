/*
 * Builds or edits one EwidStat filter condition through a five-page wizard: connective and
 * negation, field, operator, value, and a summary page. The constructor clones the incoming
 * element, and every page then edits only that working copy, which callers read back through
 * FilterElement after the dialog returns OK. WizardControlMain_SelectedPageChanging drives the
 * flow and loads each page's data as the user moves forward. Focus, edit and button handlers keep
 * the working copy's parameter, condition and value list in step with the controls. The value page
 * is rebuilt on every visit from the chosen field's data type, either as editors kept in
 * editFilterList or as one list or tree held in choosingControl. The loading flag is raised around
 * programmatic fills so the handlers do not overwrite stored choices while controls are being
 * populated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraWizard;

using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Filters.EwidStat;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.GUIFramework.EwidStat
{
    public partial class EwidStatFilterWizard : ObvetorForm
    {
        /// <summary>
        /// Pairs a boolean with its display text so the Bool value page can bind a combo box with
        /// ValueMember BoolValue and DisplayMember BoolValueName.
        /// </summary>
        private class BoolEncapsulator
        {
            private bool boolValue;
            private BoolEncapsulator(bool boolValue)
            {
                this.boolValue = boolValue;
            }

            /// <summary>
            /// Returns a new two-item list, true first and then false, used as the combo box data
            /// source; each call builds fresh objects.
            /// </summary>
            static public List<BoolEncapsulator> GetBoolEncapsulator()
            {
                return (new List<BoolEncapsulator>() { new BoolEncapsulator(true), new BoolEncapsulator(false) });
            }
            /// <summary>
            /// Supplies the display text, so the combo box rows and BoolValueName show the same
            /// word for each value.
            /// </summary>
            public override string ToString()
            {
                if (!this.boolValue)
                {
                    return "Nie";
                }
                else
                {
                    return "Tak";
                }
            }

            public bool BoolValue
            {
                get
                {
                    return this.boolValue;
                }
            }

            public string BoolValueName
            {
                get
                {
                    return this.ToString();
                }
            }
        }

        /// <summary>
        /// Adapts a DevExpress list box to IChoosingControl for Enum parameters; its lookups only
        /// work when DataSource is a List&lt;SimpleEnumTunnelObject&gt;, which is how
        /// LoadFilterValuePage fills it.
        /// </summary>
        private class ObvetorListBoxControl : ListBoxControl, IChoosingControl
        {
            public bool IsSelectionEmpty
            {
                get
                {
                    return (this.SelectedItems.Count == 0);
                }
            }

            /// <summary>
            /// Returns the EnumValue of every selected row rather than the tunnel object itself, so
            /// callers receive long values that later pass through the (long) cast when
            /// ValueNameEncapsulator entries are built.
            /// </summary>
            public List<object> GetSelectedItems()
            {
                List<object> returnValue = new List<object>();

                foreach (object obj in this.SelectedItems)
                {
                    returnValue.Add((obj as SimpleEnumTunnelObject).EnumValue);
                }

                return returnValue;
            }

            /// <summary>
            /// Selects the first row whose EnumValue equals the given long and reports success. A
            /// non-long item, a missing or differently typed data source, or no match all return
            /// false and leave the selection unchanged. The expand flag is not used here.
            /// </summary>
            public bool SelectItem(object item, bool expand)
            {
                if (item is long)
                {
                    if (this.DataSource != null)
                    {
                        if (this.DataSource is List<SimpleEnumTunnelObject>)
                        {
                            List<SimpleEnumTunnelObject> dataSource = (this.DataSource as List<SimpleEnumTunnelObject>);
                            for (int i = 0; i < dataSource.Count; i++)
                            {
                                // The first match wins, so a later row with the same EnumValue is
                                // never selected by this method.
                                if (dataSource[i].EnumValue == (long)item)
                                {
                                    this.SelectedIndex = i;
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Looks up the display name for a long enum value in the data source and returns an
            /// empty string when nothing matches. The columnNumber argument is ignored, so any
            /// column request gets the same name.
            /// </summary>
            public string GetSelectedItemDisplayText(object obj, int columnNumber)
            {
                if (obj is long)
                {
                    if (this.DataSource != null)
                    {
                        if (this.DataSource is List<SimpleEnumTunnelObject>)
                        {
                            List<SimpleEnumTunnelObject> dataSource = (this.DataSource as List<SimpleEnumTunnelObject>);
                            for (int i = 0; i < dataSource.Count; i++)
                            {
                                if (dataSource[i].EnumValue == (long)obj)
                                {
                                    return (dataSource[i].EnumValueName);
                                }
                            }
                        }
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Identifies this form to the ObvetorForm base through a fixed constant.
        /// </summary>
        public override int FormType
        {
            get
            {
                return ObvetorFormType.EwidStatFilterWizard;
            }
        }

        /// <summary>
        /// Working copy of the filter element: either a fresh element or a clone of the caller's,
        /// exposed unchanged through FilterElement.
        /// </summary>
        private EwidStatFilterElement filterElement;
        /// <summary>
        /// Connective chosen on the first page; it stays null until the combo box has a value and
        /// is copied into filterElement only when the summary page is entered.
        /// </summary>
        private EwidStatFilterElement.EwidStatFilterOperator? selectedFilterOperator;
        /// <summary>
        /// Last condition seen by the condition handlers; comparing a newly focused condition
        /// against it decides whether the collected values must be discarded.
        /// </summary>
        private EwidStatFilterElement.EwidStatFilterCondition? selectedFilterCondition;
        /// <summary>
        /// Last parameter seen by the field handlers; a focus that resolves to a different
        /// parameter clears the value list, because values collected for one field do not apply to
        /// another.
        /// </summary>
        private EwidStatParameter selectedParameter;
        /// <summary>
        /// Set by LoadFilterValuePage for Enum, ADM, OU and Dictionary parameters and left null for
        /// editor-based types; many branches test it to tell these two modes apart.
        /// </summary>
        private IChoosingControl choosingControl;
        /// <summary>
        /// While true, handlers still update display state such as descriptions and Next buttons
        /// but skip writing into filterElement, so filling trees and editors in code does not
        /// replace or clear stored values.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Holds an item that the choosing control could not select yet;
        /// FilterComponent_SelectionChanged consumes it on the next selection event and selects it
        /// then.
        /// </summary>
        private object choosingControlValueToSelect;

        /// <summary>
        /// showOperatorPage decides whether the wizard starts on the connective page; showLogicType
        /// only has an effect when a new element is being created.
        /// </summary>
        public EwidStatFilterWizard(EwidStatFilterElement filterElement, bool showOperatorPage, bool showLogicType)
        {
            this.InitializeComponent();

            // The field tree is filled with loading raised so that the focus events fired while
            // nodes are appended do not reach the handler's writes into filterElement, which is
            // still null at this point.
            this.loading = true;
            this.LoadParamsTree();
            this.loading = false;

            // The logic-type box is shown only for a new element when the caller asks for it;
            // editing an existing element always hides it.
            this.groupControlLogicType.Visible = ((filterElement == null) & showLogicType);

            if (filterElement == null)
            {
                this.filterElement = new EwidStatFilterElement();
            }
            else
            {
                // The element's previous operator, condition and parameter are copied into the
                // selected fields so that the first focus events recognise them as unchanged and
                // keep the cloned value list.
                this.filterElement = (filterElement.Clone() as EwidStatFilterElement);

                this.selectedFilterOperator = this.filterElement.FilterOperator;
                this.selectedFilterCondition = this.filterElement.Condition;
                this.selectedParameter = this.filterElement.Parameter;
            }

            if (showOperatorPage)
            {
                // The operator list comes from the enum; with no stored operator the combo box
                // receives 0 rather than null.
                this.boundComboBoxOperator.DataSource = EnumTunnelObject<EwidStatFilterElement.EwidStatFilterOperator>.GetListByEnum();
                this.boundComboBoxOperator.EditValue = (this.selectedFilterOperator.HasValue ? this.selectedFilterOperator.Value.ToValue() : 0);
                this.checkEditNegation.Checked = this.filterElement.OperatorNegation;
            }
            else
            {
                // Without the operator page, the wizard opens on the field page with Back
                // disabled, so the connective is whatever the cloned element carried, or null for
                // a new element.
                this.wizardPageSelectParam.AllowBack = false;
                this.wizardControlMain.SelectedPage = this.wizardPageSelectParam;
            }
        }

        /// <summary>
        /// Fills the field tree with one root node per parameter category and, under it, that
        /// category's parameters that pass the filter below. Category nodes carry no tag, so
        /// focusing one counts as no field selected.
        /// </summary>
        private void LoadParamsTree()
        {
            foreach (EnumTunnelObject<EwidStatParameterCategory> tunnelObject in EnumTunnelObject<EwidStatParameterCategory>.GetListByEnum())
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = this.obvetorTreeListParams.AppendNode(new object[] { tunnelObject.Name }, null);

                foreach (EwidStatParameter parameter in Framework.EwidStatParameterList.Where(o => o.Category == tunnelObject.Enumeration))
                {
                    // Skips the MeldunekCount parameter and any parameter whose table name,
                    // compared in upper case, does not begin with SWD_REP; a category node is
                    // still added even when none of its parameters pass.
                    if ((parameter.Id != (long)EwidStatParameterConstants.MeldunekCount) && parameter.DbTableName.ToUpper().StartsWith("SWD_REP"))
                    {
                        this.obvetorTreeListParams.AppendNode(new object[] { parameter.UserName }, treeListNode, parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Read by the caller after the dialog closes; it returns the working copy, not the object
        /// passed to the constructor.
        /// </summary>
        public EwidStatFilterElement FilterElement
        {
            get
            {
                return this.filterElement;
            }
        }

        /// <summary>
        /// Reflects the logic-type checkbox, which the designer checks by default; the value is
        /// readable even when the box is hidden.
        /// </summary>
        public bool SimpleLogicMode
        {
            get
            {
                return this.checkEditLogicType.Checked;
            }
        }

        /// <summary>
        /// Keeps filterElement's parameter in step with the focused field node and enables Next
        /// only when a tagged parameter node, not a category, is focused. Nothing happens while
        /// loading.
        /// </summary>
        private void ObvetorTreeListParams_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (!this.loading)
            {
                if ((e.Node != null) && (e.Node.Tag != null) && (e.Node.Tag is EwidStatParameter))
                {
                    this.filterElement.ParameterId = ((e.Node.Tag as EwidStatParameter).Id);
                    // The element receives the parameter's id together with a Clone of the tagged
                    // parameter.
                    this.filterElement.Parameter = (e.Node.Tag as EwidStatParameter).Clone() as EwidStatParameter;

                    // Equality with the previous choice decides whether existing values survive;
                    // moving to a different field clears the contains list, the stored values and
                    // both contains buttons.
                    if (!(e.Node.Tag as EwidStatParameter).Equals(this.selectedParameter))
                    {
                        this.obvetorTreeListContainsFilter.Nodes.Clear();
                        this.filterElement.ValueList.Clear();
                        this.simpleButtonContainsAdd.Enabled = false;
                        this.simpleButtonContainsRemove.Enabled = false;
                    }

                    this.selectedParameter = (e.Node.Tag as EwidStatParameter).Clone() as EwidStatParameter;
                }
                else
                {
                    this.filterElement.ParameterId = null;
                    this.filterElement.Parameter = null;

                    // Moving focus to a category node or to no node clears values only when a
                    // field had been chosen before.
                    if (this.selectedParameter != null)
                    {
                        this.obvetorTreeListContainsFilter.Nodes.Clear();
                        this.filterElement.ValueList.Clear();
                        this.simpleButtonContainsAdd.Enabled = false;
                        this.simpleButtonContainsRemove.Enabled = false;
                    }

                    this.selectedParameter = null;
                }

                this.wizardPageSelectParam.AllowNext = (this.selectedParameter != null);
            }
        }

        /// <summary>
        /// Updates the operator description for any focused node, but changes the element's
        /// condition only outside loading; Next follows selectedFilterCondition in either case.
        /// </summary>
        private void ObvetorTreeListCondition_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node != null)
            {
                // Condition nodes carry their enum value as the tag, set in LoadConditionTree.
                EwidStatFilterElement.EwidStatFilterCondition condition = (EwidStatFilterElement.EwidStatFilterCondition)e.Node.Tag;
                this.memoEditConditionDescription.Text = condition.ToLongDescription();

                if (!this.loading)
                {
                    this.filterElement.Condition = condition;
                    // Switching to a different condition discards collected values, since their
                    // shape depends on the condition, for example two bounds for Between or a list
                    // for ContainsValues.
                    if (condition != this.selectedFilterCondition)
                    {
                        this.obvetorTreeListContainsFilter.Nodes.Clear();
                        this.filterElement.ValueList.Clear();
                        this.simpleButtonContainsAdd.Enabled = false;
                        this.simpleButtonContainsRemove.Enabled = false;
                    }
                    this.selectedFilterCondition = condition;
                }
            }
            else
            {
                this.memoEditConditionDescription.Text = "Kliknij operator aby uzyskać pomoc na jego temat.";
                if (!this.loading)
                {
                    this.filterElement.Condition = null;
                    if (this.selectedFilterCondition != null)
                    {
                        this.obvetorTreeListContainsFilter.Nodes.Clear();
                        this.filterElement.ValueList.Clear();
                        this.simpleButtonContainsAdd.Enabled = false;
                        this.simpleButtonContainsRemove.Enabled = false;
                    }
                    this.selectedFilterCondition = null;
                }
            }

            // Evaluated even while loading, so after LoadConditionTree the Next button reflects
            // the condition kept from before the rebuild.
            this.wizardPageCondition.AllowNext = (this.selectedFilterCondition != null);
        }

        /// <summary>
        /// Converts the combo box value to the operator enum through Int16 and enables Next only
        /// when a value exists; a null EditValue clears the choice.
        /// </summary>
        private void BoundComboBoxOperator_EditValueChanged(object sender, System.EventArgs e)
        {
            if (this.boundComboBoxOperator.EditValue != null)
            {
                this.selectedFilterOperator = (EwidStatFilterElement.EwidStatFilterOperator)Convert.ToInt16(this.boundComboBoxOperator.EditValue);
            }
            else
            {
                this.selectedFilterOperator = null;
            }

            this.wizardPageOperator.AllowNext = (this.selectedFilterOperator != null);
        }

        /// <summary>
        /// Reads an editor's value in the form stored in ValueList: coordinates from GeoEditValue,
        /// the two time-of-day parameters as seconds, and every other editor as its raw EditValue.
        /// </summary>
        private object GetBaseEditValue(BaseEdit edit)
        {
            if (edit is GeoButtonEdit)
            {
                return (edit as GeoButtonEdit).GeoEditValue;
            }
            else if (edit is TextEdit)
            {
                // The seconds conversion applies only to TextEdits whose Tag is one of the two
                // time parameter constants, which LoadFilterValuePage sets on those editors.
                if ((edit.Tag is EwidStatParameterConstants) && (((EwidStatParameterConstants)edit.Tag == EwidStatParameterConstants.MeldunekCzasZKartki3_00_00) || ((EwidStatParameterConstants)edit.Tag == EwidStatParameterConstants.MeldunekCzasZTachografu3_00_00)))
                {
                    // Text such as "12:30" becomes 12*3600 + 30*60 = 45000. Each side that fails
                    // to parse counts as 0, and a null value or text without a colon yields 0, so
                    // these editors never report null.
                    if ((edit.EditValue != null) && (edit.EditValue.ToString().Contains(':')))
                    {
                        int colonIndex = edit.EditValue.ToString().IndexOf(':');
                        int hourNumber;
                        if (!Int32.TryParse(edit.EditValue.ToString().Substring(0, colonIndex), out hourNumber)) { hourNumber = 0; }
                        int minuteNumber;
                        if (!Int32.TryParse(edit.EditValue.ToString().Substring(colonIndex + 1), out minuteNumber)) { minuteNumber = 0; }

                        return (((hourNumber * 3600) + (minuteNumber * 60)));
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            return edit.EditValue;
        }

        /// <summary>
        /// Writes a stored value back into an editor, the inverse of GetBaseEditValue; a
        /// GeoButtonEdit only takes a double, and any other value leaves it unchanged.
        /// </summary>
        private void SetBaseEditValue(BaseEdit edit, object editValue)
        {
            if ((edit is GeoButtonEdit) && (editValue is double))
            {
                (edit as GeoButtonEdit).GeoEditValue = (double)editValue;
            }
            else if (edit is TextEdit)
            {
                if ((edit.Tag is EwidStatParameterConstants) && (((EwidStatParameterConstants)edit.Tag == EwidStatParameterConstants.MeldunekCzasZKartki3_00_00) || ((EwidStatParameterConstants)edit.Tag == EwidStatParameterConstants.MeldunekCzasZTachografu3_00_00)))
                {
                    // Seconds are split into hours and zero-padded minutes: 45000 gives "12:30"
                    // and 3900 gives "1:05"; null converts to 0 and shows "0:00".
                    long storedValue = Convert.ToInt64(editValue);
                    edit.EditValue = ((storedValue / 3600).ToString() + ":" + (((storedValue % 3600) / 60).ToString()).PadLeft(2, '0'));
                }
                else
                {
                    edit.EditValue = editValue;
                }
            }
            else
            {
                edit.EditValue = editValue;
            }
        }

        /// <summary>
        /// Editors created for the current value page, in creation order. For DateTime the order is
        /// date, time, date, time, so even indexes hold dates and odd ones times. The list is
        /// cleared on each LoadFilterValuePage.
        /// </summary>
        private List<BaseEdit> editFilterList = new List<BaseEdit>();

        /// <summary>
        /// Adds the current input to the contains list: one value from the editors when editors
        /// exist, otherwise one value per selected item of the choosing control.
        /// </summary>
        private void SimpleButtonContainsAdd_Click(object sender, System.EventArgs e)
        {
            List<EwidStatFilterElement.ValueNameEncapsulator> itemList = new List<EwidStatFilterElement.ValueNameEncapsulator>();
            if (this.editFilterList.Count > 0)
            {
                // For DateTime the name joins the date and time text, but the stored value is read
                // from the time editor alone.
                if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                {
                    itemList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[0].Text + " " + editFilterList[1].Text, this.GetBaseEditValue(editFilterList[1])));
                }
                else
                {
                    // Trailing dots and commas are trimmed from the display text, so "12," is
                    // listed as "12".
                    itemList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[0].Text.TrimEnd('.', ','), this.GetBaseEditValue(editFilterList[0])));
                }
            }
            else
            {
                foreach (object item in this.choosingControl.GetSelectedItems())
                {
                    string itemDisplayValue = string.Empty;
                    if (this.selectedParameter.AppDataType == EwidStatParameterDataType.Dictionary)
                    {
                        // Dictionary items are shown as column 1, a dot and a space, then column
                        // 0; other types show column 0 only.
                        itemDisplayValue = this.choosingControl.GetSelectedItemDisplayText(item, 1) + ". " + this.choosingControl.GetSelectedItemDisplayText(item, 0);
                    }
                    else
                    {
                        itemDisplayValue = this.choosingControl.GetSelectedItemDisplayText(item, 0);
                    }

                    // Entities are stored by their Id; any other item must be a long, which is
                    // what ObvetorListBoxControl returns.
                    itemList.Add(new EwidStatFilterElement.ValueNameEncapsulator(itemDisplayValue, ((item is StandardPersistentEntity) ? (item as StandardPersistentEntity).Id : (long)item)));
                }
            }

            // Duplicates are skipped by comparing each new item with the tag of every existing
            // node, so adding the same value twice keeps one entry. The tree and ValueList are
            // appended together so they stay in the same order.
            foreach (EwidStatFilterElement.ValueNameEncapsulator item in itemList)
            {
                bool found = false;
                foreach (object node in this.obvetorTreeListContainsFilter.Nodes)
                {
                    if ((node as DevExpress.XtraTreeList.Nodes.TreeListNode).Tag.Equals(item))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    this.obvetorTreeListContainsFilter.AppendNode(new object[] { item.Name }, null, item);
                    this.filterElement.ValueList.Add(item);
                }
            }

            // Next on the value page requires at least one listed value.
            this.wizardPageFilterValue.AllowNext = (this.obvetorTreeListContainsFilter.Nodes.Count > 0);
        }

        /// <summary>
        /// Removes the focused value from both ValueList and the tree; with no focused node nothing
        /// is removed, but Next is re-evaluated anyway.
        /// </summary>
        private void SimpleButtonContainsRemove_Click(object sender, System.EventArgs e)
        {
            if ((this.obvetorTreeListContainsFilter.FocusedNode != null) && (this.obvetorTreeListContainsFilter.FocusedNode.Tag != null))
            {
                this.filterElement.ValueList.Remove(this.obvetorTreeListContainsFilter.FocusedNode.Tag as EwidStatFilterElement.ValueNameEncapsulator);
                this.obvetorTreeListContainsFilter.DeleteNode(this.obvetorTreeListContainsFilter.FocusedNode);
            }

            this.wizardPageFilterValue.AllowNext = (this.obvetorTreeListContainsFilter.Nodes.Count > 0);
        }

        /// <summary>
        /// Runs before every page change and prepares the target page according to the page being
        /// left. Forward moves also handle the IsNull shortcut and finishing; the only backward
        /// case handled skips the value page for IsNull.
        /// </summary>
        private void WizardControlMain_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.Direction == Direction.Forward)
            {
                if (e.PrevPage == this.wizardPageOperator)
                {
                    // Tries to focus the node holding the element's current parameter; that focus
                    // fires ObvetorTreeListParams_FocusedNodeChanged, which updates
                    // selectedParameter.
                    DevExpress.XtraTreeList.Nodes.TreeListNode findNode = this.obvetorTreeListParams.FindNodeByTag(this.filterElement.Parameter);
                    if (findNode != null)
                    {
                        this.obvetorTreeListParams.FocusedNode = findNode;
                    }
                    else
                    {
                        // Without a matching node, the node already focused is adopted directly,
                        // or the parameter is cleared when nothing or an untagged category node is
                        // focused.
                        if ((this.obvetorTreeListParams.FocusedNode != null) && (this.obvetorTreeListParams.FocusedNode.Tag != null))
                        {
                            this.selectedParameter = this.obvetorTreeListParams.FocusedNode.Tag as EwidStatParameter;
                            this.filterElement.ParameterId = this.selectedParameter.Id;
                            this.filterElement.Parameter = this.selectedParameter;
                        }
                        else
                        {
                            this.selectedParameter = null;
                            this.filterElement.ParameterId = null;
                            this.filterElement.Parameter = null;
                        }
                    }

                    // Next on the field page follows whatever selectedParameter ended up as.
                    this.wizardPageSelectParam.AllowNext = (this.selectedParameter != null);
                }
                else if (e.PrevPage == this.wizardPageSelectParam)
                {
                    // selectedParameter is non-null here because the field page only allows Next
                    // when it is set.
                    this.labelControlSelectedParamPageOperator.Text = this.selectedParameter.UserName;

                    // The condition list is rebuilt for the chosen field under loading, so focus
                    // events fired by the rebuild only refresh the description and do not clear
                    // the stored values.
                    this.loading = true;
                    this.LoadConditionTree(this.selectedParameter);
                    this.loading = false;
                    bool isFilterConditionSelected = false;

                    // The element's previous condition is restored when the new list offers it;
                    // focusing that node runs the condition handler with loading lowered, which
                    // keeps the values when the condition equals selectedFilterCondition.
                    if (this.filterElement.Condition != null)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = this.obvetorTreeListCondition.FindNodeByTag(this.filterElement.Condition.Value);
                        if (node != null)
                        {
                            this.obvetorTreeListCondition.FocusedNode = node;
                            isFilterConditionSelected = true;
                        }
                    }

                    // When the old condition is absent from this field's list, whatever node the
                    // rebuilt tree focused becomes the condition, or none when the list is empty.
                    if (!isFilterConditionSelected)
                    {
                        if (this.obvetorTreeListCondition.FocusedNode != null)
                        {
                            this.selectedFilterCondition = (EwidStatFilterElement.EwidStatFilterCondition)this.obvetorTreeListCondition.FocusedNode.Tag;
                            this.filterElement.Condition = this.selectedFilterCondition;
                        }
                        else
                        {
                            this.selectedFilterCondition = null;
                            this.filterElement.Condition = null;
                        }
                    }

                    this.wizardPageCondition.AllowNext = (this.selectedFilterCondition != null);
                }
                else if ((e.PrevPage == this.wizardPageCondition) && (this.selectedFilterCondition != null) && (this.selectedFilterCondition != EwidStatFilterElement.EwidStatFilterCondition.IsNull))
                {
                    // Reached when leaving the condition page with any condition other than
                    // IsNull, which falls through to the summary branch instead. Next starts
                    // enabled only if values are already stored.
                    this.wizardPageFilterValue.AllowNext = (this.filterElement.ValueList.Count > 0);
                    this.textEditParam.Text = this.selectedParameter.UserName;
                    this.labelControlSelectedParamPageFilterValue.Text = this.selectedParameter.UserName;
                    this.labelControlSelectedConditionPageFilterValue.Text = this.selectedFilterCondition.ToDescription();

                    // The controls are rebuilt before any restore below, because the restore
                    // writes into the newly created editors or choosing control.
                    this.LoadFilterValuePage();

                    // loading stays raised through the restore so that edit and selection events
                    // fired by setting values do not clear and rewrite ValueList.
                    this.loading = true;
                    if (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues)
                    {
                        // For ContainsValues the stored values are shown as list nodes; the
                        // editors or choosing control start empty and only feed the Add button.
                        this.obvetorTreeListContainsFilter.Nodes.Clear();

                        foreach (EwidStatFilterElement.ValueNameEncapsulator valueNameEncapsulator in this.filterElement.ValueList)
                        {
                            this.obvetorTreeListContainsFilter.AppendNode(new object[] { valueNameEncapsulator.Name }, null, valueNameEncapsulator);
                        }
                    }
                    else
                    {
                        if (this.choosingControl != null)
                        {
                            // A single stored long is resolved back to the object the control
                            // lists; when the control cannot select it yet, it is parked in
                            // choosingControlValueToSelect and retried on the next selection
                            // event.
                            if ((this.filterElement.ValueList.Count == 1) && (this.filterElement.ValueList[0].StoredValue is long))
                            {
                                switch (this.selectedParameter.AppDataType)
                                {
                                    case EwidStatParameterDataType.ADM:
                                        ADM admElement = Framework.ADMDictionaryFramework.GetADM((long)this.filterElement.ValueList[0].StoredValue);
                                        if (!this.choosingControl.SelectItem(admElement, false))
                                        {
                                            this.choosingControlValueToSelect = admElement;
                                        }
                                        break;
                                    case EwidStatParameterDataType.OU:
                                        Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit ouElement = Framework.OUDictionaryFramework.GetOUById((long)this.filterElement.ValueList[0].StoredValue);
                                        if (!this.choosingControl.SelectItem(ouElement, false))
                                        {
                                            this.choosingControlValueToSelect = ouElement;
                                        }
                                        break;
                                    case EwidStatParameterDataType.Dictionary:
                                        AbstractSimpleDictionaryValue genericElement = Framework.GenericDictionaryFramework.GetValueById((long)this.filterElement.ValueList[0].StoredValue);
                                        if (!this.choosingControl.SelectItem(genericElement, false))
                                        {
                                            this.choosingControlValueToSelect = genericElement;
                                        }
                                        break;
                                    case EwidStatParameterDataType.Enum:
                                        // Enum values are always parked rather than selected here,
                                        // so the list box's next SelectedIndexChanged event
                                        // applies the stored value.
                                        long value = (long)this.filterElement.ValueList[0].StoredValue;
                                        this.choosingControlValueToSelect = value;
                                        break;
                                }
                            }
                            else
                            {
                                // With no single stored long, ADM and OU controls get a default
                                // taken from the logged-in user's organisation unit.
                                if (this.selectedParameter.AppDataType == EwidStatParameterDataType.ADM)
                                {
                                    if ((Framework.LoggedUser.OU != null) && (Framework.LoggedUser.OU.ADMElement != null))
                                    {
                                        ADM selectedElement = null;

                                        // KG units default to the country, KW units to the region,
                                        // and any other unit type to the district of the unit's
                                        // ADM element; a null result leaves the selection alone.
                                        if (Framework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KG)
                                        {
                                            selectedElement = Framework.LoggedUser.OU.ADMElement.GetCountry();
                                        }
                                        else if (Framework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KW)
                                        {
                                            selectedElement = Framework.LoggedUser.OU.ADMElement.GetRegion();
                                        }
                                        else
                                        {
                                            selectedElement = Framework.LoggedUser.OU.ADMElement.GetDistrict();
                                        }

                                        if (selectedElement != null)
                                        {
                                            if (!this.choosingControl.SelectItem(selectedElement, true))
                                            {
                                                this.choosingControlValueToSelect = selectedElement;
                                            }
                                        }
                                    }
                                }
                                else if (this.selectedParameter.AppDataType == EwidStatParameterDataType.OU)
                                {
                                    if (Framework.LoggedUser.OU != null)
                                    {
                                        if (!this.choosingControl.SelectItem(Framework.LoggedUser.OU, true))
                                        {
                                            this.choosingControlValueToSelect = Framework.LoggedUser.OU;
                                        }
                                    }
                                }

                                // When the default was selected at once, or the control already
                                // had a selection, that selection is copied into ValueList so Next
                                // is enabled without user action; display text here uses column 0
                                // only.
                                if ((this.choosingControlValueToSelect == null) && (!this.choosingControl.IsSelectionEmpty))
                                {
                                    this.filterElement.ValueList.Clear();
                                    foreach (object item in this.choosingControl.GetSelectedItems())
                                    {
                                        this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(this.choosingControl.GetSelectedItemDisplayText(item, 0), (item is StandardPersistentEntity ? (item as StandardPersistentEntity).Id : (long)item)));
                                    }

                                    this.wizardPageFilterValue.AllowNext = true;
                                }
                            }
                        }
                        else
                        {
                            // Editor-based types restore from ValueList by count: two entries fill
                            // a Between pair, one entry fills a single input, and any other count
                            // leaves the editors empty.
                            if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                            {
                                if ((this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.Between) && (this.filterElement.ValueList.Count == 2))
                                {
                                    // Each DateTime entry stores only its time editor's value, so
                                    // the same stored value is fed to both the date and the time
                                    // editor of its pair.
                                    this.SetBaseEditValue(editFilterList[0], this.filterElement.ValueList[0].StoredValue);
                                    this.SetBaseEditValue(editFilterList[1], this.filterElement.ValueList[0].StoredValue);
                                    this.SetBaseEditValue(editFilterList[2], this.filterElement.ValueList[1].StoredValue);
                                    this.SetBaseEditValue(editFilterList[3], this.filterElement.ValueList[1].StoredValue);
                                }
                                else if (this.filterElement.ValueList.Count == 1)
                                {
                                    this.SetBaseEditValue(editFilterList[0], this.filterElement.ValueList[0].StoredValue);
                                    this.SetBaseEditValue(editFilterList[1], this.filterElement.ValueList[0].StoredValue);
                                }
                            }
                            else
                            {
                                if ((this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.Between) && (this.filterElement.ValueList.Count == 2))
                                {
                                    this.SetBaseEditValue(editFilterList[0], this.filterElement.ValueList[0].StoredValue);
                                    this.SetBaseEditValue(editFilterList[1], this.filterElement.ValueList[1].StoredValue);
                                }
                                else if (this.filterElement.ValueList.Count == 1)
                                {
                                    this.SetBaseEditValue(editFilterList[0], this.filterElement.ValueList[0].StoredValue);
                                }
                            }
                        }
                    }
                    this.loading = false;
                }
                else if ((e.PrevPage == this.wizardPageFilterValue) || ((this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.IsNull)))
                {
                    // Reached when leaving the value page, or from any page while the condition is
                    // IsNull. Operator and negation are copied into the element only here, on
                    // entering the summary.
                    this.filterElement.FilterOperator = this.selectedFilterOperator;
                    this.filterElement.OperatorNegation = this.checkEditNegation.Checked;

                    // Summary lines, where an empty string adds a blank line between sections. The
                    // value section uses the first source that applies: IsNull, then contains-list
                    // nodes, then one editor, then several editors, then the choosing control's
                    // selection.
                    List<string> finishData = new List<string>();
                    if (this.selectedFilterOperator != null)
                    {
                        finishData.Add("Wybrany spójnik: " + this.selectedFilterOperator.ToDescription());
                        finishData.Add("Negacja spójnika: " + ((this.checkEditNegation.Checked) ? "Tak" : "Nie"));
                        finishData.Add(string.Empty);
                    }

                    finishData.Add("Wybrane pole: " + this.selectedParameter.UserName);
                    finishData.Add("Wybrany operator: " + this.selectedFilterCondition.ToDescription());
                    finishData.Add(string.Empty);

                    // IsNull needs no value, so the change is retargeted straight to the summary
                    // page, skipping the value page.
                    if ((this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.IsNull))
                    {
                        e.Page = this.completionWizardPage;
                        finishData.Add("Wybrana wartość: " + this.selectedFilterCondition.ToShortDescription());
                    }
                    else if (this.obvetorTreeListContainsFilter.Nodes.Count > 0)
                    {
                        // Listed values are numbered from 1 in tree order.
                        for (int index = 0; index < this.obvetorTreeListContainsFilter.Nodes.Count; index++)
                        {
                            finishData.Add("Wybrana wartość " + (index + 1) + ": " + this.obvetorTreeListContainsFilter.Nodes[index].GetDisplayText(0));
                        }
                    }
                    else if (this.editFilterList.Count == 1)
                    {
                        finishData.Add("Wybrana wartość: " + this.editFilterList[0].Text);
                    }
                    else if (this.editFilterList.Count > 1)
                    {
                        for (int index = 0; index < this.editFilterList.Count; index++)
                        {
                            if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                            {
                                // DateTime editors are read in date and time pairs: with four
                                // editors, index 0 writes value 1 from editors 0 and 1, steps to 2
                                // and writes value 2 from editors 2 and 3, then stops because 3 is
                                // the last index; with two editors the loop stops after the first
                                // pair.
                                finishData.Add("Wybrana wartość " + ((index / 2) + 1) + ": " + this.editFilterList[index].Text + " " + this.editFilterList[index + 1].Text);
                                if ((index + 1) == this.editFilterList.Count - 1) { break; }
                                index++;
                            }
                            else
                            {
                                finishData.Add("Wybrana wartość " + (index + 1) + ": " + this.editFilterList[index].Text);
                            }
                        }
                    }
                    else if (this.choosingControl != null)
                    {
                        // Selected items are joined with ", " and formatted the same way as the
                        // Add button does for Dictionary types.
                        string valueString = string.Empty;
                        bool splitNeeded = false;

                        foreach (object value in this.choosingControl.GetSelectedItems())
                        {
                            if (splitNeeded)
                            {
                                valueString = valueString + ", ";
                            }

                            if (this.selectedParameter.AppDataType == EwidStatParameterDataType.Dictionary)
                            {
                                valueString = valueString + this.choosingControl.GetSelectedItemDisplayText(value, 1) + ". " + this.choosingControl.GetSelectedItemDisplayText(value, 0);
                            }
                            else
                            {
                                valueString = valueString + this.choosingControl.GetSelectedItemDisplayText(value, 0);
                            }

                            splitNeeded = true;
                        }

                        finishData.Add("Wybrane wartości: " + valueString);
                    }

                    this.memoEditFinish.Lines = finishData.ToArray();
                }
                else if (e.PrevPage == this.completionWizardPage)
                {
                    // Moving forward from the summary accepts the dialog: the result is OK and the
                    // form closes, leaving the working copy in FilterElement.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // Going back from the summary with IsNull returns to the condition page, since the
                // value page was skipped on the way forward.
                if ((e.PrevPage == this.completionWizardPage) && (this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.IsNull))
                {
                    e.Page = this.wizardPageCondition;
                }
            }
        }

        /// <summary>
        /// Clears the operator tree and adds one node per condition allowed for the parameter,
        /// tagging each node with its enum value so FindNodeByTag and the focus handler can recover
        /// it.
        /// </summary>
        private void LoadConditionTree(EwidStatParameter parameter)
        {
            this.obvetorTreeListCondition.ClearNodes();
            foreach (EwidStatFilterElement.EwidStatFilterCondition condition in EwidStatFilterElement.ParameterDataTypeToConditionList(parameter))
            {
                this.obvetorTreeListCondition.AppendNode(new object[] { condition.ToDescription() }, null, condition);
            }
        }

        /// <summary>
        /// Rebuilds the value page for the current field and condition. It requires
        /// selectedParameter and a non-null selectedFilterCondition, since CreateComponents reads
        /// the condition's Value.
        /// </summary>
        private void LoadFilterValuePage()
        {
            this.loading = true;

            // WYCZYSZCZENIE I PRZYGOTOWANIE KONTROLEK:
            this.editFilterList.Clear();
            // The editors list and choosing control are reset along with the panel, so later code
            // never reads controls left from an earlier visit.
            this.choosingControl = null;
            this.simpleButtonContainsAdd.Enabled = false;
            this.simpleButtonContainsRemove.Enabled = false;
            this.panelControlFilterComponents.Controls.Clear();

            // The contains list and its splitter are shown only for ContainsValues; other
            // conditions use just the editor area.
            this.panelControlContainsFilter.Visible = (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues);
            this.splitterControlContainsFilter.Visible = (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues);

            this.labelControlSelectedConditionFilter.Text = this.selectedFilterCondition.ToDescription();
            // Centres the condition label in the group: with a group width of 472 the middle is
            // 236, and a label measuring 100 pixels gets Left 186.
            int middleOfGroupWidth = this.groupControlFilterValue.Width / 2;
            int labelWidth = (int)this.labelControlSelectedConditionFilter.CreateGraphics().MeasureString(this.labelControlSelectedConditionFilter.Text, this.labelControlSelectedConditionFilter.Font).Width;
            this.labelControlSelectedConditionFilter.Left = (middleOfGroupWidth - (labelWidth / 2));

            // NA PODSTAWIE TYPU PARAMETRU TWORZ KONTRELKI FILTRA
            switch (this.selectedParameter.AppDataType)
            {
                case EwidStatParameterDataType.Float:
                case EwidStatParameterDataType.Integer:
                    // Numeric parameters split three ways: the two coordinate parameters use
                    // GeoButtonEdit, the two time parameters use masked TextEdits holding hours
                    // and minutes, and the rest use SpinEdits.
                    if ((this.selectedParameter.Id == (long)EwidStatParameterConstants.DlGeogr) || (this.selectedParameter.Id == (long)EwidStatParameterConstants.SzGeogr))
                    {
                        this.CreateComponents<GeoButtonEdit>();
                    }
                    else if ((this.selectedParameter.Id == (long)EwidStatParameterConstants.MeldunekCzasZKartki3_00_00) || (this.selectedParameter.Id == (long)EwidStatParameterConstants.MeldunekCzasZTachografu3_00_00))
                    {
                        this.CreateComponents<TextEdit>();

                        foreach (TextEdit edit in editFilterList)
                        {
                            // The regular-expression mask accepts one to four hour digits, a colon
                            // and minutes from 00 to 59, for example "7:05" or "1234:59".
                            edit.Properties.Mask.EditMask = @"([0-9])?([0-9])?([0-9])?[0-9]:[0-5][0-9]";
                            edit.Properties.Mask.IgnoreMaskBlank = false;
                            edit.Properties.Mask.MaskType = MaskType.RegEx;
                            edit.Properties.Mask.AutoComplete = AutoCompleteType.Strong;
                            edit.Properties.Mask.UseMaskAsDisplayFormat = true;
                            edit.Properties.Mask.SaveLiteral = false;
                            edit.Properties.AllowNullInput = DefaultBoolean.False;
                            // The Tag turns on the seconds conversion in GetBaseEditValue and
                            // SetBaseEditValue; it is set after CreateComponents, so the initial
                            // null written there goes in unconverted.
                            edit.Tag = (EwidStatParameterConstants)this.selectedParameter.Id;
                        }
                    }
                    else
                    {
                        this.CreateComponents<SpinEdit>();

                        foreach (SpinEdit edit in editFilterList)
                        {
                            // Spin editors are limited to 0 through 999999999, start empty, and
                            // allow fractions only for Float parameters.
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 999999999;
                            edit.EditValue = null;
                            edit.Properties.IsFloatValue = (this.selectedParameter.AppDataType == EwidStatParameterDataType.Float);
                        }
                    }
                    break;
                case EwidStatParameterDataType.Enum:
                    // Enum values are picked from a list box, multi-select only for
                    // ContainsValues, whose rows come from the enum named by the parameter's
                    // BoundEnumName.
                    ObvetorListBoxControl stvListBoxControl = new ObvetorListBoxControl();

                    if ((this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues))
                    {
                        stvListBoxControl.SelectionMode = SelectionMode.MultiExtended;
                    }

                    stvListBoxControl.ValueMember = "EnumValue";
                    stvListBoxControl.DisplayMember = "EnumValueName";
                    stvListBoxControl.DataSource = SimpleEnumTunnelObject.GetListByEnumTypeNameForEwidStat(this.selectedParameter.BoundEnumName);
                    stvListBoxControl.Dock = DockStyle.Fill;
                    // Selection changes go through FilterComponent_SelectionChanged like the tree
                    // controls, so Add, Next and ValueList respond the same way.
                    stvListBoxControl.SelectedIndexChanged += new System.EventHandler(this.FilterComponent_SelectedIndexChanged);
                    this.panelControlFilterComponents.Controls.Add(stvListBoxControl);
                    this.choosingControl = stvListBoxControl;
                    break;
                case EwidStatParameterDataType.Bool:
                    // Boolean parameters use a combo box offering the two BoolEncapsulator items
                    // and showing the placeholder text until one is picked.
                    this.CreateComponents<BoundComboBox>();

                    foreach (BoundComboBox comboBox in this.editFilterList)
                    {
                        comboBox.ValueMember = "BoolValue";
                        comboBox.DisplayMember = "BoolValueName";
                        comboBox.DataSource = BoolEncapsulator.GetBoolEncapsulator();
                        comboBox.Properties.NullText = "<Proszę wybrać wartość>";
                    }
                    break;
                case EwidStatParameterDataType.DateTime:
                    // DateTime parameters get date and time editors side by side, with
                    // day-month-year and 24-hour hour:minute formats for both display and editing.
                    this.CreateComponents<DateEdit, LocalTimeEdit>();

                    foreach (BaseEdit edit in this.editFilterList)
                    {
                        if (edit is DateEdit)
                        {
                            (edit as DateEdit).Properties.EditMask = @"dd-MM-yyyy";
                            edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            edit.Properties.DisplayFormat.FormatString = @"dd-MM-yyyy";
                            edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            edit.Properties.EditFormat.FormatString = @"dd-MM-yyyy";
                        }
                        else if (edit is LocalTimeEdit)
                        {
                            (edit as LocalTimeEdit).Properties.EditMask = @"HH:mm";
                            edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            edit.Properties.DisplayFormat.FormatString = @"HH:mm";
                            edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            edit.Properties.EditFormat.FormatString = @"HH:mm";
                        }
                    }
                    break;

                case EwidStatParameterDataType.String:
                    this.CreateComponents<TextEdit>();
                    break;

                case EwidStatParameterDataType.ADM:
                    // ADM, OU and Dictionary parameters each use a tree, multi-select only for
                    // ContainsValues, docked to fill the editor area and wired to
                    // FilterComponent_FocusedNodeChanged.
                    ADMTreeList admTreeList = new ADMTreeList();
                    if ((this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues))
                    {
                        admTreeList.OptionsSelection.MultiSelect = true;
                    }

                    admTreeList.LoadADM(ADMTreeListView.Default);
                    admTreeList.Dock = DockStyle.Fill;
                    admTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.FilterComponent_FocusedNodeChanged);
                    this.panelControlFilterComponents.Controls.Add(admTreeList);
                    this.choosingControl = admTreeList;
                    break;

                case EwidStatParameterDataType.OU:
                    OUTreeList ouTreeList = new OUTreeList();
                    if ((this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues))
                    {
                        ouTreeList.OptionsSelection.MultiSelect = true;
                    }

                    ouTreeList.LoadPSP(true);
                    ouTreeList.Dock = DockStyle.Fill;
                    ouTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.FilterComponent_FocusedNodeChanged);
                    this.panelControlFilterComponents.Controls.Add(ouTreeList);
                    this.choosingControl = ouTreeList;
                    break;

                case EwidStatParameterDataType.Dictionary:
                    DictionaryValueTreeList dictionaryValueTreeList = new DictionaryValueTreeList();
                    if ((this.selectedFilterCondition != null) && (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues))
                    {
                        dictionaryValueTreeList.OptionsSelection.MultiSelect = true;
                    }

                    // For four specific dictionaries, the ids of values that do not support
                    // meldunek data version 2 are collected and passed to LoadDictionary; other
                    // dictionaries pass null.
                    List<long> statusePozycjiFiltered = null;
                    if (this.selectedParameter.BoundDictionaryId != null)
                    {
                        if ((this.selectedParameter.BoundDictionaryId == (long)DictionaryConstants.CAT_SECTION) || (this.selectedParameter.BoundDictionaryId == (long)DictionaryConstants.CAT_OWNER_CODE) || (this.selectedParameter.BoundDictionaryId == (long)DictionaryConstants.CAT_INCIDENT_CAUSE) || (this.selectedParameter.BoundDictionaryId == (long)DictionaryConstants.CAT_FIRE_CAUSE_UE))
                        {
                            statusePozycjiFiltered = new List<long>();
                            foreach (MeldunekDictionaryValue dv in Framework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>((long)this.selectedParameter.BoundDictionaryId).Where(dv => !dv.IsVersionSupported(MeldunekDataVersion.VERSION_2)))
                            {
                                statusePozycjiFiltered.Add(dv.Id);
                            }
                        }
                    }

                    dictionaryValueTreeList.LoadDictionary(this.selectedParameter.BoundDictionary, statusePozycjiFiltered);
                    dictionaryValueTreeList.Dock = DockStyle.Fill;
                    dictionaryValueTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.FilterComponent_FocusedNodeChanged);
                    this.panelControlFilterComponents.Controls.Add(dictionaryValueTreeList);
                    this.choosingControl = dictionaryValueTreeList;
                    break;
            }

            this.loading = false;
        }

        /// <summary>
        /// Builds side-by-side pairs of two editor types: one pair normally, or two pairs separated
        /// by a label for Between. A pair made of a DateEdit and a LocalTimeEdit gets the time
        /// editor bound to its date editor.
        /// </summary>
        private void CreateComponents<ComponentType1, ComponentType2>()
            where ComponentType1 : BaseEdit, new()
            where ComponentType2 : BaseEdit, new()
        {
            // ContainsValues leaves a 5-pixel gap above the first row; other conditions start at
            // the top of the panel.
            int locationY = (this.selectedFilterCondition.Value == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues ? 5 : 0);
            if (this.selectedFilterCondition.Value != EwidStatFilterElement.EwidStatFilterCondition.Between)
            {
                this.CreateComponents<ComponentType1>(true, false, locationY);
                this.CreateComponents<ComponentType2>(true, true, locationY);
                if ((this.editFilterList[0] is DateEdit) && (this.editFilterList[1] is LocalTimeEdit))
                {
                    (this.editFilterList[1] as LocalTimeEdit).BoundDateEdit = this.editFilterList[0] as DateEdit;
                }
            }
            else
            {
                this.CreateComponents<ComponentType1>(true, false, locationY);
                int lowerBound = this.CreateComponents<ComponentType2>(true, true, locationY);
                if ((this.editFilterList[0] is DateEdit) && (this.editFilterList[1] is LocalTimeEdit))
                {
                    (this.editFilterList[1] as LocalTimeEdit).BoundDateEdit = this.editFilterList[0] as DateEdit;
                }

                // The separator label is centred horizontally and placed 5 pixels below the first
                // row; the second row starts 5 pixels below the label.
                int middleOfGroupWidth = this.panelControlFilterComponents.Width / 2;
                DevExpress.XtraEditors.LabelControl labelControl = new DevExpress.XtraEditors.LabelControl();
                labelControl.Text = "a";
                labelControl.Font = new System.Drawing.Font(labelControl.Font, System.Drawing.FontStyle.Bold);
                int labelWidth = (int)labelControl.CreateGraphics().MeasureString(labelControl.Text, labelControl.Font).Width;
                labelControl.Location = new System.Drawing.Point(middleOfGroupWidth - (labelWidth / 2), (lowerBound + 5));
                this.panelControlFilterComponents.Controls.Add(labelControl);

                this.CreateComponents<ComponentType1>(true, false, labelControl.Bottom + 5);
                this.CreateComponents<ComponentType2>(true, true, labelControl.Bottom + 5);
                if ((this.editFilterList[2] is DateEdit) && (this.editFilterList[3] is LocalTimeEdit))
                {
                    (this.editFilterList[3] as LocalTimeEdit).BoundDateEdit = this.editFilterList[2] as DateEdit;
                }
            }
        }

        /// <summary>
        /// Single-type version: one full-width editor, or for Between two full-width editors
        /// stacked around the separator label, giving editFilterList one or two entries.
        /// </summary>
        private void CreateComponents<ComponentType>()
            where ComponentType : BaseEdit, new()
        {
            int locationY = (this.selectedFilterCondition.Value == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues ? 5 : 0);
            if (this.selectedFilterCondition.Value != EwidStatFilterElement.EwidStatFilterCondition.Between)
            {
                this.CreateComponents<ComponentType>(false, false, locationY);
            }
            else
            {
                int lowerBound = this.CreateComponents<ComponentType>(false, false, locationY);
                int middleOfGroupWidth = this.panelControlFilterComponents.Width / 2;
                DevExpress.XtraEditors.LabelControl labelControl = new DevExpress.XtraEditors.LabelControl();
                labelControl.Text = "a";
                labelControl.Font = new System.Drawing.Font(labelControl.Font, System.Drawing.FontStyle.Bold);
                int labelWidth = (int)labelControl.CreateGraphics().MeasureString(labelControl.Text, labelControl.Font).Width;
                labelControl.Location = new System.Drawing.Point(middleOfGroupWidth - (labelWidth / 2), (lowerBound + 5));
                this.panelControlFilterComponents.Controls.Add(labelControl);

                this.CreateComponents<ComponentType>(false, false, labelControl.Bottom + 5);
            }
        }

        /// <summary>
        /// Creates one editor, sizes it for a full-width or half-width slot, adds it to the panel
        /// and editFilterList, clears it and wires FilterComponent_EditValueChanged. It returns the
        /// editor's bottom edge so callers can place the next row.
        /// </summary>
        private int CreateComponents<ComponentType>(bool twoComponens, bool secondComponent, int locationY)
            where ComponentType : BaseEdit, new()
        {
            // With a panel width of 448 the middle is 224: a left half sits at x 0 with width 221,
            // and a right half starts at 227 with width 221, leaving a 6-pixel gap.
            int middleOfGroupWidth = this.panelControlFilterComponents.Width / 2;

            ComponentType component = new ComponentType();
            if (twoComponens)
            {
                if (secondComponent)
                {
                    component.Location = new Point(middleOfGroupWidth + 3, locationY);
                    component.Width = this.panelControlFilterComponents.Width - middleOfGroupWidth - 3;
                    component.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                }
                else
                {
                    component.Location = new Point(0, locationY);
                    component.Width = middleOfGroupWidth - 3;
                    component.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
            else
            {
                component.Location = new Point(0, locationY);
                component.Width = this.panelControlFilterComponents.Width;
                component.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }

            this.panelControlFilterComponents.Controls.Add(component);
            this.editFilterList.Add(component);
            // The editor is cleared before the change handler is attached, so this initial write
            // does not reach FilterComponent_EditValueChanged.
            this.SetBaseEditValue(component, null);

            component.EditValueChanged += FilterComponent_EditValueChanged;

            return component.Bottom;
        }

        /// <summary>
        /// Tree focus events and list box selection events both funnel into one shared handler.
        /// </summary>
        private void FilterComponent_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.FilterComponent_SelectionChanged(sender);
        }

        private void FilterComponent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.FilterComponent_SelectionChanged(sender);
        }

        /// <summary>
        /// For ContainsValues a selection only enables Add. Otherwise a parked value is selected
        /// first, and later selections decide Next and, outside loading, replace ValueList with the
        /// current selection.
        /// </summary>
        private void FilterComponent_SelectionChanged(object sender)
        {
            if (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues)
            {
                this.simpleButtonContainsAdd.Enabled = !(sender as IChoosingControl).IsSelectionEmpty;
            }
            else
            {
                // The parked value is cleared before SelectItem, so a selection event raised by
                // that call takes the normal path below instead of retrying it.
                if (this.choosingControlValueToSelect != null)
                {
                    object objecToSetSelect = this.choosingControlValueToSelect;
                    this.choosingControlValueToSelect = null;
                    this.choosingControl.SelectItem(objecToSetSelect, false);
                }
                else
                {
                    // Next follows the selection even while loading, but ValueList is rewritten
                    // only by changes made outside loading.
                    this.wizardPageFilterValue.AllowNext = !(sender as IChoosingControl).IsSelectionEmpty;
                    if (!this.loading && !(sender as IChoosingControl).IsSelectionEmpty)
                    {
                        this.filterElement.ValueList.Clear();
                        foreach (object item in this.choosingControl.GetSelectedItems())
                        {
                            string itemDisplayValue = string.Empty;
                            if (this.selectedParameter.AppDataType == EwidStatParameterDataType.Dictionary)
                            {
                                itemDisplayValue = this.choosingControl.GetSelectedItemDisplayText(item, 1) + ". " + this.choosingControl.GetSelectedItemDisplayText(item, 0);
                            }
                            else
                            {
                                itemDisplayValue = this.choosingControl.GetSelectedItemDisplayText(item, 0);
                            }

                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(itemDisplayValue, ((item is StandardPersistentEntity) ? (item as StandardPersistentEntity).Id : (long)item)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether every required editor has a value, then either enables Add for
        /// ContainsValues or enables Next and rebuilds ValueList from the editors.
        /// </summary>
        private void FilterComponent_EditValueChanged(object sender, System.EventArgs e)
        {
            bool isFilterFilled = false;

            // Between needs both bounds, and DateTime needs a date and a time for each bound: four
            // editors for a DateTime range, two for other ranges, two for a single DateTime and
            // one otherwise. Time-of-day editors always count as filled because GetBaseEditValue
            // returns 0 for them.
            if (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.Between)
            {
                if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                {
                    isFilterFilled = ((this.GetBaseEditValue(editFilterList[0]) != null) && (this.GetBaseEditValue(editFilterList[1]) != null) && (this.GetBaseEditValue(editFilterList[2]) != null) && (this.GetBaseEditValue(editFilterList[3]) != null));
                }
                else
                {
                    isFilterFilled = ((this.GetBaseEditValue(editFilterList[0]) != null) && (this.GetBaseEditValue(editFilterList[1]) != null));
                }
            }
            else
            {
                if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                {
                    isFilterFilled = ((this.GetBaseEditValue(editFilterList[0]) != null) && (this.GetBaseEditValue(editFilterList[1]) != null));
                }
                else
                {
                    isFilterFilled = (this.GetBaseEditValue(editFilterList[0]) != null);
                }
            }

            if (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.ContainsValues)
            {
                this.simpleButtonContainsAdd.Enabled = isFilterFilled;
            }
            else
            {
                this.wizardPageFilterValue.AllowNext = isFilterFilled;
                if (!this.loading && isFilterFilled)
                {
                    // The list is rebuilt from scratch on each change, so it holds one entry per
                    // bound: two for Between and one otherwise.
                    this.filterElement.ValueList.Clear();

                    if (this.selectedFilterCondition == EwidStatFilterElement.EwidStatFilterCondition.Between)
                    {
                        if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                        {
                            // As with the Add button, DateTime entries take their name from the
                            // date and time text and their stored value from the time editor.
                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[0].Text + " " + editFilterList[1].Text, this.GetBaseEditValue(editFilterList[1])));
                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[2].Text + " " + editFilterList[3].Text, this.GetBaseEditValue(editFilterList[3])));
                        }
                        else
                        {
                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[0].Text.TrimEnd('.', ','), this.GetBaseEditValue(editFilterList[0])));
                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[1].Text.TrimEnd('.', ','), this.GetBaseEditValue(editFilterList[1])));
                        }
                    }
                    else
                    {
                        if (this.selectedParameter.AppDataType == EwidStatParameterDataType.DateTime)
                        {
                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[0].Text + " " + editFilterList[1].Text, this.GetBaseEditValue(editFilterList[1])));
                        }
                        else
                        {
                            this.filterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(editFilterList[0].Text.TrimEnd('.', ','), this.GetBaseEditValue(editFilterList[0])));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remove is enabled whenever a listed value is focused.
        /// </summary>
        private void ObvetorTreeListContainsFilter_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.simpleButtonContainsRemove.Enabled = (e.Node != null);
        }

        /// <summary>
        /// Cancelling closes the form with DialogResult.Cancel, so the caller does not take the
        /// working copy.
        /// </summary>
        private void WizardControlMain_CancelClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
