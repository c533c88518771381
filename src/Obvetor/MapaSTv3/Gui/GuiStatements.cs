/*
 * Holds the Polish user-facing texts: messages, prompts, map hints, default project values and
 * file-type filters. Most are const strings. Some are split into two lines with a break marker,
 * and some carry a {0} slot for a name filled in with String.Format. The file filters are static
 * readonly because String.Format builds them once, during type initialization.
 */
using System;

namespace Obvetor.MapaSTv3.Gui
{
    /// <summary>
    /// Provides a set of statements which is displayed in application.
    /// </summary>
    public static class GuiStatements
    {
        /// <summary>
        /// Const values are copied into each assembly that reads them at compile time, so an edited
        /// text reaches other assemblies only after they are rebuilt. This message says the cache
        /// folder could not be created and that the default path was set.
        /// </summary>
        public const string CACHE_DIR_CREATING_FAILED = "Nie można utworzyć folderu buforowania w podanej lokalizacji."
            + "<BR>Ustawiono ścieżkę domyślną.";
        
        /// <summary>
        /// Says the cache folder at the given location could not be emptied; unlike the creation
        /// message, it names no fallback.
        /// </summary>
        public const string CACHE_DIR_CLEAR_FAILED = "Nie można opróżnić folderu buforowania w podanej lokalizacji.";

        /// <summary>
        /// Same two-part layout as the cache message: the working folder could not be created, then
        /// a note that the default path was set.
        /// </summary>
        public const string WORKSPACE_DIR_CREATING_FAILED = "Nie można utworzyć folderu roboczego w podanej lokalizacji."
            + "<BR>Ustawiono ścieżkę domyślną.";

        /// <summary>
        /// Says no global path is set; the next text confirms that the global path was saved.
        /// </summary>
        public const string WORKSPACE_DIR_GLOBAL_MISSING = "Brak ustawionej ścieżki globalnej.";

        public const string WORKSPACE_DIR_GLOBAL_SAVE_SUCCEEDED = "Ścieżka globalna została zapisana.";

        /// <summary>
        /// Default name for a new project, meaning "New"; PROJECT_DESCRIPTION holds the matching
        /// default description, "New project".
        /// </summary>
        public const string PROJECT_NAME = "Nowy";

        public const string PROJECT_DESCRIPTION = "Nowy projekt";

        public const string PROJECT_NOT_ACTIVATED = "Brak aktywnego projektu.";

        /// <summary>
        /// The load, save, delete and persister read/write texts share one pattern: a sentence
        /// saying that the operation on map projects ended in failure.
        /// </summary>
        public const string PROJECT_LOAD_FAILED = "Ładowanie projektu mapowego zakończyło się niepowodzeniem.";

        public const string PROJECT_SAVE_FAILED = "Zapis projektu mapowego zakończył się niepowodzeniem.";

        public const string PROJECTS_DELETE_FAILED = "Usuwanie projektów mapowych zakończyło się niepowodzeniem.";

        public const string PROJECT_PERSISTER_READ_FAILED = "Wczytywanie projektów mapowych zakończyło się niepowodzeniem.";

        public const string PROJECT_PERSISTER_WRITE_FAILED = "Trwały zapis projektów mapowych zakończył się niepowodzeniem.";

        /// <summary>
        /// Permission refusals for editing and for deleting a map project template.
        /// </summary>
        public const string PROJECT_TEMPLATE_EDIT_FORBIDDEN = "Brak uprawnień do edycji szablonu projektu mapowego.";

        public const string PROJECT_TEMPLATE_DELETE_FORBIDDEN = "Brak uprawnień do usunięcia szablonu projektu mapowego.";

        public const string MAP_HIGHLIGHT_NO_FEATURES = "Brak obiektów do podświetlenia.";
        
        public const string MAP_SELECTION_NO_FEATURES = "Brak obiektów w analizowanym obszarze.";

