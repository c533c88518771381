using System;
using SelnoVex.Enums;
using SelnoVex.Facade.Address;
using SelnoVex.Facade.Line;

namespace SelnoVex.Facade.Call
    {

    /// <summary>
    /// One call as the rest of the application sees it; identity fields are strings and may be
    /// empty when the network supplies none.
    /// </summary>
    public interface ISelnoVexCall
        {

        #region Properties.

        /// <summary>
        /// Identyfikator.
        /// </summary>
        UInt32 ID
            {
            // Call identifier, unique only while the call exists.
            get;
            }

        /// <summary>
        /// Identyfikator abonenta wywołanego.
        /// </summary>
        String CalledID
            {
            get;
            }

        /// <summary>
        /// Adres - wywołujący.
        /// </summary>
        ISelnoVexAddress CallAddress
            {
            // Summary says caller, but this is the address on this side that the call belongs to.
            get;
            }

        /// <summary>
        /// Nazwa abonenta wywołanego.
        /// </summary>
        String CalledName
            {
            get;
            }

        /// <summary>
        /// Identyfikator abonenta wywołującego.
        /// </summary>
        String CallerID
            {
            get;
            }

        /// <summary>
        /// Linia - wywołująca.
        /// </summary>
        ISelnoVexLine CallLine
            {
            get;
            }

        /// <summary>
        /// Kierunek połączenia.
        /// </summary>
        ObvetorCallOrigins CallOrigin
            {
            // Flags value; compare with masks, for example (CallOrigin & External) != 0.
            get;
            }

        /// <summary>
        /// Przyczyna połączenia.
        /// </summary>
        ObvetorCallReasons CallReason
            {
            // Flags value; several reasons may be reported together.
            get;
            }

        /// <summary>
        /// Stan połączenia
        /// </summary>
        ObvetorCallStates CallState
            {
            // Current state; use CallStateChanged events to learn of transitions.
            get;
            }

        /// <summary>
        /// Identyfikator abonenta.
        /// </summary>
        String ConnectedID
            {
            get;
            }

        /// <summary>
        /// Nazwa abonenta.
        /// </summary>
        String ConnectedName
            {
            get;
            }

        /// <summary>
        /// Identyfikator abonenta przekierowującego połączenie.
        /// </summary>
        String RedirectingID
            {
            get;
            }

        /// <summary>
        /// Nazwa abonenta przekierowującego.
        /// </summary>
        String RedirectingName
            {
            get;
            }

        /// <summary>
        /// Identyfikator abonenta przekierowanego.
        /// </summary>
        String RedirectionID
            {
            get;
            }

        /// <summary>
        /// Nazwa abonenta przekierowanego.
        /// </summary>
        String RedirectionName
            {
            get;
            }
        /// <summary>
        /// Trunk.
        /// </summary>
        UInt32 TrunkID
            {
            get;
            }

        /// <summary>
        /// Powiązanie.
        /// </summary>
        UInt32 RelatedID
            {
            // Identifier of a linked call, for example in a transfer or conference.
            get;
            }

        #endregion

        #region Functions.

        /// <summary>
        /// Transfers the call to the target address without a consultation call first.
        /// </summary>
        void BlindTransfer(String target);

        /// <summary>
        /// Answers the call; callers use this member name as spelled here.
        /// </summary>
        void Asnwer();

        /// <summary>
        /// Ends the call from this side.
        /// </summary>
        void Drop();

        #endregion

        }

    }
