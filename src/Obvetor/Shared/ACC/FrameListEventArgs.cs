/*
 * Event arguments that carry no data; raising the event only signals that a frame was queued.
 */
using System;
using System.Net.Sockets;

namespace Obvetor.Shared.ACC
{
    public class FrameListEventArgs : EventArgs
    {
        public FrameListEventArgs() { }
    }
}
