/*
 * I/O port capability that holds the latest IIOPortData, raises OnIOPortDataUpdated, and queues
 * refresh or SetIO requests, each returning a request Id. ValueChangeTreshold is an untyped
 * object, like the port Value.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;
    using Obvetor.Devices.EventArgs;

    public interface IIOPort : IDeviceCapability, System.ICloneable
    {

        event IOPortDataUpdatedEventHandler OnIOPortDataUpdated;


        DeviceAutoRefreshMode AutoRefreshMode { get; }


        IIOPortData IOPortData { get; }


        bool IsManualRefreshAvailable { get; }


        bool IsReadOnly { get; }


        object ValueChangeTreshold { get; }


        long RefreshRequest();


        long SetIO(IIOPortData ioPortData);
    }
}
