namespace Obvetor.Shared.ACC.Frames {
    /// <summary>
    /// Values run from zero in declaration order; reordering changes numbers.
    /// </summary>
    public enum LogType {
        Hint, // Wskazówka
        Warning, // Ostrzeżenie
        Error, // Błąd
        CriticalError, // Bład krytyczny
        Info, // Informacja
        Log,
        SMS,
        Komunikat,
        UnReadedDTGMsg
    }
}
