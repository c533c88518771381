/*
 * Delegate type for ISelnoVexLine.ObvetorNewCall subscribers.
 */
using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    public delegate void ObvetorNewCallEventHandler(object sender, ObvetorNewCallEventArgs e);
    }
