/*
 * Delegate type for ISelnoVexLine.ObvetorLineInfoChanged subscribers.
 */
using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    public delegate void ObvetorLineInfoChangedEventHandler(object sender, ObvetorLineInfoChangeEventArgs e);
    }
