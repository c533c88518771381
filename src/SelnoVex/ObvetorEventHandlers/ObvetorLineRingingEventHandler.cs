/*
 * Delegate type for ISelnoVexLine.ObvetorLineRinging subscribers.
 */
using SelnoVex.ObvetorEventArgs;

namespace SelnoVex.ObvetorEventHandlers
    {
    public delegate void ObvetorLineRingingEventHandler(object sender, ObvetorLineRingingEventArgs e);
    }
