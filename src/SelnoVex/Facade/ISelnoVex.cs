using System;

using SelnoVex.ObvetorEventHandlers;
using SelnoVex.Enums;
using SelnoVex.Facade.Line;

namespace SelnoVex.Facade
    {
    /// <summary>
    /// Abstrakcja systemu CTI
    /// </summary>
    public interface ISelnoVex : IDisposable
        {
        #region Events.

        /// <summary>
        /// SelnoVex raises these without a null check, so subscribe before lines are added.
        /// </summary>
        event ObvetorLineAddedEventHandler ObvetorLineAdded;
        event ObvetorLineRemovedEventHandler ObvetorLineRemoved;

        #endregion

        #region Structure info.

        /// <summary>
        /// Linie.
        /// </summary>
        ISelnoVexLine[] Lines { get; }
        /// <summary>
        /// Pobierz okreslona linie.
        /// </summary>
        /// <param name="pid">Identyfikator</param>
        /// <returns></returns>
        ISelnoVexLine GetLineForPid(uint pid);
        #endregion

        /// <summary>
        /// Pobierz typ systemu CTI.
        /// </summary>
        /// <returns></returns>
        SelnoVexType GetCTIType();
        /// <summary>
        /// Inicjalize.
        /// </summary>
        /// <returns></returns>
        bool Initialize();
        }
    }
