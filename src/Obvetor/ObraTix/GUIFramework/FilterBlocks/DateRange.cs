/*
 * Two enums choose a time period for a filter: DateRange sets its length, from an hour up to a
 * year, and DateType sets which period of that length is taken.
 */
namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public enum DateRange
    {
        [ComboValue("Godzina")]
        Hour = 0,
        [ComboValue("Służba")]
        Shift = 1,
        [ComboValue("Doba")]
        Day = 2,
        [ComboValue("Tydzień")]
        Week = 3,
        [ComboValue("Miesiąc")]
        Month = 4,
        [ComboValue("Kwartał")]
        Quarter = 5,
        [ComboValue("Rok")]
        Year = 6
    }

    public enum DateType
    {
        /// <summary>
        /// Each member carries a combined label under ComboValue and a single form under
        /// ComboOnlyYearValue.
        /// </summary>
        [ComboValue("Obecna/Obecny")]
        [ComboOnlyYearValue("Obecny")]
        Current = 0,
        [ComboValue("Poprzednia/Poprzedni")]
        [ComboOnlyYearValue("Poprzedni")]
        Previous = 1,
        [ComboValue("Ostatnia/Ostatni")]
        [ComboOnlyYearValue("Ostatni")]
        Last = 2
    }

}
