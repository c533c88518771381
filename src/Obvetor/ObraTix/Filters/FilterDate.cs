namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Filter for dates and extended date types.
    /// </summary>
    public class FilterDate<T> : FilterBase, IFilterDate<T>
    {
        /// <summary>
        /// Conditions are joined with OR unless FilterLogic is set to AND. The value is read on
        /// each call, so changing it midway mixes the joiners.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.OR;

        #region Constructors

        public FilterDate()
        { 
            // Inline values are written between single quotes and escaped for them.
            Separator = "'";
        }
        #endregion

        #region Public Properties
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
        /// Adds date to the filter with specified condition..
        /// </summary>
        /// <param name="date">The required date.</param>
        /// <param name="filter">The required condition type.</param>
        public void AddDate(T date, EnumFilterDate filter)
        {
            FilterEmpty = false;

            // The joiner goes before every condition except the first.
            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
                else
                    FilterString += " OR ";
            }

            FilterString = FilterString + Prefix + Key;

            FilterString += GetEnumFilterDate(filter);

            // With parameters the date is bound as its own value. Inline, it becomes the text of
            // T.ToString(), which the database must be able to compare.
            if (CreateParameters)
            {
                string paramName = GetNextParameterName();
                FilterString = FilterString + paramName;
                AddParameter(paramName, date);
            }
            else
            {
                FilterString = FilterString + Separator + EscapeLiteral(date.ToString(), Separator) + Separator;
            }
        }

        /// <summary>
        /// Adds date to the filter with specified condition..
        /// </summary>
        /// <param name="date">The required date.</param>
        /// <param name="filter">The required condition type.</param>
        /// <param name="isNull">Indicates if the date could be null.</param>
        public void AddDate(T date, EnumFilterDate filter, bool isNull)
        {
            FilterEmpty = false;

            // The comparison and its null test share one parenthesised group, so the inner OR or
            // AND does not mix with the joiner between conditions.
            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND (";
                 else
                    FilterString += " OR (";
            }
            else
            {
                FilterString += " (";
            }

            FilterString = FilterString + Prefix + Key;

            FilterString += GetEnumFilterDate(filter);
            if (CreateParameters)
            {
                string paramName = GetNextParameterName();
                FilterString = FilterString + paramName;
                AddParameter(paramName, date);
            }
            else
            {
                FilterString = FilterString + Separator + EscapeLiteral(date.ToString(), Separator) + Separator;
            }

            // With isNull true, "(KEY = 'd' OR KEY IS NULL )" also takes rows with no date. With
            // false, the group is "... AND KEY IS NOT NULL )".
            if (isNull)
                FilterString += " OR ";
            else
                FilterString += " AND ";

            FilterString = FilterString + Prefix + Key + " IS" + (isNull ? string.Empty : " NOT") + " NULL )";
        }

        /// <summary>
        /// Adds date to the filter with null condition..
        /// </summary>
        public void AddNullDate()
        {
            FilterEmpty = false;

            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
                else
                    FilterString += " OR ";
            }

            FilterString = FilterString + " ( " + Prefix + Key + " IS NULL)";
        }

        /// <summary>
        /// Adds a condition that the key has a value (IS NOT NULL), joined like AddNullDate.
        /// </summary>
        public void AddNotNullDate()
        {
            FilterEmpty = false;

            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
                else
                    FilterString += " OR ";
            }

            FilterString = FilterString + " ( " + Prefix + Key + " IS NOT NULL)";
        }

        /// <summary>
        /// Adds date value stopped by two date values.
        /// </summary>
        /// <param name="dateFrom">The starting date.</param>
        /// <param name="fromFilter">The condition of start date.</param>
        /// <param name="dateTo">The ending date.</param>
        /// <param name="toFilter">The condition of end date.</param>
        public void AddDate(T dateFrom, EnumFilterDate fromFilter, T dateTo, EnumFilterDate toFilter)
        {
            FilterEmpty = false;

            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
                else 
                    FilterString += " OR ";
            }

            // Both bounds go into one group, e.g. "( KEY >= 'a' AND KEY < 'b' ) ", so they stay
            // together under OR logic.
            FilterString = FilterString + " ( " + Prefix + Key;

            FilterString += GetEnumFilterDate(fromFilter);
            if (CreateParameters)
            {
                string paramName = GetNextParameterName();
                FilterString = FilterString + paramName;
                AddParameter(paramName, dateFrom);
            }
            else
            {
                FilterString = FilterString + Separator + EscapeLiteral(dateFrom.ToString(), Separator) + Separator;
            }

            // The two bounds are always joined with AND, whatever FilterLogic holds.
            FilterString = FilterString + " AND " + Prefix + Key;

            FilterString += GetEnumFilterDate(toFilter);
            if (CreateParameters)
            {
                string paramName = GetNextParameterName();
                FilterString = FilterString + paramName + " ) ";
                AddParameter(paramName, dateTo);
            }
            else
            {
                FilterString = FilterString + Separator + EscapeLiteral(dateTo.ToString(), Separator) + Separator + " ) ";
            }
        }

        #endregion

        #region private Members

        /// <summary>
        /// Returns the sql sign for the enum value.
        /// <param name="filter">The required condition type.</param>
        /// </summary>
        private string GetEnumFilterDate(EnumFilterDate filter)
        {
            // Any value not listed falls back to equality.
            switch (filter)
            {
                case EnumFilterDate.EQUALS:
                    return " = ";

                case EnumFilterDate.GREATER:
                    return " > ";

                case EnumFilterDate.LOWER:
                    return " < ";
                case EnumFilterDate.GREATER_AND_EQUALS:
                    return " >= ";

                case EnumFilterDate.LOWER_AND_EQUALS:
                    return " <= ";
                default:
                    return " = ";
            }
        }
        #endregion
    }
}
