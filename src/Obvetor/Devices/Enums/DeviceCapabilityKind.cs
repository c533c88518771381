/*
 * Capability kinds a device can expose; AbstractStatus reports Status and AbstractText reports
 * Text.
 */
namespace Obvetor.Devices.Enums
{
    using Obvetor.Devices.Attributes;

    public enum DeviceCapabilityKind
    {
        GPS,
        IOPort,
        Text,
        Printer,
        Status,
        Alarm,
        Navigate,
        IncidentCard
    }
}
