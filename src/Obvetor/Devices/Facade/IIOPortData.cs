/*
 * One I/O port reading; Value is an untyped object, and Value and ModifyStatus are its only
 * settable members.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;

    public interface IIOPortData: System.ICloneable
    {

        DateTime AquireTime { get; }


        DateTime IOChangeTime { get; }


        IOPortModifyStatus ModifyStatus { get; set; }


        long IOPortId { get; }


        object Value { get; set; }


        string DeviceSpecificDataAsXML { get; }
    }
}
