/*
 * Holds one leaf condition of a statistics filter: a parameter picked by Id, a comparison
 * condition, and the values to compare against, each value paired with the name shown to the user.
 * The parameter object is looked up by Id in DataFramework.EwidStatParameterList when first read
 * and then cached. Its setter accepts only an object whose Id matches ParameterId, so the Id must
 * be set first. The SetFilterValue overloads fill the value list in the shape each condition
 * expects: one value, a from/to pair for Between, or any number for ContainsValues. The two
 * display properties render HTML only when the list has that shape, and EwidStatFilterLogic joins
 * these strings for its children; ParameterDataTypeToConditionList tells a caller which conditions
 * suit a parameter's data type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Obiekt reprezentujący warunek filtra
    /// </summary>
    public class EwidStatFilterElement : EwidStatFilterBase
    {
        /// <summary>
        /// Comparison conditions a filter element can hold. Each member carries three descriptive
        /// texts through EnumDescription, and its number is set explicitly, so reordering the
        /// members leaves every value unchanged.
        /// </summary>
        public enum EwidStatFilterCondition
        {
            [EnumDescription("jest niewypełniony/a", "Wartość jest niewypełniona (IS NULL)", "Zwracane są meldunki, dla których wartość w polu nie jest wypełniona")] IsNull = 0,
            [EnumDescription("=", "Równa się (=)", "Zwracane są meldunki, dla których wartość w polu jest taka sama jak wartość zadana Np. 2=2 -> Prawda, \"Stefan\"=\"Stefan\" -> Prawda, 1=2 -> FAŁSZ")] Equal = 1,
            [EnumDescription("<>", "Różne od (<>)", "Zwracane są meldunki, dla których wartość w polu jest inna od wartości zadana Np. 2<>2 -> FAŁSZ, \"Stefan\"<>\"Stefan\" -> FAŁSZ, 1<>2 -> Prawda")] NotEqual = 2,
            [EnumDescription(">", "Większe od (>)", "Zwracane są meldunki, dla których wartość w polu jest większa od wartości zadanej Np. 2>1 -> Prawda, 1>2 -> FAŁSZ")] Greater = 3,
            [EnumDescription("<", "Mniejsze od (<)", "Zwracane są meldunki, dla których wartość w polu jest mniejsza od wartości zadanej Np. 1<2 -> Prawda, 2<1 -> FAŁSZ")] Less = 4,
            [EnumDescription(">=", "Większe bądź równe (>=)", "Zwracane są meldunki, dla których wartość w polu jest większa bądź równa wartości zadanej Np. 2>=1 -> Prawda, 1>=1 -> Prawda, 1>=2 -> FAŁSZ")] GreaterOrEqual = 5,
            [EnumDescription("<=", "Mniejsze bądź równe (<=)", "Zwracane są meldunki, dla których wartość w polu jest mniejsza bądź równa wartości zadanej Np. 1<=2 -> Prawda, 2<=2 -> Prawda, 2<=1 -> FAŁSZ")] LessOrEqual = 6,
            [EnumDescription("zawiera wartości", "Zawiera wartości (IN)", "Zwracane są meldunki, dla których wartość w polu jest równa jednej z wartości zadanych Np. 3 in (1,2,3,4) -> Prawda, 2 in (3,4,5,6) -> FAŁSZ")] ContainsValues = 7,
            [EnumDescription("pomiędzy", "Pomiędzy (BETWEEN)", "Zwracane są meldunki, dla których wartość w polu zawiera się pomiędzy zadanymi wartościami Np. (2 pomiędzy 1 a 3) -> Prawda, (3 pomiędzy 100 a 300) -> Fałsz")] Between = 8,
            [EnumDescription("podobne do", "Podobne (LIKE)", "Zwracane są meldunki, dla których wartość w polu zgadza się z zadanym wzorcem. Przy tworzeniu wzorca należy używać znaku specjalnego % który oznacza że w jego miejscu może wystąpić dowolny ciąg znaków. Wyszukiwanie uwzględnia rozmiar znaków. Przykład: Aby tekst \"Dzielny Stefan mówi.\" został wyszukany na podstawie zapytania o słowo Stefan, należy użyć wzorca %Stefan%.")] Like = 9,
            [EnumDescription("zawiera ciąg znaków", "Zawiera ciąg znaków (CONTAINING)", "Zwracane są meldunki, dla których wartość w polu zawiera podany tekst. Wyszukiwanie ignoruje rozmiar znaków. Np. (\"Pszczoły\" zawiera ciąg znaków \"pszczoł\") -> Prawda, (\"PSZCZOŁY\" zawiera ciąg znaków \"pszczoł\") -> Prawda.")] ContainsText = 10
        }

        /// <summary>
        /// Logical operator that joins sibling filters, backed by short. EwidStatFilterBase stores
        /// it as nullable, so "no operator chosen" is null rather than a member.
        /// </summary>
        public enum EwidStatFilterOperator : short
        {
            [EnumDescription("i", "Iloczyn logiczny ( i ) - AND", "Iloczyn logiczny ( i ) - AND")] AND = 0,
            [EnumDescription("lub", "Suma logiczna ( lub ) - OR", "Suma logiczna ( lub ) - OR")] OR = 1
        }
        
        /// <summary>
        /// Created here and never replaced by null: the ValueList setter either adopts a non-null
        /// list or clears this one, so the display code can read Count without a null check.
        /// </summary>
        private List<ValueNameEncapsulator> valueList = new List<ValueNameEncapsulator>();
        /// <summary>
        /// Null means no parameter is chosen. This Id is the key from which Parameter is resolved.
        /// </summary>
        private long? parameterId;
        /// <summary>
        /// Cache of the object resolved from parameterId. It stays empty, or may belong to an older
        /// Id, until the Parameter getter runs again.
        /// </summary>
        private EwidStatParameter parameter;
        /// <summary>
        /// Null means no condition is chosen; both display properties then return an empty string.
        /// </summary>
        private EwidStatFilterCondition? condition;

        /// <summary>
        /// Wewnętrzna klasa przechowująca nazwę i wartość, wykorzystywana w filtrach
        /// </summary>
        public class ValueNameEncapsulator
        {
            private string name; //Wartość widoczna dla użytkownika
            private object storedValue; //Wartość (poprawna) porównywana z polem

            /// <summary>
            /// The public parameterless constructor lets XmlSerializer create items when it reads
            /// ValueList back, since ValueList is a serialized public property.
            /// </summary>
            public ValueNameEncapsulator()
            {}

            public ValueNameEncapsulator(string name, object storedValue)
            {
                this.name = name;
                this.storedValue = storedValue;
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public object StoredValue
            {
                get { return storedValue; }
                set { storedValue = value; }
            }

            /// <summary>
            /// Returning Name means any control or string formatting that calls ToString shows the
            /// user-facing text rather than the type name.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Two encapsulators are equal when both Name and StoredValue are equal by their own
            /// Equals. An item rebuilt with the same text and value therefore matches one already
            /// in a list, for example in List.Contains or Remove.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The same reference returns true before any field is read.
                if (this == obj)
                    return true;
                if (!(obj is EwidStatFilterElement.ValueNameEncapsulator))
                    return false;
                return (obj as EwidStatFilterElement.ValueNameEncapsulator).Name.Equals(Name) && (obj as EwidStatFilterElement.ValueNameEncapsulator).StoredValue.Equals(StoredValue);
            }

            /// <summary>
            /// Combines both hashes with bitwise OR; for example, hashes 0b0101 and 0b0011 give
            /// 0b0111. Items that are equal under Equals have equal Name and StoredValue, so they
            /// get equal hashes.
            /// </summary>
            public override int GetHashCode()
            {
                return (Name.GetHashCode() | StoredValue.GetHashCode());
            }
        }


        /// <summary>
        /// Id parametru używanego w filtrze
        /// Przy odczytaniu pobiera właściwy obiekt parameteru z DataFramework
        /// </summary>
        public long? ParameterId
        {
            get { return parameterId; }
            // Changing the Id leaves the cached parameter in place. On its next read, the
            // Parameter getter sees that the Ids differ and looks up the new one.
            set { parameterId = value; }
        }

        /// <summary>
        /// Parametr używany w filtrze
        /// Podczas odczytu jest pobierany właściwy obiekt parametru używany id
        /// </summary>
        [XmlIgnore]
        public EwidStatParameter Parameter
        {
            get
            {
                // Three cases apply. No Id clears the cache. An empty cache, or a cached object
                // whose Id differs from parameterId, triggers a lookup by Id. Otherwise the cached
                // object is returned unchanged. If no list entry has that Id, FirstOrDefault
                // leaves the result null, and the lookup runs again on every read.
                if (parameterId == null)
                    parameter = null;
                else if (parameter == null || (parameter != null && !parameter.Id.Equals(parameterId.Value)))
                    parameter = DataFramework.EwidStatParameterList.FirstOrDefault(o => o.Id == parameterId.Value);
                return parameter;

            }
            set
            {
                // Null is always accepted, but a non-null object must already carry the Id stored
                // in ParameterId. Assigning null while ParameterId is set lasts only until the
                // next read, which fetches the parameter again.
                if (value != null && value.Id != parameterId)
                    throw new ArgumentException("Ustawiany obiekt Parameter ma inny Id niż zapisany!", "Parameter");

                parameter = value;
            }
        }
        
        /// <summary>
        /// Warunek operator porównania
        /// </summary>
        public EwidStatFilterCondition? Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        /// <summary>
        /// Lista wartości używanych w filtrze, wykorzystywanych np. w operatorze between
        /// </summary>
        public List<ValueNameEncapsulator> ValueList
        {
            get { return valueList; }
            // Null clears the current list and keeps the same instance, rather than storing null.
            // A non-null list is adopted by reference, so later changes the caller makes to that
            // list appear here.
            set
            {
                if (value != null)
                    valueList = value;
                else
                    valueList.Clear();
            }
        }

        /// <summary>
        /// Zwraca informację o filtrze która jest wyświetlana dla użytkownika końcowego w postaci html.
        /// Format tekstu jest następujący: Nazwa parametru - Używany operator - Wartość Filtra
        /// </summary>
        [XmlIgnore]
        public string UserFriendlyNameWithoutBrackets
        {
            get
            {
                // Both a condition and a resolved parameter are required. Reading Parameter here
                // may perform the lookup and fill the cache as a side effect.
                if (condition != null && Parameter!=null)
                {
                    switch (condition)
                    {
                        // Between renders "name condition from a to" only with exactly two values,
                        // taken in list order; any other count gives an empty string.
                        case EwidStatFilterCondition.Between:
                            {
                                if (valueList.Count == 2)
                                    return "<html><body><font size=2 face=Tahoma><font color=black><b>" + Parameter.UserName + "</b></font><font color=green> " +
                                            condition.ToShortDescription() + "</font><font color=blue> " + this.valueList[0].Name + "</font><font color=green> a </font><font color=blue>" + this.valueList[1].Name + "</font></font></html></body>";
                                return string.Empty;
                            }
                        // Joins every value name with ", ", so names A, B and C give "(A, B, C)".
                        // An empty list still renders, as "()".
                        case EwidStatFilterCondition.ContainsValues:
                            {
                                string val = string.Empty;
                                for (int i = 0; i < valueList.Count; i++)
                                {
                                    if (i != 0) val += ", ";
                                    val += valueList[i].Name;
                                }
                                return "<html><body><font size=2 face=Tahoma><font color=black><b>" + Parameter.UserName + "</b></font><font color=green> " +
                                    condition.ToShortDescription() + "</font><font color=blue> (" + val + ")</font></font></html></body>";
                            }
                        // IsNull shows only the parameter and the condition and ignores any
                        // values.
                        case EwidStatFilterCondition.IsNull:
                            {
                                return "<html><body><font size = 2 face = Tahoma><font color = black><b>" + Parameter.UserName + "</b></font><font color = green> " +
                                       condition.ToShortDescription() + "</font></font></html></body>";
                            }
                    }
                    // Every other condition renders only with exactly one value. With no values or
                    // several, control falls through to the empty string.
                    if (valueList.Count == 1)
                    {
                        return "<html><body><font size = 2 face = Tahoma><font color = black><b>" + Parameter.UserName + "</b></font><font color = green> " +
                               condition.ToShortDescription() + "</font><font color = blue> " + this.valueList[0].Name + "</font></font></html></body>";
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Zwraca informację o filtrze która jest wyświetlana dla użytkownika końcowego w postaci html.
        /// Format tekstu jest następujący: [Nazwa parametru - Używany operator - Wartość Filtra]
        /// </summary>
        [XmlIgnore]
        public override string UserFriendlyName
        {
            get
            {
                // Applies the same rules as UserFriendlyNameWithoutBrackets, but wraps the
                // parameter, condition and values in square brackets.
                // EwidStatFilterLogic.UserFriendlyName uses this form for its element children.
                if (condition.HasValue && Parameter != null)
                {
                    switch (condition)
                    {
                        case EwidStatFilterCondition.Between:
                            {
                                if (valueList.Count == 2)
                                    return "<html><body><font size=2 face=Tahoma>[<font color=black><b>" + Parameter.UserName + "</b></font><font color=green> " +
                                            condition.ToShortDescription() + "</font><font color=blue> " + this.valueList[0].Name + "</font><font color=green> a </font><font color=blue>" + this.valueList[1].Name + "</font>]</font></html></body>";
                                return string.Empty;
                            }
                        case EwidStatFilterCondition.ContainsValues:
                            {
                                string val = string.Empty;
                                for (int i = 0; i < valueList.Count; i++)
                                {
                                    if (i != 0) val += ", ";
                                    val += valueList[i].Name;
                                }
                                return "<html><body><font size=2 face=Tahoma>[<font color=black><b>" + Parameter.UserName + "</b></font><font color=green> " +
                                    condition.ToShortDescription() + "</font><font color=blue> (" + val + ")</font>]</font></html></body>";
                            }
                        case EwidStatFilterCondition.IsNull:
                            {
                                return "<html><body><font size = 2 face = Tahoma>[<font color = black><b>" + Parameter.UserName + "</b></font><font color = green> " +
                                       condition.ToShortDescription() + "</font>]</font></html></body>";
                            }
                    }
                    // Single-value conditions such as Equal or Like rely on
                    // SetFilterValue(ValueNameEncapsulator) having left exactly one item.
                    if (valueList.Count == 1)
                    {
                        return "<html><body><font size = 2 face = Tahoma>[<font color = black><b>" + Parameter.UserName + "</b></font><font color = green> " +
                               condition.ToShortDescription() + "</font><font color = blue> " + this.valueList[0].Name + "</font>]</font></html></body>";
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Metoda mapuje wskazany w parametrze Model.Entities.EWID.EwidStatParameter, typ danych do odpowiednio dostępnych warunków porównania.
        /// </summary>
        /// <param name="parameter">Parametr</param>
        /// <returns>Lista wartości dostępnych dla użytkownika warunków porównania, dla danego typu danych. 
        /// </returns>
        public static List<EwidStatFilterCondition> ParameterDataTypeToConditionList(EwidStatParameter parameter)
        {
            // Conditions are returned in the order they are added. A data type that matches no
            // case adds nothing here, leaving only the possible IsNull from the reflection step
            // below.
            List<EwidStatFilterCondition> conditions = new List<EwidStatFilterCondition>();
            // parameter must be non-null, because its AppDataType chooses the base set.
            switch (parameter.AppDataType)
            {
                case Model.Entities.EWID.EwidStatParameterDataType.DateTime:
                    {
                        conditions.Add(EwidStatFilterCondition.Equal);
                        conditions.Add(EwidStatFilterCondition.NotEqual);
                        break;
                    }
                case Model.Entities.EWID.EwidStatParameterDataType.String:
                case Model.Entities.EWID.EwidStatParameterDataType.Bool:
                case Model.Entities.EWID.EwidStatParameterDataType.Dictionary:
                    {
                        conditions.Add(EwidStatFilterCondition.Equal);
                        conditions.Add(EwidStatFilterCondition.NotEqual);
                        conditions.Add(EwidStatFilterCondition.ContainsValues);
                        break;
                    }
                // Numeric types get the full comparison set. Integer, for example, yields eight
                // entries before the nullable check: Equal, NotEqual, Greater, Less,
                // GreaterOrEqual, LessOrEqual, ContainsValues and Between.
                case Model.Entities.EWID.EwidStatParameterDataType.Integer:
                case Model.Entities.EWID.EwidStatParameterDataType.Float:
                    {
                        conditions.Add(EwidStatFilterCondition.Equal);
                        conditions.Add(EwidStatFilterCondition.NotEqual);
                        conditions.Add(EwidStatFilterCondition.Greater);
                        conditions.Add(EwidStatFilterCondition.Less);
                        conditions.Add(EwidStatFilterCondition.GreaterOrEqual);
                        conditions.Add(EwidStatFilterCondition.LessOrEqual);
                        conditions.Add(EwidStatFilterCondition.ContainsValues);
                        conditions.Add(EwidStatFilterCondition.Between);
                        break;
                    }
                // Text offers pattern and substring matching and adds IsNull unconditionally.
                case Model.Entities.EWID.EwidStatParameterDataType.Text:
                    {
                        conditions.Add(EwidStatFilterCondition.Equal);
                        conditions.Add(EwidStatFilterCondition.NotEqual);
                        conditions.Add(EwidStatFilterCondition.Like);
                        conditions.Add(EwidStatFilterCondition.ContainsText);
                        conditions.Add(EwidStatFilterCondition.IsNull);
                        break;
                    }
                // All List parameters share Equal, NotEqual, Like and IsNull. The one whose Id is
                // OnzList also gets the ordering conditions, ContainsValues and Between, while
                // every other List parameter gets ContainsText instead.
                case Model.Entities.EWID.EwidStatParameterDataType.List:
                    {
                        conditions.Add(EwidStatFilterCondition.Equal);
                        conditions.Add(EwidStatFilterCondition.NotEqual);
                        conditions.Add(EwidStatFilterCondition.Like);

                        if (parameter.Id == (long)EwidStatParameterConstants.OnzList) // Kraj pierwszej operacji na zwierzęciu
                        {
                            conditions.Add(EwidStatFilterCondition.Greater);
                            conditions.Add(EwidStatFilterCondition.Less);
                            conditions.Add(EwidStatFilterCondition.GreaterOrEqual);
                            conditions.Add(EwidStatFilterCondition.LessOrEqual);
                            conditions.Add(EwidStatFilterCondition.ContainsValues);
                            conditions.Add(EwidStatFilterCondition.Between);
                        }
                        else
                        {
                            conditions.Add(EwidStatFilterCondition.ContainsText);
                        }
                        conditions.Add(EwidStatFilterCondition.IsNull);
                        break;
                    }
                // Postal codes and phone numbers get only text matching and IsNull, with no
                // equality conditions.
                case Model.Entities.EWID.EwidStatParameterDataType.PostalCode:
                case Model.Entities.EWID.EwidStatParameterDataType.TelephoneNumber:
                    {
                        conditions.Add(EwidStatFilterCondition.Like);
                        conditions.Add(EwidStatFilterCondition.ContainsText);
                        conditions.Add(EwidStatFilterCondition.IsNull);
                        break;
                    }
            }

            if (parameter.AppDataType != Model.Entities.EWID.EwidStatParameterDataType.List) //W przykadku parametrów custom nie można sprawdzić czy klasa posiada właściwość
            {
                // IsNull is appended when the Meldunek property named by ClassFieldName is
                // Nullable<T>. An int? property on an Integer parameter gives nine entries, with
                // IsNull last. A missing property (GetProperty returns null) or a non-generic type
                // adds nothing.
                PropertyInfo propInfo = typeof(Meldunek).GetProperty(parameter.ClassFieldName);
                if (propInfo != null && propInfo.PropertyType.IsGenericType 
                    && propInfo.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>))) //Jeżeli dany parametr jest typu nullable tzn. może przyjść
                    conditions.Add(EwidStatFilterCondition.IsNull);//null, należy dodać IsNull do listy
            }
            return conditions;
        }

        /// <summary>
        /// Metoda pozwala ustawić wartość warunku dla warunków innych niż between,  wartością może być tekst, data oraz każdy inny typ
        /// Przyjmuje ValueNameEncapsulator zawierający Name - jako tekst wyświetlany użytkownikowi, StoredValue - konkretny obiekt używany
        /// w później przetwarzaniu obiektu
        /// Data - DateTime
        /// Tekst - string
        /// DictionaryData - EwidStatDictionaryData
        /// DynamicDictionaryData - EwidStatDynamicDictionaryData
        /// itd.
        /// </summary>
        /// <param name="valueEquals">Wartość</param>
        public void SetFilterValue(ValueNameEncapsulator valueEquals)
        {
            // The list is cleared first, so a null argument leaves it empty. Single-value
            // conditions then display as an empty string.
            this.valueList.Clear();
            if(valueEquals != null)
                this.valueList.Add(valueEquals);            
        }

        /// <summary>
        /// Metoda pozwala ustawić wartość warunku dla warunku between - stosowanego dla pól numerycznych, dat,
        /// Przyjmuje ValueNameEncapsulator zawierający Name - jako tekst wyświetlany użytkownikowi, StoredValue - konkretny obiekt używany
        /// w później przetwarzaniu obiektu, valueFrom jest wartością początkową, valueTo końcową
        /// </summary>
        /// <param name="valueFrom">Wartość początkowa</param>
        /// <param name="valueTo">Wartość końcowa</param>
        public void SetFilterValue(ValueNameEncapsulator valueFrom, ValueNameEncapsulator valueTo)
        {
            // Both ends are required. If either is null, the list stays empty rather than holding
            // half a range, and Between then displays nothing.
            this.valueList.Clear();
            if (valueFrom != null && valueTo != null)
            {
                this.valueList.Add(valueFrom);            
                this.valueList.Add(valueTo);
            }
        }

        /// <summary>
        /// Metoda pozwala ustawić wartości list podczas używania condition contains values
        /// Przyjmuje Listę ValueNameEncapsulator zawierających Name - jako tekst wyświetlany użytkownikowi, StoredValue - konkretny obiekt używany
        /// w później przetwarzaniu obiektu
        /// </summary>      
        /// <param name="valueList">Lista wartości</param>
        public void SetFilterValue(List<ValueNameEncapsulator> valueList)
        {
            // AddRange copies the items into this element's own list. Unlike with the ValueList
            // setter, the caller's list is not shared afterwards; a null argument simply clears.
            this.valueList.Clear();
            if (valueList != null)
                this.valueList.AddRange(valueList);
        }

        /// <summary>
        /// Metoda informuje o ustawieniach parametru do filtra
        /// </summary>
        /// <returns>W przypadku ustawienia wartości parametru, zwracana jest wartość true,
        ///          w przeciwnym wypadku false
        /// </returns>
        public bool IsParameterSet()
        {
            // Reads the field, not the Parameter property, so no lookup happens here. It returns
            // false until the getter has resolved an object or one has been assigned, even when
            // ParameterId is already set.
            return parameter != null;
        }

        /// <summary>
        /// Metoda dla określonego obiektu EwidStatFilterElement tworzy nowy obiekt o tych samych wartościach pól
        /// oraz nowe instancje obiektów i członków odwołujących się do podanego obiektu EwidStatFilterElement.
        /// </summary>
        /// <returns>Nowa instancja obiektu EwidStatFilterElement
        /// </returns>
        public override object Clone()
        {
            // The copy gets its own value list, which holds the same ValueNameEncapsulator objects
            // as the original. It also gets its own parameter object when one is cached, and the
            // same ParentFilterLogic reference, which it keeps until that is reassigned.
            EwidStatFilterElement clone = new EwidStatFilterElement();
            clone.condition = condition;
            clone.ApplyOrder = ApplyOrder;
            clone.FilterOperator = FilterOperator;
            clone.OperatorNegation = OperatorNegation;
            clone.ParentFilterLogic = ParentFilterLogic;
            clone.parameterId = parameterId;
            clone.valueList = new List<ValueNameEncapsulator>(valueList);
            // The parameter is copied only if it is already cached. Otherwise the copy resolves it
            // from parameterId on its first read, just as the original would.
            if (IsParameterSet())
                clone.parameter = (EwidStatParameter)parameter.Clone();
            return clone;
        }
    }
}
