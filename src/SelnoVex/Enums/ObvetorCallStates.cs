using System;

namespace SelnoVex.Enums
    {
    /// <summary>
    /// Call states.
    /// </summary>
    [Flags]
    public enum ObvetorCallStates
        {
        /// <summary>
        /// None.
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// Idle.
        /// </summary>
        Idle = 0x0001,

        /// <summary>
        /// Offering.
        /// </summary>
        Offering = 0x0002,

        /// <summary>
        /// Accepted.
        /// </summary>
        Accepted = 0x0004,

        /// <summary>
        /// Dialtone.
        /// </summary>
        Dialtone = 0x0008,

        /// <summary>
        /// Dialing.
        /// </summary>
        Dialing = 0x0010,

        /// <summary>
        /// Ringback.
        /// </summary>
        Ringback = 0x0020,

        /// <summary>
        /// Busy.
        /// </summary>
        Busy = 0x0040,

        /// <summary>
        /// Special info.
        /// </summary>
        SpecialInfo = 0x0080,

        /// <summary>
        /// Connected.
        /// </summary>
        Connected = 0x0100,

        /// <summary>
        /// Proceeding.
        /// </summary>
        Proceeding = 0x0200,

        /// <summary>
        /// On hold.
        /// </summary>
        OnHold = 0x0400,

        /// <summary>
        /// Conferenced.
        /// </summary>
        Conferenced = 0x0800,

        /// <summary>
        /// On hold pending conference.
        /// </summary>
        OnHoldPendingConference = 0x1000,

        /// <summary>
        /// On hold pending transfer.
        /// </summary>
        OnHoldPendingTransfer = 0x2000,

        /// <summary>
        /// Disconnected.
        /// </summary>
        Disconnected = 0x4000,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0x8000
        }
    }
