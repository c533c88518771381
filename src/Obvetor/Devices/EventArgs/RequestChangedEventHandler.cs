/*
 * Handler signature for IDeviceManager.OnRequestChanged, which receives RequestChangedEventArgs.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Facade;

    public delegate void RequestChangedEventHandler(object sender, RequestChangedEventArgs args);

}
