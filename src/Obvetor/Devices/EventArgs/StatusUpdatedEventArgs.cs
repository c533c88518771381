/*
 * Immutable event data wrapping one status reading passed in at construction; the reading is held
 * by reference and may be null.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.EventArgs
{
    public class StatusUpdatedEventArgs : System.EventArgs
    {
        private IStatusData statusData;

        public StatusUpdatedEventArgs(IStatusData statusData)
        {
            this.statusData = statusData;
        }

        public IStatusData StatusData
        {
            get { return statusData; }
        }
    }
}
