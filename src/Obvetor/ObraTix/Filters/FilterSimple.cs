/*
 * Builds a WHERE fragment of equality, LIKE, null, range and raw-phrase conditions, joined by OR
 * or AND according to FilterLogic, which defaults to OR. Each method appends to the base
 * FilterString, adding the join operator only when text is already present. When CreateParameters
 * is on, values go into named parameters through GetNextParameterName and AddParameter. Otherwise
 * values are inlined between the separator, and EscapeLiteral doubles quotes when the separator is
 * a single quote. CreateParameters has to be set before the first add, because its setter replaces
 * the parameter list.
 */
namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Class representing simple filter.
    /// </summary>
    public class FilterSimple<T> : FilterBase, IFilterSimple<T>
    {
        /// <summary>
        /// A variable for logical operator in where clause.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.OR;

        #region Constructors

        /// <summary>
        /// Separator starts empty, so values written by Add(T) are unquoted until
        /// SetObjectSeparator sets one.
        /// </summary>
        public FilterSimple() 
        {
            Separator = string.Empty;
        }

        #endregion
        #region Public Members

        /// <summary>
        /// Gets or sets the logical operator joining the conditions.
        /// </summary>
        public EnumFilterLogic FilterLogic
        {
            get { return filterLogic; }
            // Changing the logic affects only the joins written after the change; joins already in
            // FilterString stay as they were.
            set { filterLogic = value; }
        }

        /// <summary>
        /// Equals comparison. Key with name = value is name + filterLogic + ' + name + ' -> NAME = 'OyD'. 
        /// </summary>
        /// <param name="value">The string to compare ""'"</param>
        public void Add(T value)
        {
            // Same as Add(value, false), with no IS NULL alternative.
            Add(value, false);
        }

        /// <summary>
        /// Equals comparison. Key with name = value is name + filterLogic + ' + name + ' -> NAME = 'OyD'. 
        /// </summary>
        /// <param name="value">The string to compare "</param>
        public void Add(T value, bool addOrNull)
        {
            FilterEmpty = false;
            
            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.OR)
                    FilterString += " OR ";

                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
            }

            // With addOrNull, Prefix P., Key NAME, value ab and an empty separator, the result is
            // (P.NAME = ab OR P.NAME is null ); without it, just P.NAME = ab.
            if (addOrNull)
                FilterString += "(";

            FilterString = FilterString + Prefix +Key + " = ";

            if (CreateParameters)
            {
                // Names come from a static counter shared by every filter instance, for example
                // @parameter3, so names stay distinct across filters merged into one FilterList.
                string paramName = GetNextParameterName();
                FilterString = FilterString + paramName;
                // AddParameter picks the DbType from the runtime type of the value, for example
                // Int32 for an int.
                AddParameter(paramName, value);
            }
            else
            {
                // Literal mode writes value.ToString() between the separators, so the SQL text
                // depends on how T formats itself.
                FilterString = FilterString + Separator + EscapeLiteral(value.ToString(), Separator) + Separator;
            }

            if (addOrNull)
                FilterString = FilterString + " OR " + Prefix + Key + " is null )";
        }

        /// <summary>
        /// Equals null sql comparison. Equal null or not null.
        /// </summary>
        /// <param name="isNot">Not flag</param>
        public void AddNull(bool isNot)
        {
            FilterEmpty = false;

            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.OR)
                    FilterString += " OR ";

                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
            }

            // Produces 'P.NAME is not null ' or, with isNot false, 'P.NAME is  null '.
            FilterString = FilterString + Prefix + Key + " is " + (isNot ? "not" : string.Empty) + " null ";
        }

        /// <summary>
        /// Equals comparison. Key with name = value is name + filterLogic + ' + name + ' -> NAME = 'OyD'.
        /// 
        /// </summary>
        /// <param name="value">The string to compare</param>
        /// <param name="key">The name of the field; the key indicating the field is NAME('OyD')</param>
        /// <param name="separator">The string for encapsulation(''OyD'')</param>
        public void Add(T value, string key, string separator, bool isLike)
        {
            // Uses wildcards at both ends and no NOT; these only take effect when isLike is true.
            Add(value, key, separator, isLike, true, true, false);
        }

        /// <summary>
        /// Equals comparison. Key with name = value is name + filterLogic + ' + name + ' -> NAME = 'OyD'.
        /// 
        /// </summary>
        /// <param name="value">The string to compare</param>
        /// <param name="key">The name of the field; the key indicating the field is NAME('OyD')</param>
        /// <param name="separator">The string for encapsulation(''OyD'')</param>
        /// <param name="isLike">Flag for like comparison</param>
        /// <param name="differentBegin">Begin wild card</param>
        /// <param name="differentEnd">End wild card</param>
        public void Add(T value, string key, string separator, bool isLike, bool differentBegin, bool differentEnd, bool isNot)
        {
            FilterEmpty = false;

            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.OR)
                    FilterString += " OR ";

                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
            }
            
            if (isNot)
            {
                // The NOT is written after the join operator, so it negates only this one
                // condition.
                FilterString += "NOT ";
            }

            if (isLike)
            {
                // The comparison ignores case by applying upper() to both sides, and it uses the
                // key argument, not the Key property. For example, key NAME, separator ' and value
                // ab with both wildcards give upper(NAME) like upper('%ab%').
                FilterString = FilterString + "upper(" + Prefix + key + ") like upper(";
                if (CreateParameters)
                {
                    string paramName = GetNextParameterName();
                    FilterString = FilterString + paramName + ")";
                    // In parameter mode the wildcards become part of the parameter value itself,
                    // for example %ab%, and the parameter is typed String.
                    AddParameter(paramName, (differentBegin ? "%" : string.Empty) + value.ToString() + (differentEnd ? "%" : string.Empty));
                }
                else
                {
                    FilterString = FilterString + separator + (differentBegin ? "%" : string.Empty) + EscapeLiteral(value.ToString(), separator) + (differentEnd ? "%" : string.Empty) + separator + ")";
                }
            }
            else
            {
                // The non-LIKE branch also uses the key and separator arguments instead of Key and
                // Separator.
                FilterString = FilterString + Prefix + key + " = ";
                if (CreateParameters)
                {
                    string paramName = GetNextParameterName();
                    FilterString = FilterString + paramName;
                    AddParameter(paramName, value);
                }
                else
                {
                    FilterString = FilterString + separator + EscapeLiteral(value.ToString(), separator) + separator;
                }
            }
        }

        /// <summary>
        /// value1 acts as the upper bound and value2 as the lower bound. When both are null or
        /// format as empty, the method returns with no change, not even to the empty flag. Example:
        /// value1 10, value2 5, inclusive, key AGE, empty separator and Prefix give (AGE &lt;= 10
        /// AND AGE &gt;= 5).
        /// </summary>
        public void AddRange(T value1, T value2, string key, string separator, bool inclusive)
        {
            string s1 = string.Empty;
            string s2 = string.Empty;

            if (value1 != null)
            {
                s1 = value1.ToString();
            }

            if (value2 != null)
            {
                s2 = value2.ToString();
            }

            if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2))
                return;

            FilterEmpty = false;

            if (FilterString.Length > 0)
            {
                if (filterLogic == EnumFilterLogic.OR)
                    FilterString += " OR ";

                if (filterLogic == EnumFilterLogic.AND)
                    FilterString += " AND ";
            }

            // Only value2 given: a lower bound alone, for example AGE >= 5.
            if (string.IsNullOrEmpty(s1))
            {
                string gtSymbol = inclusive ? " >= " : " > ";
                FilterString = FilterString + Prefix + key + gtSymbol;
                if (CreateParameters)
                {
                    string paramName = GetNextParameterName();
                    FilterString = FilterString + paramName;
                    // Bounds are passed as their ToString text, so their parameters are typed
                    // String whatever T is.
                    AddParameter(paramName, s2);
                }
                else
                {
                    FilterString = FilterString + separator + EscapeLiteral(s2, separator) + separator;
                }
            }
            else if (string.IsNullOrEmpty(s2))
            {
                // Only value1 given: an upper bound alone, for example AGE <= 10.
                string ltSymbol = inclusive ? " <= " : " < ";
                FilterString = FilterString + Prefix + key + ltSymbol;

                if (CreateParameters)
                {
                    string paramName = GetNextParameterName();
                    FilterString = FilterString + paramName;
                    AddParameter(paramName, s1);
                }
                else
                {
                    FilterString = FilterString + separator + EscapeLiteral(s1, separator) + separator;
                }
            }
            else
            {
                string ltSymbol = inclusive ? " <= " : " < ";
                string gtSymbol = inclusive ? " >= " : " > ";

                // Both bounds are wrapped in parentheses, so the pair stays together when the
                // outer join is OR.
                FilterString = FilterString + "(";
                FilterString = FilterString + Prefix + key + ltSymbol;

                if (CreateParameters)
                {
                    string paramName1 = GetNextParameterName();
                    FilterString = FilterString + paramName1;
                    AddParameter(paramName1, s1);
                }
                else
                {
                    FilterString = FilterString + separator + EscapeLiteral(s1, separator) + separator;
                }

                FilterString = FilterString + " AND ";
                FilterString = FilterString + Prefix + key + gtSymbol;

                if (CreateParameters)
                {
                    string paramName2 = GetNextParameterName();
                    FilterString = FilterString + paramName2;
                    AddParameter(paramName2, s2);
                }
                else
                {
                    FilterString = FilterString + separator + EscapeLiteral(s2, separator) + separator;
                }

                FilterString = FilterString + ")";
            }
        }

        /// <summary>
        /// Appends the phrase as raw SQL, joined like the other conditions; a null or empty phrase
        /// is ignored and leaves the empty flag as it was.
        /// </summary>
        public void AddPhrase(string phrase)
        {
            if (!(string.IsNullOrEmpty(phrase)))
            {
                FilterEmpty = false;

                if (FilterString.Length > 0)
                {
                    if (filterLogic == EnumFilterLogic.OR)
                        FilterString += " OR ";

                    if (filterLogic == EnumFilterLogic.AND)
                        FilterString += " AND ";
                }

                FilterString += phrase;
            }
        }
        #endregion
    }
}
