/*
 * One text or print message: Id, optional Version, acquire and text times, title, body, nullable
 * TextPriority and device-specific XML. IText and IPrint both use it.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;

    public interface ITextPrintData : System.ICloneable
    {

        long Id { get; }


        long? Version { get; }


        DateTime AquireTime { get; }


        DateTime TextTime { get; }


        string TextTitle { get; }


        string TextBody { get; }


        TextPriority? TextPriority { get; }


        string DeviceSpecificDataAsXML { get; }
    }
}
