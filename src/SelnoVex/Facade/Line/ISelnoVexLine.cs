/*
 * Contract for one line of the CTI system. It exposes the line's identity, open and valid state,
 * capabilities, status, addresses and calls, plus methods to place a call, monitor, open and
 * close. Its five events report call-state, new-call, call-info, ringing and line-info changes.
 * Each event's argument type is an abstract class with protected setters, so implementations
 * supply their own concrete subclasses.
 */
namespace SelnoVex.Facade.Line
    {
    using SelnoVex.ObvetorEventArgs;
    using SelnoVex.ObvetorEventHandlers;
    using SelnoVex.Enums;
    using SelnoVex.Facade.Address;
    using SelnoVex.Facade.Call;
    using System;

    /// <summary>
    /// Abstrakcja linii systemu CTI.
    /// </summary>
    public interface ISelnoVexLine
        {

        #region Events.

        event ObvetorCallStateChangedEventHandler ObvetorCallStateChanged;
        event ObvetorNewCallEventHandler ObvetorNewCall;
        event ObvetorCallInfoChangedEventHandler ObvetorCallInfoChanged;
        event ObvetorLineRingingEventHandler ObvetorLineRinging;
        event ObvetorLineInfoChangedEventHandler ObvetorLineInfoChanged;

        #endregion

        #region Properties.
        /// <summary>
        /// Zdolności.
        /// </summary>
        ISelnoVexLineCapabilities Capabilities
            {
            get;
            }

        /// <summary>
        /// Stały identyfikator.
        /// </summary>
        UInt32 PermanentID
            {
            // SelnoVex.GetLineForPid matches on this value; when two lines share it, the earlier
            // line in the list is returned.
            get;
            }

        /// <summary>
        /// Nazwa.
        /// </summary>
        String Name
            {
            get;
            }

        /// <summary>
        /// Czy linia otwarta.
        /// </summary>
        Boolean IsOpen
            {
            get;
            }

        /// <summary>
        /// Czy ważna.
        /// </summary>
        Boolean IsValid
            {
            get;
            }

        /// <summary>
        /// Adresy.
        /// </summary>
        ISelnoVexAddress[] Addresses
            {
            get;
            }

        /// <summary>
        /// Połączenia.
        /// </summary>
        ISelnoVexCall[] Calls 
            {
            get;
            }

        /// <summary>
        /// Status.
        /// </summary>
        ISelnoVexLineStatus Status
            {
            get;
            }

        #endregion

        #region Methods.

        ISelnoVexCall MakeNewCall(String address);

        void Monitor();

        void Open(ObvetorMediaModes mediaMode);

        /// <summary>
        /// Same as the single-argument overload, with an added address identifier; note it is an
        /// Int32, while ISelnoVexAddress.ID is a UInt32.
        /// </summary>
        void Open(ObvetorMediaModes mediaMode, Int32 addressId);

        void Close();

        #endregion

        }
    }
