using System;

namespace SelnoVex.Enums
    {
    /// <summary>
    /// Informacje do przekazania.
    /// </summary>
    [Flags]
    public enum ObvetorLineInfoChangeTypes
        {
        
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0x0000,

        /// <summary>
        /// Other.
        /// </summary>
        Other = 0x0001,

        /// <summary>
        /// Ringing.
        /// </summary>
        Ringing = 0x0002,

        /// <summary>
        /// Connected.
        /// </summary>
        Connected = 0x0004,

        /// <summary>
        /// Disconnected.
        /// </summary>
        Disconnected = 0x0008,

        /// <summary>
        /// MessageWaitingLamp.
        /// </summary>
        MessageWaitingLamp = 0x0030,

        /// <summary>
        /// InService.
        /// </summary>
        InService = 0x0040,

        /// <summary>
        /// OutOfService.
        /// </summary>
        OutOfService = 0x0080,

        /// <summary>
        /// Maintenance.
        /// </summary>
        Maintenance = 0x0100,

        /// <summary>
        /// Open.
        /// </summary>
        Open = 0x0200,

        /// <summary>
        /// Close.
        /// </summary>
        Close = 0x0400,

        /// <summary>
        /// NumberOfCalls.
        /// </summary>
        NumberOfCalls = 0x0800,

        /// <summary>
        /// NumberOfCallCompletions.
        /// </summary>
        NumberOfCallCompletions = 0x1000,

        /// <summary>
        /// Terminals.
        /// </summary>
        Terminals = 0x2000,

        /// <summary>
        /// RoamingMode.
        /// </summary>
        RoamingMode = 0x4000,

        /// <summary>
        /// Battery.
        /// </summary>
        Battery = 0x8000,

        /// <summary>
        /// SignalLevel.
        /// </summary>
        SignalLevel = 0x00010000,

        /// <summary>
        /// DeviceSpecificData.
        /// </summary>
        DeviceSpecificData = 0x00020000,

        /// <summary>
        /// ReinitRequired.
        /// </summary>
        ReinitRequired = 0x00040000,

        /// <summary>
        /// Lock.
        /// </summary>
        Lock = 0x00080000,

        /// <summary>
        /// Capabilities.
        /// </summary>
        Capabilities = 0x00100000,

        /// <summary>
        /// Configuration.
        /// </summary>
        Configuration = 0x00200000,

        /// <summary>
        /// Translate.
        /// </summary>
        Translate = 0x00400000,

        /// <summary>
        /// CallCompletionCanceled.
        /// </summary>
        CallCompletionCanceled = 0x00800000,

        /// <summary>
        /// Removed.
        /// </summary>
        Removed = 0x01000000
        }
    }
