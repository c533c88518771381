namespace SelnoVex.ObvetorEventArgs.EventCustomData
    {
    /// <summary>
    /// Interfejs opakowujący dostarczone zdarzenie.
    /// </summary>
    public interface IEventCustomData
        {
        /// <summary>
        /// Raw event bytes from the telephony layer; an implementation may return null.
        /// </summary>
        byte[] RawEventData { get; }
        }
    }
