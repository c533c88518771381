/*
 * GPS capability that exposes the latest IGPSData, raises OnGPSDataUpdated, reports its
 * DeviceAutoRefreshMode, and can queue a manual refresh whose long result identifies the request.
 */
using System;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;

namespace Obvetor.Devices.Facade
{
    public interface IGPS : IDeviceCapability, System.ICloneable
    {

        event GPSDataUpdatedEventHandler OnGPSDataUpdated;


        DeviceAutoRefreshMode AutoRefreshMode { get; }


        IGPSData GpsData { get; }


        bool IsManualRefreshAvailable { get; }


        long RefreshRequest();
        

        void RefreshGpsData(IGPSData gpsData);


        void RunDemo(double startLongitude,double startLatitude,int interval);
    }
}
