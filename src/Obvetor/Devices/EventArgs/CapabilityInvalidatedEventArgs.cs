/*
 * Event data with no fields, so raising the event is itself the whole signal.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.EventArgs
{
    public class CapabilityInvalidatedEventArgs : System.EventArgs
    {
        public CapabilityInvalidatedEventArgs()
        {
        }
    }
}
