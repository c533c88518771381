/*
 * Delegate type for ISelnoVexLine.ObvetorCallInfoChanged subscribers.
 */
using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    public delegate void ObvetorCallInfoChangedEventHandler(object sender, ObvetorCallInfoChangeEventArgs e);
    }
