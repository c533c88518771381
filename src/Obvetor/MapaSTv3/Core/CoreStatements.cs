/*
 * Holds the module's shared text constants: file extensions for the map configuration file types,
 * and Polish user-facing messages for layer loading, WMS servers, searching, data persistence,
 * drawing and URL checks. Because every member is a public const, its value is copied into each
 * referencing assembly at compile time, so changing one takes effect there only after that code is
 * rebuilt.
 */
namespace Obvetor.MapaSTv3.Core
{
	/// <summary>
	/// Stale tekstowe modulu Core
	/// </summary>
	public class CoreStatements
    {
        /// <summary>
        /// Each extension keeps its leading dot, so it can be compared directly with an extension
        /// taken from a file name.
        /// </summary>
        public const string FILE_EXTENSION_MAP_PROJECT = @".mprx";
        public const string FILE_EXTENSION_MAP_SOLUTION = @".mslx";
        public const string FILE_EXTENSION_MAP_STYLES = @".mscx";
        public const string FILE_EXTENSION_ZOOM_LEVEL_SET = @".mzlx";
        public const string FILE_EXTENSION_EDITABLE_LAYER = @".melx";
        public const string FILE_EXTENSION_LAYER_OVERLAY = @".mlox";
        public const string FILE_EXTENSION_DB_CONNECTIONS = @".mdcx";
        public const string FILE_EXTENSION_URLS = @".mucx";
        public const string FILE_EXTENSION_EXTENT_BOUNDARIES = @".mebx";
        public const string FILE_EXTENSION_PREDEFINED_LAYERS = @".mplx";

        /// <summary>
        /// These three progress texts end with an ellipsis, which marks an operation still running,
        /// unlike the error texts below.
        /// </summary>
        public const string LAYER_LOADING = @"Trwa ładowanie warstw...";
        public const string LAYER_MERGING = @"Trwa scalanie warstw...";
        public const string LAYER_CONVERTING = @"Trwa konwersja warstw...";
        /// <summary>
        /// Several messages break lines with literal &lt;BR&gt; markers rather than newline
        /// characters, so the text has to be shown by something that treats &lt;BR&gt; as a break.
        /// </summary>
        public const string LAYER_NOT_FOUND = @"Nie można załadować warstw.<BR>Pliki źródłowe nie istnieją lub brak połączenia z serwerem.<BR><BR>UWAGA: Ze względu na brak możliwości wczytania poniższych warstw, NIE WYKONYWAĆ ZAPISU PROJEKTU, gdyż spowoduje to utratę konfiguracji warstw.";
        public const string LAYER_SOURCE_NOT_OPENED = @"Źródło warstwy nie zostało otwarte.";
        /// <summary>
        /// Ends with a colon because the names of the failed layers are expected to follow it.
        /// </summary>
        public const string LAYER_PERSIST_FAILED = @"Zapis poniższych warstw nie powiódł się:";
        public const string LAYER_WMS_CONNECTION_FAILED = @"Nie można nawiązać połączenia z serwerem WMS.<BR>Warstwa nie może zostać utworzona.";
        public const string LAYER_CONVERT_SHAPES_CONFLICT = @"Warstwa SHP nie może zawierać kształtów różnych rodzajów.<BR>Mieszanie np. punktów i linii lub linii i obszarów jest zabronione.";
        public const string LAYER_CONVERT_NO_FEATURES = @"Wybrana warstwa nie zawiera obiektów.";

        public const string WMS_CONNECTION_ERROR = @"Błąd połączenia z serwerem WMS.<BR>Możliwe, że konfiguracja serwera PROXY jest niewłaściwa.";
        public const string WMS_RESPONSE_ERROR = @"Błędna odpowiedź serwera WMS.";
        /// <summary>
        /// The only message here that names a specific coordinate reference system (EPSG:2180),
        /// which a WMS server must offer for its layers to be added.
        /// </summary>
        public const string WMS_NOT_EPSG2180 = @"Serwer który chcesz dodać nie posiada zgodnego z systemem SWD-ST układu odniesienia (EPSG:2180). Skontaktuj się z właścicielem serwera WMS i przeczytaj mu treść tego komunikatu lub poproś o udostępnienie warstw w układzie EPSG:2180";

        public const string FEATURE_SOURCE_COLUMN_NOT_SPECIFIED = @"Nie podano nazwy kolumny.";
        public const string FEATURE_SOURCE_COLUMN_INVALID_FORMAT = @"Nieprawidłowy format wartości kolumny obiektu warstwy wektorowej.";

        public const string SEARCH_LAYERS_NOT_FOUND = @"Nie wykryto źródeł wyszukiwania";
        public const string SEARCH_VALUE_INVALID_FORMAT = @"Nieprawidłowy format wyszukiwanej wartości.";

        public const string DATA_READING = @"Ładowanie danych...";
        public const string DATA_READ_ERROR = @"Błąd ładowania danych.";
        public const string DATA_PERSIST_QUERY = @"Wykryto modyfikacje, zapisać zmiany trwale?";
        public const string DATA_PERSIST_FAILED = @"Zapis nie powiódł się.";
        public const string DATA_FILE_READ_FAILED = @"Wczytywanie danych z pliku zakończyło się niepowodzeniem.";
        public const string DATA_FILE_WRITE_FAILED = @"Zapis danych do pliku zakończył się niepowodzeniem.";
        /// <summary>
        /// The naming rules in this text (letters, digits or underscore, no leading digit, at most
        /// 100 characters) are only described here and are not checked by this class.
        /// </summary>
        public const string DATA_TABLE_NAME_INVALID = @"Niewłaściwa nazwa tabeli.<BR>Nazwa może zawierać wyłącznie litery, cyfry lub znak podkreślenia,<BR>nie może zaczynać się cyfrą i może mieć maksymalnie 100 znaków.";
        public const string DATA_TABLE_NAME_DUPLICATE_ERROR = @"Nazwa tabeli nie może się powtarzać";

        /// <summary>
        /// These two texts name GeoBrushWrpFactory and StyleWrpFactory, so renaming either class
        /// leaves the message outdated.
        /// </summary>
        public const string DRAW_BRUSH_NOT_SUPPORTED = @"Brak wsparcia dla pochodnej klasy GeoBrush.<BR>Dodaj nowy typ do fabryki GeoBrushWrpFactory.";
        public const string DRAW_STYLE_NOT_SUPPORTED = @"Brak wsparcia dla pochodnej klasy Style.<BR>Dodaj nowy typ do fabryki StyleWrpFactory.";

        public const string URL_FORMAT_INVALID = @"Niewłaściwy format adresu URL";
    }
}
