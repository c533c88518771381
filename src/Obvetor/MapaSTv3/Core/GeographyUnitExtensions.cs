/*
 * Maps the two geography units that have a matching distance unit, feet and meters, onto
 * DistanceUnitEx.
 */
using System;

using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core
{
    public static class GeographyUnitExtensions
    {
        public static DistanceUnitEx ToDistanceUnit(this GeographyUnitEx geographyUnit)
        {
            switch (geographyUnit)
            {
                case GeographyUnitEx.Feet:
                    return DistanceUnitEx.Feet;
                case GeographyUnitEx.Meter:
                    return DistanceUnitEx.Meter;
                // Any other unit throws, so callers that convert through this method, such as the
                // side offset in LineShapeExtensions, fail for those units.
                default:
                    throw new ArgumentException("Input geography unit is not valid", "geographyUnit");
            }
        }
    }
}
