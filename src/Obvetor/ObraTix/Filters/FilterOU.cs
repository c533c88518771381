/*
 * Builds an EXISTS condition that keeps rows linked to chosen organisation units through a parent
 * table aliased ou_parent, from a set of units to include and a set to exclude. Add and Remove
 * append parenthesised pieces to the OR-lists in addFilter and remFilter. Every call rebuilds the
 * base FilterString through ConcatSqlWhereClause. The provider kind read from
 * DataFramework.FactoryProvider on each call decides the table and column names. It also decides
 * whether an id is used whole, or split into two columns by division and remainder by 1000000.
 */
using System.Linq;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.DBAccess.Implementation;

namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Class representing filter for OU.
    /// </summary>
    public class FilterOU : FilterBase, IFilterOU
    {
        #region Members

        /// <summary>
        /// The string for additions in filter.
        /// </summary>
        private string addFilter = string.Empty;

        /// <summary>
        /// The string for removes in filter
        /// </summary>
        private string remFilter = string.Empty;
        #endregion

        #region Constructors

        public FilterOU()
        {
            Separator = string.Empty;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Adds OU to the filter list.
        /// </summary>
        /// <param name="ou">The instance of the required type.</param>
        public void Add(OrganizationUnit ou)
        {
            FilterEmpty = false;

            // A null unit leaves both lists and the clause unchanged.
            if (ou == null)
                return;

            string orClause = GenerateOUClause(ou);

            if (addFilter.Length > 0)
                addFilter += " OR ";

            addFilter += orClause;

            ConcatSqlWhereClause();
        }

        /// <summary>
        /// Adds OU by id.
        /// </summary>
        /// <param name="idOU">The required OU id.</param>
        public void Add(long idOU)
        {
            if (DataFramework.FactoryProvider.DBProviderKind == ObvetorDBProviderKind.Oracle)
            {
                FilterEmpty = false;

                if (addFilter.Length > 0)
                    addFilter += " OR ";

                // On Oracle the single long id is split into two columns; for example idOU
                // 123000045 gives ou_parent.ID = 123 AND ou_parent.ID_PROD = 45.
                addFilter += "(ou_parent.ID = " + Separator + idOU / 1000000 + Separator;
                addFilter += " AND ou_parent.ID_PROD = " + Separator + idOU % 1000000 + Separator + ")";
                ConcatSqlWhereClause();
            }
            else
            {
                FilterEmpty = false;

                if (addFilter.Length > 0)
                    addFilter += " OR ";

                // Otherwise the whole id is compared with ou_parent.OU_ID, while units passed to
                // Add(OrganizationUnit) are compared with OU_PARENT_ID.
                addFilter += "ou_parent.OU_ID = " + Separator + idOU + Separator;

                ConcatSqlWhereClause();
            }
        }

        /// <summary>
        /// Removes OU from the filter list.
        /// </summary>
        /// <param name="value">The instance of the required type.</param>
        public void Remove(OrganizationUnit value)
        {
            FilterEmpty = false;

            if (value == null)
                return;

            string orClause = GenerateOUClause(value);

            if (remFilter.Length > 0)
                remFilter += " OR ";

            remFilter += orClause;

            ConcatSqlWhereClause();
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Concatenates Where clause by additions and/or removes.
        /// </summary>
        private void ConcatSqlWhereClause()
        {
            // The subquery is correlated with the outer row on Prefix plus ID and ID_PROD for
            // Oracle. For other providers it is correlated on Prefix plus Key against ou_id. The
            // add and remove lists therefore only test parent rows belonging to the current outer
            // row.
            if (DataFramework.FactoryProvider.DBProviderKind == ObvetorDBProviderKind.Oracle)
            {
                FilterString = " (EXISTS(select 1 from jedn_parent ou_parent where ";

                if (addFilter != string.Empty && remFilter != string.Empty)
                    FilterString += "(" + addFilter + ") AND NOT (" + remFilter + ")";
                else if (addFilter != string.Empty)
                    FilterString += "(" + addFilter + ")";
                else if (remFilter != string.Empty)
                    FilterString += "NOT (" + remFilter + ")";

                FilterString += " AND " + Prefix + "ID = ou_parent.ID AND " + Prefix + "ID_PROD = ou_parent.ID_PROD)) ";
            }
            else
            {
                FilterString = " (EXISTS(select 1 from swd_ou_parent ou_parent where ";

                if (addFilter != string.Empty && remFilter != string.Empty)
                    FilterString += "(" + addFilter + ") AND NOT (" + remFilter + ")";
                else if (addFilter != string.Empty)
                    FilterString += "(" + addFilter + ")";
                else if (remFilter != string.Empty)
                    FilterString += "NOT (" + remFilter + ")";

                FilterString += " AND " + Prefix + Key + " = ou_parent.ou_id)) ";
            }
        }

        /// <summary>
        /// Generates where clause for OU.
        /// </summary>
        /// <param name="ou">The required OU.</param>
        /// <returns>Returns where clause.</returns>
        private string GenerateOUClause(OrganizationUnit ou)
        {
            // Units are matched on the parent columns: on Oracle, ID_P and ID_PROD_P, split the
            // same way as in Add(long); otherwise, OU_PARENT_ID with the whole id.
            if (DataFramework.FactoryProvider.DBProviderKind == ObvetorDBProviderKind.Oracle)
                return "(ou_parent.ID_P = " + ou.Id / 1000000 + " AND ou_parent.ID_PROD_P = " + ou.Id % 1000000 + ")";

            return "(ou_parent.OU_PARENT_ID = " + ou.Id + ")";
        }
        #endregion
    }
}
