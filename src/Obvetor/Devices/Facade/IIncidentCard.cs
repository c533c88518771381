/*
 * Incident card capability that sends a card for display or for printing, each send returning a
 * long request Id, with two flags for geocoding and printing availability.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface IIncidentCard : IDeviceCapability, System.ICloneable
    {

        bool IsGeocodingAvailable { get; }


        bool IsIncidentCardPrintingAvailable { get; }


        long SendIncidentCardDisplay(IIncidentCardData incidentCardData);


        long SendIncidentCardPrint(IIncidentCardData incidentCardData);
    }
}
