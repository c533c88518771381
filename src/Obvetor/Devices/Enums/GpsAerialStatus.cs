/*
 * Aerial state carried in IGPSData.AerialStatus: working, short-circuited, disconnected or
 * unknown.
 */
namespace Obvetor.Devices.Enums
{
    public enum GpsAerialStatus
    {
        OK,
        ShortCircuit,
        Disconnected,
        Unknown
    }
}
