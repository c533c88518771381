/*
 * Builds a tree of search conditions for report statistics and turns it into a parameterised SQL
 * condition and an HTML display label. Each logic node holds filter elements and nested logic
 * nodes, which are ordered together by ApplyOrder. Only a node without a parent can carry the date
 * element and the accident flag. GetFilterSQL walks the tree depth first and passes one counter
 * through every nested call. This keeps the @paramN placeholders written into the text unique and
 * in step with the parameters added to the command. The Join helpers report whether the text uses
 * the MO. or MADM. aliases, and Clone with RepairFilterParents keeps parent links consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.DBAccess.Facade;
using System.Data;
using Obvetor.ObraTix.Extensions;
using System.Xml.Serialization;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Klasa zawierająca logikę formularza wyszukiwania dla statystyk i raportów z Ewidencji.
    /// </summary>
    public class EwidStatFilterLogic : EwidStatFilterBase
    {
        #region Stałe

        /// <summary>
        /// Table aliases, with their trailing dot, written in front of column names. The
        /// child-table aliases are also used without the dot in the EXISTS subqueries. The
        /// enclosing query must define M., and must define MO. or MADM. when the matching Join
        /// helper returns true.
        /// </summary>
        public const string MeldunekTablePrefix = "M.";
        public const string MeldunekOpisTablePrefix = "MO.";
        public const string MeldunekOnzTablePrefix = "MONZ.";
        public const string MeldunekKierDzTablePrefix = "MKD2.";
        public const string MeldunekMedKoordTablePrefix = "MKM2.";
        public const string MeldunekRanniTablePrefix = "MR2.";
        public const string MeldunekAdmTablePrefix = "MADM.";

        #endregion

        #region Pola

        /// <summary>
        /// Element filtracji po dacie.
        /// </summary>
        private EwidStatDateFilterElement dateFilterElement;
        /// <summary>
        /// Określa czy wszyskie meldunki w filtracji są typu rozpoznania złożonego skażonego-skażonego
        /// </summary>
        private bool addAccidentFilterLogic;
        /// <summary>
        /// Logiki filtracji.
        /// </summary>
        private List<EwidStatFilterLogic> filterLogicList = new List<EwidStatFilterLogic>();
        /// <summary>
        /// Elementy filtracji.
        /// </summary>
        private List<EwidStatFilterElement> filterElementList = new List<EwidStatFilterElement>();
        #endregion

        #region Właściwości

        /// <summary>
        /// Element filtracji po dacie.
        /// </summary>
        public EwidStatDateFilterElement DateFilterElement
        {
            // A nested logic never exposes a date element: whenever a parent is set, the getter
            // clears any stored one, so a date range can live only on the root.
            get
            {
                if (ParentFilterLogic != null)
                    dateFilterElement = null;

                return dateFilterElement;
            }
            set
            {
                // Assigning to a nested logic, or assigning null, drops the element. Otherwise the
                // element is linked back to this logic through its ParentFilterLogic before it is
                // stored.
                if (ParentFilterLogic != null || value == null)
                    dateFilterElement = null;
                else if (value != null)
                {
                    value.ParentFilterLogic = this;
                    dateFilterElement = value;
                }
            }
        }
        /// <summary>
        /// Określa czy wszyskie meldunki w filtracji są typu rozpoznania złożonego skażonego-skażonego
        /// </summary>
        public bool AddAccidentFilterLogic
        {
            // Follows the same rule as the date element: on any logic with a parent the flag reads
            // as false, and the stored value is reset too.
            get
            {
                if (ParentFilterLogic != null)
                    addAccidentFilterLogic = false;

                return addAccidentFilterLogic;
            }
            set
            {
                if (ParentFilterLogic != null)
                    addAccidentFilterLogic = false;
                else
                    addAccidentFilterLogic = value;
            }
        }
        /// <summary>
        /// Elementy filtracji.
        /// </summary>
        public List<EwidStatFilterElement> FilterElementList
        {
            get { return this.filterElementList; }
            // A null assignment empties the current list in place instead of replacing it, so the
            // property never yields null. A non-null list is taken as is, with no ApplyOrder or
            // parent links set on its items; RepairFilterParents restores the links.
            set { if (value != null) this.filterElementList = value; else this.filterElementList.Clear(); }
        }
        /// <summary>
        /// Logiki filtracji.
        /// </summary>
        public List<EwidStatFilterLogic> FilterLogicList
        {
            get { return this.filterLogicList; }
            set { if (value != null) this.filterLogicList = value; else this.filterLogicList.Clear(); }
        }
        /// <summary>
        /// Lista wszytskich elementów filtracji.
        /// </summary>
        [XmlIgnore]
        public List<EwidStatFilterBase> FilterBaseList
        {
            // Merges elements and nested logics into one sequence sorted by ApplyOrder, the order
            // used both for SQL and for the label. OrderBy is stable, so on equal ApplyOrder an
            // element stays ahead of a logic, and items from the same list keep their list order.
            get
            {
                List<EwidStatFilterBase> resultList = new List<EwidStatFilterBase>();
                resultList.AddRange(this.filterElementList.Cast<EwidStatFilterBase>());
                resultList.AddRange(this.filterLogicList.Cast<EwidStatFilterBase>());

                return resultList.OrderBy(o => o.ApplyOrder).ToList();
            }
        }
        /// <summary>
        /// Największa wartość kolejności stosowania parametrów in se i logiki in se.
        /// </summary>
        [XmlIgnore]
        public int MaxApplyOrder
        {
            get
            {
                // Returns 0 for a node with no members, so the first member added through
                // AddFilterElement or AddFilterLogic gets ApplyOrder 1. Members with orders 1, 2
                // and 4 give 4, and the next one gets 5. The date element is not in this list and
                // does not count.
                List<EwidStatFilterBase> filterBaseList = this.FilterBaseList;
                if (filterBaseList.Count > 0)
                    return filterBaseList.Max(o => o.ApplyOrder);

                return 0;
            }
        }
        /// <summary>
        /// Czy filtr nie został wypełniony
        /// </summary>
        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                // A node counts as filled if it has a date element, the accident flag or any
                // direct element. Nested logics are checked recursively, so a tree made only of
                // empty logic nodes is still empty.
                if (this.DateFilterElement != null || 
                    this.AddAccidentFilterLogic || 
                    this.FilterElementList.Count > 0)
                    return false;

                foreach (EwidStatFilterLogic filterLogic in this.FilterLogicList)
                    if (!filterLogic.IsEmpty)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Nazwa zbiorcza wszystkich elementów filtracji, w postaci użytklonikowej.
        /// </summary>
        [XmlIgnore]
        public override string UserFriendlyName
        {
            get
            {
                // Each piece is appended as its own small html/body fragment in Tahoma, with green
                // for connecting words. When the accident or date prefix is present and members
                // follow, an opening bracket is written before the loop and closed after it, so
                // the members read as one group.
                StringBuilder nameBuilder = new StringBuilder();
                if (this.AddAccidentFilterLogic)
                {
                    nameBuilder.Append("<html><body><font size=2 face=Tahoma color=black><b>Meldunki z wypadków</b></font>");
                    // When a date element follows, only " i " is written here and the date block
                    // opens the bracket. With members but no date, " i (" is written here instead.
                    if (DateFilterElement != null)
                        nameBuilder.Append("<font size=2 face=Tahoma color=green> i </font></body></html>");
                    else if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0)
                    {
                        nameBuilder.Append("<font size=2 face=Tahoma color=green> i </font>");
                        nameBuilder.Append("<font size=2 face=Tahoma>(</font></body></html>");
                    }
                    else
                        nameBuilder.Append("</body></html>");
                }

                if (this.DateFilterElement != null)
                {
                    // The date element supplies its own label text; " i (" follows only when
                    // members come after it.
                    nameBuilder.Append(this.DateFilterElement.UserFriendlyName);
                    if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0)
                    {
                        nameBuilder.Append("<html><body><font size=2 face=Tahoma color=green> i </font>");
                        nameBuilder.Append("<font size=2 face=Tahoma>(</font></body></html>");
                    }
                }


                // Each member is prefixed by its operator's short description, with "nie" after it
                // for a negated operator. A member without an operator gets no connecting word.
                foreach (EwidStatFilterBase filterBase in this.FilterBaseList)
                {
                    nameBuilder.Append("<html><body><font size=2 face=Tahoma color=green>");
                    if (filterBase.FilterOperator != null)
                    {
                        nameBuilder.Append(" " + filterBase.FilterOperator.ToShortDescription() + " ");
                        if (filterBase.OperatorNegation)
                            nameBuilder.Append("nie ");
                    }

                    nameBuilder.Append("</font></body></html>");
                    // Nested logics are bracketed around their own recursively built label;
                    // elements are written without brackets.
                    if (filterBase is EwidStatFilterLogic)
                        nameBuilder.Append("<html><body><font size=2 face=Tahoma>(</font></body></html>");
                    nameBuilder.Append(filterBase.UserFriendlyName);
                    if (filterBase is EwidStatFilterLogic)
                        nameBuilder.Append("<html><body><font size=2 face=Tahoma>)</font></body></html>");

                }

                // Closes the bracket opened in the accident or date block. Both open one only when
                // members exist and this test matches that, so at most one bracket is open at this
                // point.
                if (this.DateFilterElement != null || this.AddAccidentFilterLogic)
                {
                    if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0)
                        nameBuilder.Append("<html><body><font size=2 face=Tahoma>)</font></body></html>");
                }

                return nameBuilder.ToString();
            }
        }

        #endregion

        #region Konstruktory


        #endregion

        #region Implementacja musków

        /// <summary>
        /// Builds a root filter for the current business year: a Between date element on the Data
        /// parameter from the first to the last millisecond of that year, in local time. First
        /// throws if the parameter list has no entry with that id.
        /// </summary>
        public static EwidStatFilterLogic GetCurrentYearFilter()
        {
            EwidStatFilterLogic statFilter = new EwidStatFilterLogic();
            statFilter.DateFilterElement = new EwidStatDateFilterElement();
            statFilter.DateFilterElement.Condition = EwidStatFilterElement.EwidStatFilterCondition.Between;
            statFilter.DateFilterElement.SelectedRange = 1;
            EwidStatParameter dataPrzyjeciaParam = DataFramework.EwidStatParameterList.First(o => o.Id == (long)EwidStatParameterConstants.Data);
            statFilter.DateFilterElement.ParameterId = dataPrzyjeciaParam.Id;
            // The element stores the result of Clone rather than the list entry itself.
            statFilter.DateFilterElement.Parameter = (EwidStatParameter)dataPrzyjeciaParam.Clone();

            // Both bounds read the business clock, not the machine clock, and use only its year.
            DateTime fromDate = new DateTime(DataFramework.GetBusinessTime().Year, 1, 1, 0, 0, 0, DateTimeKind.Local);
            DateTime toDate = new DateTime(DataFramework.GetBusinessTime().Year, 12, 31, 23, 59, 59, 999, DateTimeKind.Local);

            statFilter.DateFilterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(string.Empty, fromDate));
            statFilter.DateFilterElement.ValueList.Add(new EwidStatFilterElement.ValueNameEncapsulator(string.Empty, toDate));

            // Display names are formatted to the minute, and the end bound is shown one
            // millisecond later. For year Y the range therefore reads 01-01-Y 00:00 to 01-01-(Y+1)
            // 00:00 instead of ending at 23:59.
            statFilter.DateFilterElement.ValueList[0].Name = ((DateTime)statFilter.DateFilterElement.ValueList[0].StoredValue).ToString("dd-MM-yyyy HH:mm");
            statFilter.DateFilterElement.ValueList[1].Name = ((DateTime)statFilter.DateFilterElement.ValueList[1].StoredValue).AddMilliseconds(1).ToString("dd-MM-yyyy HH:mm");

            return statFilter;
        }


        /// <summary>
        /// Returns true when any element of this node or of any nested logic uses one of the seven
        /// MeldunekOpis parameters. AddFilterElementField writes those columns with the MO. alias.
        /// The date element is not checked.
        /// </summary>
        public bool JoinWithMeldunekOpis()
        {
            foreach (EwidStatFilterElement filterElement in this.filterElementList)
                if (filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis || filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis1 || filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis2 || filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis3 || filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis4 || filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis5 || filterElement.ParameterId == (long)EwidStatParameterConstants.MeldunekOpis6)
                    return true;

            foreach (EwidStatFilterLogic logicElement in this.filterLogicList)
                if (logicElement.JoinWithMeldunekOpis())
                    return true;

            return false;
        }


        /// <summary>
        /// Metoda zwraca prawdę jeżeli potrzeba dołączyć tablicę ADM do zapytania.
        /// </summary>
        /// <returns>True jeżeli należy dołączyć.</returns>
        public bool JoinWithMeldunekADM()
        {
            // Performs the same recursive search for the Gmina parameter, whose value conditions
            // AddAdmFilterElement writes against MADM. columns.
            foreach (EwidStatFilterElement filterElement in this.filterElementList)
                if (filterElement.ParameterId == (long)EwidStatParameterConstants.Gmina)
                    return true;

            foreach (EwidStatFilterLogic logicElement in this.filterLogicList)
                if (logicElement.JoinWithMeldunekADM())
                    return true;

            return false;
        }

        public void AddFilterElement(EwidStatFilterElement filterElement)
        {
            if (filterElement != null)
            {
                // Appends after every current member: ApplyOrder becomes one more than the highest
                // present, and the parent link is set to this logic. A null argument is ignored.
                filterElement.ApplyOrder = this.MaxApplyOrder + 1;
                filterElement.ParentFilterLogic = this;
                this.filterElementList.Add(filterElement);
            }

        }


        public void RemoveFilterElement(EwidStatFilterElement filterElement)
        {
            if (filterElement != null)
            {
                // Only removes the element. The remaining ApplyOrder values are not renumbered,
                // and the resulting gaps are harmless to the sorting in FilterBaseList. The
                // removed element keeps its ParentFilterLogic.
                this.filterElementList.Remove(filterElement);
            }
        }


        public void AddFilterLogic(EwidStatFilterLogic filterLogic)
        {
            if (filterLogic != null)
            {
                // As in AddFilterElement, the new nested logic goes after all members. Once its
                // parent is set, its own date element and accident flag read as empty.
                filterLogic.ApplyOrder = this.MaxApplyOrder + 1;
                filterLogic.ParentFilterLogic = this;
                this.filterLogicList.Add(filterLogic);

            }
        }

        public void InsertFilterLogic(EwidStatFilterLogic filterLogic, int applyOrder)
        {
            if (filterLogic != null)
            {
                // Unlike AddFilterLogic, the caller chooses ApplyOrder and no other member is
                // shifted. An equal value ties with an existing member, and FilterBaseList then
                // puts elements before logics.
                filterLogic.ApplyOrder = applyOrder;
                filterLogic.ParentFilterLogic = this;
                this.filterLogicList.Add(filterLogic);

            }
        }


        public void RemoveFilterLogic(EwidStatFilterLogic filterLogic)
        {
            if (filterLogic != null)
            {
                this.filterLogicList.Remove(filterLogic);
            }
        }


        /// <summary>
        /// Funkcja zwracająca SQL z warunkami wyszukiwania.
        /// </summary>
        /// <param name="dbAccess">Komponent z metodami DBAccess.</param>
        /// <param name="cmd">Komenda do której zostaną dodane parametry.</param>
        /// <returns>Warunki wyszukiwania.</returns>
        public string GetFilterSQL(IGenericDBAccess dbAccess, IDbCommand cmd)
        {
            // Starts numbering at 0, so placeholders run @param0, @param1 and so on across the
            // whole tree, in the order the text is written.
            int paramCounter = 0;
            return this.GetFilterSQL(dbAccess, cmd, ref paramCounter);
        }


        public bool HasListParameters()
        {

            // Checks the Parameter of every direct element for the List data type, then each
            // nested logic recursively. The date element is not checked.
            if (this.filterElementList.FirstOrDefault(o => o.Parameter.AppDataType == EwidStatParameterDataType.List) != null)
                return true;

            foreach (EwidStatFilterLogic logicElement in this.filterLogicList)
                if (logicElement.HasListParameters())
                    return true;

            return false;
        }


        public void RepairFilterParents()
        {
            // Restores parent links top down through the whole tree, for nodes that were built or
            // assigned without AddFilterElement or AddFilterLogic. The date element is read
            // through the getter, which returns null on a nested logic.
            if (this.DateFilterElement != null)
                this.DateFilterElement.ParentFilterLogic = this;

            foreach (EwidStatFilterElement filterElement in this.filterElementList)
                filterElement.ParentFilterLogic = this;

            foreach (EwidStatFilterLogic childLogic in this.filterLogicList)
            {
                childLogic.ParentFilterLogic = this;
                childLogic.RepairFilterParents();
            }
        }


        /// <summary>
        /// Builds a new logic with the same flag, order and operator, plus cloned members.
        /// RepairFilterParents then points every cloned member at the new logic.
        /// </summary>
        public override object Clone()
        {
            EwidStatFilterLogic newLogic = new EwidStatFilterLogic();
            // A logic that has a parent gets a clone of that parent as its own parent, and that
            // clone does not list the new logic among its members. The parent is set before the
            // flag and date element, so their setters drop them, as on any nested logic.
            if (this.ParentFilterLogic != null)
                newLogic.ParentFilterLogic = (EwidStatFilterLogic)this.ParentFilterLogic.Clone();

            newLogic.AddAccidentFilterLogic = this.AddAccidentFilterLogic;
            newLogic.ApplyOrder = this.ApplyOrder;
            newLogic.FilterOperator = this.FilterOperator;
            newLogic.OperatorNegation = this.OperatorNegation;

            if (this.DateFilterElement != null)
            {
                // The element is detached only for the length of its Clone call and relinked right
                // after. The new logic's setter links the copy to the new logic.
                this.DateFilterElement.ParentFilterLogic = null;
                newLogic.DateFilterElement = (EwidStatDateFilterElement)this.DateFilterElement.Clone();
                this.DateFilterElement.ParentFilterLogic = this;
            }

            foreach (EwidStatFilterLogic logicFilter in this.FilterLogicList)
            {
                // Detaching matters here because a nested logic with a parent clones that parent.
                // Leaving the link in place would make each child clone this whole logic again.
                logicFilter.ParentFilterLogic = null;
                // Added straight to the list rather than through AddFilterLogic, so each clone
                // keeps its own ApplyOrder and is not renumbered.
                newLogic.FilterLogicList.Add((EwidStatFilterLogic)logicFilter.Clone());
                logicFilter.ParentFilterLogic = this;
            }
            foreach (EwidStatFilterElement elementFilter in this.FilterElementList)
            {
                elementFilter.ParentFilterLogic = null;
                newLogic.FilterElementList.Add((EwidStatFilterElement)elementFilter.Clone());
                elementFilter.ParentFilterLogic = this;
            }

            // Links the cloned members and their descendants to the new logic and to its cloned
            // nested logics.
            newLogic.RepairFilterParents();
            return newLogic;
        }

        #endregion

        #region Metody prywatne
        /// <summary>
        /// Funkcja zwracająca SQL z warunkami wyszukiwania.
        /// </summary>
        /// <param name="dbAccess">Komponent z metodami DBAccess.</param>
        /// <param name="cmd">Komenda do której zostaną dodane parametry.</param>
        /// <param name="paramCounter">Licznik nazw parametrów.</param>
        /// <returns>Warunki wyszukiwania.</returns>
        private string GetFilterSQL(IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            // Writes, in order: the accident clause, the date element, this node's own operator
            // with an opening bracket, every member in ApplyOrder, and the closing bracket. A
            // nested logic writes its own operator, which is how it joins the text before it. A
            // root with no date and members E1 (no operator) and E2 (operator OP, negated) gives
            // ((M.A = @param0) OP NOT (M.B = @param1)), where OP is the operator's name.
            StringBuilder conditionSQL = new StringBuilder();

            if (this.AddAccidentFilterLogic)
            {
                // Matches reports in which any of the four M.WYP_ counters is above zero. The AND
                // follows only when something else comes after, so a node with just the flag
                // yields this clause alone.
                conditionSQL.Append("(M.WYP_RAT_S > 0 OR ");
                conditionSQL.Append("M.WYP_RAT_R > 0 OR ");
                conditionSQL.Append("M.WYP_INNI_S > 0 OR ");
                conditionSQL.Append("M.WYP_INNI_R > 0)");
                if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0 || DateFilterElement != null)
                    conditionSQL.Append(" AND ");
            }

            if (DateFilterElement != null)
            {
                // The date element goes through the same element writer as any other member and
                // uses the same parameter counter.
                AddFilterElementSQL(DateFilterElement, conditionSQL, dbAccess, cmd, ref paramCounter);
                if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0)
                    conditionSQL.Append(" AND ");
            }


            // The enum value's name is written as the SQL connector, so a nested logic with
            // members starts with " OP (" or " OP NOT (". Without an operator, only the bracket
            // opens the group.
            if (this.FilterOperator != null && (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0))
            {
                conditionSQL.Append(" ");
                conditionSQL.Append(this.FilterOperator.Value.ToString());
                if (this.OperatorNegation)
                    conditionSQL.Append(" NOT (");
                else
                    conditionSQL.Append(" (");

            }
            else if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0)
                conditionSQL.Append("(");

            // Elements and nested logics are visited as one merged ApplyOrder sequence, so their
            // text is interleaved by ApplyOrder, not grouped by type.
            foreach (EwidStatFilterBase filterBase in this.FilterBaseList)
            {
                if (filterBase is EwidStatFilterElement)
                {

                    // Elements are joined only through their own operators; the loop adds no
                    // connector of its own.
                    if (filterBase.FilterOperator != null)
                    {
                        conditionSQL.Append(" ");
                        conditionSQL.Append(filterBase.FilterOperator.Value.ToString());
                        if (filterBase.OperatorNegation)
                            conditionSQL.Append(" NOT ");
                        else
                            conditionSQL.Append(" ");
                    }

                    AddFilterElementSQL(filterBase as EwidStatFilterElement, conditionSQL, dbAccess, cmd, ref paramCounter);
                }
                else if (filterBase is EwidStatFilterLogic)
                {
                    // The recursion passes the same counter by reference, so a nested group's
                    // parameters continue the numbering instead of restarting at 0.
                    conditionSQL.Append((filterBase as EwidStatFilterLogic).GetFilterSQL(dbAccess, cmd, ref paramCounter));
                }
            }
            // This closes the bracket opened above. It is guarded by the same list-count test, so
            // an operator-only group with no members emits nothing.
            if (this.filterElementList.Count > 0 || this.filterLogicList.Count > 0)
                conditionSQL.Append(")");


            return conditionSQL.ToString();
        }

        /// <summary>
        /// Metoda dodaje elementy filtracji do warunków SQL.
        /// </summary>
        /// <param name="filterElement">Element filtracji.</param>
        /// <param name="sql">Warunki SQL.</param>
        /// <param name="dbAccess">Obiekt dostępu do danych.</param>
        /// <param name="cmd">Komenda do której należy dodać parametry.</param>
        /// <param name="paramCounter">Licznik parametrów.</param>
        private void AddFilterElementSQL(EwidStatFilterElement filterElement, StringBuilder sql, IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            // Every element is wrapped in its own brackets, closed at the end of this method. This
            // keeps any OR chain written below for dictionary values grouped against the
            // surrounding operators.
            sql.Append("(");
            // Gmina values are matched on the MADM. columns of the administrative unit rather than
            // on a single column.
            if (filterElement.ParameterId.HasValue && filterElement.ParameterId.Value == (long)EwidStatParameterConstants.Gmina)
                HandleGminaField(filterElement, sql, dbAccess, cmd, ref paramCounter);
            else
            {
                // The four list parameters live in child tables, so the condition becomes an
                // EXISTS subquery over non-deleted child rows of the current report. IsNull turns
                // it into NOT EXISTS, meaning the report has no such rows at all.
                if (filterElement.ParameterId.HasValue && (filterElement.ParameterId.Value == (long)EwidStatParameterConstants.OnzList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.RanniList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.KierDzList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MedicalCoordinationList))
                {
                    if (filterElement.Condition.Value == EwidStatFilterElement.EwidStatFilterCondition.IsNull)
                        sql.Append("NOT ");

                    switch (filterElement.ParameterId.Value)
                    {
                        case (long)EwidStatParameterConstants.OnzList://wykonano ONZ
                            // TrimEnd turns the prefix into the bare alias, so "MONZ." becomes
                            // "MONZ". The column references built later with the dotted prefix
                            // then point into this subquery.
                            sql.Append(@"EXISTS (SELECT MONZ.id FROM SWD_REP_MELDUNEK_ONZ " + MeldunekOnzTablePrefix.TrimEnd('.') + " WHERE ");
                            sql.Append(@"MONZ.id_meldunek = M.id AND MONZ.f_deleted = 'N'");
                            break;
                        case (long)EwidStatParameterConstants.RanniList://wykonano INN
                            sql.Append(@"EXISTS (SELECT MR2.id FROM SWD_REP_MELDUNEK_RANNI " + MeldunekRanniTablePrefix.TrimEnd('.') + " WHERE ");
                            sql.Append(@"MR2.id_meldunek = M.id AND MR2.f_deleted = 'N'");
                            break;
                        case (long)EwidStatParameterConstants.KierDzList://wykonano KiDz
                            sql.Append(@"EXISTS (SELECT MKD2.id FROM SWD_REP_MELDUNEK_KIER_DZ " + MeldunekKierDzTablePrefix.TrimEnd('.') + " WHERE ");
                            sql.Append(@"MKD2.id_meldunek = M.id AND MKD2.f_deleted = 'N' ");
                            sql.Append(@"AND MKD2.flaga = 1");
                            break;
                        // Medical coordination reads the same table as KierDzList and is told
                        // apart only by flaga 2 instead of 1.
                        case (long)EwidStatParameterConstants.MedicalCoordinationList://wykonano KM
                            sql.Append(@"EXISTS (SELECT MKM2.id FROM SWD_REP_MELDUNEK_KIER_DZ " + MeldunekMedKoordTablePrefix.TrimEnd('.') + " WHERE ");
                            sql.Append(@"MKM2.id_meldunek = M.id AND MKM2.f_deleted = 'N' ");
                            sql.Append(@"AND MKM2.flaga = 2");
                            break;
                    }
                    // For a value condition, the comparison on the child row is opened here and
                    // closed by the "))" below. With IsNull the subquery has no value test.
                    if (filterElement.Condition.Value != EwidStatFilterElement.EwidStatFilterCondition.IsNull)
                        sql.Append(" AND (");

                }


                // Condition.Value chooses the SQL shape. Every placeholder is appended before its
                // AddCmdParameter call, because that call names the parameter from the current
                // counter and then increments it. Reversing the two would shift every name by one.
                switch (filterElement.Condition.Value)
                {
                    case EwidStatFilterElement.EwidStatFilterCondition.Between:
                        // Written only with exactly two values, lower bound first. With any other
                        // count, no comparison is written inside the element's brackets.
                        if (filterElement.ValueList.Count == 2)
                        {
                            this.AddFilterElementField(filterElement.Parameter, sql, false);
                            sql.Append(@" BETWEEN @param" + paramCounter);
                            AddCmdParameter(filterElement.ValueList[0].StoredValue, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                            sql.Append(@" AND @param" + paramCounter);
                            AddCmdParameter(filterElement.ValueList[1].StoredValue, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                        }
                        break;
                    case EwidStatFilterElement.EwidStatFilterCondition.ContainsText:
                        if (filterElement.ValueList.Count == 1)
                        {
                            this.AddFilterElementField(filterElement.Parameter, sql, true);
                            sql.Append(@" LIKE @param" + paramCounter);
                            // This is a case-insensitive substring match: both the column (through
                            // LOWER) and the value are lower-cased, and the value is wrapped in %.
                            // For example, "Pożar" is bound as "%pożar%".
                            AddCmdParameter("%" + filterElement.ValueList[0].StoredValue.ToString().ToLower() + "%", filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                        }
                        break;
                    case EwidStatFilterElement.EwidStatFilterCondition.ContainsValues:
                        // Each chosen value gets its own comma-separated placeholder in the IN
                        // list. With the counter at 3, two values and no dictionary expansion give
                        // M.A IN (@param3, @param4).
                        this.AddFilterElementField(filterElement.Parameter, sql, false);
                        sql.Append(" IN (");
                        for (int i = 0; i < filterElement.ValueList.Count; i++)
                        {
                            if (i != 0)
                                sql.Append(", ");
                            sql.Append(@"@param" + paramCounter);
                            AddCmdParameter(filterElement.ValueList[i].StoredValue, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);

                            // For these bound dictionaries, each chosen value also adds the ids of
                            // its detail values to the IN list. Children are added as well, except
                            // for CAT_FIRE_CAUSE_UE. The StoredValue must then be a boxed long, or the
                            // cast throws.
                            if (filterElement.Parameter != null &&
                                (filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_SECTION ||
                                 filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_OWNER_CODE ||
                                 filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_INCIDENT_CAUSE ||
                                 filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_FIRE_CAUSE_UE))
                            {
                                // The stored id is looked up in the dictionary to find the related
                                // detail and child values.
                                MeldunekDictionaryValue
                                    dictionaryValue = DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>((long)filterElement.ValueList[i].StoredValue);
                                // An id not found in the dictionary adds no extra entries, and the
                                // chosen value itself is already in the list.
                                if (dictionaryValue != null)
                                {
                                    foreach (MeldunekDictionaryValue detailValue in
                                        dictionaryValue.GetDetailSameDictionaryValueList<MeldunekDictionaryValue>())
                                    {
                                        // Each extra id continues the IN list with its own
                                        // placeholder and is bound with the parameter's data type,
                                        // like the chosen values.
                                        sql.Append(", @param" + paramCounter);
                                        AddCmdParameter(detailValue.Id, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                                    }

                                    if (filterElement.Parameter.BoundDictionaryId != (long)DictionaryConstants.CAT_FIRE_CAUSE_UE)
                                    {
                                        foreach (AbstractSimpleDictionaryValue childValue in dictionaryValue.ChildrenValueList)
                                        {
                                            sql.Append(", @param" + paramCounter);
                                            AddCmdParameter(childValue.Id, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                                        }
                                    }
                                }
                            }
                        }
                        sql.Append(")");
                        break;
                    case EwidStatFilterElement.EwidStatFilterCondition.IsNull:
                        // An element without ParameterId writes nothing here.
                        if (filterElement.ParameterId.HasValue)
                        {
                            // For the list parameters, the NOT EXISTS written above already forms
                            // the whole test.
                            if (filterElement.ParameterId.Value == (long)EwidStatParameterConstants.OnzList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.RanniList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.KierDzList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MedicalCoordinationList)
                                break;

                            if (filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis1 || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis2 || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis3 || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis4 || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis5 || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MeldunekOpis6)
                            {
                                // Description fields count as empty when they are NULL or their
                                // text length is 0, which NVL on LENGTH covers in one comparison.
                                sql.Append("NVL(LENGTH(");
                                this.AddFilterElementField(filterElement.Parameter, sql, false);
                                sql.Append("), 0) = 0");
                            }
                            else
                            {
                                // Other fields get a plain IS NULL, which needs no parameter, so
                                // the counter does not move.
                                this.AddFilterElementField(filterElement.Parameter, sql, false);
                                sql.Append(EwidStatFilterConditionToSQL(filterElement.Condition.Value));
                            }
                        }
                        break;
                    default:
                        // Single-value comparisons such as Equal, NotEqual, Greater or Less need
                        // exactly one value; with any other count nothing is written.
                        if (filterElement.ValueList.Count == 1)
                        {
                            this.AddFilterElementField(filterElement.Parameter, sql, false);
                            sql.Append(EwidStatFilterConditionToSQL(filterElement.Condition.Value));
                            sql.Append(@"@param" + paramCounter);
                            AddCmdParameter(filterElement.ValueList[0].StoredValue, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);

                            // For the same bound dictionaries as above, each detail value adds
                            // another comparison of the same kind, and so does each child value
                            // except for CAT_FIRE_CAUSE_UE. They are joined with OR, or with AND
                            // for NotEqual so the field must differ from every one. Equal on a
                            // value with one detail gives M.A = @param0 OR M.A = @param1.
                            if (filterElement.Parameter != null &&
                                (filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_SECTION ||
                                filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_OWNER_CODE ||
                                filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_INCIDENT_CAUSE ||
                                filterElement.Parameter.BoundDictionaryId == (long)DictionaryConstants.CAT_FIRE_CAUSE_UE))
                            {
                                MeldunekDictionaryValue
                                    dictionaryValue = DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>((long)filterElement.ValueList[0].StoredValue);
                                if (dictionaryValue != null)
                                {
                                    foreach (MeldunekDictionaryValue detailValue in
                                        dictionaryValue.GetDetailSameDictionaryValueList<MeldunekDictionaryValue>())
                                    {
                                        if (filterElement.Condition.Value == EwidStatFilterElement.EwidStatFilterCondition.NotEqual)
                                            sql.Append(" AND ");
                                        else
                                            sql.Append(" OR ");

                                        this.AddFilterElementField(filterElement.Parameter, sql, false);
                                        sql.Append(EwidStatFilterConditionToSQL(filterElement.Condition.Value));
                                        sql.Append(@"@param" + paramCounter);
                                        AddCmdParameter(detailValue.Id, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                                    }

                                    if (filterElement.Parameter.BoundDictionaryId != (long)DictionaryConstants.CAT_FIRE_CAUSE_UE)
                                    {
                                        foreach (AbstractSimpleDictionaryValue childValue in dictionaryValue.ChildrenValueList)
                                        {
                                            if (filterElement.Condition.Value == EwidStatFilterElement.EwidStatFilterCondition.NotEqual)
                                                sql.Append(" AND ");
                                            else
                                                sql.Append(" OR ");

                                            this.AddFilterElementField(filterElement.Parameter, sql, false);
                                            sql.Append(EwidStatFilterConditionToSQL(filterElement.Condition.Value));
                                            sql.Append(@"@param" + paramCounter);
                                            AddCmdParameter(childValue.Id, filterElement.Parameter.AppDataType, dbAccess, cmd, ref paramCounter);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
                // Closes what the list branch opened: "))" for the value bracket and the EXISTS,
                // or a single ")" for NOT EXISTS alone.
                if (filterElement.ParameterId.HasValue && (filterElement.ParameterId.Value == (long)EwidStatParameterConstants.OnzList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.RanniList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.KierDzList || filterElement.ParameterId.Value == (long)EwidStatParameterConstants.MedicalCoordinationList))
                {
                    if (filterElement.Condition.Value != EwidStatFilterElement.EwidStatFilterCondition.IsNull)
                        sql.Append("))");
                    else
                        sql.Append(")");
                }
            }
            // Closes the bracket opened at the start of this method.
            sql.Append(")");

        }


        private void HandleGminaField(EwidStatFilterElement filterElement, StringBuilder sql, IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            // For ContainsValues, each value is matched as Equal. Values A and B give (A) OR (B),
            // where the outer brackets come from the first append, the separator and the last
            // append. A single value is written bare, and the element's own brackets enclose the
            // result.
            switch (filterElement.Condition.Value)
            {
                case EwidStatFilterElement.EwidStatFilterCondition.ContainsValues:
                    {
                        if (filterElement.ValueList.Count > 1)
                            sql.Append("(");
                        for (int i = 0; i < filterElement.ValueList.Count; i++)
                        {
                            if (i != 0)
                            {
                                sql.Append(") OR (");
                            }
                            // StoredValue must be a boxed long here, or the cast throws.
                            this.AddAdmFilterElement((long)filterElement.ValueList[i].StoredValue, EwidStatFilterElement.EwidStatFilterCondition.Equal, sql, dbAccess, cmd, ref paramCounter);
                        }
                        if (filterElement.ValueList.Count > 1)
                            sql.Append(")");
                    }
                    break;
                case EwidStatFilterElement.EwidStatFilterCondition.IsNull:
                    {
                        // IsNull tests the parameter's own column, through the prefix
                        // AddFilterElementField picks, and not the MADM. columns.
                        AddFilterElementField(filterElement.Parameter, sql, false);
                        sql.Append(EwidStatFilterConditionToSQL(filterElement.Condition.Value));
                    }
                    break;
                default:
                    {
                        // Any other condition uses the single value and passes the condition on.
                        // AddAdmFilterElement distinguishes only NotEqual, so every other
                        // condition writes the same equality chain.
                        if (filterElement.ValueList.Count == 1)
                            this.AddAdmFilterElement((long)filterElement.ValueList[0].StoredValue, filterElement.Condition.Value, sql, dbAccess, cmd, ref paramCounter);
                    }
                    break;
            }
        }

        /// <summary>
        /// Metoda tworzy pole filtracji na podstawie ADM.
        /// </summary>
        /// <param name="admValueId">Id wartości słownika ADM.</param>
        /// <param name="filterCondition">Warunek filtracji.</param>
        /// <param name="sql">Warunki SQL.</param>
        /// <param name="dbAccess">Obiekt dostępu do danych.</param>
        /// <param name="cmd">Komenda do której należy dodać parametry.</param>
        /// <param name="paramCounter">Licznik parametrów.</param>
        private void AddAdmFilterElement(long admValueId, EwidStatFilterElement.EwidStatFilterCondition filterCondition, StringBuilder sql, IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            // Looks up the unit by id; when no unit is found, nothing is written.
            ADM admValue = DataFramework.AdmDictionaryFramework.GetADM(admValueId);
            if (admValue != null)
            {
                // NotEqual negates the whole chain, so a report is excluded only when all listed
                // levels match.
                if (filterCondition == EwidStatFilterElement.EwidStatFilterCondition.NotEqual)
                    sql.Append("NOT (");

                // The country code is always compared, and each deeper code is added with AND only
                // when the unit has it set. Levels left empty are not constrained, so a unit with
                // codes only down to NUTS2 matches any report with those codes, whatever its LAU1
                // and LAU2 values.
                AddAdmFilterElementField("COUNTRY_CODE", admValue.CountryCode, sql, dbAccess, cmd, ref paramCounter);
                if (!string.IsNullOrEmpty(admValue.MacroRegion))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("NUTS1", admValue.MacroRegion, sql, dbAccess, cmd, ref paramCounter);
                }
                if (!string.IsNullOrEmpty(admValue.Region))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("NUTS2", admValue.Region, sql, dbAccess, cmd, ref paramCounter);
                }
                if (!string.IsNullOrEmpty(admValue.Subregion))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("NUTS3", admValue.Subregion, sql, dbAccess, cmd, ref paramCounter);
                }
                if (!string.IsNullOrEmpty(admValue.District))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("LAU1", admValue.District, sql, dbAccess, cmd, ref paramCounter);
                }
                if (!string.IsNullOrEmpty(admValue.Municipality))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("LAU2", admValue.Municipality, sql, dbAccess, cmd, ref paramCounter);
                }
                // The type-name column is only compared at AdmLevel SubMunicipality (55) and above, and only when
                // the id is set.
                if ((int)admValue.AdmLevel >= (int)ADMLevel.SubMunicipality)
                {
                    if (admValue.AdmTypeNameId.HasValue)
                    {
                        sql.Append(" AND ");
                        AddAdmFilterElementField("ADM_TYPE_NAME_ID", admValue.AdmTypeNameId.Value, sql, dbAccess, cmd, ref paramCounter);
                    }
                }
                if (!string.IsNullOrEmpty(admValue.CityCode))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("CITY_CODE", admValue.CityCode, sql, dbAccess, cmd, ref paramCounter);
                }
                if (!string.IsNullOrEmpty(admValue.SubcityCode))
                {
                    sql.Append(" AND ");
                    AddAdmFilterElementField("SUBCITY_CODE", admValue.SubcityCode, sql, dbAccess, cmd, ref paramCounter);
                }
                if (filterCondition == EwidStatFilterElement.EwidStatFilterCondition.NotEqual)
                    sql.Append(")");
            }
        }

        private void AddAdmFilterElementField(string fieldName, string fieldValue, StringBuilder sql, IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            // The string overload binds the code as a String parameter. The long overload below
            // binds through the ADM data type, which maps to Int64.
            sql.Append(MeldunekAdmTablePrefix + fieldName);
            sql.Append(this.EwidStatFilterConditionToSQL(EwidStatFilterElement.EwidStatFilterCondition.Equal));
            sql.Append(@"@param" + paramCounter);
            AddCmdParameter(fieldValue, EwidStatParameterDataType.String, dbAccess, cmd, ref paramCounter);
        }

        private void AddAdmFilterElementField(string fieldName, long fieldValue, StringBuilder sql, IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            sql.Append(MeldunekAdmTablePrefix + fieldName);
            sql.Append(this.EwidStatFilterConditionToSQL(EwidStatFilterElement.EwidStatFilterCondition.Equal));
            sql.Append(@"@param" + paramCounter);
            AddCmdParameter(fieldValue, EwidStatParameterDataType.ADM, dbAccess, cmd, ref paramCounter);
        }

        private void AddFilterElementField(EwidStatParameter param, StringBuilder sql, bool lower)
        {
            // Chooses the table alias by parameter: description parameters use MO., and the four
            // list parameters use their child-table alias with TRIM around the column. Everything
            // else uses M. The lower flag adds LOWER around the column for the case-insensitive
            // LIKE.
            if (param.Id == (long)EwidStatParameterConstants.MeldunekOpis || param.Id == (long)EwidStatParameterConstants.MeldunekOpis1 || param.Id == (long)EwidStatParameterConstants.MeldunekOpis2 || param.Id == (long)EwidStatParameterConstants.MeldunekOpis3 || param.Id == (long)EwidStatParameterConstants.MeldunekOpis4 || param.Id == (long)EwidStatParameterConstants.MeldunekOpis5 || param.Id == (long)EwidStatParameterConstants.MeldunekOpis6)
            {
                if (lower)
                    sql.Append(" LOWER (" + AddFieldPrefix(MeldunekOpisTablePrefix, param.DbColumnName) + ")");
                else
                    sql.Append(AddFieldPrefix(MeldunekOpisTablePrefix, param.DbColumnName));
            }
            else if (param.Id == (long)EwidStatParameterConstants.RanniList)
            {
                if (lower)
                    sql.Append(" LOWER (TRIM (" + AddFieldPrefix(MeldunekRanniTablePrefix, param.DbColumnName) + "))");
                else
                    sql.Append(" TRIM (" + AddFieldPrefix(MeldunekRanniTablePrefix, param.DbColumnName) + ")");
            }
            else if (param.Id == (long)EwidStatParameterConstants.OnzList)
            {
                if (lower)
                    sql.Append(" LOWER (TRIM (" + AddFieldPrefix(MeldunekOnzTablePrefix, param.DbColumnName) + "))");
                else
                    sql.Append(" TRIM (" + AddFieldPrefix(MeldunekOnzTablePrefix, param.DbColumnName) + ")");
            }
            else if (param.Id == (long)EwidStatParameterConstants.KierDzList)
            {
                if (lower)
                    sql.Append(" LOWER (TRIM (" + AddFieldPrefix(MeldunekKierDzTablePrefix, param.DbColumnName) + "))");
                else
                    sql.Append(" TRIM (" + AddFieldPrefix(MeldunekKierDzTablePrefix, param.DbColumnName) + ")");
            }
            else if (param.Id == (long)EwidStatParameterConstants.MedicalCoordinationList)
            {
                if (lower)
                    sql.Append(" LOWER (TRIM (" + AddFieldPrefix(MeldunekMedKoordTablePrefix, param.DbColumnName) + "))");
                else
                    sql.Append(" TRIM (" + AddFieldPrefix(MeldunekMedKoordTablePrefix, param.DbColumnName) + ")");
            }
            else
            {
                if (lower)
                    sql.Append(" LOWER (" + AddFieldPrefix(MeldunekTablePrefix, param.DbColumnName) + ")");
                else
                    sql.Append(AddFieldPrefix(MeldunekTablePrefix, param.DbColumnName));
            }
        }

        /// <summary>
        /// Metoda dodaje prefix table alias przed każdym polem fieldName.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private string AddFieldPrefix(string prefix, string fieldName)
        {
            string returnName;
            if (!string.IsNullOrEmpty(fieldName))
            {
                // DbColumnName may be an expression joined with "||", and each part is prefixed
                // separately. Parts containing "CAST(" get the prefix inside the cast, and parts
                // holding the literal ' ' are left bare. With "M.", the name A || ' ' || B becomes
                // M.A ||  ' ' || M.B.
                string[] fieldParts = fieldName.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                if (fieldParts.Length == 0)
                    return prefix + fieldName.Trim();

                returnName = string.Empty;
                for (int i = 0; i < fieldParts.Length; i++)
                {
                    if (i != 0)
                        returnName += " || ";
                    if (fieldParts[i].Contains("CAST("))
                        returnName += fieldParts[i].Trim().Replace("CAST(", "CAST(" + prefix);
                    else if (!fieldParts[i].Contains("' '"))
                        returnName += prefix + fieldParts[i].Trim();
                    else
                        returnName += " " + fieldParts[i].Trim();
                }
                return returnName;
            }
            // A null or empty column name gives an empty string with no prefix.
            return string.Empty;
        }

        /// <summary>
        /// Metoda dodaje parametr do komendy SQL.
        /// </summary>
        /// <param name="paramValue"></param>
        /// <param name="appDataType"></param>
        /// <param name="dbAccess"></param>
        /// <param name="cmd"></param>
        /// <param name="paramCounter"></param>
        private void AddCmdParameter(object paramValue, EwidStatParameterDataType appDataType, IGenericDBAccess dbAccess, IDbCommand cmd, ref int paramCounter)
        {
            // Without a database object or command only the counter moves, so GetFilterSQL can
            // also produce just the text, with the same placeholder names.
            if (dbAccess != null && cmd != null)
            {
                // Boxed bool values go through the overload without a DbType; every other value
                // gets a DbType derived from its data type.
                if (paramValue is bool)
                    dbAccess.AddParameter("param" + paramCounter, (bool)paramValue, cmd);
                else
                    dbAccess.AddParameter("param" + paramCounter, paramValue, this.AppDataTypeToDbType(appDataType), cmd);
            }

            // The counter increments whether or not a parameter was added, which keeps the text
            // and the parameters aligned.
            paramCounter++;
        }

        private string EwidStatFilterConditionToSQL(EwidStatFilterElement.EwidStatFilterCondition condition)
        {
            // Conditions not listed, such as Between, ContainsText and ContainsValues, map to an
            // empty string because their branches write their own SQL. IsNull has no trailing
            // space since no placeholder follows it.
            switch (condition)
            {
                case EwidStatFilterElement.EwidStatFilterCondition.IsNull:
                    return " IS NULL";
                case EwidStatFilterElement.EwidStatFilterCondition.Equal:
                    return " = ";
                case EwidStatFilterElement.EwidStatFilterCondition.Greater:
                    return " > ";
                case EwidStatFilterElement.EwidStatFilterCondition.GreaterOrEqual:
                    return " >= ";
                case EwidStatFilterElement.EwidStatFilterCondition.Less:
                    return " < ";
                case EwidStatFilterElement.EwidStatFilterCondition.LessOrEqual:
                    return " <= ";
                case EwidStatFilterElement.EwidStatFilterCondition.NotEqual:
                    return " <> ";
                case EwidStatFilterElement.EwidStatFilterCondition.Like:
                    return " LIKE ";
                default:
                    return string.Empty;
            }
        }


        private DbType AppDataTypeToDbType(EwidStatParameterDataType appDataType)
        {
            // Bool, ADM and Dictionary values are bound as Int64 and Enum as Int16, and unknown
            // types fall back to Object. Boxed bool values never reach this mapping because
            // AddCmdParameter sends them through the bool overload.
            switch (appDataType)
            {
                case EwidStatParameterDataType.ADM:
                case EwidStatParameterDataType.Bool:
                case EwidStatParameterDataType.Dictionary:
                    return DbType.Int64;
                case EwidStatParameterDataType.DateTime:
                    return DbType.DateTime;
                case EwidStatParameterDataType.Enum:
                    return DbType.Int16;
                case EwidStatParameterDataType.Float:
                    return DbType.Double;
                case EwidStatParameterDataType.String:
                case EwidStatParameterDataType.List:
                    return DbType.String;
                default:
                    return DbType.Object;
            }
        }
        #endregion
    }
}
