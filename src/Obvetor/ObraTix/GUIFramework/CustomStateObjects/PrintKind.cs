/*
 * Lists the kinds of printout the print window can produce: grids, histories, reports and a long
 * run of statistical sheets, ending with a message report. No member sets a value, so each equals
 * its position counted from zero, and adding, removing or moving a member renumbers everything
 * after it.
 */
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    /// <summary>
    /// Typy dla okna wydruku
    /// </summary>
    public enum PrintKind
    {
        /// <summary>
        /// BSIS_HISTORY is 0, and each following line adds one, since every member sits on its own
        /// line.
        /// </summary>
        BSIS_HISTORY,
        CHEMICALS_GRID,
        EQUIPMENT_GRID,
        LOGISTIC_GRID,
        PEOPLE_GRID,
        VEHICLE_GRID,
        /// <summary>
        /// REPORT_EXPON, value 6, and the later ZEST_EXPON, value 109, are separate members.
        /// </summary>
        REPORT_EXPON,
        WITHDRAW_HISTORY,
        WITHDRAW_REPORT,
        RESTORE_FROM_WITHDRAW_REPORT,
        MESSAGES_HISTORY,
        ADDRESS_BOOK_REPORT,
        DDDSO_REPORT,
        DDDSO_GRID,
        /// <summary>
        /// These MELDUNEK_ members, 14 to 17, are not contiguous with the later ones, which start
        /// again at MELDUNEK_CONTINUITY_CONTROL with 21.
        /// </summary>
        MELDUNEK_TEXT,
        MELDUNEK_GRAPHIC,
        MELDUNEK_GRID,
        MELDUNEK_LIST,
        DAILY_INFORMATION_REPORT,
        DAILY_REPORT,
        DAILY_REPORT_CHART,
        MELDUNEK_CONTINUITY_CONTROL,
        MELDUNEK_CONTROL,
        MELDUNEK_HISTORY,
        MELDUNEK_COUNT_REPORT,
        DISPATCH_CONFIRMATION_REPORT,
        INCIDENT_DIARY_REPORT,
        INCIDENT_COUNT_REPORT,
        INCIDENT_GRID,
        SI_WCPR_REPORT,
        DISPATCH_REQUEST_CARD_REPORT,
        INCIDENT_CARD_REPORT,
        INCIDENT_CARD_EXTENDED_REPORT,
        OUTLINE_REPORT,
        DID_ARCHIVE_REPORT,
        BIG_DAILY_INFO_REPORT,
        CREW_REPORT_ARCHIVE,
        CREW_REPORT,
        ON_SERVICE_REPORT_ARCHIVE,
        ON_SERVICE_REPORT,
        RESERVE_REPORT,
        /// <summary>
        /// Suffixes do not match values: ZEST_EWID_STAT_1 is 41 and ZEST_EWID_STAT_1A takes 42, so
        /// from ZEST_EWID_STAT_2 on a sheet numbered n has value n + 41, for example
        /// ZEST_EWID_STAT_36 is 77.
        /// </summary>
        ZEST_EWID_STAT_1,
        ZEST_EWID_STAT_1A,
        ZEST_EWID_STAT_2,
        ZEST_EWID_STAT_3,
        ZEST_EWID_STAT_4,
        ZEST_EWID_STAT_5,
        ZEST_EWID_STAT_6,
        ZEST_EWID_STAT_7,
        ZEST_EWID_STAT_8,
        ZEST_EWID_STAT_9,
        ZEST_EWID_STAT_10,
        ZEST_EWID_STAT_11,
        ZEST_EWID_STAT_12,
        ZEST_EWID_STAT_13,
        ZEST_EWID_STAT_14,
        ZEST_EWID_STAT_15,
        ZEST_EWID_STAT_16,
        ZEST_EWID_STAT_17,
        ZEST_EWID_STAT_18,
        ZEST_EWID_STAT_19,
        ZEST_EWID_STAT_20,
        ZEST_EWID_STAT_21,
        ZEST_EWID_STAT_22,
        ZEST_EWID_STAT_23,
        ZEST_EWID_STAT_24,
        ZEST_EWID_STAT_25,
        ZEST_EWID_STAT_26,
        ZEST_EWID_STAT_27,
        ZEST_EWID_STAT_28,
        ZEST_EWID_STAT_29,
        ZEST_EWID_STAT_30,
        ZEST_EWID_STAT_31,
        ZEST_EWID_STAT_32,
        ZEST_EWID_STAT_33,
        ZEST_EWID_STAT_34,
        ZEST_EWID_STAT_35,
        ZEST_EWID_STAT_36,
        /// <summary>
        /// Letter-suffixed sheets follow the numbered ones, from ZEST_EWID_STAT_A at 78 to
        /// ZEST_EWID_STAT_C5 at 86; the three C3 variants are separate members.
        /// </summary>
        ZEST_EWID_STAT_A,
        ZEST_EWID_STAT_B,
        ZEST_EWID_STAT_C1,
        ZEST_EWID_STAT_C2,
        ZEST_EWID_STAT_C3A,
        ZEST_EWID_STAT_C3B,
        ZEST_EWID_STAT_C3C,
        ZEST_EWID_STAT_C4,
        ZEST_EWID_STAT_C5,
        /// <summary>
        /// ZEST_EWID_STAT_USER_REPORT, value 87, closes the ZEST_EWID_STAT_ run that began at 41.
        /// </summary>
        ZEST_EWID_STAT_USER_REPORT,
        ZEST_BT_ARCHIVE,
        ZEST_REPORT_OU_PSP,
        ZEST_BSIS_STATE_DOLNOSLASKI,
        ZEST_BSIS_STATE_LUBELSKI,
        ZEST_BSIS_STATE_WROCLAWSKI,
        /// <summary>
        /// The trailing Polish notes from here on only describe each report; ZEST_DAILY_REPORT is
        /// 93.
        /// </summary>
        ZEST_DAILY_REPORT,             //miejscowość z uzupełnieniem
        ZEST_ANNUAL_INFO_PSP_BT,       //miejscowość
        ZEST_RESERVE_STANDBY,          //stan osobowy rezerw
        ZEST_AVERAGE_VEHICLE_AGE,      //średni wiek samochodów
        ZEST_BSIS_EXPIRY,              //stan końcowy SIS
        ZEST_BSIS_SEARCH,              //sił i środków - wyszukiwanie
        ZEST_BSIS_WITHDRAW,            //sił i środków stan końcowy
        ZEST_BSIS_WRONG_VALUE,         //sił i środków błędnie wpisane
        ZEST_CATALOGUE_SIS,            //katalog sił i środków
        ZEST_OU_COURSES,               //kursy
        ZEST_DELETED_VALUES,           //, kasowanie wartości
        ZEST_DISPATCHES_NO_ACTION,     //dyspozycji-bez udziału
        ZEST_DISPATCHES_PSP,           //jednostek - PSP w danym roku
        ZEST_DISPATCH_FIRE_FIGHTERS,   //udział dyżurnychż bez strażaków związkowców
        ZEST_DISPATCH_IN_OTHER_MUNICIPALITY, //udzial spoza gminy
        ZEST_DISPATCH_TIMES_OSP_IN_KSRG,     //czasy OSP KSRG
        ZEST_EXPON,                          //ekspon
        ZEST_INCIDENTS_TRAINING,             //ćwiczenia
        ZEST_INCIDENTS_WITHOUT_DISPATCH,     //zdarzeń bez dyspozycji
        ZEST_MANAGEMENT,                     //kierowanie-archiwum
        ZEST_MELDUNEK_CHECK_AFTER_7_DAYS,    //meldunki wykasowane
        ZEST_OSP,                            
        ZEST_OU_ADDRESS_DATA,                //dane adresowe jednostek
        ZEST_OU_CREW_ARCH,
        ZEST_PEOPLE_SEARCH,
        ZEST_PRINTS_REASON_HISTORY,
        ZEST_STANDBY_FIRE_BRIGADE,
        ZEST_STANDBY_REGION_OSP,
        ZEST_TRAININGS,
        ZEST_ZSP,
        ZEST_INCIDENTS_FIRST_THROW,         //pierwszy rzut
        /// <summary>
        /// ZEST_INCIDENTS_MONITORING is 124, the last ZEST_ member; MESSAGE_REPORT, after the
        /// separator comment, is 125.
        /// </summary>
        ZEST_INCIDENTS_MONITORING,
        //----WIADOMOŚCI----
        MESSAGE_REPORT
    }
}