        /// <summary>
        /// Two lines: no layers are subject to selection, then a request to change the layer
        /// configuration; the same request closes several layer, search and route texts.
        /// </summary>
        public const string MAP_SELECTION_LAYER_NOT_FOUND = "Brak warstw podlegających selekcji.<BR>Proszę zmienić konfigurację warstw.";

        /// <summary>
        /// Default printed document name, meaning "Map".
        /// </summary>
        public const string PRINT_DOCUMENT_NAME = "Mapa";

        public const string PRINT_FAILED = "Drukowanie zakończyło się niepowodzeniem.";

        public const string EXPORT_FAILED = "Eksport zakończył się niepowodzeniem.";
        
        /// <summary>
        /// States that a project may contain only one layer of the named map server.
        /// </summary>
        public const string OBVETOR_WMS_EXISTS = "W projekcie może znajdować się tylko jedna warstwa Serwera Miderio.";

        public const string MAP_HINT_POINT_PLACEMENT = "Wskaż na mapie punkt przy pomocy myszy...";

        public const string MAP_HINT_DISTANCE_MEASURE = "Wskazuj kolejne punkty na mapie przy pomocy myszy...";

        /// <summary>
        /// Same text as MAP_HINT_FEATURES_ADD; the two are separate constants, so editing one
        /// leaves the other unchanged.
        /// </summary>
        public const string MAP_HINT_FEATURES_BOUND_BY_DRAWING_AREA = "Narysuj wybrany kształt na mapie przy pomocy myszy...";

        public const string MAP_HINT_FEATURES_BOUND_BY_FEATURE_AREA = "Wskaż obiekt na mapie, który ma stanowić obszar ograniczający...";

        public const string MAP_HINT_FEATURES_ADD = "Narysuj wybrany kształt na mapie przy pomocy myszy...";

        public const string MAP_HINT_FEATURES_REMOVE = "Przy pomocy wybranego kształtu zaznacz obiekty, które chcesz usunąć...";

        public const string MAP_HINT_FEATURES_MODIFY = "Wskaż obiekt na mapie, który ma podlegać edycji...";

        //
        // Overlays
        //

        public const string OVERLAY_NAME = "Powłoka";

        /// <summary>
        /// Overlay name with an added suffix, alongside the generic OVERLAY_NAME.
        /// </summary>
        public const string OVERLAY_NAME_SWD = "Powłoka SWD-ST";

        //
        // Layers.
        // 

        public const string LAYER_SELECTION_EMPTY = "Nie wybrano warstwy.";

        public const string LAYER_PERSISTING = "Trwa zapis warstw...";

        /// <summary>
        /// Ends with a colon, introducing a list of the layers whose certificates have expired.
        /// </summary>
        public const string LAYER_CERTIFICATE_EXPIRED = "Następujące warstwy nie mogą zostać wczytane, ponieważ zakończył się okres ważności certyfikatów:";
        
        public const string LAYER_EDIT_NOT_FOUND = "Nie wykryto warstw edytowalnych.";

        public const string LAYER_EDIT_FEATURES_NOT_FOUND = "Nie znaleziono edytowalnych kształtów we wskazanym obszarze.";

        public const string LAYER_COLUMN_NOT_SELECTED = "Nie wybrano kolumny.";

        /// <summary>
        /// {0} takes the column name: String.Format with "Area" yields a text saying the column
        /// 'Area' cannot be added because a column of that name already exists.
        /// </summary>
        public const string LAYER_COLUMN_ADD_EXIST = "Nie można dodać kolumny '{0}' ponieważ kolumna o podanej nazwie już istnieje.";

        /// <summary>
        /// Also a {0} template for the column name, as is the delete question that follows.
        /// </summary>
        public const string LAYER_COLUMN_DELETE_FORBIDDEN = "Kolumna '{0}' nie może zostać usunięta.";

        public const string LAYER_COLUMN_DELETE_QUERY = "Usunąć kolumnę '{0}'?";

