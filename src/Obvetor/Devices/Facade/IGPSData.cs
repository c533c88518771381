/*
 * One GPS reading: the coordinates and both timestamps are always present, while Altitude,
 * Bearing, Speed and Accuracy are nullable, so a reading may lack them. Device-specific extras
 * come as XML.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;

    public interface IGPSData : System.ICloneable
    {
        GpsAerialStatus AerialStatus { get; }

        int? Altitude { get; }

        DateTime AquireTime { get; }

        int? Bearing { get; }

        string DeviceSpecificDataAsXML { get; }

        DateTime GpsTime { get; }

        double Latitude { get; }

        double Longitude { get; }

        double? Speed { get; }

        int? Accuracy { get; }

        GpsValidity Validity { get; }
    }
}
