/*
 * Handler signature for OnDeviceChanged, which is declared on both IDevice and IDeviceManager.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Enums;
    using Obvetor.Devices.Facade;

    public delegate void DeviceChangedEventHandler(object sender, DeviceChangedEventArgs args);

}
