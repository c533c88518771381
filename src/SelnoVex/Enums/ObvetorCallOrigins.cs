using System;

namespace SelnoVex.Enums
    {
    /// <summary>
    /// Origin of the call.
    /// </summary>
    [Flags]
    public enum ObvetorCallOrigins
        {
        /// <summary>
        /// None.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Outbound.
        /// </summary>
        Outbound = 0x01,

        /// <summary>
        /// Internal.
        /// </summary>
        Internal = 0x02,

        /// <summary>
        /// External.
        /// </summary>
        External = 0x04,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0x10,

        /// <summary>
        /// Unavailable.
        /// </summary>
        Unavailable = 0x20,

        /// <summary>
        /// Conference.
        /// </summary>
        Conference = 0x40,

        /// <summary>
        /// Inbound.
        /// </summary>
        Inbound = 0x80
        }
    }
