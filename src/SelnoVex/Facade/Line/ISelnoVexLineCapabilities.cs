using System;
using SelnoVex.Enums;

namespace SelnoVex.Facade.Line
    {
    /// <summary>
    /// Abstrakcja możliwości linii CTI
    /// </summary>
    public interface ISelnoVexLineCapabilities
        {
        #region Properties.

        /// <summary>
        /// Line name as reported in the capabilities, which may differ from ISelnoVexLine.Name.
        /// </summary>
        String LineName
            {
            get;
            }
        /// <summary>
        /// Maksymalna ilość aktywnych połączeń.
        /// </summary>
        Int32 MaxActiveCallCount
            {
            get;
            }

        /// <summary>
        /// Obsługiwane tryby przesyłu.
        /// </summary>
        ObvetorMediaModes MediaModes
            {
            // Flags value of all modes the line supports; pass a subset to Open.
            get;

            }

        /// <summary>
        /// Obsługa przekierowań.
        /// </summary>
        Boolean SupportsForwarding
            {
            get;
            }

        /// <summary>
        /// Obsługa tworzenia nowych połączeń.
        /// </summary>
        Boolean SupportsMakeCall
            {
            get;
            }

        /// <summary>
        /// Czy obsługuje połączenia głosowe.
        /// </summary>
        Boolean SupportsVoiceCalls
            {
            get;
            }

        #endregion

        }
    }
