/*
 * Navigation capability that sends an INavigateData target and returns a long request Id.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface INavigate : IDeviceCapability, System.ICloneable
    {

        bool IsGeocodingAvailable { get; }


        long SendNavigate(INavigateData navigateData);
    }
}
