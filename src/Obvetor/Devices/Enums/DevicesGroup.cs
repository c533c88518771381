/*
 * Two device groups, terminals and services, each labelled through DeviceEnumDescription and
 * referenced by DeviceKindGroup on every DeviceKind.
 */
namespace Obvetor.Devices.Enums
{
    using Obvetor.Devices.Attributes;

    /// <summary>
    /// Typ urządzenia
    /// </summary>
    public enum DevicesGroup
    {
        [DeviceEnumDescription("Terminale")]
        Terminals,
        [DeviceEnumDescription("Usługi")]
        Services
    }
}
