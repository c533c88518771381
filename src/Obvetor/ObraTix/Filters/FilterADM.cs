/*
 * Builds the SQL condition text that selects rows by administrative-unit location, from a set of
 * units to include and a set to exclude. Add and Remove turn each ADM into a parenthesised
 * AND-chain over the location columns. They append that chain to an OR-list kept in addFilter or
 * remFilter. After every call, ConcatSqlWhereClause rebuilds the base FilterString from both
 * lists, so the clause is current at any point and adds and removes can be called in any order.
 * Values are written inline as quoted literals, not as parameters. The base class wraps
 * FilterString with the deleted-flag check when GetSqlWhereClause is read.
 */
using System;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Class representing filter for ADM.
    /// </summary>
    public class FilterADM : FilterBase, IFilterADM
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

        /// <summary>
        /// Sets an empty separator so that the numeric id written by Add(long) appears bare, for
        /// example ID = 42, rather than quoted; the ADM chains ignore Separator and quote their
        /// text values themselves.
        /// </summary>
        public FilterADM()
        {
            Separator = string.Empty;
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Adds ADM to the filter list.
        /// </summary>
        /// <param name="adm">The instance of the required type.</param>
        public void Add(ADM adm)
        {
            // Marks the filter non-empty before the clause is built; FilterList.Add reads this
            // through IsFilterEmpty when deciding whether its own list counts as empty.
            FilterEmpty = false;

            // Each unit contributes one parenthesised group; for example a Country-level unit with
            // CountryCode PL and Prefix A. gives ' (  A.COUNTRY_CODE = 'PL')'.
            string orClause = GenerateADMClause(adm);

            // Groups in addFilter are joined by OR, so a row is included if it falls inside any
            // one of the added units.
            if (addFilter.Length > 0)
                addFilter += " OR ";

            addFilter += orClause;

            // Rebuilds FilterString from scratch after every change, so the combined clause always
            // reflects all adds and removes made so far.
            ConcatSqlWhereClause();
        }

        /// <summary>
        /// Adds ADM by id.
        /// </summary>
        /// <param name="idAdm">The required ADM id.</param>
        public void Add(long idAdm)
        {
            FilterEmpty = false;

            if (addFilter.Length > 0)
                addFilter += " OR ";

            // Compares the key column directly with the id and skips the location columns; with
            // Prefix A. and the default Key ID this appends A.ID = 42. Id conditions share the OR
            // list with unit groups, so Add(long) and Add(ADM) can be mixed and one match among
            // them is enough.
            addFilter += Prefix + Key + " = " + Separator + idAdm + Separator;
            ConcatSqlWhereClause();
        }

        /// <summary>
        /// Removes ADM from the filter list.
        /// </summary>
        /// <param name="value">The instance of the required type.</param>
        public void Remove(ADM value)
        {
            // A removal also marks the filter non-empty; a filter with only removals still yields
            // a clause of the form NOT ( ... ).
            FilterEmpty = false;

            // The excluded unit uses the same column chain as an added one, so removing a unit
            // rejects exactly the rows that adding it would accept.
            string orClause = GenerateADMClause(value);

            // Excluded groups are joined by OR, so the NOT applied in ConcatSqlWhereClause rejects
            // a row that matches any one of them.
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
            // Combines the two lists. Both present gives ( adds ) AND NOT ( removes ), for example
            // ( X OR Y ) AND NOT ( Z ). Only adds gives the OR list alone. Only removes gives NOT
            // ( removes ), which keeps every row outside the removed units. If both lists were
            // empty, FilterString would be left as it was, but each caller has just appended to
            // one of them.
            if (addFilter != string.Empty && remFilter != string.Empty)
                FilterString = "( " + addFilter + " ) AND NOT ( " + remFilter + " )";
            else if (addFilter != string.Empty)
                FilterString = addFilter;
            else if (remFilter != string.Empty)
                FilterString = " NOT ( " + remFilter + " )";
        }

        /// <summary>
        /// Generates where clause for ADM.
        /// </summary>
        /// <param name="adm">The required ADM.</param>
        /// <returns>Returns where clause.</returns>
        private string GenerateADMClause(ADM adm)
        {
            // The opening ' ( ' is closed by the ')' at the end of the COUNTRY_CODE condition,
            // which every level writes last.
            string sql = " ( ";

            // Each level tests its own column plus every column above it, joined by AND, so a unit
            // matches only rows whose whole chain of codes agrees. Each finer level adds one more
            // leading condition than the level before it.
            switch (adm.AdmLevel)
            {
                case ADMLevel.Country:
                    // A null or empty code is written as IS NULL rather than = '', so a unit
                    // without that code matches only rows where the column is NULL. Single quotes
                    // inside a code are doubled by EscapeLiteral; for example O'X becomes 'O''X'.
                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // Example: MacroRegion PL1 in country PL with an empty Prefix gives ' (  NUTS1 =
                // 'PL1' AND  COUNTRY_CODE = 'PL')'.
                case ADMLevel.MacroRegion:
                    // Every condition except the last ends in ' AND ' so that the next one can
                    // follow; only the COUNTRY_CODE branch closes the group.
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // Region puts NUTS2 ahead of the MacroRegion and Country conditions; a Region unit
                // with an empty MacroRegion therefore matches only rows whose NUTS1 is NULL.
                case ADMLevel.Region:
                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // SubRegion adds NUTS3 in front of the full Region chain.
                case ADMLevel.SubRegion:
                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // District, and after it Municipality, continue the chain with LAU1 and then LAU2,
                // each written before the coarser columns.
                case ADMLevel.District:
                    if (string.IsNullOrEmpty(adm.District))
                        sql = sql + " " + Prefix + "LAU1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU1 = '" + EscapeLiteral(adm.District, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // Municipality is the last level built only from text codes; the levels below it
                // add the numeric type id.
                case ADMLevel.Municipality:
                    if (string.IsNullOrEmpty(adm.Municipality))
                        sql = sql + " " + Prefix + "LAU2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU2 = '" + EscapeLiteral(adm.Municipality, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.District))
                        sql = sql + " " + Prefix + "LAU1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU1 = '" + EscapeLiteral(adm.District, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // From SubMunicipality down, ADM_TYPE_NAME_ID joins the chain. It is a nullable
                // number, so it is written unquoted and without escaping, for example
                // ADM_TYPE_NAME_ID = 7, or as IS NULL when it has no value.
                case ADMLevel.SubMunicipality:
                    if (!adm.AdmTypeNameId.HasValue)
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID = " + adm.AdmTypeNameId.Value + " AND ";

                    if (string.IsNullOrEmpty(adm.Municipality))
                        sql = sql + " " + Prefix + "LAU2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU2 = '" + EscapeLiteral(adm.Municipality, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.District))
                        sql = sql + " " + Prefix + "LAU1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU1 = '" + EscapeLiteral(adm.District, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // City puts CITY_CODE in front of the SubMunicipality conditions, so a City unit
                // must also agree on ADM_TYPE_NAME_ID and on every LAU and NUTS column.
                case ADMLevel.City:
                    if (string.IsNullOrEmpty(adm.CityCode))
                        sql = sql + " " + Prefix + "CITY_CODE IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "CITY_CODE = '" + EscapeLiteral(adm.CityCode, "'") + "' AND ";

                    if (!adm.AdmTypeNameId.HasValue)
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID = " + adm.AdmTypeNameId.Value + " AND ";

                    if (string.IsNullOrEmpty(adm.Municipality))
                        sql = sql + " " + Prefix + "LAU2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU2 = '" + EscapeLiteral(adm.Municipality, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.District))
                        sql = sql + " " + Prefix + "LAU1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU1 = '" + EscapeLiteral(adm.District, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // SubCity puts SUBCITY_CODE in front of the City chain.
                case ADMLevel.SubCity:
                    if (string.IsNullOrEmpty(adm.SubcityCode))
                        sql = sql + " " + Prefix + "SUBCITY_CODE IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "SUBCITY_CODE = '" + EscapeLiteral(adm.SubcityCode, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CityCode))
                        sql = sql + " " + Prefix + "CITY_CODE IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "CITY_CODE = '" + EscapeLiteral(adm.CityCode, "'") + "' AND ";

                    if (!adm.AdmTypeNameId.HasValue)
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID = " + adm.AdmTypeNameId.Value + " AND ";

                    if (string.IsNullOrEmpty(adm.Municipality))
                        sql = sql + " " + Prefix + "LAU2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU2 = '" + EscapeLiteral(adm.Municipality, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.District))
                        sql = sql + " " + Prefix + "LAU1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU1 = '" + EscapeLiteral(adm.District, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;

                // Street is the finest level: STREET_CODE followed by every coarser condition, ten
                // conditions in all.
                case ADMLevel.Street:
                    if (string.IsNullOrEmpty(adm.StreetCode))
                        sql = sql + " " + Prefix + "STREET_CODE IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "STREET_CODE = '" + EscapeLiteral(adm.StreetCode, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.SubcityCode))
                        sql = sql + " " + Prefix + "SUBCITY_CODE IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "SUBCITY_CODE = '" + EscapeLiteral(adm.SubcityCode, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CityCode))
                        sql = sql + " " + Prefix + "CITY_CODE IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "CITY_CODE = '" + EscapeLiteral(adm.CityCode, "'") + "' AND ";

                    if (!adm.AdmTypeNameId.HasValue)
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "ADM_TYPE_NAME_ID = " + adm.AdmTypeNameId.Value + " AND ";

                    if (string.IsNullOrEmpty(adm.Municipality))
                        sql = sql + " " + Prefix + "LAU2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU2 = '" + EscapeLiteral(adm.Municipality, "'") + "' AND ";


                    if (string.IsNullOrEmpty(adm.District))
                        sql = sql + " " + Prefix + "LAU1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "LAU1 = '" + EscapeLiteral(adm.District, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Subregion))
                        sql = sql + " " + Prefix + "NUTS3 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS3 = '" + EscapeLiteral(adm.Subregion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.Region))
                        sql = sql + " " + Prefix + "NUTS2 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS2 = '" + EscapeLiteral(adm.Region, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.MacroRegion))
                        sql = sql + " " + Prefix + "NUTS1 IS NULL AND ";
                    else
                        sql = sql + " " + Prefix + "NUTS1 = '" + EscapeLiteral(adm.MacroRegion, "'") + "' AND ";

                    if (string.IsNullOrEmpty(adm.CountryCode))
                        sql = sql + " " + Prefix + "COUNTRY_CODE IS NULL)";
                    else
                        sql = sql + " " + Prefix + "COUNTRY_CODE = '" + EscapeLiteral(adm.CountryCode, "'") + "')";

                    break;
            }

            return sql;
        }
        #endregion
    }
}
