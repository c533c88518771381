/*
 * Device kinds stored as short, in pairs: each service kind has an even value and its terminal
 * kind the next odd value. DeviceKindGroup assigns every even value to DevicesGroup.Services and
 * every odd value to DevicesGroup.Terminals.
 */
namespace Obvetor.Devices.Enums
{
    using Obvetor.Devices.Attributes;

    /// <summary>
    /// Values are explicit, so reordering the members does not change the stored numbers.
    /// </summary>
    public enum DeviceKind : short
    {
        [DeviceKindGroup(DevicesGroup.Services)]
        ElteService = 0,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        ElteTerm = 1,

        [DeviceKindGroup(DevicesGroup.Services)]
        DTGService = 2,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        DTGTerm = 3,

        [DeviceKindGroup(DevicesGroup.Services)]
        DTS300xService = 4,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        DTS300xTerm = 5,

        [DeviceKindGroup(DevicesGroup.Services)]
        DTSService = 6,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        DTSTerm = 7,

        [DeviceKindGroup(DevicesGroup.Services)]
        AndroidService = 8,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        AndroidTerm = 9,

        [DeviceKindGroup(DevicesGroup.Services)]
        ElteAvluService = 10,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        ElteAvluTerm = 11,

        [DeviceKindGroup(DevicesGroup.Services)]
        DTGAvluService = 12,
        [DeviceKindGroup(DevicesGroup.Terminals)]
        DTGAvluTerm = 13
    }
}