        /// <summary>
        /// Two lines: the command cannot run, and at least one column must stay selected.
        /// </summary>
        public const string LAYER_COLUMNS_MAPPING_ONE_COLUMN_REQUIRED = "Nie można wykonać polecenia."
            + "<BR>Przynajmniej jedna kolumna musi pozostać wybrana.";

        public const string LAYER_WMS_NOT_FOUND = "Nie wykryto widocznych warstw WMS.";

        /// <summary>
        /// Concerns WMS layers with the information display option turned on, and asks for a change
        /// of layer configuration.
        /// </summary>
        public const string LAYER_WMS_INFO_ENABLED_NOT_FOUND = "Nie wykryto warstw WMS z włączoną opcją wyświetlania informacji.<BR>Proszę zmienić konfigurację warstw.";

        public const string LAYER_WMS_INFO_DOWNLOADING = "Trwa pobieranie informacji WMS...";

        public const string LAYER_WMS_INFO_FAILED = "Pobieranie informacji WMS zakończyło się niepowodzeniem.";

        public const string LAYER_WMS_ADD_CUSTOM = "W celu dodania własnej konfiguracji, proszę skontaktować się z administratorem aplikacji.";

        public const string LAYER_DB_SERVER_CONNECTION_FAILED = "Próba nawiązania połączenia z serwerem bazodanowym zakończyła się niepowodzeniem.";
 
        /// <summary>
        /// Question whether a configuration window should really be shown for each of a large
        /// number of layers being added.
        /// </summary>
        public const string LAYER_ADDING_CONFIG_FORM_QUERY = "Dodawana jest duża ilość warstw przy włączonej opcji wyświetlania okien konfiguracyjnych,"
            + "<BR>czy na pewno wyświetlać okno konfiguracyjne dla każdej warstwy?";

        public const string LAYER_LOAD_MINI_MAP = "Nie udało się załadować szablonów warstw dla trybu MapaMini.";
        
        //
        // Search.
        //

        public const string SEARCH_RESULT_NOT_FOUND = "Wyszukiwanie nie zwróciło wyników.";

        /// <summary>
        /// No geocoding sources were found for address search.
        /// </summary>
        public const string SEARCH_ADDRESS_LAYERS_NOT_FOUND = "Nie wykryto źródeł geokodowania.<BR>Proszę zmienić konfigurację warstw.";

        //
        // Driving route.
        //

        public const string ROUTE_LAYERS_NOT_FOUND = "Nie wykryto warstw do rutowania.<BR>Proszę zmienić konfigurację warstw.";

        /// <summary>
        /// Unlike most texts here, this one and the next have no closing full stop.
        /// </summary>
        public const string ROUTE_LAYERS_WITH_POINTS_NOT_FOUND = "Nie wykryto warstw do rutowania zawierających punkty trasy";

        public const string ROUTE_LAYERS_WITH_CRITERIA_NOT_FOUND = "Nie wykryto warstw do rutowania spełniających podane kryteria";

        /// <summary>
        /// Two lines: the route cannot be computed, because the control points lie outside the
        /// required area.
        /// </summary>
        public const string ROUTE_POINTS_OUT_OF_AREA = "Nie można wyznaczyć trasy.<BR>Punkty kontrolne znajdują się poza wymaganym obszarem.";

        public const string ROUTE_POINTS_NOT_FOUND = "Nie wybrano punktów trasy.";

        public const string ROUTE_START_NOT_FOUND = "Nie znaleziono punktu początkowego.";

        public const string ROUTE_END_NOT_FOUND = "Nie znaleziono punktu docelowego.";

        /// <summary>
        /// The second line says the window cannot be closed while routing sources are being
        /// generated.
        /// </summary>
        public const string ROUTE_SOURCE_GENERATING = "Trwa generowanie źródeł rutowania...<BR>Nie można zamknąć okna.";

        public const string ROUTE_FAILED = "Wyznaczanie trasy zakończyło się niepowodzeniem.";

        public const string ROUTE_NO_OBJECTS_SAVE = "Brak tras do zapisania.";

