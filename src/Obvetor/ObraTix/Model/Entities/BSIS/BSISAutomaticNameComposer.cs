/*
 * Builds a display name for a BSIS element from an ordered list of rules, each of which may add a
 * constant text, a parameter value or a rounded numeric parameter value. ComposeName sorts the
 * rules by ApplyOrder and hands each rule's GetNameComponent the name built so far.
 * GetNameComponent first tests the rule's condition against the element's parameter list, then
 * returns an optional separator followed by its text. A rule finds its parameter in the list by
 * ParameterId and, for conditions other than True, also checks the parameter's stored type against
 * the dictionary entry with the same id. The rule list is saved to and restored from XML, and a
 * composer with no rules serializes to an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// The rule list is the only state held here. Rules share nothing with each other except the
    /// growing name string that ComposeName passes from one rule to the next.
    /// </summary>
    public class BSISAutomaticNameComposer
    {
        #region ============  [ Enums ]  ============
        /// <summary>
        /// Condition kinds for a rule. True needs no parameter. Every other kind compares the
        /// matched parameter's value against Value1, and against Value2 as well for the Between
        /// kinds. The ordering kinds only compare DateTime and the four numeric parameter types,
        /// while Equal also handles Bool, Catalog and String.
        /// </summary>
        public enum BSISAutoNameCondition
        {
            [EnumDescription("Prawda (zawsze spełniony)")]
            True = 0,
            [EnumDescription("Równy (=)")]
            Equal = 1,
            [EnumDescription("Mniejszy (<)")]
            Less = 2,
            [EnumDescription("Mniejszy lub równy (<=)")]
            LessOrEqual = 3,
            [EnumDescription("Większy (>)")]
            Greater = 4,
            [EnumDescription("Większy lub równy (>=)")]
            GreaterOrEqual = 5,
            /// <summary>
            /// In all four Between kinds Value1 is the lower bound and Value2 the upper bound, and
            /// the suffix words say which bound is inclusive. For example,
            /// BetweenLessOrEqualGreater keeps a value v when Value1 &lt; v &lt;= Value2, as
            /// CheckCondition shows.
            /// </summary>
            [EnumDescription("Pomiędzy (> [wartość_parametru] >)")]
            BetweenLessGreater = 6,
            [EnumDescription("Pomiędzy (> [wartość_parametru] >=)")]
            BetweenLessOrEqualGreater = 7,
            [EnumDescription("Pomiędzy (>= [wartość_parametru] >)")]
            BetweenLessGreaterOrEqual = 8,
            [EnumDescription("Pomiędzy (>= [wartość_parametru] >=)")]
            BetweenLessOrEqualGreaterOrEqual = 9
        }
        
        /// <summary>
        /// Kind of text a rule contributes. Constant uses the Constant property; Parameter uses the
        /// raw parameter value rendered according to its type; FormattedParameter uses a numeric
        /// parameter divided by Divisor and rounded to DecimalPlaces.
        /// </summary>
        public enum BSISAutoNameElement
        {
            [EnumDescription("Wartość stała")]
            Constant = 0,
            [EnumDescription("Wartość parametru")]
            Parameter = 1,
            [EnumDescription("Sformatowana wartość parametru")]
            FormattedParameter = 2,
        }
        #endregion ============================================

        /// <summary>
        /// One naming step. Its fields are plain data set by callers or by XML deserialization. The
        /// rule only reads the parameter list it is given and keeps nothing between calls.
        /// </summary>
        public class BSISAutoNameRule : ICloneable
        {
            #region ============  [ Properties ]  ============
            /// <summary>
            /// Warunki stosowania
            /// </summary>
            public BSISAutoNameCondition Condition
            {
                get { return condition; }
                set { condition = value; }
            }

            /// <summary>
            /// element nazwy
            /// </summary>
            public BSISAutoNameElement Element
            {
                get { return element; }
                set { element = value; }
            }

            /// <summary>
            /// ID pozycji słownika parametru
            /// </summary>
            public Int64? ParameterId
            {
                get { return parameterId; }
                set { parameterId = value; }
            }

            /// <summary>
            /// Pierwsza wartość do porównania
            /// </summary>
            public Object Value1
            {
                get { return value1; }
                set { value1 = value; }
            }

            /// <summary>
            /// Druga wartość do porównania
            /// </summary>
            public Object Value2
            {
                get { return value2; }
                set { value2 = value; }
            }

            /// <summary>
            /// Czy oddzielać od poprzednika dla nazwy
            /// </summary>
            public bool Separator
            {
                get { return separator; }
                set { separator = value; }
            }

            /// <summary>
            /// Wartość wg której parametr liczbowy będzie podzielony
            /// </summary>
            public Double? Divisor
            {
                get { return divisor; }
                set { divisor = value; }
            }

            /// <summary>
            /// Maksymalna liczba miejsc dziesiętnych
            /// </summary>
            public Int32? DecimalPlaces
            {
                get { return decimalPlaces; }
                set { decimalPlaces = value; }
            }

            /// <summary>
            /// Wartość stała
            /// </summary>
            public String Constant
            {
                get { return constant; }
                set { constant = value; }
            }

            /// <summary>
            /// Kolejność stosowania formatów
            /// </summary>
            public Int32 ApplyOrder
            {
                get { return applyOrder; }
                set { applyOrder = value; }
            }
            #endregion ========================================

            #region ============  [ Private data ]  ============
            /// <summary>
            /// Checked first in CheckCondition. True short-circuits to true before any parameter
            /// lookup, so such a rule applies even when ParameterId is unset.
            /// </summary>
            private BSISAutoNameCondition condition;
            private BSISAutoNameElement element;
            /// <summary>
            /// Id shared by the element's parameter list entries and the parameter dictionary. A
            /// rule without it matches no parameter, so only a True condition with a Constant
            /// element can still produce text.
            /// </summary>
            private Int64? parameterId;
            /// <summary>
            /// Holds a boxed DateTime, Double, Int64, Boolean or String, depending on the parameter
            /// type. The comparisons use 'is' checks without conversion, so a value of another
            /// runtime type makes the condition false; for example, an Int32 10 where a Double is
            /// expected.
            /// </summary>
            private Object value1;
            /// <summary>
            /// Upper bound; it is read only by the four Between conditions.
            /// </summary>
            private Object value2;
            /// <summary>
            /// When true, GetNameComponent prefixes a space or a slash, depending on the last
            /// character of the name built so far.
            /// </summary>
            private bool separator;
            private String constant;
            /// <summary>
            /// Both this and decimalPlaces are read with .Value in the FormattedParameter branch,
            /// so rules of that kind need both to have values.
            /// </summary>
            private double? divisor;
            /// <summary>
            /// Passed to Math.Round as the digit count, which that method accepts only in the range
            /// 0 to 15.
            /// </summary>
            private Int32? decimalPlaces;
            /// <summary>
            /// Sort key used by ComposeName. Rules with equal values keep their list order, because
            /// OrderBy is a stable sort.
            /// </summary>
            private Int32 applyOrder;
            #endregion =======================================
            #region ============  [ Methods ]  ============
            /// <summary>
            /// Pobranie parametru
            /// </summary>
            /// <returns></returns>
            public BSISCatSSParameterDictionaryValue GetParameter()
            {
                // Looks up the dictionary entry that defines this parameter; CheckCondition uses
                // its ParameterType to confirm the stored value's type. Returns null when no
                // ParameterId is set.
                if (parameterId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(parameterId.Value);
                return null;
            }

            public object Clone()
            {
                // Copies the rule field by field. The Value1 and Value2 references are shared with
                // the original rather than duplicated.
                return new BSISAutoNameRule()
                {
                    applyOrder = this.applyOrder,
                    condition = this.condition,
                    constant = this.constant,
                    decimalPlaces = this.decimalPlaces,
                    divisor = this.divisor,
                    element = this.element,
                    parameterId = this.parameterId,
                    separator = this.separator,
                    value1 = this.value1,
                    value2 = this.value2
                };
            }

            /// <summary>
            /// Pobierz składową nazwy dla BSIS - wersja pobiera z BSIS informację o parametrach,
            /// oraz z parametru "composedName" zsumowaną nazwę (uwzględniając separatory)
            /// </summary>
            /// <param name="bsis"></param>
            /// <returns></returns>
            public string GetNameComponent(BSISElement bsis, string composedName)
            {
                // Passes the element's ParameterList to the list overload, which does all the
                // work.
                return GetNameComponent(bsis.ParameterList, composedName);
            }
            /// <summary>
            /// Pobierz składową nazwy dla BSIS - wersja pobiera informację buezpośrednio z listy parametrów
            /// oraz z parametru "composedName" zsumowaną nazwę (uwzględniając separatory)
            /// </summary>
            /// <param name="paramList">Lista parametrów BSIS</param>
            /// <param name="composedName">Złożona nazwa z poprzednio obliczonych skałdowych</param>
            /// <returns></returns>
            public string GetNameComponent(List<BSISElementParameter> paramList, string composedName)
            {
                // Stays empty when the condition fails. Otherwise the result is the separator, if
                // any, followed by the element's text.
                string result = string.Empty;
                if (CheckCondition(paramList))
                {
                    //Sprawdźmy czy spacja powinna być dodana
                    if (separator && !string.IsNullOrEmpty(composedName))
                    {
                        // With Separator set and composedName "Zastęp", the last character is a
                        // letter, so a space is added. For "GBA 3" it is a digit, so "/" is added.
                        // A name ending in any other character, such as ")", gets no separator.
                        // The separator is chosen before the element text is known, so it stays in
                        // the result even when the element then adds nothing.
                        if (char.IsLetter(composedName[composedName.Length - 1]))
                            result = " ";
                        else if (char.IsDigit(composedName[composedName.Length - 1]))
                            result = "/";
                    }

                    BSISElementParameter param = null;

                    switch (element)
                    {
                        // Constant elements ignore the parameter list entirely; a null constant
                        // appends nothing.
                        case BSISAutoNameElement.Constant:
                            // dodajemy wartość stałą
                            result += constant;
                            break;
                        // If the rule's parameter is not in the list, only the separator, if any,
                        // is returned.
                        case BSISAutoNameElement.Parameter:
                            // dodajemy wartość parametru
                            param = GetBSISParameter(paramList);
                            if (param == null)
                                break;
                            switch (param.ValueType)
                            {
                                case BSISParameterType.Bool:
                                    // bool - dodajemy tak albo nie
                                    result += param.ValueBool ? "Tak" : "Nie";
                                    break;
                                case BSISParameterType.Catalog:
                                    // słownik - dodajemy nazwę wartości
                                    result += param.ValueDictVal != null ? param.ValueDictVal.Name : string.Empty;
                                    break;
                                // Uses a fixed day-first pattern with a 24-hour clock, independent
                                // of the rule's DecimalPlaces or Divisor.
                                case BSISParameterType.DateTime:
                                    // data - dodajemy datę
                                    result += param.ValueDatetime.HasValue ? param.ValueDatetime.Value.ToString("dd-MM-yyyy HH:mm:ss") : string.Empty;
                                    break;
                                case BSISParameterType.String:
                                    // tekst - dodajemy tekst
                                    result += param.ValueString;
                                    break;
                                // Every type not listed above, meaning the numeric ones, renders
                                // ValueNumeric in the current culture's default double format. The
                                // decimal mark can therefore be a comma or a point depending on
                                // where the code runs.
                                default:
                                    // numeryczny - dodajemy sformatowaną liczbę
                                    result += param.ValueNumeric.HasValue ? param.ValueNumeric.Value.ToString() : string.Empty;
                                    break;
                            }
                            break;
                        // Only the four numeric types produce text here; any other type, a missing
                        // parameter or a missing value adds nothing beyond the separator.
                        case BSISAutoNameElement.FormattedParameter:
                            // dodajemy sformatowanmą wartość liczbową
                            param = GetBSISParameter(paramList);
                            if (param != null)
                            {
                                switch (param.ValueType)
                                {
                                    case BSISParameterType.UnsignedInteger:
                                    case BSISParameterType.Float2:
                                    case BSISParameterType.UnsignedFloat2:
                                    case BSISParameterType.UnsignedFloat4:
                                        if (param.ValueNumeric.HasValue)
                                        {
                                            // Example: ValueNumeric 1250, Divisor 1000 and
                                            // DecimalPlaces 1 give 1.25, which Math.Round rounds
                                            // half to even to 1.2, then formatted in the current
                                            // culture. A zero Divisor gives an infinite or NaN
                                            // double rather than an exception.
                                            result += Math.Round(param.ValueNumeric.Value / divisor.Value, decimalPlaces.Value).ToString();
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }

                return result;
            }

            /// <summary>
            /// Metoda dostarcza parametr BSIS dla parametru "element"
            /// </summary>
            /// <param name="paramList">Lista parametrów BSIS</param>
            /// <returns></returns>
            private BSISElementParameter GetBSISParameter(List<BSISElementParameter> paramList)
            {
                // Returns the first list entry whose ParameterId matches, so later duplicates are
                // ignored. Returns null when the rule has no ParameterId or nothing matches.
                if (parameterId.HasValue)
                {
                    return paramList.FirstOrDefault(param => param.ParameterId == parameterId.Value);
                }
                return null;
            }

            /// <summary>
            /// Sprawdź czy reguła ma być stosowana
            /// </summary>
            /// <param name="paramList"></param>
            /// <returns></returns>
            private bool CheckCondition(List<BSISElementParameter> paramList)
            {
                // zbadaj rodzaj warunku
                if (condition == BSISAutoNameCondition.True) return true; // bez dalszego badania warunek jest spełniony

                // pobieramy parametr BSIS
                BSISElementParameter param = GetBSISParameter(paramList);

                // sprawdź czy parametr istnieje i typy nie są zgodne
                if (param == null || GetParameter() == null || param.ValueType != GetParameter().ParameterType) return false;// przerywaj badanie warunku
                
                // dalej stosuj warunek
                switch (condition)
                {
                    // Reaching here means the parameter is in the list, its dictionary entry
                    // exists, and its stored ValueType equals the type declared by that entry; any
                    // other case has already returned false. Equal is the only kind that also
                    // covers Bool, Catalog and String.
                    case BSISAutoNameCondition.Equal:
                        return CheckBSISParameterEquals(param);
                    // Each ordering branch compares only DateTime and numeric parameters. For
                    // other types the inner switch falls through to break, and the method ends
                    // with false; a parameter with no stored value also yields false.
                    case BSISAutoNameCondition.Greater:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value > (DateTime)value1 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double)
                                {
                                    // The parameter value is strictly greater than Value1. For
                                    // example, with Value1 10.0 the value 10.5 passes and 10.0
                                    // fails, while GreaterOrEqual below accepts both.
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value > (Double)value1 : false;
                                }
                                else return false;
                        }
                        break;
                    case BSISAutoNameCondition.GreaterOrEqual:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value >= (DateTime)value1 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double)
                                {
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value >= (Double)value1 : false;
                                }
                                else return false;
                        }
                        break;

                    // Less and LessOrEqual mirror the Greater branches, with the parameter value
                    // on the left side of the comparison.
                    case BSISAutoNameCondition.Less:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value < (DateTime)value1 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double)
                                {
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value < (Double)value1 : false;
                                }
                                else return false;
                        }
                        break;

                    case BSISAutoNameCondition.LessOrEqual:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value <= (DateTime)value1 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double)
                                {
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value <= (Double)value1 : false;
                                }
                                else return false;
                        }
                        break;
                    // The Between kinds need both bounds of the matching runtime type. If Value1
                    // is larger than Value2, no value can satisfy any of them.
                    case BSISAutoNameCondition.BetweenLessGreater:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime && value2 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value > (DateTime)value1 && param.ValueDatetime.Value < (DateTime)value2 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double && value2 is Double)
                                {
                                    // Example: Value1 0.0 and Value2 5.0 accept 2.5 but reject
                                    // both 0.0 and 5.0, because both bounds are exclusive here.
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value > (Double)value1 && param.ValueNumeric.Value < (Double)value2 : false;
                                }
                                else return false;
                        }
                        break;
                    case BSISAutoNameCondition.BetweenLessOrEqualGreater:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime && value2 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value > (DateTime)value1 && param.ValueDatetime.Value <= (DateTime)value2 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double && value2 is Double)
                                {
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value > (Double)value1 && param.ValueNumeric.Value <= (Double)value2 : false;
                                }
                                else return false;
                        }
                        break;
                    case BSISAutoNameCondition.BetweenLessGreaterOrEqual:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime && value2 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value >= (DateTime)value1 && param.ValueDatetime.Value < (DateTime)value2 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double && value2 is Double)
                                {
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value >= (Double)value1 && param.ValueNumeric.Value < (Double)value2 : false;
                                }
                                else return false;
                        }
                        break;
                    case BSISAutoNameCondition.BetweenLessOrEqualGreaterOrEqual:
                        switch (param.ValueType)
                        {
                            case BSISParameterType.DateTime:
                                if (value1 is DateTime && value2 is DateTime)
                                {
                                    return param.ValueDatetime.HasValue ? param.ValueDatetime.Value >= (DateTime)value1 && param.ValueDatetime.Value <= (DateTime)value2 : false;
                                }
                                else return false;
                            case BSISParameterType.UnsignedInteger:
                            case BSISParameterType.Float2:
                            case BSISParameterType.UnsignedFloat2:
                            case BSISParameterType.UnsignedFloat4:
                                if (value1 is Double && value2 is Double)
                                {
                                    // Both bounds are inclusive here. With Value1 0.0 and Value2
                                    // 5.0, the values 0.0 and 5.0 both pass.
                                    return param.ValueNumeric.HasValue ? param.ValueNumeric.Value >= (Double)value1 && param.ValueNumeric.Value <= (Double)value2 : false;
                                }
                                else return false;
                        }
                        break;
                }
                // Reached when an ordering kind meets a type it does not cover, or for an enum
                // value not handled above.
                return false;
            }

            /// <summary>
            /// Sprawdź czy wartość parametru jest równa wartości reguły
            /// </summary>
            /// <param name="param"></param>
            /// <returns></returns>
            private bool CheckBSISParameterEquals(BSISElementParameter param)
            {
                // Each type requires Value1 of the exact matching boxed type: Boolean, Int64 for
                // the dictionary value id, DateTime, String or Double. Equals on a boxed value of
                // another type returns false, so an Int32 5 never equals ValueDictValId 5.
                if (param != null)
                {
                    switch (param.ValueType)
                    {
                        case BSISParameterType.Bool:
                            if (value1 is bool)
                            {
                                return param.ValueBool.Equals(value1);
                            }
                            else
                                return false;
                        // Compares the selected dictionary value's id, not its displayed name.
                        case BSISParameterType.Catalog:
                            if (value1 is Int64)
                            {
                                return param.ValueDictValId.HasValue ? param.ValueDictValId.Value.Equals(value1) : false;
                            }
                            else
                                return false;
                        case BSISParameterType.DateTime:
                            if (value1 is DateTime)
                            {
                                // DateTime equality compares ticks, so the values must match to
                                // the tick.
                                return param.ValueDatetime.HasValue ? param.ValueDatetime.Value.Equals(value1) : false;
                            }
                            else
                                return false;
                        case BSISParameterType.String:
                            // A null ValueString does not match a string in Value1.
                            return (value1 is String) ? value1.Equals(param.ValueString) : false;
                        case BSISParameterType.UnsignedInteger:
                        case BSISParameterType.Float2:
                        case BSISParameterType.UnsignedFloat2:
                        case BSISParameterType.UnsignedFloat4:
                            // Exact double equality with no tolerance, so a value computed as 0.1
                            // + 0.2 does not equal a stored 0.3.
                            if (value1 is double)
                            {
                                return param.ValueNumeric.HasValue ? param.ValueNumeric.Value.Equals(value1) : false;
                            }
                            else
                                return false;
                        default:
                            return false;
                    }
                }
                else
                    return false;
            }
            #endregion ========================================
        }

        #region ============  [ Properties ]  ============
        /// <summary>
        /// Lista reguł
        /// </summary>
        public List<BSISAutoNameRule> RuleList
        {
            // Replaceable by callers and by the XML deserializer. ComposeName treats a null or
            // empty list as producing an empty name.
            get { return ruleList; }
            set { ruleList = value; }
        }
        #endregion ========================================
        #region ============  [ Private data ]  ============
        private List<BSISAutoNameRule> ruleList = new List<BSISAutoNameRule>();
        #endregion =======================================
        #region ============ [ Upgrade methods ]  ============
        /// <summary>
        /// Rebuilds a composer, with its rules, from XML written by Serialize, using the shared
        /// XMLSerializationUtility helper.
        /// </summary>
        public static BSISAutomaticNameComposer Deserialize(String xml)
        {
            return XMLSerializationUtility.DeserializeObject<BSISAutomaticNameComposer>(xml);
        }
        public String Serialize()
        {
            // A composer with no rules is stored as an empty string rather than an XML document.
            if (ruleList.Count > 0)
                return XMLSerializationUtility.SerializeObject<BSISAutomaticNameComposer>(this);
            else
                return String.Empty;
        }
        #endregion ================ [ Upgrade methods ]  ============
        #region ============ [ Public methods ]  ============
        /// <summary>
        /// Metoda tworzy nośnik informacji bazując na szablonie oraz zestawie parametrów BSIS
        /// </summary>
        /// <param name="bsis"></param>
        /// <returns></returns>
        public string ComposeName(BSISElement bsis)
        {
            // Passes the element's ParameterList to the list overload.
            return ComposeName(bsis.ParameterList);
        }

        /// <summary>
        /// Metoda tworzy nośnik informacji bazując na szablonie oraz zestawie parametrów BSIS
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public string ComposeName(List<BSISElementParameter> paramList)
        {
            // Rules run in ascending ApplyOrder, and each receives the name built so far, which
            // decides its separator. Example: Constant "GBA" (order 0), then Parameter with value
            // 2.5 and Separator set (order 1), then Constant "M" with Separator set (order 2).
            // This gives "GBA", then "GBA 2.5" because 'A' is a letter, then "GBA 2.5/M" because
            // '5' is a digit. Under a comma culture the middle step reads "GBA 2,5".
            string name = String.Empty;

            if (ruleList != null && ruleList.Count > 0)
            {
                foreach (BSISAutoNameRule rule in ruleList.OrderBy(rule => rule.ApplyOrder))
                {
                    name += rule.GetNameComponent(paramList, name);
                }
            }

            return name;
        }
        #endregion ========================================
    }
}
