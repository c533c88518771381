namespace Obvetor.LogWriter
{
    /// <summary>
    /// This enumeration is used to indicate what type of information
    /// to log.
    /// </summary>
    public enum LogDataType
    {
        /// <summary>
        /// The values are ordered from least to most severe, which makes comparison by level
        /// possible.
        /// </summary>
        Trace, //zdarzenia informacyjne przydatne wyłącznie przy analizie problemów - przyjm. ślad wywołań metod
        Debug, //jak wy¿ej, ale z mniejsz¹ iloœci¹ szczegółów
        Info, //obrazuje zdarzenia, które mog¹ byæ u¿yteczne podczas diagnozowania bie¿¹cych problemów np. omówione zdarzenia biznesowe
        Warning, //stosujemy tam, gdzie zdarzenie nie przynosi szkody finalnym u¿ytkownikom/klientom systemu
        Error, //stosujemy tam, gdzie zdarzenie przy³o¿y³o siê do wyst¹pienia szkody u finalnego u¿ytkownika/klienta systemu, nie wyst¹pi³a szkoda systemowa
        CriticalError //stosujemy tam, gdzie zdarzenie spowodowa³o ju¿ szkodê finalnemu u¿ytkownikowi/klientowi systemu i przyczyni³o siê do powstania szkody w systemie.
    }
}
