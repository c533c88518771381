using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    /// <summary>
    /// Handler for a newly added line; raised through SelnoVex.RaiseObvetorLineAdded.
    /// </summary>
    public delegate void ObvetorLineAddedEventHandler(object sender, ObvetorLineAddedEventArgs e);
    }
