using System;

namespace SelnoVex.Enums
    {
    /// <summary>
    /// Typy zmiany informacji.
    /// </summary>
    [Flags]
    public enum ObvetorCallInfoChangeTypes
        {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0x00000000,
        /// <summary>
        /// Other.
        /// </summary>
        Other = 0x00000001,
        /// <summary>
        /// DeviceSpecificData.
        /// </summary>
        DeviceSpecificData = 0x00000002,
        /// <summary>
        /// BearerMode.
        /// </summary>
        BearerMode = 0x00000004,
        /// <summary>
        /// DataRate.
        /// </summary>
        DataRate = 0x00000008,
        /// <summary>
        /// MediaMode.
        /// </summary>
        MediaMode = 0x00000010,
        /// <summary>
        /// AppSpecificData.
        /// </summary>
        AppSpecificData = 0x00000020,
        /// <summary>
        /// Id.
        /// </summary>
        Id = 0x00000040,
        /// <summary>
        /// RelatedId.
        /// </summary>
        RelatedId = 0x00000080,
        /// <summary>
        /// CallOrigin.
        /// </summary>
        CallOrigin = 0x00000100,
        /// <summary>
        /// CallReason.
        /// </summary>
        CallReason = 0x00000200,
        /// <summary>
        /// CompletionId.
        /// </summary>
        CompletionId = 0x00000400,
        /// <summary>
        /// OwnerIncrement.
        /// </summary>
        OwnerIncrement = 0x00000800,
        /// <summary>
        /// OwnerDecrement.
        /// </summary>
        OwnerDecrement = 0x00001000,
        /// <summary>
        /// NumberOfMonitors.
        /// </summary>
        NumberOfMonitors = 0x00002000,
        /// <summary>
        /// TrunkId.
        /// </summary>
        TrunkId = 0x00004000,
        /// <summary>
        /// CallerId.
        /// </summary>
        CallerId = 0x00008000,
        /// <summary>
        /// CalledId.
        /// </summary>
        CalledId = 0x00010000,
        /// <summary>
        /// ConnectedId.
        /// </summary>
        ConnectedId = 0x00020000,
        /// <summary>
        /// RedirectionId.
        /// </summary>
        RedirectionId = 0x00040000,
        /// <summary>
        /// RedirectingId.
        /// </summary>
        RedirectingId = 0x00080000,
        /// <summary>
        /// Display.
        /// </summary>
        Display = 0x00100000,
        /// <summary>
        /// User-user info.
        /// </summary>
        UserUserInfo = 0x00200000,
        /// <summary>
        /// High level compatibility information.
        /// </summary>
        HighLevelCompatibilityInfo = 0x00400000,
        /// <summary>
        /// Low level compatibility information.
        /// </summary>
        LowLevelCompatibilityInfo = 0x00800000,
        /// <summary>
        /// Charging informations.
        /// </summary>
        ChargingInfo = 0x01000000,
        /// <summary>
        /// Telephony terminal.
        /// </summary>
        Terminal = 0x02000000,
        /// <summary>
        /// Dialing parameters.
        /// </summary>
        DialingParameters = 0x04000000,
        /// <summary>
        /// Monitor mode changed.
        /// </summary>
        MonitorModes = 0x08000000,
        /// <summary>
        /// CallTreatment.
        /// </summary>
        CallTreatment = 0x10000000,
        /// <summary>
        /// QualityOfService.
        /// </summary>
        QualityOfService = 0x20000000,
        /// <summary>
        /// CallData.
        /// </summary>
        CallData = 0x40000000
        }
    }
