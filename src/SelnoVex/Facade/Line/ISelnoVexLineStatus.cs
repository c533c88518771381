using System;

namespace SelnoVex.Facade.Line
    {
    /// <summary>
    /// Status linii systemu CTI.
    /// </summary>
    public interface ISelnoVexLineStatus
        {
        #region Propeties.

        /// <summary>
        /// Ilość aktywnych połączeń.
        /// </summary>
        Int32 ActiveCallCount
            {
            // Count of calls currently active on the line; not negative.
            get;
            }

        /// <summary>
        /// Czy możliwe jest dzwonienie.
        /// </summary>
        Boolean CanMakeCall
            {
            get;
            }

        /// <summary>
        /// Połączony.
        /// </summary>
        Boolean Connected
            {
            // Unlike most status fields, this one is writable, so a consumer may change it.
            get;set;
            }

        /// <summary>
        /// Włączony.
        /// </summary>
        Boolean InService
            {
            get;
            }

        /// <summary>
        /// Ilość otwarć linii.
        /// </summary>
        Int32 OpenCount
            {
            // Number of current opens of the line; 0 means it is closed.
            get;
            }

        /// <summary>
        /// Czy linia jest zablokowana.
        /// </summary>
        Boolean Locked
            {
            get;
            // Writable, so a consumer may lock or unlock the line through the status object.
            set;
            }
        #endregion
        }
    }
