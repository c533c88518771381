using System;
using System.Collections.Generic;
using DevExpress.XtraBars;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Interfejs obsługi otwartych okien w aplikacji. 
    /// Implementowana jest konkretna klasa odpowiedzialna za otwieranie okien o określonym typie.
    /// Implementacja konkretnego OpenWindowsManager'a jest dopuszczalna pod warunkiem, że
    /// jest klasą abstrakcyjną, zaś implementacja interfejsu IOpenWindowsManager
    /// jest metodą instnacji statycznej klas.
    /// Dzięki temu istnieje możliwość używania metod abstrakcyjnych takich jak CreateForm.
    /// Podstawowe choć nie wszystkie metody klasy to: AddForm,RemoveForm,ChangeButtonCaption,
    /// ChangeButtonHint,CreateForm.
    /// </summary>
    public interface IOpenWindowsManager
    {
        /// <summary>
        /// Określa czy OpenWindowsManager został zainicjalizowany za pomocą SetUpManager
        /// </summary>
        bool Initialized { get; }

        /// <summary>
        /// Określa główne okno aplikacji. W każdej aplikacji MUSI być główne 
        /// okno zarządzane przez XtraBarManager z DevExpress
        /// </summary>
        ObvetorForm MainForm { get; }
        /// <summary>
        /// Funkcja pobiera zbiór ról użytkownika i weryfikuje je za pomocą
        /// metody PermissionsQuery.AccessCheckByType(userResources, formType)
        /// </summary>
        /// <param name="formType">typ formy, której uprawnienia są weryfikowane.
        /// Za pomocą tego parametru sięga się do słownika HFRL_AUTHOR i sprawdza uprawnienia
        /// do obsługi formatki.</param>
        /// <returns>Jeżeli użytkownik posiada uprawnienia dla formy true, jeżeli nie posiada false.</returns>
        bool HasUserNeededPrivileges(int formType);

        /// <summary>
        /// Funkcja inicjalizuje manager i prawidłowo ustawia widoczność oraz wartości
        /// pasków Bar i BarSubItem odpowiedzialnych za pokazywanie listy okien aplikacji
        /// </summary>
        /// <param name="openWindowsBar">Pasek Bar umieszczony na XtraBarManager w głównym oknie aplikacji</param>
        /// <param name="openWindowsMenu">Opcja menu BarSubItem w głównym oknie aplikacji</param>
        void SetUpManager(Bar openWindowsBar, BarSubItem openWindowsMenu);

        /// <summary>
        /// Funkcja dodaje formę do listy zarządzanych przez obiekt okien i 
        /// zmienia jej właściwości określone w rozdziale 4.2. Dokumentacji
        /// </summary>
        /// <param name="form">Forma, którą chce się dodać do listy zarządzanych okien</param>
        void AddForm(ObvetorForm form);

        /// <summary>
        /// Funkcja usuwa z listy zarządzanych okien formatkę i modyfikuje listę okien w menu
        /// </summary>
        /// <param name="form">Forma, której opcję w menu chce się usunąć</param>
        void RemoveForm(ObvetorForm form);

        /// <summary>
        /// Funkcja zmienia napis (Caption) przycisku o nazwie Button w liście opcji menu Bar
        /// </summary>
        /// <param name="form">Forma, której przcisk w liście okien w menu zmienia nazwę</param>
        /// <param name="buttonCaption">Nowa nazwa</param>
        void ChangeButtonCaption(ObvetorForm form, string buttonCaption);

        /// <summary>
        /// Funkcja zmienia podpowiedź pojawiającą się w pasku statusu przy przycisku w liście opcji Bar
        /// </summary>
        /// <param name="form">Forma, dla której zmieniana jest podpowiedź</param>
        /// <param name="buttonHint">Nowa podpowiedzi</param>
        void ChangeButtonHint(ObvetorForm form, string buttonHint);

        /// <summary>
        /// Funkcja zmienia widoczność przycisku o nazwie Button w liście opcji menu Bar
        /// </summary>
        /// <param name="form">Forma, której widoczność w liście okien w menu chce się zmienić</param>
        /// <param name="buttonVisible">Wartość true lub false</param>
        void ChangeButtonVisible(ObvetorForm form, bool buttonVisible);

        /// <summary>
        /// Funkcja zmienia stan przycisku o nazwie Button w liście opcji menu Bar
        /// </summary>
        /// <param name="form">Forma, której stan w liście okien w menu chce się zmienić</param>
        /// <param name="buttonChecked">Nowy stan - true, lub false</param>
        void ChangeButtonState(ObvetorForm form, bool buttonChecked);

        /// <summary>
        /// Funkcja odpowiada za wywołanie metody Give_Permissions() 
        /// w wszystkich zarejestrowanych w OpenWindowsManager okien danego typu po zalogowaniu.
        /// </summary>
        void CheckAllFormsPermissions();

        /// <summary>
        /// Funkcja zwraca listę okien należących do słownika ObvetorForm otwartych w aplikacji.
        /// </summary>
        /// <returns>Lista referencji okien</returns>
        List<ObvetorForm> GetAllOpenForms();

        /// <summary>
        /// Funkcja Zwraca listę okien danego typu
        /// </summary>
        /// <param name="formType">Typ okien do wyszukania</param>
        /// <returns>Lista referencji okien</returns>
        List<ObvetorForm> GetOpenFormsOfType(int formType);

        /// <summary>
        /// Funkcja zamyka wszystkie otwarte okna z listy okien dostępnych
        /// jeszcze przed zamknięciem głównego okna.
        /// </summary>
        void CloseAllForms();

        /// <summary>
        /// Funkcja przenosi głowne okno na prawy brzeg ekranu zmieniając
        /// jego wymiary na 2/3 szerokości ekranu
        /// </summary>
        /// <param name="appBarSize">Rozmiar okna AppBar</param>
        void PlaceMainFormRight(int appBarSize);

        /// <summary>
        /// Funkcja przenosi głowne okno na lewy brzeg ekranu zmieniając
        /// jego wymiary na 2/3 szerokości ekranu
        /// </summary>
        /// <param name="appBarSize">Rozmiar okna AppBar</param>
        void PlaceMainFormLeft(int appBarSize);

        /// <summary>
        /// Funkcja przenosi głowne okno na górny brzeg ekranu zmieniając
        /// jego wymiary na 2/3 wysokości ekranu
        /// </summary>
        /// <param name="appBarSize">Rozmiar okna AppBar</param>
        void PlaceMainFormTop(int appBarSize);

        /// <summary>
        /// Funkcja przenosi głowne okno na dolny brzeg ekranu zmieniając
        /// jego wymiary na 2/3 wysokości ekranu
        /// </summary>
        /// <param name="appBarSize">Rozmiar okna AppBar</param>
        void PlaceMainFormBottom(int appBarSize);

        /// <summary>
        /// Funkcja dokująca główne okno w odpowiednim położeniu i zmieniająca odpowiednio
        /// jego szerokość lub wysokość względem widocznego obszaru ekranu
        /// </summary>
        /// <param name="restoreSettings">Jeżeli true przywraca właściwości okna sprzed dokowania</param>
        void PlaceMainFormFloat(bool restoreSettings);

        /// <summary>
        /// Funkcja zwraca nowy obiekt danego typu, stworzony z użyciem odpowiedniej funkcji dyspozytora CreateForm.
        /// </summary>
        /// <param name="t">Typ okna</param>
        /// <returns>Zwraca okno danego typu</returns>
        ObvetorForm CreateForm(Type t);
        /// <summary>
        /// Funkcja zwraca nowe okno (bez żadnych parametrów) danego typu (formType). 
        /// Służy do tworzenia okna o jednym z typów zdefiniowanych w klasie BaseDefinitions.
        /// </summary>
        /// <typeparam name="T">Typ klasy, reprezentującej typ okna</typeparam>
        /// <param name="formType">Typ okna, obecnie z BaseDictionaries </param>
        /// <returns>Zwraca okno danego typu</returns>
        T CreateForm<T>(int formType) where T : ObvetorForm;

        /// <summary>
        /// Funkcja zwraca nowe okno z paraetrami danego typu (formType). 
        /// Służy do tworzenia okna o jednym z typów zdefiniowanych w klasie BaseDefinitions.
        /// </summary>
        /// <typeparam name="T">Typ klasy, reprezentującej typ okna</typeparam>
        /// <param name="formType">Typ okna, obecnie z BaseDictionaries </param>
        /// <param name="paramsList">Lista parametrów okna </param>
        /// <returns>Zwraca okno danego typu</returns>
        T CreateForm<T>(int formType, params object[] paramsList)where T:ObvetorForm;
        
        /// <summary>
        /// Funkcja zwraca nowe okno (bez żadnych parametrów) danego typu (formType). 
        /// Służy do tworzenia okna o jednym z typów zdefiniowanych w klasie BaseDefinitions.
        /// </summary>
        /// <param name="formType">Typ okna, obecnie z BaseDictionaries </param>
        /// <returns>Zwraca okno danego typu</returns>
        ObvetorForm CreateForm(int formType);

        /// <summary>
        /// Funkcja zwraca nowe okno z paraetrami danego typu (formType). 
        /// Służy do tworzenia okna o jednym z typów zdefiniowanych w klasie BaseDefinitions.
        /// </summary>
        /// <param name="formType">Typ okna, obecnie z BaseDictionaries </param>
        /// <param name="paramsList">Lista parametrów okna </param>
        /// <returns>Zwraca okno danego typu</returns>
        ObvetorForm CreateForm(int formType, params object[] paramsList);
        
        /// <summary>
        /// Funkcja pobiera z Menu Bar z dodanych opcji menu opis, na podstawie typu okna
        /// </summary>
        string GetFormDescription(int formType);
    }
}
