/*
 * One status reading: a nullable Status code, StatusText, device-specific XML, and separate
 * acquire and status times.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;

    public interface IStatusData : System.ICloneable
    {

        DateTime AquireTime { get; }


        DateTime StatusTime { get; }


        StatusValues? Status { get; }


        string StatusText { get; }


        string DeviceSpecificDataAsXML { get; }
    }

}
