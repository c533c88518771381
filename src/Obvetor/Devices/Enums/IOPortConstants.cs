/*
 * Named identifiers for particular I/O ports; the enum is long-backed because every value exceeds
 * Int32.MaxValue.
 */
namespace Obvetor.Devices.Enums
{
    public enum IOPortConstants : long
    {
        SIREN = 19214100001L,
        FUEL_FILLER = 19224100001L,
        IGNITION = 19234100001L,
        HELP_REQUEST = 19244100001L,
        ACCIDENT = 19254100001L,
        SENSORS_WORKING = 30194100001L
    }
}
