/*
 * Declares role and permission identifiers as long-valued enums, plus a three-way result of a
 * permission check. Every Role member, and each Permission member up to MapsAdministration,
 * carries an explicit numeric code. The Permission members after that have no initializer, so C#
 * gives each one a value one above the member before it, counting up from 991100001. Inserting,
 * removing or reordering any of those members shifts the code of every later one.
 */
using System.Runtime.CompilerServices;

namespace Obvetor.ObraTix.Model.Entities.Roles
{
    /// <summary>
    /// Role codes are explicit and rise by 10000000 per member, from 102100001 to 282100001. A new
    /// role needs a code that no existing member uses, because C# accepts two members with the same
    /// value without a compile error.
    /// </summary>
    public enum Role : long
    {
        CadreDictionariesAdmin = 102100001,
        QuartermasterDictionariesAdmin = 112100001,
        OperationalDictionariesAdmin = 122100001,
        SystemAdmin = 132100001,
        AnalizeAndStatistics = 142100001,
        OrderlyLow = 152100001,
        OrderlyMedium = 162100001,
        OrderlyHight = 172100001,
        Cadre = 182100001,
        ControlRecon = 192100001,
        Logistic = 202100001,
        Operational = 212100001,
        CreateEditSchedules = 222100001,
        ContactDetailsManagement = 232100001,
        DatabaseAdmin = 242100001,
        MapsAdmin = 252100001,
        /// <summary>
        /// The communicator reader roles (026 RolesManager.CommunicatorReader), next in the sequence.
        /// </summary>
        CommunicatorReader = 262100001,
        /// <summary>
        /// Continues the step: 262100001 + 10000000 = 272100001, and the next member adds the same
        /// amount again to reach 282100001.
        /// </summary>
        CommunicatorReaderEnglish = 272100001,
        CommunicatorReaderFrench = 282100001
    }

    /// <summary>
    /// Explicit codes here do not follow declaration order, so a member's position says nothing
    /// about its value; only the members after MapsAdministration depend on their position.
    /// </summary>
    public enum Permission : long
    {
        SetTemporaryRightOrderlyHight = 101100001,
        EwidActivitiesKGKWLevel = 111100001,
        EditIncidentRegistry = 121100001,
        EditBSISVehicle = 141100001,
        EditBSISLogistic = 151100001,
        EditBSISEquipment = 161100001,
        EditBSISChemicals = 171100001,
        EditContactDetails = 181100001,
        EditBSISInReserves = 201100001,
        EditHistoricWithdraws = 211100001,
        ExportPrintPreviewSummaries = 221100001,
        MainUsersManagement = 231100001,
        AdministrativeMonitoring = 241100001,
        OperationalMonitoring = 251100001,
        SmsGate = 281100001,
        PhoneExchange = 291100001,
        EditBSISPerson = 301100001,
        EditCrew = 311100001,
        /// <summary>
        /// Schedules = 621100001 sits between EditCrew = 311100001 and Map = 381100001 in the list
        /// but is larger than both; its value, not its position, is what counts.
        /// </summary>
        Schedules = 621100001,
        Map = 381100001,
        Notifications = 391100001,
        Procedures = 411100001,
        Reports = 421100001,
        CorrespondenceRecorder = 431100001,
        ReadIncidentRegistry = 461100001,
        ReadBSISPerson = 471100001,
        ReadBSISVehicle = 481100001,
        ReadBSISLogistic = 491100001,
        ReadBSISEquipment = 501100001,
        ReadContactDetails = 511100001,
        ReadSchedules = 521100001,
        ReadNotifications = 531100001,
        ReadBSISChemicals = 541100001,
        ReadProcedures = 551100001,
        ReadReports = 561100001,
        ReadWithdraws = 571100001,
        ReadCrew = 591100001,
        ReadBSISInReserves = 601100001,
        ReadArchiveCrew = 611100001,
        EditProcedures = 631100001,
        EditActualReports = 641100001,
        EditWithdraws = 651100001,
        ExecuteProcedures = 661100001,
        ExecuteForcesSummaries = 681100001,
        ExecuteResourcesSummaries = 691100001,
        ExecuteArchiveStaffSummaries = 711100001,
        ExecuteNotificationSummaries = 721100001,
        ExecuteIncidentSummaries = 731100001,
        SearchForcesData = 741100001,
        SearchResourcesData = 751100001,
        SearchNotificationsData = 771100001,
        SearchIncidentsData = 781100001,
        ManageQuartermasterTechnicsDictionaries = 801100001,
        ManageOperationalDictionaries = 811100001,
        ManageCadreDictionaries = 821100001,
        ManageKOG = 831100001,
        ManageDevicesConfiguration = 841100001,
        ManageSettings = 861100001,
        AcceptSendReports = 881100001,
        EnableEwidEdit = 891100001,
        Communicator = 901100001,
        EditNotEndedWithdraws = 911100001,
        OpenNewShift = 921100001,
        ExecuteAdministrativeSummaries = 931100001,
        TransferBsis = 941100001,
        StandByBsis = 951100001,
        ReadAgenda = 961100001,
        EditAgenda = 971100001,
        DDDSO = 981100001,
        /// <summary>
        /// This is the highest explicit Permission code, so every implicit member below it takes a
        /// larger value and none of them collides with an explicit code.
        /// </summary>
        MapsAdministration = 991100001,

