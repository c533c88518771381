namespace SelnoVex.ObvetorEventArgs.EventCustomData
    {
    /// <summary>
    /// Kapsula na zdarzenia AdvRaw.
    /// </summary>
    public class SelnoVexAdvRawEventData : IEventCustomData
        {
        /// <summary>
        /// This type always returns null, so consumers must handle a null payload.
        /// </summary>
        public byte[] RawEventData
            {
            get { return null; }
            }
        }
    }
