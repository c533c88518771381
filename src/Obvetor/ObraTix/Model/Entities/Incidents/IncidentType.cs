using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// Zero marks an entry typed by a user and one an entry filled in automatically from a dispatch
    /// time.
    /// </summary>
    public enum IncidentDiaryEntryClass : short
    {
        [EnumDescription("Wpis użytkownika")]
        UserEntry = 0,
        [EnumDescription("Automat - czas z dyspozycji")]
        DispatchEntry = 1
    }

    /// <summary>
    /// Kategoria zdarzenia
    /// </summary>
    public enum IncidentType : long
    {
        /// <summary>
        /// Pożar
        /// </summary>
        [EnumDescription("Pożar")]
        Fire = 1464100001,

        /// <summary>
        /// Miejscowe zagrożenie
        /// </summary>
        [EnumDescription("Miejscowe zagrożenie")]
        LocalThreat = 1474100001,

        /// <summary>
        /// Ćwiczenia
        /// </summary>
        [EnumDescription("Ćwiczenia")]
        Excersices = 1484100001,

        /// <summary>
        /// Alarm fałszywy (skasowany alarm)
        /// </summary>
        [EnumDescription("Alarm fałszywy")]
        FalseAlarm = 1564100001,

        /// <summary>
        /// Pomoc innym jednostkom, PSP lub MSW- pożar
        /// </summary>
        [EnumDescription("Pomoc innym jednostkom - pożar")]
        HelpFire = 1524100001,

        /// <summary>
        /// Pomoc innym jednostkom, PSP lub MSW – miejscowe zagrożenia
        /// </summary>
        [EnumDescription("Pomoc innym jednostkom - miejscowe zagrożenie")]
        HelpLocalThreat = 1534100001,

        /// <summary>
        /// Pomoc innym jednostkom, PSP lub MSW – alarmy fałszywe
        /// </summary>
        [EnumDescription("Pomoc innym jednostkom - alarm fałszywy")]
        HelpFalseAlarmFinished = 1604100001,

        /// <summary>
        /// Wyjazd gospodarczy / administracyjny
        /// </summary>
        [EnumDescription("Wyjazd gospodarczy/administracyjny")]
        Supply = 1614100001,

        /// <summary>
        /// Zgłoszenie przekazane
        /// </summary>
        [EnumDescription("Zgłoszenie przekazane")]
        NoticeTransfered = 11204100001,

        /// <summary>
        /// Przekazanie na zabezpieczenie rejonu
        /// </summary>
        [EnumDescription("Przekazanie na zabezpieczenie rejonu")]
        AreaSecurity = 1634100001,

        /// <summary>
        /// Z KCKRiOL
        /// </summary>
        [EnumDescription("Zdarzenie KCKRiOL")]
        KCKRiOLIncident = 1674100001,

        /// <summary>
        /// Błąd
        /// </summary>
        [EnumDescription("Błąd")]
        Error = 8154100001
    }

    /// <summary>
    /// Klasa dodatkowa akcji
    /// </summary>
    public enum IncidentSubType : long
    {
        /// <summary>
        /// None is a real code, not zero, so an unset subtype reads as zero and matches no member,
        /// not None.
        /// </summary>
        None = 7974100001,
        ApartmentFire = 8124100001
    }

    /// <summary>
    /// Flagi akcji
    /// </summary>
    public enum IncidentFlags : long
    {
        /// <summary>
        /// These are single codes, not bit flags, so they cannot be combined with a bitwise or.
        /// </summary>
        KWInterest = 7934100001,
        KGInterest = 7944100001
    }

    /// <summary>
    /// Jaki poziom widoczności akcji przysługuje w wyniku uprawnień
    /// </summary>
    public enum IncidentVisibilityLevel : short
    {
        /// <summary>
        /// The levels are 3 and 7, which in binary are 011 and 111, so the whole-incident level
        /// holds every bit of the dispatch-request level.
        /// </summary>
        DispatchRequest = 3,
        WholeIncident = 7
    }
}