        /// <summary>
        /// The form permissions of the desk client (026 OpenWindowsManager.HasUserNeededPrivileges); no role of
        /// the dispatch database grants them, so they follow on.
        /// </summary>
        ContractsModule,
        /// <summary>
        /// Implicit values: ContractsModule is 991100002 and ShowOpenedClaims is 991100003, one
        /// more for each following member.
        /// </summary>
        ShowOpenedClaims,
        ReceivablesModule,
        DictionariesConfiguration,
        GeneralConfiguration,
        ServicesAccounting,
        ServiceSection,
        Roles,
        Departments,
        ManageUsers,
        HistoryModule,
        EmployeesManagement,
        Invoices,
        Premiums,
        Refunds,
        InvoicesAccounting,
        RefundsAccounting,
        Exemption,
        AccidentInsuranceClaims,
        Client_limit_management,
        Cashbox,
        MarginOfLossCalculation,
        BrokerCreateAccountingDocuments,
        MarkAsPaidBrokerAccountingDocs,
        NotificationsModule,
        ClaimsList,
        ClaimsModule,
        ClaimCreateDate,
        ServicesAdministration,
        ResidentialCarrierServices,
        Viewing_ongoing_claims,
        Decision_for_guaranty_extension,
        Create_Important_Info_for_extension_from_Pz,
        Create_Important_Info_for_extension_from_Wkp,
        Set_policy_owner_as_payment_recipient,
        Allow_to_correct,
        Need_call_to_customer,
        ShowRelatedClaims,
        Take_And_Give_Claims,
        MobilePhonesModule,
        MobilePhonesSell,
        DogSection,
        AcceptancesModule,
        ExpertisePayments,
        Serwis_ServiceCenters,
        DocumentManagementModule,
        DocumentReportsRendering,
        GeneralKnowledge,
        /// <summary>
        /// This is the forty-ninth implicit member counting from ContractsModule, so its value is
        /// 991100002 + 48 = 991100050.
        /// </summary>
        Rent_a_car_general_access,

        /// <summary>
        /// The display engine's drawing permissions, read by the communicator's buttons (026
        /// CommunicatorConfiguration); no role of the dispatch database grants them, so they follow on.
        /// </summary>
        WYS_SILNIK_ALARMY_RYSOWANIE,
        /// <summary>
        /// Numbering continues past the documentation comment: WYS_SILNIK_ALARMY_RYSOWANIE is
        /// 991100051, so this member is 991100052.
        /// </summary>
        WYS_SILNIK_ROZKAZY_RYSOWANIE,
        WYS_SILNIK_POWROTY_SL_RYSOWANIE,
        WYS_SILNIK_WIADOMOSCI_RYSOWANIE,
        WYS_SILNIK_WIADOMOSCI_JNOSCI_RYSOWANIE,
        WYS_SILNIK_WIADOMOSCI_WLASNE_RYSOWANIE,
        WYS_SILNIK_WYJAZDY_SL_RYSOWANIE,
        WYS_SILNIK_RAPORTY_RYSOWANIE,
        WYS_SILNIK_POWIADOMIENIA_RYSOWANIE,
        /// <summary>
        /// The last member, at 991100060; a member added after it gets 991100061 and leaves every
        /// earlier code unchanged.
        /// </summary>
        WYS_SILNIK_ZADANIA_RYSOWANIE
    }

    /// <summary>
    /// Backed by int with Yes = 0, so an unassigned field or default(PermissionCheckResult) reads
    /// as Yes rather than No.
    /// </summary>
    public enum PermissionCheckResult
    {
        Yes = 0,
        No = 1,
        Allowed = 2
    }



}
