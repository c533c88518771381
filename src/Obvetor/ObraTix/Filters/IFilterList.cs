/*
 * Collection of filters joined by AND or OR logic. It yields a combined WHERE clause, full SQL
 * query text, and the parameters the filters need, either added to a database command or returned
 * as a list.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;

namespace Obvetor.ObraTix.Filters
{
    public interface IFilterList
    {
        EnumFilterLogic FilterLogic { get; set; }
        string WhereCluase { get; }
        bool IsEmpty { get; }
        void Add(IFilter value);
        void Add(IFilter value, bool withDeleted);
        void Add(IFilterList value);
        void Clear();
        void AddSelectIn(string selectSql, string columnName);
        void AddExists(string existsSql, string whereParam);
        /// <summary>
        /// The SQLQuery overloads take select text, extra where text, joining logic and group/order
        /// text; the shorter overloads leave out the trailing arguments.
        /// </summary>
        string SQLQuery(string select, string additionalWhere, EnumFilterLogic logic, string groupAndOrderBy);
        string SQLQuery(string select, string additionalWhere, EnumFilterLogic logic);
        string SQLQuery(string select, string additionalWhere);
        string SQLQuery(string select);
        void AddParameters(IGenericDBAccess dbAccess, ref IDbCommand cmd);
        List<FilterParameter> GetParametersList();
    }
}