        public const string ROUTE_NO_OBJECTS_SHOW = "Brak tras do pokazania.";

        public const string ROUTE_SAVE_FAILED = "Zapis trasy zakończył się niepowodzeniem.";

        //
        // Service area.
        //

        public const string SRVAREA_TIME_SPAN_MISSING = "Nie podano zakresu czasu.";

        /// <summary>
        /// Service area texts: no start point, nothing to save, and failure to compute or to save
        /// the reachable area.
        /// </summary>
        public const string SRVAREA_POINT_NOT_FOUND = "Nie wybrano punktu startowego.";

        public const string SRVAREA_NO_OBJECTS = "Brak obszarów do zapisania.";

        public const string SRVAREA_FAILED = "Wyznaczanie obszaru dojazdu zakończyło się niepowodzeniem.";

        public const string SRVAREA_SAVE_FAILED = "Zapis obszaru dojazdu zakończył się niepowodzeniem.";

        //
        // DrawStyles.
        //

        public const string DRAW_STYLE_MISSING = "Brak przypisanych stylów.<BR>Proszę dodać przynajmniej jeden styl.";

        /// <summary>
        /// Refusals for editing a style, removing a locked style and changing predefined styles.
        /// </summary>
        public const string DRAW_STYLE_EDIT_FORBIDDEN = "Nie można edytować wybranego stylu.";

        public const string DRAW_STYLE_REMOVE_FORBIDDEN = "Nie można usunąć zablokowanego stylu.";

        public const string DRAW_STYLE_BUILTIN_FORBIDDEN = "Modyfikacja stylów predefiniowanych jest zabroniona.";

        public const string DRAW_STYLE_ASSIGN_FAILED = "Nie można przypisać stylu, ponieważ warstwa nie zawiera żadnych pól.";

        /// <summary>
        /// Fill and border cannot be transparent while component styles are assigned; the second
        /// line announces that the fill colour will be set to white.
        /// </summary>
        public const string DRAW_STYLE_AREA_COLOR_CONFLICT = "Kolor wypełnienia oraz obramowania nie może być przeźroczysty, gdy istnieją przypisane style składowe."
            + "<BR>Kolor wypełnienia zostanie ustawiony na biały.";

        public const string DRAW_STYLE_EQUIVALENT_GENERATE_QUERY = "Znaleziono istniejący styl, na podstawie którego można utworzyć wybrany rodzaj stylu."
            + "<BR>Czy utworzyć styl automatycznie?";

        //
        // LayerLegend.
        //

        public const string LEGEND_ACTION_CANCEL_BECAUSE_OF_BUFFER_MODE = "Nie można wykonać polecenia, ponieważ powłoka znajduje się w trybie buforowania.";

        public const string LEGEND_MOVING_CANCEL_BECAUSE_OF_SWD_OVERLAY = "Nie można przenieść warstwy, ponieważ docelowa powłoka nie jest powłoką SWD.";

        public const string LEGEND_OVERLAY_NOT_SELECTED = "Nie wybrano przynajmniej jednej powłoki w oknie menedżera warstw.";

        /// <summary>
        /// Asks for at least two vector layers, while the text after it asks for at least one.
        /// </summary>
        public const string LEGEND_FEATURE_LAYERS_NOT_SELECTED = "Nie wybrano przynajmniej dwóch warstw wektorowych w oknie menedżera warstw.";

        public const string LEGEND_FEATURE_LAYER_NOT_SELECTED = "Nie wybrano przynajmniej jednej warstwy wektorowej w oknie menedżera warstw.";

        public const string LEGEND_EDITABLE_LAYER_NOT_SELECTED = "Nie wybrano przynajmniej jednej warstwy edytowalnej w oknie menedżera warstw.";

        //
        // GuiFacade.
        //

        public const string INPUT_VALIDATION_FAILED = "Proszę wpisać nazwę";

        /// <summary>
        /// Caption and prompt pairs for the name input dialogs: the caption is a title, and the
        /// prompt is a field label ending with a colon.
        /// </summary>
        public const string INPUT_OVERLAY_NAME_CAPTION = "Podaj nazwę powłoki";

