/*
 * Quality of a GPS position as carried in IGPSData.Validity, with Unknown as the last value.
 */
namespace Obvetor.Devices.Enums
{
    public enum GpsValidity
    {
        Fix3D,
        Fix2D,
        PropagateMode,
        PositionHold,
        AquiringSatellites,
        BadGeometry,
        Unknown
    }
}
