/*
 * Handler signature for IIOPort.OnIOPortDataUpdated, which receives IOPortDataUpdatedEventArgs.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Facade;

    public delegate void IOPortDataUpdatedEventHandler(object sender, IOPortDataUpdatedEventArgs args);

}
