using System;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// The members are written as sums rather than literals. Whatever compares or stores them sees
    /// only the evaluated totals, so editing either addend changes the identifier.
    /// </summary>
    public enum MeasureTypes : long
    {
        /// <summary>
        /// C# has no octal literals, so the leading zero is ignored and the first addend is
        /// 94100001. The sum is worked out at compile time: 94100001 + 6490000000 = 6584100001.
        /// </summary>
        kg = 094100001 + 6490000000,
        /// <summary>
        /// Worked value: 114100001 + 6590000000 = 6704100001. The result is larger than
        /// int.MaxValue, which is why the enum is based on long. The first addend is the same
        /// number as BSISCatSSRoots.Vehicles, but the member's own value is only the sum.
        /// </summary>
        szt = 114100001 + 6590000000,
    };

    /// <summary>
    /// Rodzaj danych
    /// </summary>
    public enum BSISMeasureGroup : short
    {
        /// <summary>
        /// Długość
        /// </summary>
        [EnumDescription("Długość")]
        Length = 1,

        /// <summary>
        /// Objętość
        /// </summary>
        [EnumDescription("Objętość")]
        Capacity,

        /// <summary>
        /// Gęstość
        /// </summary>
        [EnumDescription("Gęstość")]
        Density,

        /// <summary>
        /// Czas
        /// </summary>
        [EnumDescription("Czas")]
        Time,

        /// <summary>
        /// Powierzchnia
        /// </summary>
        [EnumDescription("Powierzchnia")]
        Area,

        /// <summary>
        /// Masa
        /// </summary>
        [EnumDescription("Masa")]
        Weight,

        /// <summary>
        /// Nacisk
        /// </summary>
        [EnumDescription("Nacisk")]
        Push,

        /// <summary>
        /// Ciśnienie
        /// </summary>
        [EnumDescription("Ciśnienie")]
        Pressure,

        /// <summary>
        /// Moc
        /// </summary>
        [EnumDescription("Moc")]
        Power,

        /// <summary>
        /// Zuzycie
        /// </summary>
        [EnumDescription("Zużycie")]
        Use,

        /// <summary>
        /// Sztuki
        /// </summary>
        [EnumDescription("Sztuki")]
        Unit,

        /// <summary>
        /// Procent
        /// </summary>
        [EnumDescription("Procent")]
        Percent,

        /// <summary>
        /// Częstotliwość
        /// </summary>
        [EnumDescription("Częstotliwość")]
        Frequency,

        /// <summary>
        /// Prędkość
        /// </summary>
        [EnumDescription("Prędkość")]
        Speed,

        /// <summary>
        /// Temperatura
        /// </summary>
        [EnumDescription("Temperatura")]
        Temperature,
    }

    /// <summary>
    /// Typ danych
    /// </summary>
    public enum BSISParameterType : short
    {
        /// <summary>
        /// Tekst
        /// </summary>
        [EnumDescription("Tekst")]
        String = 0,

        /// <summary>
        /// Liczba całkowita dodatnia
        /// </summary>
        [EnumDescription("Liczba całkowita dodatnia")]
        UnsignedInteger = 1,

        /// <summary>
        /// Liczba rzeczywista (precyzja 2)
        /// </summary>
        [EnumDescription("Liczba rzeczywista (precyzja 2)")]
        Float2 = 2,

        /// <summary>
        /// Wartość logiczna
        /// </summary>
        [EnumDescription("Wartość logiczna")]
        Bool = 3,

        /// <summary>
        /// Wartość czasowa
        /// </summary>
        [EnumDescription("Wartość czasowa")]
        DateTime = 4,

        /// <summary>
        /// Katalog
        /// </summary>
        [EnumDescription("Katalog")]
        Catalog = 5,

        /// <summary>
        /// Liczba rzeczywista dodatnia (precyzja 2)
        /// </summary>
        [EnumDescription("Liczba rzeczywista dodatnia (precyzja 2)")]
        UnsignedFloat2 = 6,

        /// <summary>
        /// Liczba rzeczywista dodatnia (precyzja 4)
        /// </summary>
        [EnumDescription("Liczba rzeczywista dodatnia (precyzja 4)")]
        UnsignedFloat4 = 7,
    }

    /// <summary>
    /// Drzewa katalogów
    /// </summary>
    public enum BSISCatSSRoots : long
    {
        /// <summary>
        /// Osoby
        /// </summary>
        [EnumDescription("Osoby")]
        People = 104100001,

        /// <summary>
        /// Pojazdy
        /// </summary>
        [EnumDescription("Pojazdy")]
        Vehicles = 114100001,

        /// <summary>
        /// Sprzęt ratowniczy
        /// </summary>
        [EnumDescription("Sprzęt ratowniczy")]
        Equipment = 124100001,

        /// <summary>
        /// Środki gaśnicze i neutralizatory
        /// </summary>
        [EnumDescription("Środki gaśnicze i neutralizatory")]
        Chemicals = 134100001,

        /// <summary>
        /// Sprzęt logistyczny
        /// </summary>
        [EnumDescription("Sprzęt logistyczny")]
        Logistic = 144100001
    }

    /// <summary>
    /// Identifiers for individual catalog entries, spread across the People, Vehicles, Equipment,
    /// Logistic and Chemicals trees. Most values exceed the int range, so the long base type is
    /// required. Renumbering a member changes which stored number it matches.
    /// </summary>
    public enum BSISCatSSConstants : long
    {
        /// <summary>
        /// The daily and shift-system entries are separate identifiers with no shared numeric
        /// order. Code has to test for each one explicitly and cannot rely on a range check.
        /// </summary>
        PeopleDailySystem = 12199100001,
        PeopleShiftSystem = 12189100001,
        PeopleParamEmployeeType = 5519100001,
        PeopleParamCivilian = 5509100001,
        PeopleParamOfficer = 5499100001,
        /// <summary>
        /// There is one IncorrectlyCataloged entry per root tree in BSISCatSSRoots, but these
        /// entries are not listed in root order. Logistic comes before Chemical here, while the
        /// numbers run 1104, 1105, 1106, 1108, 1107. Always match on the name, never on position.
        /// </summary>
        IncorrectlyCatalogedPerson = 11044100001,
        IncorrectlyCatalogedVehicle = 11054100001,
        IncorrectlyCatalogedEquipment = 11064100001,
        IncorrectlyCatalogedLogistic = 11084100001,
        IncorrectlyCatalogedChemical = 11074100001,

        /// <summary>
        /// These three vehicle entries are also unordered by value (5879, 5769, 5859 in the leading
        /// digits), so they cannot be told apart by comparing magnitudes.
        /// </summary>
        VehiclesGarage = 5879100001,
        VehiclesOperational = 5769100001,
        VehiclesQuartermaster = 5859100001,
    }

    /// <summary>
    /// Jednostka długości kursu
    /// </summary>
    public enum CourseLengthKind : short
    {
        /// <summary>
        /// The descriptions are plural display labels meant to follow a count. Only Day, Month and
        /// Year exist, and there is no zero member, so default(CourseLengthKind) is an unnamed 0.
        /// </summary>
        [EnumDescription("Dni")]
        Day = 1,

        /// <summary>
        /// Month is an explicit 2. Adding a member between the existing ones must keep these
        /// explicit values so that stored numbers still map to the same unit.
        /// </summary>
        [EnumDescription("Miesięcy")]
        Month = 2,

        /// <summary>
        /// Year is the largest defined unit. A value above 3 has no name and no description.
        /// </summary>
        [EnumDescription("Lat")]
        Year = 3,
    }

    /// <summary>
    /// Rodzaj katalogu
    /// </summary>
    public enum DictionaryKinds : byte
    {
        /// <summary>
        /// Słownik płaski
        /// </summary>
        [EnumDescription("Słownik płaski")]
        FlatDictionary = 0,

        /// <summary>
        /// Katalog płaski
        /// </summary>
        [EnumDescription("Katalog płaski")]
        FlatCatalog = 1,

        /// <summary>
        /// Słownik drzewiasty
        /// </summary>
        [EnumDescription("Słownik drzewiasty")]
        TreeDictionary = 2,

        /// <summary>
        /// Katalog drzewiasty
        /// </summary>
        [EnumDescription("Katalog drzewiasty")]
        TreeCatalog = 3,

        /// <summary>
        /// Grupa
        /// </summary>
        [EnumDescription("Grupa")]
        Group = 4
    }

    /// <summary>
    /// Domeny słowników i katalogów
    /// </summary>
    public enum DictionaryDomains : short
    {
        /// <summary>
        /// Kwatermistrzowski
        /// </summary>
        [EnumDescription("Kwatermistrzowski")]
        Quartermaster = 0,

        /// <summary>
        /// Kadrowy
        /// </summary>
        [EnumDescription("Kadrowy")]
        Cadre = 1,

        /// <summary>
        /// Operacyjny
        /// </summary>
        [EnumDescription("Operacyjny")]
        Operational = 2
    }

    /// <summary>
    /// Identifiers of the dictionaries and catalogs themselves, not of their entries. Each value is
    /// fixed explicitly, and the sequence has gaps, for example from 723100001 to 773100001 and
    /// from 1123100001 to 1143100001. Never fill a gap or shift a value, or the name will match a
    /// different stored identifier.
    /// </summary>
    public enum DictionaryConstants : long
    {
        /// <summary>
        /// The first two members are not in numeric order (453 before 423). The declaration order
        /// carries no meaning, so sort by value when an order is needed.
        /// </summary>
        CAT_ADM_TYPES = 453100001,
        CAT_ADM_SUBTYPES = 423100001,
        CAT_OU_SERVICES = 433100001,
        CAT_OU_TYPES = 443100001,
        CAT_ADM_ATTRIBUTES = 463100001,
        CAT_BSIS_TYPES = 473100001,
        CAT_CONTACT_TYPES = 483100001,
        CAT_CONTACT_SUBTYPES = 493100001,

        /// <summary>
        /// Systemy zmianowe
        /// </summary>
        CAT_SHIFT_SYSTEMS = 503100001,

        /// <summary>
        /// Rodzaje URI
        /// </summary>
        DICT_URI_TYPES = 513100001,

        /// <summary>
        /// Funkcje komórki organizacyjnej
        /// </summary>
        DICT_KOG_RESPONSIBILITIES = 523100001,

        /// <summary>
        /// Stopnie,tytuły naukowe
        /// </summary>
        CAT_ACADEMIC_TITLES = 533100001,

        /// <summary>
        /// Stopnie służbowe
        /// </summary>
        CAT_RANKS = 543100001,

        /// <summary>
        /// Flagi komórki organizacyjnej
        /// </summary>
        CAT_KOG_FLAGS = 553100001,

        /// <summary>
        /// Typy komórek organizacyjnych
        /// </summary>
        CAT_KOG_TYPES = 563100001,

        /// <summary>
        /// Typy meldunków
        /// </summary>
        CAT_INCIDENT_TYPE = 573100001,

        /// <summary>
        /// Kierunkowe numerów telefonicznych głównych państw świata
        /// </summary>
        CAT_COUNTRY_DIAL = 583100001,

        /// <summary>
        /// This member has no description, unlike its neighbours. A UI that lists descriptions will
        /// show only the raw name.
        /// </summary>
        CAT_CONTACT_OBJECT_SUBTYPES = 593100001,

        /// <summary>
        /// Rodzaje działalności instytucji
        /// </summary>
        DICT_INSTITUTION_FUNCTION = 603100001,

        /// <summary>
        /// Grupa krwi
        /// </summary>
        CAT_BLOOD_GROUP = 613100001,

        /// <summary>
        /// Typy nadwozia
        /// </summary>
        CAT_BODY_TYPE = 623100001,

        /// <summary>
        /// Typy napędu
        /// </summary>
        CAT_DRIVE_TYPE = 633100001,

        /// <summary>
        /// Typy symbolu
        /// </summary>
        CAT_SYMBOL_TYPE = 643100001,

        /// <summary>
        /// Tytuły wycofania
        /// </summary>
        CAT_RETIRE = 653100001,

        /// <summary>
        /// Typy użytkowania
        /// </summary>
        CAT_USE_TYPE = 663100001,

        /// <summary>
        /// Funkcja osoby
        /// </summary>
        CAT_PERSON_FUNCTION = 673100001,

        /// <summary>
        /// Klauzule poufności
        /// </summary>
        CAT_SECRECY = 683100001,

        /// <summary>
        /// Wydziały osoby
        /// </summary>
        DICT_DEPARTMENT = 693100001,

        /// <summary>
        /// Kursy
        /// </summary>
        CAT_COURSES = 703100001,

        /// <summary>
        /// Badania lekarskie
        /// </summary>
        CAT_MEDICAL_EXAMINATION = 713100001,

        /// <summary>
        /// Języki obce
        /// </summary>
        CAT_FOREIGN_LANGUAGES = 723100001,

        /// <summary>
        /// Stopnie biegłości
        /// </summary>
        CAT_EXPERT = 773100001,

        /// <summary>
        /// Typy przedziałów sprzętowych
        /// </summary>
        CAT_VEHICLE_COMPARTMENTS = 783100001,

        /// <summary>
        /// Grupy specjalne kontaktów
        /// </summary>
        CAT_CONTACT_SPECIAL_GROUPS = 793100001,

        /// <summary>
        /// Members without a summary must keep their exact names, because the only link to their
        /// purpose is the name itself.
        /// </summary>
        CAT_JM = 803100001,

        /// <summary>
        /// Parametery obiektu
        /// </summary>
        CAT_BSIS_PARAMS = 813100001,

        /// <summary>
        /// This value sits between CAT_BSIS_PARAMS and DICT_BUILDING_FLOORS in the numeric
        /// sequence. It must not collide with either.
        /// </summary>
        CAT_BT = 823100001,

        /// <summary>
        /// Piętra budynków
        /// </summary>
        DICT_BUILDING_FLOORS = 833100001,

        /// <summary>
        /// Wyszczególnienie funkcji kierownictwa i ich stosowanie
        /// </summary>
        CAT_FUNCTION_MANAGEMENT = 843100001,

        /// <summary>
        /// Obsady stanowisk na samochodach ratowniczo-gaśniczych
        /// </summary>
        CAT_FUNCTION_OCCUPATION = 853100001,
        /// <summary>
        /// These three members follow CAT_FUNCTION_OCCUPATION with consecutive values, 863, 873 and
        /// 883 in the leading digits, but each is a separate dictionary, not a sub-entry of the one
        /// above.
        /// </summary>
        CAT_FUNCTION_CREW = 863100001,
        CAT_FUNCTION_EQ_CREW = 873100001,
        CAT_FUNCTION_ACTION = 883100001,

        /// <summary>
        /// Priorytety komunikatów
        /// </summary>
        CAT_MSG_PRIORITY = 903100001,

        /// <summary>
        /// Typ sytuacji wpływających na gotowość do akcji
        /// </summary>
        CAT_FX_IN_OO = 933100001,

        /// <summary>
        /// Flagi managera meldunków
        /// </summary>
        CAT_INCIDENT_FLAG = 943100001,

        /// <summary>
        /// Rodzaje współpracy
        /// </summary>
        CAT_COOPERATION_TYPE = 953100001,

        /// <summary>
        /// Podrodzaje meldunku
        /// </summary>
        CAT_INCIDENT_SUBTYPE = 963100001,

        /// <summary>
        /// Karty czynności
        /// </summary>
        DICT_MANIPULATION_CARD = 973100001,

        /// <summary>
        /// Zdarzenia managera meldunków
        /// </summary>
        CAT_MWD_EVENTS = 983100001,

        /// <summary>
        /// Powody zmiany widoczności meldunku
        /// </summary>
        CAT_INC_OU_VISIBILITY_REASON = 993100001,

        /// <summary>
        /// Stopnie biegłości w językach obcych
        /// </summary>
        CAT_FOREIGN_LANGUAGES_TIER = 1003100001,

        /// <summary>
        /// Typy multimediów
        /// </summary>
        CAT_MULTIMEDIA_TYPES = 1013100001,

        /// <summary>
        /// Sekcja adresu kierunkowego DP
        /// </summary>
        CAT_SECTION = 1023100001,

        /// <summary>
        /// Kod właściciela
        /// </summary>
        CAT_OWNER_CODE = 1033100001,

        /// <summary>
        /// Przyczyny meldunków
        /// </summary>
        CAT_INCIDENT_CAUSE = 1043100001,

        /// <summary>
        /// From here on, members carry no summaries. Their values keep rising in steps of 10000000,
        /// with 1133100001 and 1153100001 left unused.
        /// </summary>
        CAT_ZEST = 1053100001,
        CAT_EVENT_EMAIL = 1063100001,
        CAT_AGENDA_TYPE = 1073100001,
        CAT_TERMINAL_IO = 1083100001,
        CAT_DISPATCH_CODE = 1093100001,
        CAT_INC_PRIORITY = 1103100001,
        CAT_INC_CATEGORY = 1113100001,
        CAT_FIRE_CAUSE_UE = 1123100001,

        /// <summary>
        /// Upload and download addresses are separate dictionaries, 1143100001 and 1173100001, with
        /// CAT_COMM_CERT placed between them by value. They are not a consecutive pair.
        /// </summary>
        CAT_FILE_DB_UPLOAD_ADDRESS = 1143100001,

        CAT_COMM_CERT = 1163100001,

        CAT_FILE_DB_DOWNLOAD_ADDRESS = 1173100001,

        /// <summary>
        /// This is currently the highest dictionary identifier. A new member must choose a value
        /// that does not reuse any existing one.
        /// </summary>
        CAT_SIS_OPERATIVE_NO = 1183100001,

        /// <summary>
        /// Dictionaries whose extra columns the dictionary value tree (026 DictionaryValueTreeList)
        /// sets; no identifier of theirs is known here, so they follow on past the highest one.
        /// </summary>
        BSISCatSSDictionary,
        BSISElementKinds,
        BSISPeriodAggregates,
        BSISPeriods,
        BSISParameterTypes,
        DictionaryAttributesDataTypesDictionary,
        SiWcprCategory,
        SIWcpr,
    };

    /// <summary>
    /// Konfiguracja systemów zmianowych
    /// </summary>
    public enum ShiftSystems : long
    {
        /// <summary>
        /// 4 zmiany (12-24) 
        /// </summary>
        FourShifts12_24 = 1244100001,

        /// <summary>
        /// 3 zmiany (24-48)
        /// </summary>
        ThreeShifts24_48 = 1254100001,

        /// <summary>
        /// 4 zmiany (24-72)
        /// </summary>
        FourShifts24_72 = 1264100001,
    }

    /// <summary>
    /// Rodzaje multimediów
    /// </summary>
    public enum MultimediaType : long
    {
        /// <summary>
        /// Dźwięki
        /// </summary>
        Sound = 12064100001,

        /// <summary>
        /// Obrazy
        /// </summary>
        Image = 12074100001,

        /// <summary>
        /// Ikony
        /// </summary>
        Icon = 12084100001,

        /// <summary>
        /// Filmy
        /// </summary>
        Video = 12094100001,
    }

    /// <summary>
    /// Zdarzenia managera meldunków
    /// </summary>
    public enum MWDEventType : long
    {
        /// <summary>
        /// Meldunek posiadający flagę systemową
        /// </summary>
        Flag = 8354100001,

        /// <summary>
        /// Powyżej N zastępów na meldunku
        /// </summary>
        AboveNVehicles = 8374100001,

        /// <summary>
        /// Specjalista na meldunku
        /// </summary>
        SpecialistInIncident = 16384100001,

        /// <summary>
        /// This member has no description. It is the only time-limit event here whose summary is
        /// missing.
        /// </summary>
        LocalizationMaxAllowedTime = 16394100001,

        /// <summary>
        /// Za długi czas dojazdu zastępu
        /// </summary>
        ArrivalMaxAllowedTime = 16404100001,

        /// <summary>
        /// Podrodzaje meldunku wymagające wysłania meldunków DP 
        /// </summary>
        IncidentsSubtypesToSetMWD = 16414100001,

        /// <summary>
        /// Za mała liczba wolnych strażaków
        /// </summary>
        UnoccupiedFiremenMinAmount = 16434100001,

        /// <summary>
        /// Za długi czas pobytu strażaka na meldunku
        /// </summary>
        FiremanMaxTimeInIncident = 16444100001,

        /// <summary>
        /// Krytyczna odległość od pożaru miejsca zgłoszenia
        /// </summary>
        CallerCriticalDistanceFromIncident = 16454100001,

        /// <summary>
        /// Przypomnienie o przesłaniu meldunku 7-dobowego
        /// </summary>
        SevenDayMeldunekAcceptanceReminTime = 16464100001,

        /// <summary>
        /// Czas zakończenia dyżuru
        /// </summary>
        StandbyEndingTime = 16474100001
    }

    /// <summary>
    /// Rodzaje współpracy jednostek
    /// </summary>
    public enum UnitsCooperationType : long
    {
        /// <summary>
        /// Widoczność zgłoszeń z DP
        /// </summary>
        BSISVisibility = 7594100001,

        /// <summary>
        /// Wymiana zgłoszeń DK
        /// </summary>
        IncidentExchange = 7604100001,

        /// <summary>
        /// Wymiana meldunków
        /// </summary>
        NoticeExchange = 7614100001
    }

    /// <summary>
    /// Typy funkcji w uzbrojeniu zastępu straży pożarnej przy określonym wariancie dysponowania pojazdami ratowniczo-gaśniczymi do działań ratowniczo gaśniczych 
    /// </summary>
    public enum VehicleCrewFunctionConsts : long
    {            
        /// <summary>
        /// Dowódca zastępu
        /// </summary>
        Leader = 8394100001,
		
        /// <summary>
        /// Kierowca pojazdu
        /// </summary>			
        Driver = 8404100001,
			
        /// <summary>
        /// Dla pozostałych ratowników
        /// </summary>
        Rescuer = 8414100001,
        
        /// <summary>
        /// The values of this member and the three above share no common step (8394, 8404, 8414,
        /// then 16424 in the leading digits). They cannot be iterated as a contiguous range.
        /// </summary>
        OwnEntry = 16424100001
    }

    /// <summary>
    /// There is no explicit base type, so the enum is an int and unlike its neighbours it is not a
    /// long. New = 0 is also the default value of an uninitialised field.
    /// </summary>
    public enum TerytStatus
    {
        /// <summary>
        /// Because New is 0, an unset TerytStatus reads as New rather than as a missing value.
        /// </summary>
        New = 0,
        Deleted = 1,
        Moved = 2
    }

    /// <summary>
    /// Typ URI
    /// </summary>
    public enum UriType : long
    {
        /// <summary>
        /// file:///
        /// </summary>
        [EnumDescription("file:///")]
        File = 1324100001,

        /// <summary>
        /// ftp://
        /// </summary>
        [EnumDescription("ftp://")]
        FTP = 1334100001,

        /// <summary>
        /// http://
        /// </summary>
        [EnumDescription("http://")]
        HTTP = 1344100001,

        /// <summary>
        /// swd://
        /// </summary>
        [EnumDescription("swd://")]
        SWD = 30144100001,
    }
}
