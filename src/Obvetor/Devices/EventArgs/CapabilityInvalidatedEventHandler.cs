/*
 * Handler signature for IDeviceCapability.OnCapabilityInvalidated, which receives
 * CapabilityInvalidatedEventArgs.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Facade;

    public delegate void CapabilityInvalidatedEventHandler(object sender, CapabilityInvalidatedEventArgs args);

}
