/*
 * Converts angles between degrees and radians; any value converts, with no wrap to a single turn.
 */
using System;

namespace Obvetor.Geo.Common.Helpers
{
    public static class MathHelper
    {
        public static Double DegToRad(Double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public static Double RadToDeg(Double radians)
        {
            return radians * 180.0 / Math.PI;
        }
    }
}
