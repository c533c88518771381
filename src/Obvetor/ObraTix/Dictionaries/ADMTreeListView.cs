namespace Obvetor.ObraTix.Dictionaries
{
    /// <summary>
    /// Listy słowników
    /// </summary>
    public enum ADMTreeListView
    {
        /// <summary>
        /// Słownik robiony klasycznym zapytaniem o na podstawie kolumn tabeli powstałej w wyniku działania procedury sprawdzenia uprawnień
        /// </summary>
        Default,

        /// <summary>
        /// Słownik robiony poprzez specjalny widok odwzorowujący struktury działów.
        /// Procedury i składowanie w bazie jest do ustalenia.
        /// </summary>
        IncludeUnits
    }
}
