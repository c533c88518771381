/*
 * Kinds of entity a capability can be linked to, passed to IDeviceManager.GetEntitiesToLink and
 * stored as short.
 */
namespace Obvetor.Devices.Enums
{
    public enum LinkedEntityKind : short
    {
        SisAll,
        SisPerson,
        SisVehicle,
        OrganizationUnitAll,
        ManagementFunction,
        CrewFunction,
        Unknown
    }
}
