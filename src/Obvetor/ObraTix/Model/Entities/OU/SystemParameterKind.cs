using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// The members have no explicit values, so the codes follow declaration order from zero; a new
    /// key must go at the end, or every later code shifts.
    /// </summary>
    public enum SystemParameterKind : int
    {
        /// <summary>
        /// DataType:string
        /// </summary>
        ouCrewLastSubmit
        ,
        /// <summary>
        /// DataType:string
        /// </summary>
        swdSTVersion,

        /// <summary>
        /// DataType:string
        /// </summary>
        transmissionSTVersion,

        /// <summary>
        /// DataType:string
        /// </summary>
        dbEngineVersion,

        /// <summary>
        /// SETTING_NAME: lastBackup
        /// SETTING_VALUE: string update_time
        /// </summary>
        lastBackup,

        /// <summary>
        /// SETTING_NAME: ouCertificateInfo
        /// SETTING_VALUE: signet,
        ///                valid_from,
        ///                valid_to;
        /// </summary>
        ouCertificateInfo,

        /// <summary>
        /// SETTING_NAME: ouActualShift
        /// SETTING_VALUE: id_shift
        /// </summary>
        ouActualShift,

        /// <summary>
        /// SETTING_NAME: ouShiftStartTime
        /// SETTING_VALUE: u_set_timespan
        /// </summary>
        ouShiftStartTime,

        /// <summary>
        /// This key has no note on its setting name or value.
        /// </summary>
        trxConfiguration,

        /// <summary>
        /// SETTING_NAME: incidentCardConfiguration
        /// </summary>
        incidentCardConfiguration,

        /// <summary>
        /// SETTING_NAME: availabilityTableConfiguration
        /// </summary>
        availabilityTableConfiguration,

        /// <summary>
        /// SETTING_NAME: incidentListConfiguration
        /// </summary>
        incidentListConfiguration,

        /// <summary>
        /// SETTING_NAME: smsConfiguration
        /// </summary>
        smsConfiguration,

        /// <summary>
        /// Keys without notes are still counted, so removing one would shift every later code.
        /// </summary>
        devicesConfiguration,

        /// <summary>
        /// SETTING_NAME: dispatchCrewAlertAfterSec
        /// </summary>
        dispatchCrewAlertAfterSec,

        /// <summary>
        /// SETTING_NAME: ouAgendaAlertMinutesInAdvance
        /// </summary>
        ouAgendaAlertMinutesInAdvance,

        /// <summary>
        /// SETTING_NAME: mwdSiSLimit
        /// </summary>
        mwdSiSLimit,

        /// <summary>
        /// The map keys listed here follow one another in sequence, so their codes are consecutive.
        /// </summary>
        mapDbConnectionsConfiguration,

        mapWmsUrlsConfiguration,

        mapStylesConfiguration,

        mapGuiConfiguration,

        mapPredefinedProjects,

        mapFeatureLayerCategories,

        /// <summary>
        /// Like the map keys, this one has no note.
        /// </summary>
        passwordPolicy,

        /// <summary>
        /// SETTING_NAME: sendOuAvailableMsg
        /// </summary>
        sendOuAvailableMsg,

        /// <summary>
        /// This key is placed between sendOuAvailableMsg and errorReporting, so its code lies
        /// between theirs.
        /// </summary>
        mapWorkspaceDirectories,

        ///<summary>
        /// SETTING_NAME: errorReporting
        /// </summary>
        errorReporting,

        /// <summary>
        /// Its code sits between errorReporting and archiveMeldunekChangeRequestAccept.
        /// </summary>
        mapProxyConfiguration,

        ///<summary>
        /// SETTING_NAME: archiveMeldunekChangeRequestAccept
        /// </summary>
        archiveMeldunekChangeRequestAccept,

        /// <summary>
        /// The keys from here to the end have no notes, but each one still takes the next code in
        /// order.
        /// </summary>
        lastRunningMapVersion,

        /// <summary>
        /// This key also takes the next code in order.
        /// </summary>
        shiftReportKatowice,

        /// <summary>
        /// This key also takes the next code in order.
        /// </summary>
        incidentMonitoringReportDescriptionLimit,

        /// <summary>
        /// This key also takes the next code in order.
        /// </summary>
        avluExternalAddress,

        /// <summary>
        /// The map's layer templates. This is the last key, so a new one must go after it to keep
        /// every earlier code the same.
        /// </summary>
        mapLayersTemplates
    }
}
