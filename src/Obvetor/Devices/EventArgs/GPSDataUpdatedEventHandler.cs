/*
 * Handler signature for IGPS.OnGPSDataUpdated, which receives GPSDataUpdatedEventArgs.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Facade;

    public delegate void GPSDataUpdatedEventHandler(object sender, GPSDataUpdatedEventArgs args);

}