        public const string INPUT_OVERLAY_NAME_PROMPT = "Nazwa powłoki:";

        public const string INPUT_LAYER_NAME_CAPTION = "Podaj nazwę warstwy";

        public const string INPUT_LAYER_NAME_PROMPT = "Nazwa warstwy:";

        public const string INPUT_LAYER_COLUMN_NAME_CAPTION = "Podaj nazwę kolumny";

        public const string INPUT_LAYER_COLUMN_NAME_PROMPT = "Nazwa kolumny:";

        public const string EXTENT_MANAGER_NO_FEATURES = "Brak obiektów do pokazania.";

        public const string EXTENT_MANAGER_ZOOM_FORBIDDEN_BECAUSE_OF_RESTRICTION = "Nie można zmienić poziomu powiększenia"
            + "<BR>z powodu aktualnie wybranego ograniczenia obszaru.";

        //
        // Temporary.
        //

        public const string SHAPE_GEOMETRY_INCOMPATIBILITY = "Niezgodność rodzajów porównywanych kształtów";

        /// <summary>
        /// {0} appears twice, so ".mdcx" gives "Połączenia bazodanowe (*.mdcx)|*.mdcx": a
        /// description, a vertical bar, then the matching pattern.
        /// </summary>
        public static readonly string FILE_FILTER_DB_CONNECTIONS = String.Format("Połączenia bazodanowe (*{0})|*{0}", ".mdcx");

        public static readonly string FILE_FILTER_MAP_STYLES = String.Format("Kolekcje styli (*{0})|*{0}", ".mscx");

        public static readonly string FILE_FILTER_PREDEFINED_LAYERS = String.Format("Szablony warstw (*{0})|*{0}", ".mplx");

        public static readonly string FILE_FILTER_URLS = String.Format("Adresy URL (*{0})|*{0}", ".mucx");

        public static readonly string FILE_FILTER_ZOOM_LEVEL_SET = String.Format("Szablony poziomów powiększenia (*{0})|*{0}", ".mzlx");

        public static readonly string FILE_FILTER_LAYER_OVERLAY = String.Format("Powłoki mapowe (*{0})|*{0}", ".mlox");

        /// <summary>
        /// Three description and pattern pairs joined by vertical bars (vector, raster, all
        /// supported). {0} becomes ".melx" in every place, so both the vector and the combined
        /// patterns include *.melx.
        /// </summary>
        public static readonly string FILE_FILTER_LAYERS = String.Format("Warstwy wektorowe (*.shp,*.tab,*{0})|*.shp;*.tab;*{0}|"
            + "Warstwy rastrowe (*.sid,*.jp2,*.tif,*.tiff,*.bmp,*.jpg,*.jpeg,*.png)|*.sid;*.jp2;*.tif;*.tiff;*.bmp;*.jpg;*.jpeg;*.png|"
            + "Wszystkie obsługiwane (*.shp,*.tab,*{0},*.sid,*.jp2,*.tif,*.tiff,*.bmp,*.jpg,*.jpeg,*.png)|"
                + "*.shp;*.tab;*{0};*.sid;*.jp2;*.tif;*.tiff;*.bmp;*.jpg;*.jpeg;*.png",
            ".melx");

        /// <summary>
        /// Reuses the ".melx" extension of the vector entry in FILE_FILTER_LAYERS; the extension is
        /// written in both places, so a change must be made in both.
        /// </summary>
        public static readonly string FILE_FILTER_EDITABLE_LAYER = String.Format("Warstwy edytowalne (*{0})|*{0}", ".melx");

        public static readonly string FILE_FILTER_EXTENT_BOUNDARIES = String.Format("Obszary ograniczające (*{0})|*{0}", ".mebx");

        public static readonly string FILE_FILTER_MAP_SOLUTION = String.Format("Kolekcje projektów (*{0})|*{0}", ".mslx");
    }
}
