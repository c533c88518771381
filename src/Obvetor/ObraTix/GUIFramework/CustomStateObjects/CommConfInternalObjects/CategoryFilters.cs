using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects.CommConfInternalObjects
{
    /// <summary>
    /// Filtry komunikatora
    /// </summary>
    public enum CategoryFilters
    {
        //
        // filtr typu komunikatora
        //
        // priorytet pilności 1
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Komunikaty komunikatora o priorytecie bardzo pilne", 1), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_PRIORITY_1,
        // priorytet pilności 2
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty komunikatora o priorytecie średnio pilne", 2), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_PRIORITY_2,
        // priorytet pilności 3
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty komunikatora o priorytecie mało pilne", 3), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_PRIORITY_3,
        // priorytet pilności 4
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty komunikatora o priorytecie bez pilności", 4), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_PRIORITY_4,
        // komunikaty komunikatora z jednostek innych służb
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty komunikatora z jednostek innych służb"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_OTHER_SERVICES,
        // komunikaty komunikatora z jednostki nadrzędnej
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty komunikatora z jednostki nadrzędnej"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_UPPER_OU,
        // komunikaty komunikatora z jednostek podległych
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty komunikatora z jednostek podległych"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_LOWER_OU,
        // komunikaty z jednostek zaprzyjaźnionych (przekazywanie zdarzeń)
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty z jednostek zaprzyjaźnionych (przekazywanie zdarzeń)"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_FRIENDLY_OU_INCIDENT_EXCHANGE,
        // komunikaty z jednostek zaprzyjaźnionych (przekazywanie zgłoszeń)
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty z jednostek zaprzyjaźnionych (przekazywanie zgłoszeń)"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_FRIENDLY_OU_NOTICE_EXCHANGE,
        // komunikaty z jednostek zaprzyjaźnionych (widoczność BSiS)
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty z jednostek zaprzyjaźnionych (widoczność BSiS)"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR)]
        COMM_FRIENDLY_OU_BSIS_VISIBILITY,
        // komunikaty o bledach baz danych
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty o błędach baz danych"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.SYSTEM)]
        SYS_DB_ERRORS,
        // komunikaty o utracie połączenia z jednostką
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty o utracie połączenia z jednostką"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.SYSTEM)]
        SYS_OU_CONNECTION_LOST,
        // komunikaty o uzyskaniu połączenia z jednostką
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Komunikaty o uzyskaniu połączenia z jednostką"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.SYSTEM)]
        SYS_OU_CONNECTION_GAINED,
        // przypomnienia terminarza
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Przypomnienia terminarza"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.TERM)]
        TERM_REMINDERS,
        // wiadomości o zdarzeniach planowanych
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Przypomnienia o zdarzeniach planowanych"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.TERM)]
        TERM_PLANNED_INCIDENTS,
        // żądania zmiany treści meldunku
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Żądania zmiany treści meldunku"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.EWID)]
        EWID_CHANGE_REQUESTS,
        // wiadomości które przyszły na SMS
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Wyświetlaj otrzymane wiadomości SMS"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.SMS)]
        SMS_RECEIVED,
        // wiadomości na temat działania urządzeń 
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Wyświetlaj otrzymane wiadomości od urządzeń"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.DEVICES)]
        DEVICE_RECEIVED,

#region BSiS Message Category

        // wiadomości BSiS
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Żądania wycofania sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_WITHDRAW_REQUEST,
        /// <summary>
        /// No member of this enum has an explicit value, so each one takes its position. This one
        /// is 19: the eighteen communicator, system, terminarz, EWID, SMS and device filters come
        /// first, then BSIS_WITHDRAW_REQUEST. Inserting or moving a member above it renumbers it
        /// and every later filter.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Żądania przywrócenia z wycofania sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_RETURN_WITHDRAW_REQUEST,
        /// <summary>
        /// This is the first of five transfer filters: temporary, permanent, formal owner, operator
        /// and detailed-data owner. Like every member in this region it is marked
        /// CommunicatorFilterEnabled(false). Most of the COMMUNICATOR, SYSTEM, TERM, SMS and
        /// DEVICES filters above use true.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Przekazania tymczasowe sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_TEMPORARY_TRANSFER,
        /// <summary>
        /// The caption uses the one-argument form. COMM_PRIORITY_1 to COMM_PRIORITY_4 pass a second
        /// number, 1 to 4, and no BSIS filter does.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Przekazania na stałe sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_PERMANENT_TRANSFER,
        /// <summary>
        /// A filter's group comes from CommunicatorFilterCategory, not from its name. This member
        /// and the rest of the region are under MessageParentTypeEnum.BSIS.
        /// COMM_FRIENDLY_OU_BSIS_VISIBILITY is about BSiS but is filed under COMMUNICATOR.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Przekazania informacji o formalnym właścicielu sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_OWNER_TRANSFER,
        /// <summary>
        /// This is 23. The BSIS group runs contiguously from 18 to 27. The MWD and RW groups
        /// follow directly and are told apart only by their category attribute.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Przekazania operatora sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_OPERATOR_TRANSFER,
        /// <summary>
        /// This is kept apart from BSIS_OWNER_TRANSFER. Its caption names the owner of detailed
        /// data, while that one names the formal owner.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Przekazania właściciela danych szczegółowych sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_USER_TRANSFER,
        /// <summary>
        /// This is paired with BSIS_CANCEL_STANDBY_REQUEST below, the same way
        /// BSIS_WITHDRAW_REQUEST pairs with BSIS_RETURN_WITHDRAW_REQUEST.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Żądania postawienia sił i środków w stan gotowości bojowej"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_STANDBY_REQUEST,
        /// <summary>
        /// This is 26. BSIS_OU_CHANGE_REQUEST closes the BSIS group at 27, and
        /// MWD_SPECIALIST_DISPATCH starts the MWD group at 28.
        /// </summary>
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Żądania anulowania gotowości bojowej sił i środków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_CANCEL_STANDBY_REQUEST,
        // żądania modyfikacji jednostki w katalogu jednostek
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Żądania modyfikacji jednostki w katalogu jednostek"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.BSIS)]
        BSIS_OU_CHANGE_REQUEST,

#endregion

        //
        // filtr zdarzen MONITORINGU WRGL
        //
        // informacja o dysponowaniu specjalisty do zdarzenia
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o dysponowaniu specjalisty do zdarzenia"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_SPECIALIST_DISPATCH,
        // informacja o braku lokalizacji zdarzenia po upływie czasu progowego od rozpoczęcia
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o braku lokalizacji zdarzenia po upływie czasu progowego od rozpoczęcia"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_NO_LOCATION,
        // informacja o braku SiS na miejscu zdarzenia po upływie czasu progowego
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o braku SiS na miejscu zdarzenia po upływie czasu progowego"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_NO_SIS_ON_SITE,
        // informacja o przekroczonym czasie udziału strażaka w zdarzeniu
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Informacja o przekroczonym czasie udziału strażaka w zdarzeniu"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_FIREMAN_OVERTIME,
        // informacja o przekroczeniu progowej odległości pomiędzy zgłaszającym a miejscem zdarzenia
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o przekroczeniu progowej odległości pomiędzy zgłaszającym a miejscem zdarzenia"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_NOTIFIER_DISTANCE,
        // informacja o zbliżąjącym się 7-mio dniowym terminie akceptacji meldunków
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o zbliżąjącym się 7-mio dniowym terminie akceptacji meldunków"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_EWID_7_DAY_PEROID,
        // informacja o zbliżającym się terminie do ktorego SiS postawione były w gotowość bojową
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o zbliżającym się terminie do ktorego SiS postawione były w gotowość bojową"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_SIS_STANDBY_PEROID,
        // informacja o ilości strażaków nie biorących udziału w zdarzeniu poniżej progu
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Informacja o ilości strażaków nie biorących udziału w zdarzeniu poniżej progu"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_FIREMAN_DEFICIENCY,
        // informacje o dodaniu/usunięciu SiS do OO/GS
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacje o dodaniu/usunięciu SiS do OO/GS"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_RESERVE_ADDED_REMOVED,
        // informacja o wycofaniu/powrocie z wycofania SiS należących do OO/GS
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o wycofaniu/powrocie z wycofania SiS należących do OO/GS"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_RESERVE_WITHDRAW,
        // informacja o edycji SiS należących do OO/GS (edycja danych, zmiana sprzętu podpiętego)
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o edycji SiS należących do OO/GS (edycja danych, zmiana sprzętu podpiętego)"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_RESERVE_EDITED,
        // wiadomości zdarzenia szczególnego
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Komunikaty zdarzenia szczególnego"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_SPECIAL_INCIDENT,
        // przekroczenie wartości progowej ilości dyspozycji w zdarzeniu
        [CommunicatorFilterEnabled(true), CommunicatorFilterCaption("Przekroczenie wartości progowej ilości dyspozycji w zdarzeniu"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_TOO_MANY_DISPATCHES,
        // monitorowanie podrodzajów zdarzenia
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Monitorowanie podrodzajów zdarzenia"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_SUBTYPE_MONITORING,
        // monitorowanie flag zdarzenia
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Monitorowanie flag zdarzenia"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.MWD)]
        MWD_INCIDENT_FLAG_MONITORING,

        //
        // filtr zdarzen monitoringu rzutu
        //
        // informacja o przekazaniu zdarzenia
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o przekazaniu zdarzenia"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.RW)]
        RW_INCIDENT_TRANSFER,
        // informacja o żądaniu dyspozycji konkretnych SiS
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o żądaniu dyspozycji konkretnych SiS"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.RW)]
        RW_SIS_DISPATCH_REQUEST,
        // informacja o żądaniu dyspozycji według katalogu SiS
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o żądaniu dyspozycji według katalogu SiS"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.RW)]
        RW_CAT_SIS_DISPATCH_REQUEST,
        // informacja o żądaniu dyspozycji OO/GS
        [CommunicatorFilterEnabled(false), CommunicatorFilterCaption("Informacja o żądaniu dyspozycji OO/GS"), CommunicatorFilterCategory(MsgBaseMessage.MessageParentTypeEnum.RW)]
        RW_OO_GS_DISPATCH_REQUEST
    }
}
