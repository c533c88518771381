namespace Obvetor.ObraTix.GUIFramework
{
    using Obvetor.ObraTix.Dictionaries;
    using Obvetor.ObraTix.Extensions;
    using Obvetor.ObraTix.GUIFramework.ObvetorPageSetup;
    using Obvetor.ObraTix.GUIFramework.EwidStat;
    using Obvetor.ObraTix.RoleFramework;

    /// <summary> Słownik typów okienek. </summary>
    public class ObvetorFormType
    {
        #region WSZYSTKIE ZDEFINIOWANE TYPY OKIENEK W APLIKACJI

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.Dictionaries.ChooseADM. </summary>
        [FormDescription("Katalog ADM")]
        [FormMultiplicity(1)]
        [FormType(typeof(ChooseADM))]
        public const int ChooseADM = -1;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.Dictionaries.ChooseDictionaryValue. </summary>
        [FormDescription("Katalog/słownik generyczny")]
        [FormMultiplicity(1)]
        [FormType(typeof(ChooseDictionaryValue))]
        public const int ChooseDictionaryValue = -2;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.Dictionaries.ChooseOU. </summary>
        [FormDescription("Katalog jednostek")]
        [FormMultiplicity(1)]
        [FormType(typeof(ChooseOU))]
        public const int ChooseOU = -3;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.Dictionaries.SearchOU. </summary>
        [FormDescription("Wyszukiwanie w drzewie jednostek")]
        [FormMultiplicity(1)]
        [FormType(typeof(SearchOU))]
        public const int SearchOU = -4;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.LoginForm. </summary>
        [FormDescription("Okienko logowania aplikacji")]
        [FormMultiplicity(1)]
        [FormType(typeof(LoginForm))]
        public const int LoginForm = -5;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.MainForm. </summary>
        [FormDescription("Główne okno aplikacji")]
        [FormMultiplicity(1)]
        [FormType(typeof(MainForm))]
        public const int MainForm = -6;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.URILinkEdit. </summary>
        [FormDescription("Dodaj załącznik")]
        [FormMultiplicity(1)]
        [FormType(typeof(URILinkEdit))]
        public const int URILinkEdit = -7;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.Dictionaries.SearchDictionaryValue. </summary>
        [FormDescription("Wyszukiwanie wartości w katalogu")]
        [FormMultiplicity(1)]
        [FormType(typeof(SearchDictionaryValue))]
        public const int SearchDictionaryValue = -8;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.ObvetorPageSetup.ObvetorPageSetup. </summary>
        [FormDescription("Ustawienia wydruku")]
        [FormMultiplicity(1)]
        [FormType(typeof(ObvetorPageSetup.ObvetorPageSetup))]
        public const int ObvetorPageSetup = -9;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.AboutForm. </summary>
        [FormDescription("O programie")]
        [FormMultiplicity(1)]
        [FormType(typeof(AboutForm))]
        public const int AboutForm = -10;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.ExportGridForm. </summary>
        [FormDescription("Eksport danych do pliku")]
        [FormMultiplicity(1)]
        [FormType(typeof(ExportGridForm))]
        public const int ExportGridForm = -11;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.EwidStat.EwidStatFilterConfiguration. </summary>
        [FormDescription("Konfiguracja filtra EwidStat")]
        [FormMultiplicity(1)]
        [FormType(typeof(EwidStatFilterConfiguration))]
        public const int EwidStatFilterConfiguration = -12;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.EwidStat.EwidStatFilterWizard. </summary>
        [FormDescription("Kreator warunku filtra EwidStat")]
        [FormMultiplicity(1)]
        [FormType(typeof(EwidStatFilterWizard))]
        public const int EwidStatFilterWizard = -13;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.ExecutionDestinationForm. </summary>
        [FormDescription("Cel wykonania operacji")]
        [FormMultiplicity(1)]
        [FormType(typeof(ExecutionDestinationForm))]
        public const int ExecutionDestinationForm = -14;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.ChooseMapsLayer. </summary>
        [FormDescription("Wybór warstwy mapy")]
        [FormType(typeof(ChooseMapsLayer))]
        [FormMultiplicity(int.MaxValue)]
        public const int ChooseMapsLayer = -15;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.RoleFramework.UserRolesForm. </summary>
        [FormDescription("Edycja ról zalogowanego użytkownika")]
        [FormMultiplicity(1)]
        [FormType(typeof(UserRolesForm))]
        public const int UserRolesForm = -16;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.ChooseMapsServiceArea. </summary>
        [FormDescription("Wybór obszaru dojazdu na mapie")]
        [FormType(typeof(ChooseMapsServiceArea))]
        [FormMultiplicity(int.MaxValue)]
        public const int ChooseMapsServiceArea = -17;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.ChangeOwnPassword. </summary>
        [FormDescription("Zmiana hasła")]
        [FormMultiplicity(1)]
        [FormType(typeof(ChangeOwnPassword))]
        public const int ChangeOwnPassword = -18;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.DevicesActivityView. </summary>
        [FormDescription("Podgląd zdarzeń urządzeń")]
        [FormMultiplicity(100)]
        [FormType(typeof(DevicesActivityView))]
        public const int DevicesActivityView = -19;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.SendTextToDevice. </summary>
        [FormDescription("Wysyłanie tekstu na terminal")]
        [FormMultiplicity(100)]
        [FormType(typeof(SendTextToDevice))]
        public const int SendTextToDevice = -20;

        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.SendTextAddDevice. </summary>
        [FormDescription("Dodawanie adresata tekstu na terminal")]
        [FormMultiplicity(1)]
        [FormType(typeof(SendTextAddDevice))]
        public const int SendTextAddDevice = -21;


        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.FileDbBrowserForm. </summary>
        [FormDescription("Przeglądarka FileDB")]
        [FormType(typeof(FileDbBrowserForm))]
        [FormMultiplicity(int.MaxValue)]
        public const int FileDbBrowserForm = -22;


        /// <summary> Typ okienka wg. keya Obvetor.ObraTix.GUIFramework.FileDbSaveFileForm. </summary>
        [FormDescription("Zapisywanie pliku z FileDB")]
        [FormType(typeof(FileDbSaveFileForm))]
        [FormMultiplicity(int.MaxValue)]
        public const int FileDbSaveFileForm = -23;

        #endregion
    }
}
