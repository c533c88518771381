namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Interfejs używany do podłączenia help'a kontekstowego do okna aplikacji
    /// Operacje na wszystkich planowanych do wykorzystania w przyszłości 
    /// typach plików pomocy są zdefiniowane za pomocą polimorfizmu
    /// </summary>
    public interface IContextSensitiveHelp
    {
        /// <summary>
        /// Funkcja ustawia odpowiedni na dane okno help
        /// </summary>
        void SetContextHelpKeyword(ObvetorForm form);
        /// <summary>
        /// Funkcja zwraca odpowiedni dla danego okna help
        /// </summary>
        string GetHelpKeyword(ObvetorForm form);
        /// <summary>
        /// Funkcja wyświetla pomoc
        /// </summary>
        void ShowHelp();
    }
}
