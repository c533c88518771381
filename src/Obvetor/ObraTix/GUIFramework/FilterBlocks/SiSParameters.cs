/*
 * Holds one filter parameter (name, unit, data type, chosen operator and up to two values) and
 * renders the active ones as an HTML fragment. The operator is kept as an int, but OperatorType
 * exchanges it as display text through the ComboValueAttribute on members of the enum that
 * GetEnumType picks from Type, so Type must be set before OperatorType is used. For Boolean
 * parameters the operator itself carries the value. Catalog parameters keep a list of dictionary
 * entries and read their selection back as ids. GetParameters joins the ToString of each parameter
 * that has an operator into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using System.Reflection;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public class SiSParameters
    {
        /// <summary>
        /// Returned by GetParameters for a null or empty list and when no parameter in the list has
        /// an operator.
        /// </summary>
        private static string htmlEmptyString = "<HTML><style> a {font: 9pt Verdena; }</style><a>Brak aktywnych filtrów po parametrach</a>";

        public static string HtmlEmptyString
        {
            get { return SiSParameters.htmlEmptyString; }
        }

        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private List<AbstractSimpleDictionaryValue> catalog;

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        private BSISParameterType type;

        public BSISParameterType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// -1 means no operator chosen; GetEnumValue also yields -1 when the given text matches no
        /// attribute.
        /// </summary>
        private int operatorType = -1;

        public object OperatorType
        {
            // Turns the stored int into a member of the enum for this Type and returns its
            // ComboValue text; -1 or an id without a named member gives null, and a Type with no
            // enum makes Enum.ToObject throw on the null type.
            get { return GetStringValue((Enum)Enum.ToObject(GetEnumType(), operatorType)); }
            set {
                // Matches the text against ComboValue attributes, so an unknown text stores -1;
                // for Boolean the stored value is then synced: true only for EqualTrue, false for
                // every other operator including IsNullValue.
                this.operatorType = GetEnumValue(value.ToString());
                if (this.type == BSISParameterType.Boolean)
                    this.value1 = (OperatorTypeId==(int)EnumOperatorBooleanTypes.EqualTrue) ? true : false;
            }
        }

        private object value1;

        public object Value1
        {
            get
            {
                // For Boolean the operator overrides the stored value: IsNullValue gives null,
                // EqualFalse false, EqualTrue true; any other operator falls through to value1.
                if (type == BSISParameterType.Boolean)
                {
                    if (OperatorTypeId == (int)EnumOperatorBooleanTypes.IsNullValue)
                        return null;
                    if (OperatorTypeId == (int)EnumOperatorBooleanTypes.EqualFalse)
                        return false;
                    if (OperatorTypeId == (int)EnumOperatorBooleanTypes.EqualTrue)
                        return true;
                }
                return value1;
            }
            set
            {
                this.value1 = value;
            }
        }

        private object value2;

        public object Value2
        {
            get
            {
                return value2;
            }
            set
            {
                this.value2 = value;
            }
        }

        public bool IsValue1
        {
            get
            {
                // Boolean values are implied by the operator, so ToString does not print them
                // again.
                if (type == BSISParameterType.Boolean)
                    return false;
                if (value1 != null)
                    return true;
                return false;
            }
        }

        public bool IsValue2
        {
            get
            {
                // A second value is shown only for operator ids above 100; ToString then appends
                // it after " a ".
                if (value2 != null && OperatorTypeId > 100)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Sets the raw id directly, skipping the text lookup and the Boolean value sync done by
        /// OperatorType.
        /// </summary>
        public int OperatorTypeId
        {
            get { return operatorType; }
            set { operatorType = value; }
        }

        public bool IsExpression
        {
            get
            {
                // Ids are compared as plain ints, so the operator counts as unset when it equals
                // the NoSelect of any of these four enums, whatever the parameter's type.
                return !(operatorType == -1 ||
                operatorType == (int)EnumOperatorTextTypes.NoSelect ||
                operatorType == (int)EnumOperatorNumericTypes.NoSelect ||
                operatorType == (int)EnumOperatorDateTypes.NoSelect || 
                operatorType == (int)EnumOperatorBooleanTypes.NoSelect);
            }
        }

        public static string GetParameters(List<SiSParameters> list)
        {

            if (list == null || list.Count <= 0)
                return htmlEmptyString;

            StringBuilder builder = new StringBuilder("<HTML>");

            builder.Append("<style type=\"text/css\"> a { font: 9pt Verdena;}</style><a>");

            int count = 0;
            foreach (SiSParameters p in list)
            {
                // Only the -1 check is used here; each listed parameter is followed by "; ".
                if (p.OperatorTypeId != -1)
                {
                    builder.Append(p.ToString() + "; ");
                    count++;
                }
            }

            // Avoids returning an empty HTML wrapper when every parameter was skipped.
            if (count == 0)
            {
                return htmlEmptyString;
            }

            builder.Append("</a></HTML>");
            return builder.ToString();

        }

        public DateTime? GetRawDataTime(bool val1)
        {
            // Non-Date parameters give null; val1 selects value1 over value2.
            if (this.type == BSISParameterType.Date)
                return val1 ? (DateTime?)value1 : (DateTime?)value2;
            return null;
        }
        

        public String GetFormatedDataTime(bool val1)
        {
            return GetFormatedDataTime(val1, "{0:yyyy-MM-dd}");
        }

        public String GetFormatedDataTime(bool val1, String format)
        {
            if (this.type == BSISParameterType.Date)
                return string.Format(format, val1 ? value1 : value2);
            return null;
        }

        /// <summary>
        /// For example, Name "Area", operator text "between", Value1 10, Value2 20 and an id above
        /// 100 give "&lt;B&gt;Area&lt;/B&gt; between 10 a 20".
        /// </summary>
        public override string ToString()
        {

            if (type == BSISParameterType.Catalog)
            {
                // Catalog values may be a ready string or a list of entries whose names are joined
                // with ", "; anything else uses the general form below.
                if (Value1 is string)
                {
                    return "<B>" + this.Name + "</B> " + this.OperatorType + " " + Value1.ToString();
                }
                else
                {
                    List<AbstractSimpleDictionaryValue> list = Value1 as List<AbstractSimpleDictionaryValue>;
                    if (list != null)
                    {
                        return "<B>" + this.Name + "</B> " + this.OperatorType + " " + String.Join(", ", list.Select(v => v.Name).ToArray());
                    }
                }
            }

            return "<B>" + this.Name + "</B> " + this.OperatorType + (IsValue1 ? " " + Value1 : string.Empty) + (IsValue2 ? " a " + Value2 : string.Empty);
        }

        public void SetCatalogValues(List<AbstractSimpleDictionaryValue> list)
        {
            if (list == null)
            {
                this.catalog = null;
            }
            else
            {
                // The list is stored by reference, so later changes by the caller are seen here.
                this.catalog = list;
            }
        }

        public List<AbstractSimpleDictionaryValue> GetCatalogValues()
        {
            return catalog;
        }

        /// <summary>
        /// Gives the entry id when value1 is an entry, or value1 itself when it is a long present
        /// in the catalog; for catalog ids {3, 7}, value1 7L gives 7, 5L gives -1, and a boxed int
        /// 7 also gives -1 because it is not a long. A null catalog always gives -1.
        /// </summary>
        public long GetCatalogId()
        {
            if (catalog != null)
            {
                if (value1 is AbstractSimpleDictionaryValue)
                {
                    return (value1 as AbstractSimpleDictionaryValue).Id;
                }
                else
                {
                    if (value1 is long && catalog.Any(v => v.Id == Convert.ToInt64(value1)))
                    {
                        return Convert.ToInt64(value1);
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Never returns null: a value1 that is not a list of entries yields an empty list.
        /// </summary>
        public List<long> GetCatalogIdList()
        {
            List<long> result = new List<long>();
            if (value1 != null)
            {
                List<AbstractSimpleDictionaryValue> list = value1 as List<AbstractSimpleDictionaryValue>;
                if (list != null)
                {
                    result.AddRange(list.Select(v => v.Id));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Types not listed here give null, which makes GetEnumValue return -1 and the OperatorType
        /// getter throw.
        /// </summary>
        public Type GetEnumType()
        {
            Type result = null;
            if (type == BSISParameterType.CurrencyAssignment || type == BSISParameterType.YearAssignment || type == BSISParameterType.Numeric || type == BSISParameterType.Algorithm)
                result = typeof(EnumOperatorNumericTypes);
            else if (type == BSISParameterType.Boolean) //wartosci logiczne
                result = typeof(EnumOperatorBooleanTypes);
            else if (type == BSISParameterType.Date) //data
                result = typeof(EnumOperatorDateTypes);
            else if (type == BSISParameterType.Text) //tekst
                result = typeof(EnumOperatorTextTypes);
            else if (type == BSISParameterType.Catalog) //kataalog
                result = typeof(EnumOperatorCatalogTypes);

            return result;
        }

        private int GetEnumValue(String value)
        {
            Type type = GetEnumType();

            if (type == null)
                return -1;

            // The first field whose ComboValueAttribute text equals the input wins; fields without
            // the attribute are skipped.
            FieldInfo[] attrs = type.GetFields();
            for (int i = 0; i < attrs.Length; i++)
            {
                ComboValueAttribute[] comboValue = attrs[i].GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];
                if (comboValue.Length > 0)
                {
                    if (comboValue[0].ComboValue == value)
                    {
                        // Parses the member by its field name, then casts the enum to its int id.
                        return (int)Enum.Parse(type, attrs[i].Name);
                    }
                }
            }
            return -1;
        }

        private String GetStringValue(Enum value)
        {
            // An id with no named member formats as a number, so GetField finds nothing and the
            // method returns null.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if(fi == null)
                return null;

            ComboValueAttribute[] comboValue = fi.GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];
            if(comboValue.Length == 0)
                return null;

            return comboValue[0].ComboValue;
        }
    }
}
