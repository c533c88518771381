namespace SelnoVex.Facade.Address
    {
    using SelnoVex.Facade.Call;
    using SelnoVex.Facade.Line;
    using System;

    /// <summary>
    /// Adres
    /// </summary>
    public interface ISelnoVexAddress
        {
        #region Properties.

        /// <summary>
        /// Identyfikator.
        /// </summary>
        UInt32 ID
            {
            // Address identifier; these getters are read-only, so the implementation alone sets
            // their values.
            get;
            }

        /// <summary>
        /// Adres.
        /// </summary>
        String Address
            {
            // Address string of this address; may be used when placing calls on the line.
            get;
            }        

        /// <summary>
        /// Linia.
        /// </summary>
        ISelnoVexLine Line
            {
            // The line this address belongs to.
            get;
            }
        /// <summary>
        /// Połączenia.
        /// </summary>
        ISelnoVexCall[] Calls
            {
            // Calls currently on this address; implementations may return a new array on each
            // read.
            get;
            }
        /// <summary>
        /// Zachowanie.
        /// </summary>
        ISelnoVexAddressStatus Status
            {
            // Status snapshot of the address, with counters and capability flags.
            get;
            }

        #endregion

        }

    /// <summary>
    /// Status adresu.
    /// </summary>
    public interface ISelnoVexAddressStatus
        {
        #region Properties.

        /// <summary>
        /// Ilość aktywnych połączeń.
        /// </summary>
        Int32 ActiveCallCount
            {
            // Count of active calls on the address; not negative.
            get;
            }

        /// <summary>
        /// Czy przekierowanie możliwe.
        /// </summary>
        Boolean CanForward
            {
            get;
            }

        /// <summary>
        /// Czy możliwe jest nawiązywanie połączeń.
        /// </summary>
        Boolean CanMakeCall
            {
            get;
            }

        /// <summary>
        /// Czy możliwe odebranie połączenia.
        /// </summary>
        Boolean CanPickupCall
            {
            get;
            }
        /// <summary>
        /// Czy jest możliwe ustawienie trybu transmisji.
        /// </summary>
        Boolean CanSetMediaControl
            {
            get;
            }

        /// <summary>
        /// Czy można ustawić terminal.
        /// </summary>
        Boolean CanSetTerminal
            {
            get;
            }

        /// <summary>
        /// Czy można zestawić konferencję.
        /// </summary>
        Boolean CanSetupConference
            {
            get;
            }

        /// <summary>
        /// Czy można anulować zestawiany ruch.
        /// </summary>
        Boolean CanUncompleteCall
            {
            get;
            }

        /// <summary>
        /// Czy połączenie może być przejęte.
        /// </summary>
        Boolean CanUnparkCall
            {
            get;
            }

        /// <summary>
        /// Ilość dzwoniących połączeń.
        /// </summary>
        Int32 InUseCount
            {
            // Despite its summary, this is a separate counter from ActiveCallCount, and the two
            // need not be equal.
            get;
            }

        /// <summary>
        /// Połączenia nie odbierane.
        /// </summary>
        Int32 NoAnswerRingCount
            {
            get;
            }

        /// <summary>
        /// Połączenia czekające.
        /// </summary>
        Int32 OnHoldCount
            {
            get;
            }

        /// <summary>
        /// Połączenia czekające oczekujące na przeniesienie.
        /// </summary>
        Int32 OnHoldPendingTransferCount
            {
            // Counts only the held calls waiting for a transfer, so it is not larger than
            // OnHoldCount.
            get;
            }

        #endregion

        }
    }
