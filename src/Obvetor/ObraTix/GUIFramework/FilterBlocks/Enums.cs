/*
 * Operator enums for filter blocks, one for each field kind (boolean, catalog, date, numeric and
 * text), with a ComboValue label on every member. Their integer values sit in separate ranges, so
 * no value repeats across the five enums and an int alone identifies both kind and operator.
 */
namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public enum EnumOperatorBooleanTypes
    {
        /// <summary>
        /// ALL is -1 and no member is 0, so default(EnumOperatorBooleanTypes) matches no named
        /// operator.
        /// </summary>
        [ComboValue("Wszystko")]
            ALL = -1,
        [ComboValue("Tak")]
            YES = 1,
        [ComboValue("Nie")]
            NO = 2,
    }

    public enum EnumOperatorCatalogTypes
    {
        [ComboValue("Wszystko")]
            ALL = 10,
        [ComboValue("Ma wartość")]
            CONTAINS = 11,
        [ComboValue("Wybrane")]
            SELECTED = 12,
    }

    public enum EnumOperatorDateTypes
    {
        /// <summary>
        /// Date operators run from 20 to 26. In every enum here ALL comes first with the lowest
        /// value.
        /// </summary>
        [ComboValue("Wszystko")]
            ALL = 20,
        [ComboValue("Jest równe")]
            EQUAL = 21,
        [ComboValue("Nie jest równe")]
            NOT_EQUAL = 22,
        [ComboValue("Jest większe niż")]
            GREATER = 23,
        [ComboValue("Jest większe lub równe")]
            GREATER_OR_EQUAL = 24,
        [ComboValue("Jest mniejsze niż")]
            LOWER = 25,
        [ComboValue("Jest mniejsze lub równe")]
            LOWER_OR_EQUAL = 26,
        /// <summary>
        /// BETWEEN and NOT_BETWEEN leave the 20 to 26 run as 207 and 208, keeping the leading 2 of
        /// the date range.
        /// </summary>
        [ComboValue("Jest pomiędzy")]
            BETWEEN = 207,
        [ComboValue("Nie jest pomiędzy")]
            NOT_BETWEEN = 208
    }

    public enum EnumOperatorNumericTypes
    {
        [ComboValue("Wszystko")]
            ALL = 30,
        [ComboValue("Jest równe")]
            EQUAL = 31,
        [ComboValue("Nie jest równe")]
            NOT_EQUAL = 32,
        [ComboValue("Jest większe niż")]
            GREATER = 33,
        [ComboValue("Jest większe lub równe")]
            GREATER_OR_EQUAL = 34,
        [ComboValue("Jest mniejsze niż")]
            LOWER = 35,
        [ComboValue("Jest mniejsze lub równe")]
            LOWER_OR_EQUAL = 36,
        /// <summary>
        /// 307 and 308 repeat the date pattern for the numeric kind.
        /// </summary>
        [ComboValue("Jest pomiędzy")]
            BETWEEN = 307,
        [ComboValue("Nie jest pomiędzy")]
            NOT_BETWEEN = 308
    }

    public enum EnumOperatorTextTypes
    {
        [ComboValue("Wszystko")]
            ALL = 40,
        [ComboValue("Zawiera")]
            CONTAINS = 41,
        [ComboValue("Nie zawiera")]
            NOT_CONTAINS = 42,
        [ComboValue("Rozpoczyna się od")]
            BEGIN_WITH = 43,
        [ComboValue("Kończy się na")]
            END_WITH = 44
    }
}
