/*
 * Handler for IStatus.OnStatusUpdated; AbstractStatus raises it with itself as sender and the
 * stored snapshot in the args.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Facade;

    public delegate void StatusUpdatedEventHandler(object sender, StatusUpdatedEventArgs args);
}
