using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    /// <summary>
    /// Handler for a removed line; raised through SelnoVex.RaiseObvetorLineRemoved.
    /// </summary>
    public delegate void ObvetorLineRemovedEventHandler(object sender, ObvetorLineRemovedEventArgs e);
    }
