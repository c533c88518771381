/*
 * Status capability that exposes the latest IStatusData and OnStatusUpdated; AbstractStatus
 * implements it.
 */
using System;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;

namespace Obvetor.Devices.Facade
{
    public interface IStatus : IDeviceCapability, System.ICloneable
    {
        event StatusUpdatedEventHandler OnStatusUpdated;
        IStatusData StatusData { get; }
    }
}
