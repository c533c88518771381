/*
 * Availability flags that can be combined; New is zero, so HasFlag(New) is always true.
 */
namespace Obvetor.Devices.Enums
{
    [System.Flags]
    public enum DeviceAvailabilityState
    {
        New = 0,
        Available = 1,
        Deleted = 2,
        DeviceError = 4,
        Disabled = 8,
        InsuficientPrivileges = 16,
        InvalidCert = 32,
        MissingCert = 64,
        Offline = 128,
        Unconfigured = 256
    }

}
