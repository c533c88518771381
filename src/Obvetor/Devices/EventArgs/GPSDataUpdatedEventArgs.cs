/*
 * Immutable event data carrying one GPS reading, stored as the given reference without any copy or
 * null check.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.EventArgs
{
    public class GPSDataUpdatedEventArgs : System.EventArgs
    {
        private IGPSData gpsData;

        public GPSDataUpdatedEventArgs(IGPSData gpsData)
        {
            this.gpsData = gpsData;
        }

        public IGPSData GpsData
        {
            get { return gpsData; }
        }
    }
}
