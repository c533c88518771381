using System;

namespace SelnoVex.Enums
    {
    /// <summary>
    /// Type of call.
    /// </summary>
    [Flags]
    public enum ObvetorCallReasons
        {
        /// <summary>
        /// None.
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// Direct.
        /// </summary>
        Direct = 0x0001,

        /// <summary>
        /// Busy forward.
        /// </summary>
        BusyForward = 0x0002,

        /// <summary>
        /// No answer forward.
        /// </summary>
        NoAnswerForward = 0x0004,

        /// <summary>
        /// Unconditional forward.
        /// </summary>
        UnconditionalForward = 0x0008,

        /// <summary>
        /// Pickup.
        /// </summary>
        Pickup = 0x0010,

        /// <summary>
        /// Unpark.
        /// </summary>
        Unpark = 0x0020,

        /// <summary>
        /// Redirect.
        /// </summary>
        Redirect = 0x0040,

        /// <summary>
        /// Call completion.
        /// </summary>
        CallCompletion = 0x0080,

        /// <summary>
        /// Transfer.
        /// </summary>
        Transfer = 0x0100,

        /// <summary>
        /// Reminder.
        /// </summary>
        Reminder = 0x0200,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0x0400,

        /// <summary>
        /// Unavailable.
        /// </summary>
        Unavailable = 0x0800,

        /// <summary>
        /// Intrude.
        /// </summary>
        Intrude = 0x1000,

        /// <summary>
        /// Parked.
        /// </summary>
        Parked = 0x2000,

        /// <summary>
        /// Camped on.
        /// </summary>
        CampedOn = 0x4000,
        
        /// <summary>
        /// Route request.
        /// </summary>
        RouteRequest = 0x8000
        }
    }
