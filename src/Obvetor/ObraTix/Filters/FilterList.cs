using System;
using System.Collections.Generic;
using Obvetor.DBAccess.Facade;
using System.Data;

namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Class representing a list of filters.
    /// </summary>
    public class FilterList : IFilterList
    {
        #region Private members

        /// <summary>
        /// A flag indicating if the filter is empty or not.
        /// </summary>
        private bool isEmpty = true;

        /// <summary>
        /// The logic of the fiter.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        /// <summary>
        /// The sql string of the filter.
        /// </summary>
        private string filterString = string.Empty;

        /// <summary>
        /// The list containing all parameters in the filter.
        /// </summary>
        private List<FilterParameter> paramList;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public FilterList() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Indicates if the filter is empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return isEmpty; }
        }

        /// <summary>
        /// The sql filter string without the where clause.
        /// </summary>
        public string WhereCluase
        {
            get
            {
                // Returns the raw conditions only, without the WHERE keyword and without the
                // parameters.
                return filterString;
            }
        }

        /// <summary>
        /// Gets or sets the logic of the filter.
        /// </summary>
        public EnumFilterLogic FilterLogic
        {
            get
            {
                return filterLogic;
            }
            set
            {
                filterLogic = value;
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gets SQL for generating the filter value.
        /// </summary>
        /// <param name="select">The required sql command </param>
        /// <param name="additionalWhere">The additional where clause, used when paging.</param>
        /// <param name="logic">The logic of the filter, used on conditions</param>
        /// <returns>Returns the generated string representing sql, filter.</returns>
        public string SQLQuery(string select, string additionalWhere, EnumFilterLogic logic, string groupAndOrderBy)
        {
            // additionalWhere is always wrapped in parentheses and placed first, and the joiner
            // comes from the logic argument, not from FilterLogic. For example, "SELECT * FROM T",
            // "1 = 1" and filter "( x )" give "SELECT * FROM T WHERE (1 = 1)  AND  ( x ) ". A null
            // or blank filter leaves only additionalWhere.
            if (filterString == null || filterString.Trim() == string.Empty)
                return select + " WHERE (" + additionalWhere + ") " + groupAndOrderBy;

            return select + " WHERE (" + additionalWhere + ") " +
                (logic == EnumFilterLogic.AND ? " AND " : " OR ") + filterString + " " + groupAndOrderBy;
        }

        /// <summary>
        /// Gets SQL for generating the filter value.
        /// </summary>
        /// <param name="select">The required sql command.</param>
        /// <param name="additionalWhere">The additional where clause, used when paging.</param>
        /// <param name="logic">The logic of the filter clause, used on conditions.</param>
        /// <returns>Returns the generated string representing sql, filter.</returns>
        public string SQLQuery(string select, string additionalWhere, EnumFilterLogic logic)
        {
            return SQLQuery(select, additionalWhere, logic, string.Empty);
        }

        /// <summary>
        /// Gets SQL for generating the filter value with AND condition.
        /// </summary>
        /// <param name="select">The required sql command.</param>
        /// <param name="additionalWhere">The additional where clause, used when paging.</param>
        /// <returns>Returns the generated string representing sql, filter.</returns>
        public string SQLQuery(string select, string additionalWhere)
        {
            return SQLQuery(select, additionalWhere, EnumFilterLogic.AND);
        }

        /// <summary>
        /// Gets SQL for generating the filter value.
        /// </summary>
        /// <param name="select">The required sql command.</param>
        /// <returns>Returns the generated string representing sql, filter.</returns>
        public string SQLQuery(string select)
        {
            // "1 = 1" keeps the WHERE valid when there is no extra condition, and under AND it
            // changes no result.
            return SQLQuery(select, "1 = 1", EnumFilterLogic.AND);
        }

        /// <summary>
        /// Adds a filter.
        /// </summary>
        /// <param name="value">The required type or IFilter.</param>
        public void Add(IFilter value)
        {
            if (value.IsFilterEmpty == false)
                isEmpty = false;

            // Add(IFilter) always goes through GetSqlWhereClause, so the not-deleted check is
            // added even for an empty filter.
            Add(value, false);
        }

        /// <summary>
        /// Clears the sqlpart of the filter
        /// </summary>
        public void Clear()
        {
            // Only the SQL text is reset; IsEmpty and the collected parameters are kept.
            filterString = string.Empty;
        }
        public void AddSelectIn(string selectSql, string columnName)
        {
            // The current conditions become the tail of selectSql, so selectSql must end where a
            // condition can follow. Example: "COL in ( SELECT ID FROM T WHERE ( x )  ) ".
            filterString = columnName + " in ( " + selectSql + " " + filterString + " ) ";
        }
        /// <summary>
        /// Adds an filter.
        /// </summary>
        /// <param name="value">The required type of filter.</param>
        public void Add(IFilterList value)
        {
            // An empty list is skipped entirely, and its parameters are not merged either.
            if (!value.IsEmpty)
            {
                isEmpty = false;
                // Parameters are merged upward so that AddParameters on the outermost list binds
                // every nested one.
                if (value.GetParametersList() != null)
                {
                    if (paramList == null)
                        paramList = new List<FilterParameter>();

                    paramList.AddRange(value.GetParametersList());
                }

                if (filterString.Length > 0)
                {
                    // The joiner comes from this list's FilterLogic (AND by default), not from the
                    // child's.
                    if (filterLogic == EnumFilterLogic.AND)
                        filterString += " AND ";

                    if (filterLogic == EnumFilterLogic.OR)
                        filterString += " OR ";
                }

                filterString += " ( " + value.WhereCluase + " ) ";
            }
        }

        /// <summary>
        /// Adds an filter.
        /// </summary>
        /// <param name="value">The required type of filter.</param>
        public void Add(IFilter value, bool withDeleted)
        {
            // Unlike Add(IFilterList), an empty filter is still appended.
            if (value.IsFilterEmpty == false)
                isEmpty = false;

            if (value.GetParameterList() != null)
            {
                if (paramList == null)
                    paramList = new List<FilterParameter>();

                paramList.AddRange(value.GetParameterList());
            }

            if (filterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.AND)
                    filterString += " AND ";

                if (filterLogic == EnumFilterLogic.OR)
                    filterString += " OR ";
            }

            if (withDeleted)
            {
                // A blank filter yields "1 = 1" here, so no deleted check is added and rows are
                // kept whatever F_DELETED holds.
                string sqlForWhereClause = value.GetSqlWhereClauseWithDeleted();
                if (sqlForWhereClause != string.Empty)
                    filterString += " ( " + sqlForWhereClause + " ) ";
            }
            else
            {
                filterString += " ( " + value.GetSqlWhereClause() + " ) ";
            }
        }

        /// <summary>
        /// Adds exists sql.
        /// </summary>
        /// <param name="existsSql">The required sql.</param>
        /// <param name="whereParam">The param name in Where Clause.</param>
        public void AddExists(string existsSql, string whereParam)
        {
            AddExists(existsSql, whereParam, null);
        }

        /// <summary>
        /// Adds exists sql.
        /// </summary>
        /// <param name="existsSql">The required sql.</param>
        /// <param name="whereParam">The param name in Where Clause.</param>
        public void AddExists(string existsSql, string whereParam, string groupBy)
        {
            if (string.IsNullOrEmpty(whereParam) == false)
            {
                // whereParam is joined to the current conditions with AND, e.g. to tie the
                // subquery to the outer row.
                filterString = " ( " + filterString + " )" + " AND " + whereParam;
            }

            if (string.IsNullOrEmpty(groupBy) == false)
            {
                filterString = filterString + " " + groupBy;
            }

            // As with AddSelectIn, existsSql must end where the conditions can follow. The result
            // replaces the whole filter string.
            filterString = " EXISTS ( " + existsSql + " " + filterString + " ) ";
        }

        /// <summary>
        /// Adds all parameters to the database.
        /// </summary>
        /// <param name="dbAccess">The database access.</param>
        /// <param name="cmd">The database command.</param>
        public void AddParameters(IGenericDBAccess dbAccess, ref IDbCommand cmd)
        {
            if (paramList != null)
            {
                foreach (FilterParameter param in paramList)
                {
                    dbAccess.AddParameter(param.ParamName, param.ParamValue, param.ParamType, cmd);
                }
            }
        }

        public List<FilterParameter> GetParametersList()
        {
            return paramList;
        }

        #endregion
    }
}
