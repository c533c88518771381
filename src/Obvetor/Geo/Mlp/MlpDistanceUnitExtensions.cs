/*
 * Converts an MlpDistanceUnit value into ThinkGeo's DistanceUnit through a single extension method
 * built on a switch.
 */
using ThinkGeo.MapSuite.Core;

namespace Obvetor.Geo.Mlp
{
    public static class MlpDistanceUnitExtensions
    {
        /// <summary>
        /// Unknown units fall back to metres instead of throwing.
        /// </summary>
        public static DistanceUnit ToDistanceUnit(this MlpDistanceUnit thisUnit)
        {
            // Each of the four named units maps to the ThinkGeo unit of the same name, and the
            // Meter case returns the same value as the default.
            switch (thisUnit)
            {
                case MlpDistanceUnit.Kilometer:
                    return DistanceUnit.Kilometer;
                case MlpDistanceUnit.Mile:
                    return DistanceUnit.Mile;
                case MlpDistanceUnit.Feet:
                    return DistanceUnit.Feet;
                case MlpDistanceUnit.Meter:
                    return DistanceUnit.Meter;
                default:
                    return DistanceUnit.Meter;
            }
        }
    }
}
