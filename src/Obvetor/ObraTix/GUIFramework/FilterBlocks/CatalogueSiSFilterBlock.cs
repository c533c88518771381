/*
 * Builds a two-tab filter panel: a three-state tree of catalogue values narrowed by element kind,
 * and a grid of parameters for the checked leaf categories. LoadData fills the tree, and each
 * check change runs RefreshParameters, which rebuilds the grid from the leaves' parameter lists.
 * Those lists are intersected, or merged and de-duplicated when the show-all box is ticked. Grid
 * event handlers pick each row's editor and operator list, lock or unlock the two value columns
 * and seed default values. GetFilter turns the checked tree nodes and every row with an expression
 * into a FilterList wrapped in an EXISTS subquery, whose HAVING count requires every active
 * parameter to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Common;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Execution;
using Obvetor.ObraTix.Model.Entities.Organization;
using Obvetor.ObraTix.UI.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList.Nodes;
using OBVETORActions = Obvetor.ObraTix.Model.Actions;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.UI.Controls;
using Obvetor.ObraTix.UI.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries.PSP;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.UI.Main;
using Obvetor.ObraTix.Model.Entities.Organization;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Catalogue SiS
    /// </summary>
    public class CatalogueSiSFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent
    {
        #region Variables

        /// <summary>
        /// Popup for 'IN' operator
        /// </summary>
        private PopupCheckboxList popupCheckboxList = new PopupCheckboxList();

        /// <summary>
        /// List of SiS in catalogue
        /// </summary>
        private List<AbstractSimpleDictionaryValue> dictSiSVal;

        /// <summary>
        /// Logic filter
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        /// <summary>
        /// Show catalogue values of persons
        /// </summary>
        private bool showPersons = true;

        /// <summary>
        /// Show catalogue values of chemicals
        /// </summary>
        private bool showChemicals = true;

        /// <summary>
        /// Show catalogue values of logistics
        /// </summary>
        private bool showLogistics = true;

        /// <summary>
        /// Show catalogue values of equipments
        /// </summary>
        private bool showEquipments = true;

        /// <summary>
        /// Show catalogue values of vehicles
        /// </summary>
        private bool showVehicles = true;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogueSiSFilterBlock"/> class.
        /// </summary>
        public CatalogueSiSFilterBlock()
        {
            // The designer fields are null until InitializeComponent runs, and the two steps below
            // use the popup repository item and the grid view, so this call has to come first.
            this.InitializeComponent();

            // The "IN" popup is attached to the repository item here; ShownEditor fills it for
            // each row when the editor opens.
            this.repositoryItemPopupContainerEdit.PopupControl = this.popupCheckboxList;

            // Columns cannot be hidden by the user because every column is read by name in the
            // handlers below.
            foreach (GridColumn column in this.gridViewParameters.Columns)
            {
                column.OptionsColumn.AllowShowHide = false;
            }
        }

        #endregion
        #region Properties

        /// <summary>
        /// Each of the five Show* flags admits one BSISElementKind in HideNodes. A catalogue value
        /// whose kind is none of the five is never shown, whatever the flags say.
        /// </summary>
        public bool ShowPersons
        {
            get { return this.showPersons; }
            set { this.showPersons = value; }
        }

        /// <summary>
        /// Admits values of kind Chemicals in HideNodes. Like the other flags, it is read only when
        /// LoadData runs.
        /// </summary>
        public bool ShowChemicals
        {
            get { return this.showChemicals; }
            set { this.showChemicals = value; }
        }

        /// <summary>
        /// Admits values of kind Logistics in HideNodes.
        /// </summary>
        public bool ShowLogistics
        {
            get { return this.showLogistics; }
            set { this.showLogistics = value; }
        }

        /// <summary>
        /// Admits values of kind Equipment in HideNodes.
        /// </summary>
        public bool ShowEquipments
        {
            get { return this.showEquipments; }
            set { this.showEquipments = value; }
        }

        /// <summary>
        /// Admits values of kind Vehicle in HideNodes.
        /// </summary>
        public bool ShowVehicles
        {
            get { return this.showVehicles; }
            set { this.showVehicles = value; }
        }

        /// <summary>
        /// Gets a value indicating whether any parameter has an expression set.
        /// </summary>
        private bool IsParametersFilterActive
        {
            get
            {
                // The parameter filter counts as active only when the grid is bound to a parameter
                // list and at least one row has an expression.
                if (this.gridViewParameters.DataSource != null && this.gridViewParameters.DataSource is List<SiSParameters>)
                {
                    // GetFilter uses the same IsExpression flag to decide which rows become
                    // conditions, so the tab marking and the generated filter always agree on
                    // which parameters are active.
                    return (this.gridViewParameters.DataSource as List<SiSParameters>).Any(p => p.IsExpression);
                }
                return false;
            }
        }

        #endregion
        #region LoadData

        /// <summary>
        /// Loads the catalogue data.
        /// </summary>
        public void LoadData()
        {
            // HideNodes reads the Show* flags, so they must be set before LoadData to take effect.
            SimpleDictionary dictionary = Framework.GenericDictionaryFramework.GetDictionaryById(473100001L);
            // HideNodes takes the dictionary by reference but only reads it. Its result replaces
            // dictSiSVal, which GetNodes later enumerates, so that list always holds exactly the
            // values shown in the tree.
            this.dictSiSVal = this.HideNodes(ref dictionary);
            // The tree is bound with "Id" as key, "Name" as text and "ParentValueId" as parent
            // link. GetCategoriesFilter reads the same "Id" column back from the checked nodes.
            this.checkedListSiSCatalogue.LoadData(this.dictSiSVal, "Id", "Name", "ParentValueId", false);
            // Each check or uncheck in the tree rebuilds the parameter grid through
            // TreeList_AfterCheckNode.
            this.checkedListSiSCatalogue.OnNodeChecked = new DevExpress.XtraTreeList.NodeEventHandler(this.TreeList_AfterCheckNode);
            // The summary under the tree is reset to the empty parameter text, because no node is
            // checked yet after a load.
            this.richEditControl.HtmlText = SiSParameters.HtmlEmptyString;
        }

        #endregion
        #region GetFilter methods
        /// <summary>
        /// Gets the filter.
        /// </summary>
        /// <returns></returns>
        public IFilterList GetFilter(string prefix)
        {
            // The root list carries two parts: the catalogue-tree condition and, when present, the
            // ORed parameter group. Both are combined with the configurable filterLogic.
            FilterList filterListRoot = new FilterList();
            filterListRoot.FilterLogic = this.filterLogic;
            // The "catsis." prefix must stay equal to the catsis alias in the EXISTS subquery
            // built at the end of this method. Otherwise the catalogue condition refers to a table
            // that is not in scope.
            filterListRoot.Add(this.checkedListSiSCatalogue.GetFilter("catsis."));

            // Number of parameters with an active expression; it becomes the lower bound in the
            // HAVING clause below.
            int count = 0;

            #region Filter parameters
            // The grid is unbound when RefreshParameters found no parameters or after Clear. In
            // that case only the catalogue condition goes into the subquery, and count stays 0.
            if (this.gridViewParameters.DataSource != null)
            {
                FilterList filterListParam = new FilterList();
                // Parameters are ORed here so that one row can match one parameter. The HAVING
                // count then requires all of them for the same resource.
                filterListParam.FilterLogic = EnumFilterLogic.OR;
                // RefreshParameters is the only place shown that binds the grid, and it always
                // binds a List<SiSParameters>, so this cast matches the bound type.
                foreach (SiSParameters item in (List<SiSParameters>)this.gridViewParameters.DataSource)
                {
                    if (item.IsExpression)
                    {
                        count++;
                        // This AND list ties one parameter's id condition to its value condition,
                        // so both have to hold on the same catsisparam row.
                        FilterList filterListAnd = new FilterList();
                        filterListAnd.FilterLogic = EnumFilterLogic.AND;
                        // Every active parameter yields one FilterSimple. It always carries the
                        // parameter id, so an operator that adds no value still restricts rows to
                        // that parameter.
                        FilterSimple<string> filterVal = new FilterSimple<string>();


                        filterVal.FilterLogic = this.filterLogic;
                        // This prefix must match the catsisparam alias used in the subquery below,
                        // the same way "catsis." must match catsis.
                        filterVal.Prefix = "catsisparam.";
                        filterVal.SetKeyName("parameter_id");
                        filterVal.SetObjectSeparator(string.Empty);
                        // The id is added while the key name is still parameter_id. The type
                        // branches below change the key name and separator before adding their
                        // value.
                        filterVal.Add(item.Id.ToString());

                        // Each branch either reuses filterVal with a new key and separator, or
                        // builds a separate filter that is appended to filterListAnd. Either way,
                        // filterVal is added after the switch.
                        switch (item.Type)
                        {
                            // Operator 1 adds "Y" and operator 2 adds "N" to value_bool. The value
                            // cells are locked for Boolean rows in SetEnabledColumns, so the
                            // operator alone carries the choice.
                            case BSISParameterType.Boolean:
                                filterVal.SetKeyName("value_bool");
                                filterVal.SetObjectSeparator("'");

                                // Boolean operator ids: -1 and 0 add no value, 1 adds "Y" and 2
                                // adds "N". The value column is quoted text, hence the "'"
                                // separator.
                                switch (item.OperatorTypeId)
                                {
                                    //  *
                                    case -1:
                                        break;

                                    case 0:
                                        break;

                                    // Nie
                                    case 2:
                                        filterVal.Add("N");
                                        break;
                                    // Tak
                                    case 1:
                                        filterVal.Add("Y");
                                        break;
                                }
                                break;

                            // For Catalog rows, operator 10 adds no value, 11 matches a single
                            // dictionary value id, and 12 matches any id from a list. Any other id
                            // falls through and leaves only the parameter-id condition.
                            case BSISParameterType.Catalog:

                                switch (item.OperatorTypeId)
                                {
                                    //  *
                                    case 10:
                                        break;

                                    // =
                                    case 11:
                                        filterVal.SetKeyName("value_dict_val_id");
                                        filterVal.SetObjectSeparator(string.Empty);
                                        // GetCatalogId supplies the dictionary value id for the
                                        // row's single chosen value. The separator is empty, so
                                        // the id goes out as an unquoted number.
                                        filterVal.Add(item.GetCatalogId().ToString());
                                        break;

                                    // <@ - list
                                    case 12:
                                        // The list needs its own filter so that its ids can be
                                        // ORed among themselves without affecting filterVal.
                                        // Example: ids 7 and 9 give "value_dict_val_id 7 OR 9"
                                        // next to the parameter-id condition.
                                        FilterSimple<string> filterEnumColumn = new FilterSimple<string>();
                                        filterEnumColumn.Prefix = "catsisparam.";
                                        filterEnumColumn.FilterLogic = EnumFilterLogic.OR;
                                        filterEnumColumn.SetKeyName("value_dict_val_id");
                                        filterEnumColumn.SetObjectSeparator(string.Empty);

                                        foreach (var id in item.GetCatalogIdList())
                                        {
                                            filterEnumColumn.Add(id.ToString());
                                        }
                                        // Because this is added to the AND list, the id list and
                                        // the parameter-id condition must match the same parameter
                                        // row.
                                        filterListAnd.Add(filterEnumColumn);
                                        break;
                                }
                                break;

                            // Date rows get a separate FilterDate on value_datetime. The shared
                            // filterVal keeps only the parameter id for this type.
                            case BSISParameterType.DateTime:
                                FilterDate<string> filterDate = new FilterDate<string>();
                                // Dates are formatted as strings with fixed times of day. The
                                // bounds below are whole days: the start is at 00:00:00 and the
                                // end at 23:59:59.
                                filterDate.CreateParameters = true;
                                filterDate.Prefix = "catsisparam.";
                                filterDate.SetKeyName("value_datetime");
                                // Dates go out as quoted text, so the "'" separator wraps each
                                // formatted bound.
                                filterDate.SetObjectSeparator("'");

                                switch (item.OperatorTypeId)
                                {
                                    // between
                                    case 207:
                                        // Both raw dates are read only to decide which one is the
                                        // lower bound. The formatted strings below are what
                                        // actually reach the filter.
                                        DateTime? dateVal1 = item.GetRawDataTime(true);
                                        DateTime? dateVal2 = item.GetRawDataTime(false);

                                        // The range is ordered so that the earlier date becomes
                                        // the lower bound. Example: with Value1 on day 5 and
                                        // Value2 on day 2, the filter runs from day 2 00:00:00 to
                                        // day 5 23:59:59. If either date is missing or they are
                                        // equal, the else branch is used.
                                        if ((dateVal1 != null && dateVal2 != null) && (dateVal1 < dateVal2))
                                        {
                                            filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 00:00:00}"),
                                                                          EnumFilterDate.GREATER_AND_EQUALS,
                                                                          item.GetFormatedDataTime(false, "{0:yyyy-MM-dd 23:59:59}"),
                                                                          EnumFilterDate.LOWER_AND_EQUALS
                                                                          );
                                        }
                                        else
                                        {
                                            filterDate.AddDate(item.GetFormatedDataTime(false, "{0:yyyy-MM-dd 00:00:00}"),
                                                                          EnumFilterDate.GREATER_AND_EQUALS,
                                                                          item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 23:59:59}"),
                                                                          EnumFilterDate.LOWER_AND_EQUALS
                                                                          );
                                        }
                                        break;

                                    // =
                                    case 21:
                                        // Equality on a date covers the whole day, from 00:00:00
                                        // to 23:59:59 of the same date.
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 00:00:00}"), EnumFilterDate.GREATER_AND_EQUALS,
                                                                      item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 23:59:59}"), EnumFilterDate.LOWER_AND_EQUALS);
                                        break;

                                    // >
                                    case 23:
                                        // Using the end of the day means the whole chosen day is
                                        // excluded. Example: "> day 5" becomes "> day 5 23:59:59",
                                        // so matches start on day 6.
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 23:59:59}"), EnumFilterDate.GREATER);
                                        break;

                                    // >=
                                    case 24:
                                        // ">=" starts at midnight, so the whole chosen day is
                                        // included.
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 00:00:00}"), EnumFilterDate.GREATER_AND_EQUALS);
                                        break;

                                    // <
                                    case 25:
                                        // "<" stops before midnight of the chosen day, so that day
                                        // is excluded. Example: "< day 5" keeps day 4 and earlier.
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 00:00:00}"), EnumFilterDate.LOWER);
                                        break;

                                    // <=
                                    case 26:
                                        // "<=" runs to 23:59:59, so the whole chosen day is
                                        // included.
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 23:59:59}"), EnumFilterDate.LOWER_AND_EQUALS);
                                        break;

                                    // not between
                                    case 208:
                                        // Both bounds are ORed, and the pair is ordered the same
                                        // way as for "between".
                                        filterDate.FilterLogic = EnumFilterLogic.OR;

                                        string filterB = string.Empty;
                                        string filterE = string.Empty;

                                        dateVal1 = item.GetRawDataTime(true);
                                        dateVal2 = item.GetRawDataTime(false);

                                        if ((dateVal1 != null && dateVal2 != null) && (dateVal1 < dateVal2))
                                        {
                                            filterB = item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 00:00:00}");
                                            filterE = item.GetFormatedDataTime(false, "{0:yyyy-MM-dd 23:59:59}");
                                        }
                                        else
                                        {
                                            filterB = item.GetFormatedDataTime(false, "{0:yyyy-MM-dd 00:00:00}");
                                            filterE = item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 23:59:59}");
                                        }

                                        // The range is inverted into "before the start OR after
                                        // the end". Example: days 2 and 5 give "< day 2 00:00:00
                                        // OR > day 5 23:59:59".
                                        filterDate.AddDate(filterB, EnumFilterDate.LOWER);
                                        filterDate.AddDate(filterE, EnumFilterDate.GREATER);
                                        break;

                                    // <>
                                    case 22:
                                        // Both conditions are ORed, so either one lets a row
                                        // through.
                                        filterDate.FilterLogic = EnumFilterLogic.OR;
                                        // Together with the next bound, this excludes every time
                                        // on the chosen day. Only rows from other days pass.
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 00:00:00}"), EnumFilterDate.LOWER);
                                        filterDate.AddDate(item.GetFormatedDataTime(true, "{0:yyyy-MM-dd 23:59:59}"), EnumFilterDate.GREATER);
                                        break;

                                    // *
                                    case 20:
                                        // "*" adds no bound, so filterDate stays empty and is
                                        // skipped below. The row then restricts only by parameter
                                        // id.
                                        break;
                                }

                                //Add to main DateTime Filter
                                if (!filterDate.IsFilterEmpty)
                                {
                                    // An empty date filter is left out, so "*" and unknown date
                                    // operators add nothing to the AND list.
                                    filterListAnd.Add(filterDate, true);
                                }
                                break;

                            // All four numeric types share the numeric column and the same
                            // operator ids. They differ only in the grid editor chosen by
                            // GetRepositoryItem.
                            case BSISParameterType.Float2:
                            case BSISParameterType.SignedFloat2:
                            case BSISParameterType.SignedFloat4:
                            case BSISParameterType.Unsigned4:
                                // Numeric parameters use the same range-capable filter type as
                                // dates, with the separator left empty so values go out unquoted.
                                var filterUInt32 = new FilterDate<string>();
                                filterUInt32.Prefix = "catsisparam.";
                                // Every numeric type compares against the one value_numeric
                                // column, whatever its precision.
                                filterUInt32.SetKeyName("value_numeric");
                                filterUInt32.SetObjectSeparator(string.Empty);

                                switch (item.OperatorTypeId)
                                {
                                    // between
                                    case 307:
                                        // Double.Parse uses the current culture, so a value shown
                                        // as "2,5" parses as 2.5 where the comma is the decimal
                                        // mark. The smaller value becomes the lower bound.
                                        if (Double.Parse(item.Value1.ToString()) < Double.Parse(item.Value2.ToString()))
                                        {
                                            // The comma is replaced with a point so the number
                                            // reads as a decimal literal in SQL. Example: Value1
                                            // "2,5" and Value2 "1" are swapped into ">= 1" and "<=
                                            // 2.5".
                                            filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.GREATER_AND_EQUALS,
                                                                            item.Value2.ToString().Replace(',', '.'), EnumFilterDate.LOWER_AND_EQUALS);
                                        }
                                        else
                                        {
                                            filterUInt32.AddDate(item.Value2.ToString().Replace(',', '.'), EnumFilterDate.GREATER_AND_EQUALS,
                                                                            item.Value1.ToString().Replace(',', '.'), EnumFilterDate.LOWER_AND_EQUALS);
                                        }
                                        break;

                                    // =
                                    case 31:
                                        // "=" is an exact comparison. With the comma replaced,
                                        // "2,5" is sent as 2.5.
                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.EQUALS);
                                        break;

                                    // >
                                    case 33:
                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.GREATER);
                                        break;

                                    // >=
                                    case 34:
                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.GREATER_AND_EQUALS);
                                        break;

                                    // <
                                    case 35:
                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.LOWER);
                                        break;

                                    // <=
                                    case 36:
                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.LOWER_AND_EQUALS);
                                        break;

                                    // not between
                                    case 308:
                                        // As with dates, "not between" becomes "< lower OR >
                                        // upper", so the OR logic is set before the bounds are
                                        // added.
                                        filterUInt32.FilterLogic = EnumFilterLogic.OR;

                                        string filterB = string.Empty;
                                        string filterE = string.Empty;

                                        // The values are parsed only to order the pair, and a
                                        // non-numeric value makes Double.Parse throw here.
                                        // Example: Value1 10 and Value2 3 give "< 3 OR > 10".
                                        if (Double.Parse(item.Value1.ToString()) < Double.Parse(item.Value2.ToString()))
                                        {
                                            filterB = item.Value1.ToString().Replace(',', '.');
                                            filterE = item.Value2.ToString().Replace(',', '.');
                                        }
                                        else
                                        {
                                            filterB = item.Value2.ToString().Replace(',', '.');
                                            filterE = item.Value1.ToString().Replace(',', '.');
                                        }

                                        filterUInt32.AddDate(filterB, EnumFilterDate.LOWER);
                                        filterUInt32.AddDate(filterE, EnumFilterDate.GREATER);
                                        break;

                                    // <>
                                    case 32:
                                        // Not-equal is expressed as "less OR greater" than the
                                        // same value. Example: for 5 the filter is "< 5 OR > 5".
                                        filterUInt32.FilterLogic = EnumFilterLogic.OR;

                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.LOWER);
                                        filterUInt32.AddDate(item.Value1.ToString().Replace(',', '.'), EnumFilterDate.GREATER);
                                        break;

                                    // *
                                    case 30:
                                        // "*" adds no bound, so the empty numeric filter is
                                        // skipped below.
                                        break;
                                }

                                //Add to main numeric Filter
                                if (!filterUInt32.IsFilterEmpty)
                                {
                                    // Like the date filter, an empty numeric filter is left out,
                                    // so only a real bound adds a condition.
                                    filterListAnd.Add(filterUInt32, true);
                                }
                                break;

                            // String rows reuse filterVal. After the id has been added, the key
                            // becomes value_string and values are quoted with "'".
                            case BSISParameterType.String:
                                filterVal.SetKeyName("value_string");
                                filterVal.SetObjectSeparator("'");

                                switch (item.OperatorTypeId)
                                {
                                    //  *
                                    case 40:
                                        // "*" adds no value, so only the parameter id restricts
                                        // the row.
                                        break;

                                    // =
                                    case 41:
                                        // Single quotes are doubled because the value is placed
                                        // between "'" separators as an SQL string literal.
                                        // Example: O'Neil becomes O''Neil.
                                        filterVal.Add(item.Value1.ToString().Replace("'", "''"), "value_string", "'", true);
                                        break;

                                    // <>
                                    case 42:
                                        // "<>" passes the same escaped value as "=". The extra
                                        // boolean arguments choose how FilterSimple.Add renders
                                        // the comparison.
                                        filterVal.Add(item.Value1.ToString().Replace("'", "''"), "value_string", "'", true, true, true, true);
                                        break;

                                    // Zacznie sie od
                                    case 43:
                                        // Operators 43 and 44 differ from each other only in the
                                        // boolean arguments passed to Add. The escaping is the
                                        // same as for "=".
                                        filterVal.Add(item.Value1.ToString().Replace("'", "''"), "value_string", "'", true, false, true, false);
                                        break;

                                    // Skończy sie na
                                    case 44:
                                        filterVal.Add(item.Value1.ToString().Replace("'", "''"), "value_string", "'", true, true, false, false);
                                        break;
                                }
                                break;

                            default:
                                break;
                        }

                        // filterVal is added in every case, including unknown types and operators,
                        // so the parameter-id condition is always present.
                        filterListAnd.Add(filterVal);
                        // Each parameter's AND group becomes one alternative in the ORed parameter
                        // list.
                        filterListParam.Add(filterListAnd);
                    }
                }

                // When no parameter has an expression, the ORed list stays empty and is left out
                // of the root.
                if (!filterListParam.IsEmpty)
                {
                    // Adding only a non-empty list keeps an empty OR group out of the WHERE clause
                    // of the subquery.
                    filterListRoot.Add(filterListParam);
                }
            }
            #endregion

            // The subquery joins each resource to its parameter rows (alias catsisparam) and its
            // catalogue value (alias catsis), so the "catsis." and "catsisparam." prefixes used
            // above must match these aliases. The parameter conditions are ORed, so each matching
            // parameter row adds one to count(bparam.id) for its resource.
            string sql = @"SELECT count(bparam.id)
                              FROM swd_bsis_bsis bparam
                              LEFT OUTER JOIN swd_bsis_parameters catsisparam
                              ON bparam.id         = catsisparam.bsis_id
                              AND bparam.f_deleted = 'N'
                              LEFT OUTER JOIN swd_cat_dictionary_values catsis
                              ON catsis.id                        = bparam.bsis_cat_id
                             WHERE ";
            // HAVING turns the ORed parameter conditions into a requirement on how many rows
            // match. With 3 active parameter expressions the clause reads "Having count(bparam.id)
            // >= 3", so a resource must match at least three parameter rows. With no active
            // expression count is 0 and any group passes.
            string separator = @"group by bparam.id
                                Having count(bparam.id) >= " + count;

            // The subquery is tied to the outer query by comparing the caller's prefix column with
            // bparam.id.
            filterListRoot.AddExists(sql, prefix + " = bparam.id", separator);

            // The returned root holds the catalogue condition, the optional parameter group and
            // the EXISTS wrapper with its HAVING clause.
            return filterListRoot;
        }

        #endregion
        #region GetCatgoriesFilter
        /// <summary>
        /// Gets the categories filter.
        /// </summary>
        /// <returns></returns>
        public IFilterList GetCategoriesFilter(string prefix)
        {
            // Unlike GetFilter, this builds no subquery. It matches the checked catalogue ids
            // directly against the caller's prefix and "id".
            FilterList filterListRoot = new FilterList();

            //Wybrane katalogi sis i sr
            FilterSimple<string> filterCatSisCheckedNode = new FilterSimple<string>();
            filterCatSisCheckedNode.FilterLogic = EnumFilterLogic.OR;
            filterCatSisCheckedNode.Prefix = prefix;
            filterCatSisCheckedNode.SetKeyName("id");
            // The empty separator leaves the ids unquoted, as numbers.
            filterCatSisCheckedNode.SetObjectSeparator(string.Empty);

            // Indeterminate nodes are included, so a parent with only some children checked still
            // adds its own id. The ids are ORed together.
            List<TreeListNode> checkedNode = this.checkedListSiSCatalogue.GetAllCheckedAndIndeterminateNodes();
            // The null check guards the node list returned by the tree before it is indexed.
            if (checkedNode != null)
            {
                for (int i = 0; i < checkedNode.Count; i++)
                {
                    // "Id" is the key column name passed to LoadData, so it returns the catalogue
                    // value id of the node.
                    object value = checkedNode[i].GetValue("Id");
                    // Nodes with no Id value are skipped.
                    if (value != null)
                    {
                        filterCatSisCheckedNode.Add(value.ToString());
                    }
                }
            }
            // The id filter is added even when no node supplied an id.
            filterListRoot.Add(filterCatSisCheckedNode);

            return filterListRoot;
        }
        #endregion GetCatgoriesFilter
        #region GetAllCheckedNodes
        /// <summary>
        /// Gets all Checked Nodes 
        /// </summary>
        /// <param name="withIndeterminated"></param>
        /// <returns></returns>
        public List<DevExpress.XtraTreeList.Nodes.TreeListNode> GetAllCheckedNodes(bool withIndeterminated)
        {
            // Indeterminate nodes are parents that have only some of their children checked.
            if (withIndeterminated)
                return checkedListSiSCatalogue.GetAllCheckedAndIndeterminateNodes();
            else
                return checkedListSiSCatalogue.GetAllCheckedNodes();
        }

        #endregion GetAllCheckedNodes
        #region Clear Method
        /// <summary>
        /// Clears this instance.
        /// </summary>
        public override void Clear()
        {
            // The tree is cleared first. The grid and summary are then reset directly rather than
            // through RefreshParameters, so the tab title text is not changed here.
            this.checkedListSiSCatalogue.Clear();
            // Unbinding the grid also makes IsParametersFilterActive false.
            this.gridControlParameters.DataSource = null;
            // The summary shows the empty parameter text again, matching the unbound grid.
            this.richEditControl.HtmlText = SiSParameters.HtmlEmptyString;
        }

        #endregion
        #region GetIgnoredControls

        /// <summary>
        /// Gets the ignored controls.
        /// </summary>
        /// <returns></returns>
        public override List<Control> GetIgnoredControls()
        {
            // The tab control and its pages are excluded from group and tab marking, together with
            // the tree's own ignored controls.
            List<Control> ignoredControls = new List<Control>() { this.xtraTabControl, this.xtraTabPageCatSis, this.xtraTabPageParameters };
            // The tree block contributes its own ignored controls, so a caller that marks groups
            // and tabs skips both sets.
            ignoredControls.AddRange(this.checkedListSiSCatalogue.GetIgnoredControls());
            return ignoredControls;
        }

        #endregion GetIgnoredControls

        /// <summary>
        /// This setting combines the catalogue filter with the parameter group in the root list. It
        /// is also assigned to each parameter's value filter.
        /// </summary>
        public Obvetor.ObraTix.Filters.EnumFilterLogic FilterLogic
        {
            // The setting is write-only and starts as AND. It takes effect the next time GetFilter
            // runs.
            set { this.filterLogic = value; }
        }

        #region Overriden

        public override bool IsFilterActive
        {
            get
            {
                // Either a checked catalogue node or one parameter expression is enough to make
                // the block active.
                return this.checkedListSiSCatalogue.IsFilterActive || this.IsParametersFilterActive;
            }
        }

        protected override void AbstractFilterBlock_FilterChanged(object sender, EventArgs e)
        {
            // The base handler runs first, and the parameter-tab marking is then applied on top of
            // it.
            base.AbstractFilterBlock_FilterChanged(sender, e);

            // The parameters tab header is marked red and bold while a parameter expression is
            // set, so an active filter on the hidden tab stays visible.
            if (this.IsParametersFilterActive)
            {
                this.xtraTabPageParameters.Appearance.Header.ForeColor = Color.Red;
                this.xtraTabPageParameters.Appearance.Header.Font = new Font(this.xtraTabPageParameters.Appearance.Header.Font, FontStyle.Bold);
            }
            else
            {
                // Reset drops the red bold header and returns it to its default appearance.
                this.xtraTabPageParameters.Appearance.Header.Reset();
            }
        }

        #endregion

        #region private

        /// <summary>
        /// Abilities to tree_nodes after check TreeView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // The parameter grid is rebuilt on every check change, before the tree background and
            // the group or tab marking are updated.
            this.RefreshParameters();

            // The tree's own background marking is turned off, and groups and tabs are marked
            // instead. The ignored controls are excluded from that marking.
            this.checkedListSiSCatalogue.SetBackgroundColorAfterCheckNodes(false);
            AbstractFilterBlock.MarkGroupsAndTabs(sender as Control, this.GetIgnoredControls());
        }

        /// <summary>
        /// Called after a tree check change and after the show-all box is toggled. It reads the
        /// current checks and that box each time.
        /// </summary>
        private void RefreshParameters()
        {
            // The grid is rebuilt from new SiSParameters objects, so any operators and values
            // entered earlier are discarded. The tab title shows the parameter count, for example
            // "Parametry (4)".
            var dictValues = this.GetParameters();
            if (dictValues.Count > 0)
            {
                // The converted list becomes the grid's data source. GetFilter and
                // IsParametersFilterActive read it back from the view.
                this.gridControlParameters.DataSource = this.ConvertToSiSParameters(dictValues);

                this.xtraTabPageParameters.Text = "Parametry (" + dictValues.Count + ")";
            }
            else
            {
                // With no parameters the grid is unbound, which makes IsParametersFilterActive
                // false and makes GetFilter skip the parameter section.
                this.gridControlParameters.DataSource = null;
                this.xtraTabPageParameters.Text = "Parametry (0)";
            }

            // The summary uses the label's font so the list under the tree matches the caption
            // above it.
            this.richEditControl.Appearance.Text.Font = this.labelControlParam.Font;
            // The read-only summary under the catalogue tree lists the parameters currently in the
            // grid. The grid's data source may be null, and the value is passed through as is.
            this.richEditControl.HtmlText = SiSParameters.GetParameters(this.gridControlParameters.DataSource as List<SiSParameters>);
        }

        /// <summary>
        /// Konwersja parametrów z DictionaryValue2DictionaryValue na SiSParameters
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<SiSParameters> ConvertToSiSParameters(List<DictionaryValue2DictionaryValue> list)
        {
            // The result list starts empty, so an empty input list also gives an empty result.
            List<SiSParameters> ssp = new List<SiSParameters>();

            // A null input gives an empty list, not null.
            if (list == null)
            {
                return ssp;
            }

            foreach (DictionaryValue2DictionaryValue item in list)
            {
                // The link entry supplies only the detail value id. Name, unit, type and linked
                // dictionary are read from the parameter dictionary value found by that id.
                BSISCatSSParameterDictionaryValue bsissParam = Framework.GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(item.DetailDictVal.Id);

                SiSParameters param = new SiSParameters();
                // The parameter's dictionary id becomes the row id, which GetFilter writes into
                // the parameter_id condition.
                param.Id = bsissParam.Id;
                param.Name = bsissParam.Name;
                // Parameters without a measure keep the default Unit, so the unit column stays
                // empty for them.
                if (bsissParam.Measure != null) { param.Unit = bsissParam.Measure.Name; }
                // The parameter type chosen here drives the editor, the operator list, the default
                // values and the filter branch for this row.
                param.Type = bsissParam.ParameterType;

                // Only parameters linked to a dictionary get catalogue values. The others get
                // null, which SetEnabledColumns handles through its catch branch.
                if (bsissParam.LinkedDictionary != null)
                {
                    // The linked dictionary's values feed the catalogue combo, the checkbox popup
                    // and the default first name.
                    param.SetCatalogValues(bsissParam.LinkedDictionary.ValueList);
                }
                else
                {
                    param.SetCatalogValues(null);
                }

                // Rows keep the order of the input list, which is the order produced by
                // GetParameters.
                ssp.Add(param);
            }
            return ssp;
        }

        /// <summary>
        /// Intersect Parameters
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private List<DictionaryValue2DictionaryValue> IntersectParameters(List<DictionaryValue2DictionaryValue> a, List<DictionaryValue2DictionaryValue> b)
        {
            // This overload disallows empty inputs, so an empty side yields an empty result.
            // GetParameters relies on that when intersecting.
            return IntersectParameters(a, b, false);
        }

        /// <summary>
        /// Intersect Parameters
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="allowNull"></param>
        /// <returns></returns>
        private List<DictionaryValue2DictionaryValue> IntersectParameters(List<DictionaryValue2DictionaryValue> a, List<DictionaryValue2DictionaryValue> b, bool allowNull)
        {
            // The result holds the entries from a only, so the link objects of the first list
            // survive intersection.
            List<DictionaryValue2DictionaryValue> result = new List<DictionaryValue2DictionaryValue>();

            // With allowNull, an empty side is ignored and the other input list itself is
            // returned. Without it, any empty side gives an empty result.
            if (a.Count == 0 || b.Count == 0)
            {
                if (allowNull)
                {
                    if (a.Count > 0)
                    {
                        // The input list itself is returned, not a copy, so later changes to the
                        // result also change that list.
                        return a;
                    }
                    else
                    {
                        return b;
                    }
                }
                else
                {
                    return result;
                }
            }

            // Pairs are compared by DetailDictValId, and each matching pair adds tempA once. A
            // duplicate id in b therefore adds the same entry from a more than once.
            foreach (DictionaryValue2DictionaryValue tempA in a)
            {
                foreach (DictionaryValue2DictionaryValue tempB in b)
                {
                    // Entries are matched only by DetailDictValId, so two links to the same
                    // parameter from different categories count as equal.
                    if (tempA.DetailDictValId == tempB.DetailDictValId)
                    {
                        result.Add(tempA);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <returns></returns>
        private List<DictionaryValue2DictionaryValue> GetParameters()
        {
            // The checked nodes are read again on every refresh. The leaf test below decides which
            // of them contribute parameters.
            List<TreeListNode> nodes = this.checkedListSiSCatalogue.GetAllCheckedNodes();
            List<DictionaryValue2DictionaryValue> dict = null;

            // Only leaf categories contribute parameters, and the first leaf seeds the list. With
            // "show all" the parameter lists of all leaves are concatenated and then
            // de-duplicated. Otherwise only parameters common to every checked leaf remain.
            // Example: leaves with {A,B} and {B,C} give {A,B,C} or {B}.
            if (nodes.Count > 0)
            {
                foreach (TreeListNode node in nodes)
                {
                    // Checked parent nodes are skipped, because their parameters reach the list
                    // only through their checked leaves.
                    if (!node.HasChildren)
                    {
                        // The bound record is one of the BSISCatSSDictionaryValue objects that
                        // LoadData placed in the tree through dictSiSVal.
                        var dictVal = node.TreeList.GetDataRecordByNode(node) as BSISCatSSDictionaryValue;
                        if (dict == null)
                        {
                            // The first leaf's list is taken as returned, and later "show all"
                            // leaves are appended to that same list.
                            dict = dictVal.GetDictionaryValue2DictionaryValueList<BSISCatSSParameterDictionaryValue>();

                        }
                        else
                        {
                            if (checkEditShowAllParameters.Checked)
                            {
                                // Concatenation can repeat a parameter that several leaves share.
                                // GetDistinctParameters removes those repeats below.
                                dict.AddRange(dictVal.GetDictionaryValue2DictionaryValueList<BSISCatSSParameterDictionaryValue>());
                            }
                            else
                            {
                                // The two-argument overload does not allow empty inputs, so a
                                // checked leaf with no parameters empties the common list.
                                dict = IntersectParameters(dict, dictVal.GetDictionaryValue2DictionaryValueList<BSISCatSSParameterDictionaryValue>());
                            }
                        }
                    }
                }
            }

            // De-duplication is needed only for the concatenated "show all" list. Intersection
            // keeps entries from the first list only.
            if (checkEditShowAllParameters.Checked && dict != null)
            {
                // Example: leaves {A,B} and {B,C} concatenate to {A,B,B,C}, and de-duplication
                // leaves {A,B,C}.
                dict = GetDistinctParameters(dict);
            }

            // Callers get an empty list, never null, when nothing is checked.
            return dict != null ? dict : new List<DictionaryValue2DictionaryValue>();
        }

        /// <summary>
        /// Gets the distinct parameters.
        /// </summary>
        /// <param name="dicts">The dicts.</param>
        /// <returns></returns>
        private List<DictionaryValue2DictionaryValue> GetDistinctParameters(List<DictionaryValue2DictionaryValue> dicts)
        {
            // Keyed by DetailDictValId, so the first entry for each id is kept and later ones are
            // dropped. The order of the result follows Dictionary enumeration.
            Dictionary<long, DictionaryValue2DictionaryValue> dist = new Dictionary<long, DictionaryValue2DictionaryValue>();

            // A null or empty input gives an empty list rather than null.
            if (dicts != null && dicts.Count > 0)
            {
                foreach (DictionaryValue2DictionaryValue dict in dicts)
                {
                    // The first entry seen for an id wins, so the link kept comes from the
                    // earliest checked leaf.
                    if (!dist.Keys.Contains(dict.DetailDictValId))
                    {
                        dist.Add(dict.DetailDictValId, dict);
                    }
                }
            }

            // The distinct entries are copied into a new list, which the caller may change freely.
            return dist.Values.ToList();
        }

        private void GridViewParameters_ShownEditor(object sender, EventArgs e)
        {
            // The operator combo is refilled each time it opens because the allowed operators
            // depend on the focused row's parameter type.
            GridView view = sender as GridView;
            // The focused row is read before the column checks, because both the operator branch
            // and the value branch need its type.
            SiSParameters param = (SiSParameters)view.GetRow(view.FocusedRowHandle);
            // The operator column is checked first. It returns early so the value-column logic
            // below does not run for it.
            if (view.FocusedColumn == this.gridColumnParamOperator)
            {
                ComboBoxEdit cbe = (ComboBoxEdit)view.ActiveEditor;
                // The old items are removed so that operators from a row of another type do not
                // remain in the shared combo.
                cbe.Properties.Items.Clear();

                // GetEnumType chooses the operator enum for this row's parameter type, so a date
                // row lists date operators and a string row lists string operators.
                Type enumType = param.GetEnumType();

                foreach (string value in Enum.GetNames(enumType))
                {
                    // Each name is parsed back into its enum member so that GetComboValue can read
                    // that member's attribute.
                    Enum enumValue = (Enum)Enum.Parse(enumType, value);
                    // The combo text comes from the ComboValueAttribute on each enum member. A
                    // member without the attribute yields null.
                    cbe.Properties.Items.Add(this.GetComboValue(enumValue));
                }
                return;
            }

            // Only catalogue rows need their value editor filled here. The other types use fixed
            // editors chosen in GetRepositoryItem.
            if (view.FocusedColumn == this.gridColumnParamValue1
                && param.Type == BSISParameterType.Catalog)
            {
                // Operator 12 uses the popup editor, matching the choice made in GetRepositoryItem
                // for this operator.
                if (param.OperatorTypeId == 12)
                {
                    PopupContainerEdit cbe = (PopupContainerEdit)view.ActiveEditor;

                    // The popup is loaded with the row's catalogue values, and the checks come
                    // from Value1 when it already holds a list.
                    this.popupCheckboxList.SetCheckboxList(param.GetCatalogValues());
                    this.popupCheckboxList.SetCheckedList(param.Value1 as List<AbstractSimpleDictionaryValue>);
                }
                else
                {
                    // For every other catalogue operator the single-choice combo is refilled with
                    // the row's own catalogue values.
                    ComboBoxEdit cbe = (ComboBoxEdit)view.ActiveEditor;
                    cbe.Properties.Items.Clear();
                    cbe.Properties.Items.AddRange(param.GetCatalogValues());
                }
            }
        }

        /// <summary>
        /// Znajdź noty które zawierją w nazwie fragment tekstu
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        private TreeListNodes GetNodes(string search)
        {
            // The match is case-sensitive and done on the catalogue names, not on the tree.
            TreeListNodes list = new TreeListNodes(null);

            // dictSiSVal holds only BSISCatSSDictionaryValue objects, because HideNodes casts
            // every value to that type, so this cast matches.
            foreach (BSISCatSSDictionaryValue siSCatalogValue in this.dictSiSVal)
            {
                // string.Contains is ordinal, so "Ab" does not match "ab".
                if (siSCatalogValue.Name.Contains(search))
                {
                    // Each match is mapped back to its tree node through the key id that LoadData
                    // bound.
                    list.Add(this.checkedListSiSCatalogue.FindNodeByKeyID(siSCatalogValue.Id));
                }
            }

            return list;
        }

        /// <summary>
        /// GetNodesSorted()
        /// </summary>
        /// <param name="search"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private TreeListNodes GetNodesSorted(string search, TreeListNodes nodes)
        {
            // Matching is case-insensitive and recursive, using the first tree column. A matching
            // parent is listed before its matching descendants. Passing null searches the whole
            // tree.
            search = search.ToLower();

            // A fresh node collection is built on each call. Recursive calls return their own
            // lists, which are merged into this one.
            TreeListNodes list = new TreeListNodes(null);

            if (nodes == null)
            {
                // With no starting nodes, the search starts from the tree's nodes as returned by
                // the tree block.
                nodes = this.checkedListSiSCatalogue.GetNodes();
            }

            foreach (TreeListNode item in nodes)
            {
                // The first tree column's value is compared in lower case. Example: search "ab"
                // finds parent "Abc" and then its child "xAB".
                if (item.GetValue(nodes.TreeList.Columns[0]).ToString().ToLower().Contains(search))
                {
                    list.Add(item);
                }

                // Children are searched whether or not their parent matched, so a match deep in
                // the tree is still found.
                if (item.HasChildren)
                {
                    foreach (TreeListNode subnode in GetNodesSorted(search, item.Nodes))
                    {
                        list.Add(subnode);
                    }
                }
            }

            return list;
        }


        /// <summary>
        /// Gets the combo value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private string GetComboValue(Enum value)
        {
            // The first ComboValueAttribute on the enum member supplies the text, and null is
            // returned when the member has none.
            ComboValueAttribute[] attributes = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];

            // A member without the attribute yields null, which ShownEditor adds to the combo as
            // it is.
            if (attributes.Length == 0)
            {
                return null;
            }
            else
            {
                // Only the first attribute is used, even if a member carries several.
                return attributes[0].ComboValue;
            }
        }

        /// <summary>
        /// GridViewParameters_CustomRowCellEdit()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewParameters_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only the two value columns get per-row editors. The other columns keep the editors
            // set in InitializeComponent.
            if (e.Column == this.gridColumnParamValue1 || e.Column == this.gridColumnParamValue2)
            {
                var param = (SiSParameters)(sender as GridView).GetRow(e.RowHandle);

                // The second argument tells GetRepositoryItem whether the editor is for Value2,
                // which only two-value operators may edit.
                e.RepositoryItem = this.GetRepositoryItem(param, e.Column == this.gridColumnParamValue2);
            }
        }

        /// <summary>
        /// Gets a repository item.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="secondValue">if set to <c>true</c> [second value].</param>
        /// <returns></returns>
        private RepositoryItem GetRepositoryItem(SiSParameters parameter, bool secondValue)
        {
            // A missing row gives a null editor.
            if (parameter != null)
            {
                // The second value cell has an editor only for two-value operators. Those are the
                // ids above 100 (207, 208, 307, 308); every other second-value cell gets null.
                if (!secondValue || parameter.OperatorTypeId > 100)
                {
                    if (parameter.Type == BSISParameterType.Boolean)
                    {
                        // The Boolean check editor is read-only, because Boolean rows take their
                        // value from the operator.
                        return this.repositoryItemCheckEdit;
                    }
                    if (parameter.Type == BSISParameterType.DateTime)
                    {
                        return this.repositoryItemDateEdit;
                    }
                    if (parameter.Type == BSISParameterType.Catalog)
                    {
                        // Operator 12 holds a list of dictionary values and is edited in the
                        // checkbox popup. Other catalogue operators pick a single name from a
                        // combo.
                        if (parameter.OperatorTypeId == 12)
                        {
                            return this.repositoryItemPopupContainerEdit;
                        }
                        else
                        {
                            return this.repositoryItemComboBoxWithoutEdit;
                        }
                    }
                    // Each numeric type gets its own spin editor. The designer sets those to whole
                    // numbers for Unsigned4 and to two or four decimals for the float types.
                    if (parameter.Type == BSISParameterType.Unsigned4)
                    {
                        return this.repositoryItemSpinEditUInteger;
                    }
                    if (parameter.Type == BSISParameterType.Float2)
                    {
                        return this.repositoryItemSpinEditFloat2;
                    }
                    if (parameter.Type == BSISParameterType.SignedFloat2)
                    {
                        return this.repositoryItemSpinEditUFloat2;
                    }
                    if (parameter.Type == BSISParameterType.SignedFloat4)
                    {
                        return this.repositoryItemSpinEditUFloat4;
                    }
                    // String rows, and any type not tested above, fall back to a plain text
                    // editor.
                    return this.repositoryItemTextEdit;
                }
            }
            // A null editor is also returned for Value2 cells of operators that take at most one
            // value.
            return null;
        }

        /// <summary>
        /// GridViewParameters_FocusedRowChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewParameters_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SiSParameters param = (SiSParameters)(sender as GridView).GetRow(e.FocusedRowHandle);
            // AllowEdit belongs to the whole column, not to one row, so it has to be recomputed
            // for each newly focused row.
            this.SetEnabledColumns(param);
        }

        /// <summary>
        /// GridViewParameters_CellValueChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewParameters_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SiSParameters param = (SiSParameters)(sender as GridView).GetRow(e.RowHandle);
            // A changed operator can change how many values the row takes. SetEnabledColumns then
            // clears or seeds Value1 and Value2 to match.
            this.SetEnabledColumns(param);

            //Markowanie grup i tabów
            AbstractFilterBlock.MarkGroupsAndTabs(this.gridControlParameters, this.GetIgnoredControls());

            // While any parameter has an expression, the grid and the tab header are highlighted.
            // Otherwise both appearances are reset.
            if (this.IsParametersFilterActive)
            {
                // The empty area and the rows share the same back colour, so the whole grid is
                // tinted while a parameter filter is active.
                this.gridViewParameters.Appearance.Empty.Options.UseBackColor = true;
                this.gridViewParameters.Appearance.Empty.BackColor = Color.PeachPuff;
                this.gridViewParameters.Appearance.Row.Options.UseBackColor = true;
                this.gridViewParameters.Appearance.Row.BackColor = Color.PeachPuff;

                this.xtraTabPageParameters.Appearance.Header.ForeColor = Color.Red;
                this.xtraTabPageParameters.Appearance.Header.Font = new Font(this.xtraTabPageParameters.Appearance.Header.Font, FontStyle.Bold);
            }
            else
            {
                // Reset removes the tint from both the empty area and the rows once no parameter
                // has an expression.
                this.gridViewParameters.Appearance.Empty.Reset();
                this.gridViewParameters.Appearance.Row.Reset();

                this.xtraTabPageParameters.Appearance.Header.Reset();
            }
        }

        /// <summary>
        /// Sets the enabled columns.
        /// </summary>
        /// <param name="param">The param.</param>
        private void SetEnabledColumns(SiSParameters param)
        {
            // No row is focused, so the column states are left as they are.
            if (param == null)
                return;

            // Value1 starts editable and is then narrowed by the operator id and the type.
            // Example: 307 makes both columns editable, 31 only Value1, and -1 neither.
            this.gridColumnParamValue1.OptionsColumn.AllowEdit = true;
            // Operator id ranges: above 100 takes two values, below 0 takes none, and everything
            // else takes one.
            if (param.OperatorTypeId > 100)
            {
                this.gridColumnParamValue2.OptionsColumn.AllowEdit = true;
            }
            else if (param.OperatorTypeId < 0)
            {
                this.gridColumnParamValue1.OptionsColumn.AllowEdit = false;
                this.gridColumnParamValue2.OptionsColumn.AllowEdit = false;
            }
            else
            {
                this.gridColumnParamValue2.OptionsColumn.AllowEdit = false;
            }

            // Boolean parameters carry their value in the operator (1 = yes, 2 = no), so both
            // value cells are locked whatever the operator.
            if (param.Type == BSISParameterType.Boolean)
            {
                this.gridColumnParamValue2.OptionsColumn.AllowEdit = false;
                this.gridColumnParamValue1.OptionsColumn.AllowEdit = false;
            }

            // When a cell becomes editable and has no value yet, it is seeded with a type-specific
            // default so the filter gets a usable value. These defaults are the current business
            // time, 0, the placeholder text or the first catalogue name.
            if (this.gridColumnParamValue1.OptionsColumn.AllowEdit)
            {
                // Only an empty value is seeded, so a value the user entered survives a change
                // between one-value operators.
                if (!param.IsValue1)
                {
                    switch (param.Type)
                    {
                        case BSISParameterType.DateTime:
                            // Dates default to the current business time, which GetFilter turns
                            // into whole-day bounds.
                            param.Value1 = Framework.GetBusinessTime();
                            break;

                        case BSISParameterType.Float2:
                        case BSISParameterType.SignedFloat2:
                        case BSISParameterType.SignedFloat4:
                            // The float types start at 0.00, which GetFilter sends as "0".
                            param.Value1 = 0.00;
                            break;

                        case BSISParameterType.Unsigned4:
                            param.Value1 = 0;
                            break;

                        case BSISParameterType.String:
                            // Strings start with placeholder text, so the value cell is never
                            // blank when the row is first used.
                            param.Value1 = "Wartość";
                            break;

                        case BSISParameterType.Catalog:
                            // The loop takes only the first catalogue name. If the list cannot be
                            // read, for example when it is null and Select throws, the placeholder
                            // text is used instead.
                            try
                            {
                                // Only the name is stored. The "=" catalogue operator later
                                // resolves it to an id through GetCatalogId.
                                foreach (string val in param.GetCatalogValues().Select(v => v.Name))
                                {
                                    param.Value1 = val;
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                param.Value1 = "Wartość";
                            }
                            break;
                    }
                }
            }
            else
            {
                // A locked cell is cleared so that a value left over from an earlier operator is
                // not carried into the filter.
                param.Value1 = null;
            }

            // Value2 follows the same seeding rules as Value1, but only for operators above 100.
            if (this.gridColumnParamValue2.OptionsColumn.AllowEdit)
            {
                if (!param.IsValue2)
                {
                    switch (param.Type)
                    {
                        case BSISParameterType.Boolean:
                            break;

                        case BSISParameterType.DateTime:
                            // Both range ends default to the same business time, which a range
                            // filter treats as a single day.
                            param.Value2 = Framework.GetBusinessTime();
                            break;

                        case BSISParameterType.Float2:
                        case BSISParameterType.SignedFloat2:
                        case BSISParameterType.SignedFloat4:
                            param.Value2 = 0.00;
                            break;

                        case BSISParameterType.Unsigned4:
                            param.Value2 = 0;
                            break;

                        case BSISParameterType.String:
                            param.Value2 = "Wartość";
                            break;

                        case BSISParameterType.Catalog:
                            try
                            {
                                // Like Value1, the second catalogue value defaults to the first
                                // name in the list.
                                foreach (string val in param.GetCatalogValues().Select(v => v.Name))
                                {
                                    param.Value2 = val;
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                param.Value2 = "Wartość";
                            }
                            break;
                    }
                }
            }
            else
            {
                // Value2 is cleared for the same reason whenever the operator takes fewer than two
                // values.
                param.Value2 = null;
            }
        }

        private void XtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Only a switch back to the catalogue tab refreshes the summary. Switching to the
            // parameters tab does nothing here.
            if (e.Page == this.xtraTabPageCatSis)
            {
                // The font is copied again before the HTML is set, as in RefreshParameters.
                this.richEditControl.Appearance.Text.Font = this.labelControlParam.Font;
                // The summary is refreshed when the catalogue tab is shown again so it reflects
                // edits made in the parameter grid.
                this.richEditControl.HtmlText = SiSParameters.GetParameters(this.gridControlParameters.DataSource as List<SiSParameters>);
            }
        }

        private void GridViewParameters_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // A null or blank value is rejected so that a blank value cell is never committed.
            if (e.Value == null || string.IsNullOrEmpty(e.Value.ToString()))
            {
                // Setting Valid to false keeps the invalid value from being committed to the row.
                e.Valid = false;
            }
        }

        /// <summary>
        /// Returns the catalogue values whose element kind is set to be shown.
        /// </summary>
        /// <param name="sd"></param>
        /// <returns></returns>
        private List<AbstractSimpleDictionaryValue> HideNodes(ref SimpleDictionary sd)
        {
            // The catalogue is filtered by element kind using the Show* flags. When all flags are
            // false, the result is empty.
            List<AbstractSimpleDictionaryValue> lsd = new List<AbstractSimpleDictionaryValue>();

            if (this.showLogistics || this.showPersons || this.showVehicles || this.showEquipments || this.showChemicals)
            {
                // A null dictionary, a missing value list or an empty value list also gives an
                // empty list.
                if (sd != null && sd.ValueList != null && sd.ValueList.Count > 0)
                {
                    // Cast throws InvalidCastException if the dictionary holds a value of another
                    // type. Each node matches at most one kind, so the order of the else-if chain
                    // does not change the result.
                    foreach (BSISCatSSDictionaryValue node in sd.ValueList.Cast<BSISCatSSDictionaryValue>())
                    {
                        // Each element kind is added only when its flag is set. Values of other
                        // kinds are dropped.
                        if (this.showPersons && node.BsisElementKind == BSISElementKind.Person)
                        {
                            lsd.Add(node);
                        }
                        else if (this.showEquipments && node.BsisElementKind == BSISElementKind.Equipment)
                        {
                            lsd.Add(node);
                        }
                        else if (this.showChemicals && node.BsisElementKind == BSISElementKind.Chemicals)
                        {
                            lsd.Add(node);
                        }
                        else if (this.showLogistics && node.BsisElementKind == BSISElementKind.Logistics)
                        {
                            lsd.Add(node);
                        }
                        else if (this.showVehicles && node.BsisElementKind == BSISElementKind.Vehicle)
                        {
                            lsd.Add(node);
                        }
                    }
                }
            }

            // A new list is returned, and the dictionary's own value list is not changed.
            return lsd;
        }

        /// <summary>
        /// CheckEditShowAllParameters_EditValueChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckEditShowAllParameters_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding discards the operators and values already entered, because the grid is
            // rebound to new rows.
            this.RefreshParameters();
        }

        /// <summary>
        /// GridViewParameters_CustomColumnDisplayText()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewParameters_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Values of operator 12 are lists, which would not display usefully on their own. They
            // are shown as comma-joined names.
            if (e.Value is List<AbstractSimpleDictionaryValue>)
            {
                e.DisplayText = this.GetTextFromList(e.Value as List<AbstractSimpleDictionaryValue>);
            }
        }

        /// <summary>
        /// Gets the text from list.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        private string GetTextFromList(List<AbstractSimpleDictionaryValue> list)
        {
            // Names are joined with ", ". Example: A, B, C gives "A, B, C", and an empty list
            // gives an empty string. The capacity argument is only a starting size.
            StringBuilder text = new StringBuilder(list.Count);
            // The index starts at 1 and is compared with Count, so the separator goes only between
            // items and not after the last one.
            int index = 1;
            foreach (AbstractSimpleDictionaryValue item in list)
            {
                text.Append(item.Name);
                if (index++ < list.Count)
                {
                    text.Append(", ");
                }
            }

            return text.ToString();
        }

        private void RepositoryItemPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The edited value is replaced only when the popup was closed in save state with a
            // value. Otherwise the cell keeps its previous list.
            if (this.popupCheckboxList.IsSaveState)
            {
                // A null EditValue in save state also keeps the old list.
                if (this.popupCheckboxList.EditValue != null)
                {
                    // The checked values become the cell's new list, which GetFilter later reads
                    // through GetCatalogIdList.
                    e.Value = this.popupCheckboxList.GetChecked();
                };
            }
        }

        private void RepositoryItemPopupContainerEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // This handler covers the popup editor itself.
            // GridViewParameters_CustomColumnDisplayText handles the same list values in the grid
            // cells.
            if (e.Value is List<AbstractSimpleDictionaryValue>)
            {
                e.DisplayText = this.GetTextFromList(e.Value as List<AbstractSimpleDictionaryValue>);
            }
            else
            {
                // Anything that is not a list of dictionary values is shown blank in the popup
                // cell.
                e.DisplayText = string.Empty;
            }
        }


        #endregion

        #region designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components registered in the designer container are disposed here. The
            // base class then disposes the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCatSis;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageParameters;
        private DevExpress.XtraEditors.PanelControl panelControlProperties;
        private DevExpress.XtraEditors.LabelControl labelControlParam;
        private DevExpress.XtraGrid.GridControl gridControlParameters;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParameters;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnParamName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnParamUnit;
        /// <summary>
        /// The operator column's combo is cleared and refilled in ShownEditor each time it opens.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnParamOperator;
        /// <summary>
        /// AllowEdit on this column and on Value2 is switched by SetEnabledColumns for the focused
        /// row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnParamValue1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnParamValue2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;
        /// <summary>
        /// The three-state catalogue tree, bound in LoadData. Its check changes drive
        /// RefreshParameters.
        /// </summary>
        private CheckedListFilterBlock checkedListSiSCatalogue;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditDisabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxWithoutEdit;
        /// <summary>
        /// The read-only HTML summary of the grid's parameters, refreshed by RefreshParameters and
        /// by the tab switch handler.
        /// </summary>
        private DevExpress.XtraRichEdit.RichEditControl richEditControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditFloat2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditInteger;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditUFloat2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditUFloat4;
        /// <summary>
        /// The four spin editors are chosen per numeric type in GetRepositoryItem.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditUInteger;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditFloat2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditUFloat2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditUFloat4;
        /// <summary>
        /// Ticked, GetParameters merges the leaves' parameters. Unticked, it keeps only the common
        /// ones.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditShowAllParameters;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit;
        /// <summary>
        /// Its popup control is set to popupCheckboxList in the constructor, after
        /// InitializeComponent has created it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(CatalogueSiSFilterBlock));
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageCatSis = new DevExpress.XtraTab.XtraTabPage();
            this.checkedListSiSCatalogue = new Obvetor.ObraTix.GUIFramework.FilterBlocks.CheckedListFilterBlock(this.components);
            this.panelControlProperties = new DevExpress.XtraEditors.PanelControl();
            this.richEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelControlParam = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageParameters = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlParameters = new DevExpress.XtraGrid.GridControl();
            this.gridViewParameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnParamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnParamUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnParamOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxWithoutEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumnParamValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.gridColumnParamValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEditUInteger = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTextEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditInteger = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditFloat2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditUFloat2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditUFloat4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemSpinEditFloat2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEditUFloat2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEditUFloat4 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.checkEditShowAllParameters = new DevExpress.XtraEditors.CheckEdit();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageCatSis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlProperties)).BeginInit();
            this.panelControlProperties.SuspendLayout();
            this.xtraTabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxWithoutEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditUInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditFloat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditUFloat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditUFloat4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditFloat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditUFloat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditUFloat4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAllParameters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageCatSis;
            this.xtraTabControl.Size = new System.Drawing.Size(192, 244);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageCatSis,
            this.xtraTabPageParameters});
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPageCatSis
            // 
            this.xtraTabPageCatSis.Controls.Add(this.checkedListSiSCatalogue);
            this.xtraTabPageCatSis.Controls.Add(this.panelControlProperties);
            this.xtraTabPageCatSis.Name = "xtraTabPageCatSis";
            this.xtraTabPageCatSis.Size = new System.Drawing.Size(186, 216);
            this.xtraTabPageCatSis.Text = "Katalog Sił i Środków";
            // 
            // checkedListSiSCatalogue
            // 
            this.checkedListSiSCatalogue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListSiSCatalogue.ChangeBackgroundAfterCheckNode = false;
            this.checkedListSiSCatalogue.FilterLogic = Obvetor.ObraTix.Filters.EnumFilterLogic.OR;
            this.checkedListSiSCatalogue.IdName = "id";
            this.checkedListSiSCatalogue.IsBsisFilter = false;
            this.checkedListSiSCatalogue.IsThreeStateCheck = true;
            this.checkedListSiSCatalogue.ListIds = null;
            this.checkedListSiSCatalogue.Location = new System.Drawing.Point(3, 3);
            this.checkedListSiSCatalogue.Name = "checkedListSiSCatalogue";
            this.checkedListSiSCatalogue.Separator = "";
            this.checkedListSiSCatalogue.ShowBottomPanel = false;
            this.checkedListSiSCatalogue.ShowSearchPanel = true;
            this.checkedListSiSCatalogue.Size = new System.Drawing.Size(182, 91);
            this.checkedListSiSCatalogue.TabIndex = 0;
            // 
            // panelControlProperties
            // 
            this.panelControlProperties.Controls.Add(this.richEditControl);
            this.panelControlProperties.Controls.Add(this.labelControlParam);
            this.panelControlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlProperties.Location = new System.Drawing.Point(0, 0);
            this.panelControlProperties.Name = "panelControlProperties";
            this.panelControlProperties.Size = new System.Drawing.Size(186, 216);
            this.panelControlProperties.TabIndex = 1;
            // 
            // richEditControl
            // 
            this.richEditControl.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControl.Appearance.Text.Font = new System.Drawing.Font("Verdana", 8F);
            this.richEditControl.Appearance.Text.Options.UseFont = true;
            this.richEditControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richEditControl.Location = new System.Drawing.Point(2, 123);
            this.richEditControl.Name = "richEditControl";
            this.richEditControl.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControl.Options.DocumentSaveOptions.DefaultFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControl.Options.MailMerge.KeepLastParagraph = false;
            this.richEditControl.ReadOnly = true;
            this.richEditControl.Size = new System.Drawing.Size(182, 91);
            this.richEditControl.TabIndex = 10;
            this.richEditControl.Tag = "";
            this.richEditControl.Text = "Wybrane parametry";
            this.richEditControl.Views.SimpleView.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.richEditControl.Views.SimpleView.ZoomFactor = 0.9F;
            // 
            // labelControlParam
            // 
            this.labelControlParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlParam.Location = new System.Drawing.Point(5, 101);
            this.labelControlParam.Name = "labelControlParam";
            this.labelControlParam.Size = new System.Drawing.Size(101, 13);
            this.labelControlParam.TabIndex = 0;
            this.labelControlParam.Text = "Wybrane parametry:";
            // 
            // xtraTabPageParameters
            // 
            this.xtraTabPageParameters.Controls.Add(this.gridControlParameters);
            this.xtraTabPageParameters.Controls.Add(this.checkEditShowAllParameters);
            this.xtraTabPageParameters.Name = "xtraTabPageParameters";
            this.xtraTabPageParameters.Size = new System.Drawing.Size(186, 216);
            this.xtraTabPageParameters.Text = "Parametry";
            // 
            // gridControlParameters
            // 
            this.gridControlParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlParameters.Location = new System.Drawing.Point(0, 0);
            this.gridControlParameters.MainView = this.gridViewParameters;
            this.gridControlParameters.Name = "gridControlParameters";
            this.gridControlParameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox,
            this.repositoryItemPictureEdit,
            this.repositoryItemCheckEdit,
            this.repositoryItemDateEdit,
            this.repositoryItemTextEditDisabled,
            this.repositoryItemComboBoxWithoutEdit,
            this.repositoryItemTextEditInteger,
            this.repositoryItemTextEditFloat2,
            this.repositoryItemTextEditUFloat2,
            this.repositoryItemTextEditUFloat4,
            this.repositoryItemSpinEditUInteger,
            this.repositoryItemSpinEditFloat2,
            this.repositoryItemSpinEditUFloat2,
            this.repositoryItemSpinEditUFloat4,
            this.repositoryItemCheckedComboBoxEdit,
            this.repositoryItemPopupContainerEdit});
            this.gridControlParameters.Size = new System.Drawing.Size(186, 197);
            this.gridControlParameters.TabIndex = 0;
            this.gridControlParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParameters});
            // 
            // gridViewParameters
            // 
            this.gridViewParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnParamName,
            this.gridColumnParamUnit,
            this.gridColumnParamOperator,
            this.gridColumnParamValue1,
            this.gridColumnParamValue2});
            this.gridViewParameters.FixedLineWidth = 1;
            this.gridViewParameters.GridControl = this.gridControlParameters;
            this.gridViewParameters.Name = "gridViewParameters";
            this.gridViewParameters.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewParameters.OptionsCustomization.AllowFilter = false;
            this.gridViewParameters.OptionsCustomization.AllowGroup = false;
            this.gridViewParameters.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewParameters.OptionsFind.AllowFindPanel = false;
            this.gridViewParameters.OptionsMenu.EnableColumnMenu = false;
            this.gridViewParameters.OptionsMenu.EnableFooterMenu = false;
            this.gridViewParameters.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewParameters.OptionsView.ColumnAutoWidth = false;
            this.gridViewParameters.OptionsView.ShowGroupPanel = false;
            this.gridViewParameters.OptionsView.ShowIndicator = false;
            this.gridViewParameters.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridViewParameters_CustomRowCellEdit);
            this.gridViewParameters.ShownEditor += new System.EventHandler(this.GridViewParameters_ShownEditor);
            this.gridViewParameters.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewParameters_FocusedRowChanged);
            this.gridViewParameters.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridViewParameters_CellValueChanged);
            this.gridViewParameters.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridViewParameters_CustomColumnDisplayText);
            this.gridViewParameters.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridViewParameters_ValidatingEditor);
            // 
            // gridColumnParamName
            // 
            this.gridColumnParamName.Caption = "Nazwa";
            this.gridColumnParamName.FieldName = "Name";
            this.gridColumnParamName.Name = "gridColumnParamName";
            this.gridColumnParamName.OptionsColumn.AllowEdit = false;
            this.gridColumnParamName.Visible = true;
            this.gridColumnParamName.VisibleIndex = 0;
            this.gridColumnParamName.Width = 116;
            // 
            // gridColumnParamUnit
            // 
            this.gridColumnParamUnit.Caption = "Jednostka";
            this.gridColumnParamUnit.FieldName = "Unit";
            this.gridColumnParamUnit.Name = "gridColumnParamUnit";
            this.gridColumnParamUnit.OptionsColumn.AllowEdit = false;
            this.gridColumnParamUnit.Visible = true;
            this.gridColumnParamUnit.VisibleIndex = 1;
            this.gridColumnParamUnit.Width = 70;
            // 
            // gridColumnParamOperator
            // 
            this.gridColumnParamOperator.Caption = "Operator";
            this.gridColumnParamOperator.ColumnEdit = this.repositoryItemComboBoxWithoutEdit;
            this.gridColumnParamOperator.FieldName = "OperatorType";
            this.gridColumnParamOperator.Name = "gridColumnParamOperator";
            this.gridColumnParamOperator.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumnParamOperator.Visible = true;
            this.gridColumnParamOperator.VisibleIndex = 2;
            this.gridColumnParamOperator.Width = 100;
            // 
            // repositoryItemComboBoxWithoutEdit
            // 
            this.repositoryItemComboBoxWithoutEdit.AutoHeight = false;
            this.repositoryItemComboBoxWithoutEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxWithoutEdit.MaxLength = 240;
            this.repositoryItemComboBoxWithoutEdit.Name = "repositoryItemComboBoxWithoutEdit";
            this.repositoryItemComboBoxWithoutEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumnParamValue1
            // 
            this.gridColumnParamValue1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnParamValue1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumnParamValue1.Caption = "Wartość 1";
            this.gridColumnParamValue1.ColumnEdit = this.repositoryItemPopupContainerEdit;
            this.gridColumnParamValue1.FieldName = "Value1";
            this.gridColumnParamValue1.Name = "gridColumnParamValue1";
            this.gridColumnParamValue1.Visible = true;
            this.gridColumnParamValue1.VisibleIndex = 3;
            this.gridColumnParamValue1.Width = 80;
            // 
            // repositoryItemPopupContainerEdit
            // 
            this.repositoryItemPopupContainerEdit.AutoHeight = false;
            this.repositoryItemPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit.Name = "repositoryItemPopupContainerEdit";
            this.repositoryItemPopupContainerEdit.PopupSizeable = false;
            this.repositoryItemPopupContainerEdit.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.RepositoryItemPopupContainerEdit_CloseUp);
            this.repositoryItemPopupContainerEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.RepositoryItemPopupContainerEdit_CustomDisplayText);
            // 
            // gridColumnParamValue2
            // 
            this.gridColumnParamValue2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnParamValue2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumnParamValue2.Caption = "Wartość 2";
            this.gridColumnParamValue2.ColumnEdit = this.repositoryItemSpinEditUInteger;
            this.gridColumnParamValue2.FieldName = "Value2";
            this.gridColumnParamValue2.Name = "gridColumnParamValue2";
            this.gridColumnParamValue2.Visible = true;
            this.gridColumnParamValue2.VisibleIndex = 4;
            this.gridColumnParamValue2.Width = 80;
            // 
            // repositoryItemSpinEditUInteger
            // 
            this.repositoryItemSpinEditUInteger.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemSpinEditUInteger.AutoHeight = false;
            this.repositoryItemSpinEditUInteger.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditUInteger.IsFloatValue = false;
            this.repositoryItemSpinEditUInteger.Mask.EditMask = "N00";
            this.repositoryItemSpinEditUInteger.MaxLength = 240;
            this.repositoryItemSpinEditUInteger.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.repositoryItemSpinEditUInteger.Name = "repositoryItemSpinEditUInteger";
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox.Items.AddRange(new object[] {
            "Test1",
            "Test2"});
            this.repositoryItemComboBox.MaxLength = 240;
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
            this.repositoryItemPictureEdit.ShowMenu = false;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.repositoryItemCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.repositoryItemCheckEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit.PictureChecked")));
            this.repositoryItemCheckEdit.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit.PictureUnchecked")));
            this.repositoryItemCheckEdit.ReadOnly = true;
            // 
            // repositoryItemDateEdit
            // 
            this.repositoryItemDateEdit.AutoHeight = false;
            this.repositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit.DisplayFormat.FormatString = "{0:dd-MM-yyyy}";
            this.repositoryItemDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit.EditFormat.FormatString = "{0:dd-MM-yyyy}";
            this.repositoryItemDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.repositoryItemDateEdit.Mask.EditMask = "dd-MM-yyyy";
            this.repositoryItemDateEdit.Name = "repositoryItemDateEdit";
            this.repositoryItemDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemTextEditDisabled
            // 
            this.repositoryItemTextEditDisabled.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEditDisabled.AutoHeight = false;
            this.repositoryItemTextEditDisabled.MaxLength = 240;
            this.repositoryItemTextEditDisabled.Name = "repositoryItemTextEditDisabled";
            // 
            // repositoryItemTextEditInteger
            // 
            this.repositoryItemTextEditInteger.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEditInteger.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditInteger.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemTextEditInteger.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditInteger.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEditInteger.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditInteger.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemTextEditInteger.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditInteger.AutoHeight = false;
            this.repositoryItemTextEditInteger.DisplayFormat.FormatString = "{0:0;0:0}";
            this.repositoryItemTextEditInteger.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditInteger.EditFormat.FormatString = "{0:0;0:0}";
            this.repositoryItemTextEditInteger.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditInteger.Mask.EditMask = "\\d+";
            this.repositoryItemTextEditInteger.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTextEditInteger.MaxLength = 240;
            this.repositoryItemTextEditInteger.Name = "repositoryItemTextEditInteger";
            // 
            // repositoryItemTextEditFloat2
            // 
            this.repositoryItemTextEditFloat2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEditFloat2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditFloat2.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemTextEditFloat2.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditFloat2.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEditFloat2.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditFloat2.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemTextEditFloat2.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextEditFloat2.AutoHeight = false;
            this.repositoryItemTextEditFloat2.DisplayFormat.FormatString = "{0:0.00}";
            this.repositoryItemTextEditFloat2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEditFloat2.EditFormat.FormatString = "{0:0.00}";
            this.repositoryItemTextEditFloat2.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEditFloat2.Mask.EditMask = "n";
            this.repositoryItemTextEditFloat2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEditFloat2.MaxLength = 240;
            this.repositoryItemTextEditFloat2.Name = "repositoryItemTextEditFloat2";
            // 
            // repositoryItemTextEditUFloat2
            // 
            this.repositoryItemTextEditUFloat2.DisplayFormat.FormatString = "{0:0.00;0:0.00}";
            this.repositoryItemTextEditUFloat2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEditUFloat2.EditFormat.FormatString = "{0:0.00;0:0.00}";
            this.repositoryItemTextEditUFloat2.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEditUFloat2.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.repositoryItemTextEditUFloat2.Mask.EditMask = "\\d+.\\d\\d";
            this.repositoryItemTextEditUFloat2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTextEditUFloat2.Mask.ShowPlaceHolders = false;
            this.repositoryItemTextEditUFloat2.MaxLength = 240;
            this.repositoryItemTextEditUFloat2.Name = "repositoryItemTextEditUFloat2";
            // 
            // repositoryItemTextEditUFloat4
            // 
            this.repositoryItemTextEditUFloat4.AutoHeight = false;
            this.repositoryItemTextEditUFloat4.DisplayFormat.FormatString = "{0:0000;0:0000}";
            this.repositoryItemTextEditUFloat4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEditUFloat4.EditFormat.FormatString = "{0:0000;0:0000}";
            this.repositoryItemTextEditUFloat4.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEditUFloat4.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.repositoryItemTextEditUFloat4.Mask.EditMask = "\\d+.\\d\\d\\d\\d";
            this.repositoryItemTextEditUFloat4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTextEditUFloat4.Mask.ShowPlaceHolders = false;
            this.repositoryItemTextEditUFloat4.MaxLength = 240;
            this.repositoryItemTextEditUFloat4.Name = "repositoryItemTextEditUFloat4";
            // 
            // repositoryItemSpinEditFloat2
            // 
            this.repositoryItemSpinEditFloat2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemSpinEditFloat2.AutoHeight = false;
            this.repositoryItemSpinEditFloat2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditFloat2.Mask.EditMask = "f2";
            this.repositoryItemSpinEditFloat2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemSpinEditFloat2.MaxLength = 240;
            this.repositoryItemSpinEditFloat2.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.repositoryItemSpinEditFloat2.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.repositoryItemSpinEditFloat2.Name = "repositoryItemSpinEditFloat2";
            // 
            // repositoryItemSpinEditUFloat2
            // 
            this.repositoryItemSpinEditUFloat2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemSpinEditUFloat2.AutoHeight = false;
            this.repositoryItemSpinEditUFloat2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditUFloat2.Mask.EditMask = "f2";
            this.repositoryItemSpinEditUFloat2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemSpinEditUFloat2.MaxLength = 240;
            this.repositoryItemSpinEditUFloat2.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.repositoryItemSpinEditUFloat2.Name = "repositoryItemSpinEditUFloat2";
            // 
            // repositoryItemSpinEditUFloat4
            // 
            this.repositoryItemSpinEditUFloat4.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemSpinEditUFloat4.AutoHeight = false;
            this.repositoryItemSpinEditUFloat4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditUFloat4.Mask.EditMask = "f4";
            this.repositoryItemSpinEditUFloat4.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemSpinEditUFloat4.MaxLength = 240;
            this.repositoryItemSpinEditUFloat4.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.repositoryItemSpinEditUFloat4.Name = "repositoryItemSpinEditUFloat4";
            // 
            // repositoryItemCheckedComboBoxEdit
            // 
            this.repositoryItemCheckedComboBoxEdit.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit.Name = "repositoryItemCheckedComboBoxEdit";
            // 
            // checkEditShowAllParameters
            // 
            this.checkEditShowAllParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkEditShowAllParameters.Location = new System.Drawing.Point(0, 197);
            this.checkEditShowAllParameters.Name = "checkEditShowAllParameters";
            this.checkEditShowAllParameters.Properties.Caption = "Pokaż wszystkie parametry";
            this.checkEditShowAllParameters.Size = new System.Drawing.Size(186, 19);
            this.checkEditShowAllParameters.TabIndex = 1;
            this.checkEditShowAllParameters.CheckedChanged += new System.EventHandler(this.CheckEditShowAllParameters_CheckedChanged);
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // CatalogueSiSFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Name = "CatalogueSiSFilterBlock";
            this.Size = new System.Drawing.Size(192, 244);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageCatSis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlProperties)).EndInit();
            this.panelControlProperties.ResumeLayout(false);
            this.panelControlProperties.PerformLayout();
            this.xtraTabPageParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxWithoutEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditUInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditFloat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditUFloat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditUFloat4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditFloat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditUFloat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditUFloat4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAllParameters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
