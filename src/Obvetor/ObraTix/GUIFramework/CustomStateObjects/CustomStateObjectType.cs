/*
 * Names the kind of each state object kept for controls and forms;
 * ICustomStateObject.GetCustomStateObjectType returns one of these values.
 */
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    /// <summary>
    /// Stałe przyjmowane przez CustomStateObject'y.
    /// </summary>
    public enum CustomStateObjectType
    {
        /// <summary>
        /// No member sets a value, so each takes its position: AVAILABILITY_TABLE is 0 and
        /// PRINT_MANAGER_SETTINGS is 20, and inserting or moving a member renumbers every later
        /// one.
        /// </summary>
        AVAILABILITY_TABLE,
        CORRESPONDENCE_RECORDER_CONFIGURATION,
        INCIDENTS_REGISTRY_FILTERS,
        INCIDENT_DIARY,
        RW_SEARCH_FORM,
        KSIS_FILTER,
        INCIDENT_CARD_CONFIG,
        COMMUNICATOR_CONFIG,
        INCIDENT_LIST_CONFIG,
        MELDUNEK_REGISTRY_CONFIG,
        EWID_CONFIGURATION,
        SMS_CONFIGURATION,
        DAILY_REPORT_CHART_CONFIG,
        SWD_CONFIGURATION,
        OU_FEATURE_LAYER_SETTINGS_FRAME_CONFIG,
        BSIS_FEATURE_LAYER_SETTINGS_FRAME_CONFIG,
        REP_FEATURE_LAYER_SETTINGS_FRAME_CONFIG,
        INC_FEATURE_LAYER_SETTINGS_FRAME_CONFIG,
        INC_LIST_OU_VIEW_CONFIG,
        AVLU_DEVICES_CONFIG,
        PRINT_MANAGER_SETTINGS
    }
}
