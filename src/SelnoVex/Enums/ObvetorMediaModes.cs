using System;

namespace SelnoVex.Enums
    {
    /// <summary>
    /// Media modes.
    /// </summary>
    [Flags]
    public enum ObvetorMediaModes
        {
        /// <summary>
        /// None.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0x02,

        /// <summary>
        /// Interactive voice.
        /// </summary>
        InteractiveVoice = 0x04,

        /// <summary>
        /// Automated voice.
        /// </summary>
        AutomatedVoice = 0x08,

        /// <summary>
        /// Data modem.
        /// </summary>
        DataModem = 0x10,

        /// <summary>
        /// Group 3 fax.
        /// </summary>
        Group3Fax = 0x20,

        /// <summary>
        /// TDD.
        /// </summary>
        TDD = 0x40,

        /// <summary>
        /// Group 4 fax.
        /// </summary>
        Group4Fax = 0x80,

        /// <summary>
        /// Digital data.
        /// </summary>
        DigitalData = 0x100,

        /// <summary>
        /// Teletex.
        /// </summary>
        Teletex = 0x200,

        /// <summary>
        /// Videotex.
        /// </summary>
        Videotex = 0x400,

        /// <summary>
        /// Telex.
        /// </summary>
        Telex = 0x800,

        /// <summary>
        /// Mixed.
        /// </summary>
        Mixed = 0x1000,

        /// <summary>
        /// ADSI.
        /// </summary>
        ADSI = 0x2000,

        /// <summary>
        /// VoiceView.
        /// </summary>
        VoiceView = 0x4000,

        /// <summary>
        /// Video.
        /// </summary>
        Video = 0x8000,

        /// <summary>
        /// All.
        /// </summary>
        All = 0xfffe
        }
    }
