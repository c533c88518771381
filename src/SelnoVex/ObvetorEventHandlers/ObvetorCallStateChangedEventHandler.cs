using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    /// <summary>
    /// Call state changed event handler.
    /// </summary>
    /// <param name="e">
    /// Event arguments.
    /// </param>
    public delegate void ObvetorCallStateChangedEventHandler(object sender, ObvetorCallStateEventArgs e);
    }
