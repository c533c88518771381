using System;
using System.Collections.Generic;
using Obvetor.DBAccess.Facade;
using System.Data;

namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Base class for all filters. It contains the condition variable that will contain the conditions for the 
    /// where clause in sql quary.
    /// </summary>
    public abstract class FilterBase : IFilter
    {
        private const string ParamPrefix = "parameter";

        /// <summary>
        /// Flag indicating if the filter is empty or not.
        /// </summary>
        private bool isEmpty = true;

        /// <summary>
        /// Represents the prefix(abbreviation of the entity) of the filter. For example if we 
        /// want to add filter country versions we could use the abbreviation "C".
        /// </summary>
        private string prefix = string.Empty;

        /// <summary>
        /// Represents the where part of the sql that will be used in query.
        /// </summary>
        private string filterString = string.Empty;

        /// <summary>
        /// Represents the key or name or id of the field
        /// </summary>
        private string key = "ID";

        /// <summary>
        /// The string enclosing compared values.
        /// </summary>
        private string separator = string.Empty;

        /// <summary>
        /// Flag indicating if a null deleted flag counts as not deleted.
        /// </summary>
        private bool coalesceDeleted = true;

        /// <summary>
        /// Used for creating the where clause with params or with values
        /// </summary>
        private bool createParameters;

        /// <summary>
        /// The identifier prefixing parameter names: '@', the marker the database access takes
        /// (it rewrites '@' to ':' for Oracle).
        /// </summary>
        private string dbParamIdentifier = "@";

        /// <summary>
        /// Parameters for the filter.
        /// </summary>
        private List<FilterParameter> paramList;

        /// <summary>
        /// For uniquely identifying.
        /// </summary>
        private static long paramCounter = 0;

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public FilterBase() { }

        #endregion

        #region Public Members

        /// <summary>
        /// Returns a flag if the filter is empty.
        /// </summary>
        public bool IsFilterEmpty
        {
            get { return isEmpty; }
        }

        /// <summary>
        /// Gets or sets the prefix used on filter string for query
        /// </summary>
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        /// <summary>
        /// Gets or sets a flag if a null deleted flag counts as not deleted.
        /// </summary>
        public bool CoalesceDeleted
        {
            get { return coalesceDeleted; }
            set { coalesceDeleted = value; }
        }

        /// <summary>
        /// Gets or sets the flag if clauses will be created with parameters or with values.
        /// </summary>
        public bool CreateParameters
        {
            get { return createParameters; }
            set 
            { 
                // Setting this replaces the list: true starts an empty one and false drops it. Set
                // it before adding conditions, or parameters already collected are lost.
                createParameters = value;
                if (createParameters)
                    paramList = new List<FilterParameter>();
                else
                    paramList = null;
            }
        }

        /// <summary>
        /// Gets or sets the identifier prefixing parameter names.
        /// </summary>
        public string DatabaseParameterIdentifier
        {
            get { return dbParamIdentifier; }
            set { dbParamIdentifier = value; }
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// A flag indicating if the filter is empty or not.
        /// </summary>
        protected bool FilterEmpty
        {
            set
            {
                isEmpty = value;
            }
        }

        /// <summary>
        /// Represents the name of the compared field.
        /// </summary>
        protected string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Represents the string enclosing compared values.
        /// </summary>
        protected string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        /// <summary>
        /// Represents the where part of the sql that will be used in query.
        /// </summary>
        protected string FilterString
        {
            get { return filterString; }
            set { filterString = value; }
        }

        /// <summary>
        /// Doubles single quotes of a value written between single quote separators.
        /// </summary>
        /// <param name="value">The value to write.</param>
        /// <param name="separator">The string enclosing the value.</param>
        protected static string EscapeLiteral(string value, string separator)
        {
            // Only a single quote separator triggers escaping. With any other separator, or a null
            // value, the value is returned unchanged. Example: "a'b" becomes "a''b".
            if (value == null || separator != "'")
                return value;

            return value.Replace("'", "''");
        }
        #endregion

        #region IFilter implementation

        /// <summary>
        /// Returns the where part of the sql that will be used in query.
        /// </summary>
        public string GetSqlWhereClause()
        {
            // Rows are always limited to not-deleted ones, even when no condition was added.
            if (filterString != string.Empty)
            {
                // COALESCE makes a NULL F_DELETED count as 'N'. Without it, NULL rows drop out,
                // because NULL = 'N' is not true.
                if (coalesceDeleted)
                    return " (" + filterString + ") AND COALESCE(" + prefix + "F_DELETED, 'N') = 'N'";
                else
                    return " (" + filterString + ") AND " + prefix + "F_DELETED = 'N'";
            }
            else
            {
                if (coalesceDeleted)
                    return " COALESCE(" + prefix + "F_DELETED, 'N') = 'N'";
                else
                    return " " + prefix + "F_DELETED = 'N'";
            }
        }

        /// <summary>
        /// Sets the name of the key that will be compared.
        /// </summary>
        /// <param name="key">The name of the key.</param>
        public void SetKeyName(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Sets the string enclosing compared values.
        /// </summary>
        /// <param name="separator">The enclosing string.</param>
        public void SetObjectSeparator(string separator)
        {
            this.separator = separator;
        }

        /// <summary>
        /// Returns the where part of the sql that will be used in query with deleted.
        /// </summary>
        public string GetSqlWhereClauseWithDeleted()
        {
            // A blank filter returns "1 = 1" so callers can still wrap it in parentheses and join
            // it. No deleted check is added here.
            if (filterString.Trim() == string.Empty)
            {
                return "1 = 1";
            }
            return filterString;
        }

        public void AddParameters(IGenericDBAccess dbAccess, ref IDbCommand cmd)
        {
            // Does nothing while CreateParameters is false, because the list is then null.
            if (paramList != null)
            {
                foreach (FilterParameter param in paramList)
                {
                    dbAccess.AddParameter(param.ParamName, param.ParamValue, param.ParamType, cmd);
                }
            }
        }

        public List<FilterParameter> GetParameterList()
        {
            // Returns the list itself, not a copy, or null when parameters are off. FilterList
            // merges it with AddRange.
            return paramList;
        }

        protected string GetNextParameterName()
        {
            // The counter is static and never reset, so names stay unique across all filter
            // instances that end up in one command. Two filters give "@parameter0" and
            // "@parameter1" instead of the same name twice.
            string result = dbParamIdentifier + ParamPrefix + paramCounter;
            paramCounter++;
            return result;
        }

        protected void AddParameter(string name, object value)
        {
            FilterParameter fp = new FilterParameter();
            fp.ParamValue = value;
            fp.ParamName = name;

            // A boxed nullable boxes as its underlying type or as null, so each "T?" test matches
            // the same values as the plain one. A null value matches no test and gets
            // DbType.Object.
            if (value is string)
                fp.ParamType = DbType.String;
            else if ((value is DateTime) || (value is DateTime?))
                fp.ParamType = DbType.DateTime;
            else if ((value is float) || (value is float?))
                fp.ParamType = DbType.Single;
            else if ((value is double) || (value is double?))
                fp.ParamType = DbType.Double;
            else if ((value is decimal) || (value is decimal?))
                fp.ParamType = DbType.Decimal;
            else if ((value is byte) || (value is byte?))
                fp.ParamType = DbType.Byte;
            else if ((value is short) || (value is short?))
                fp.ParamType = DbType.Int16;
            else if ((value is int) || (value is int?) || (value is ushort) || (value is ushort?))
                fp.ParamType = DbType.Int32;
            else if ((value is long) || (value is long?) || (value is uint) || (value is uint?))
                 fp.ParamType = DbType.Int64;
            else
                fp.ParamType = DbType.Object;

            // Requires CreateParameters to be true; otherwise paramList is null.
            paramList.Add(fp);
        }    
        #endregion
    }
}
