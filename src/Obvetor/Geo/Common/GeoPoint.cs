/*
 * Holds a mutable three-dimensional point in three doubles. Every constructor chains to the
 * three-argument one, so omitted coordinates are 0.
 */
using System;
using System.Globalization;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// A point in map coordinates: X is the longitude (easting), Y the latitude (northing), Z the
    /// height.
    /// </summary>
    public class GeoPoint
    {
        private Double x;
        private Double y;
        private Double z;

        public GeoPoint()
            : this(0.0, 0.0, 0.0)
        {
        }

        public GeoPoint(Double x, Double y)
            : this(x, y, 0.0)
        {
        }

        public GeoPoint(Double x, Double y, Double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Double X
        {
            get { return x; }
            set { x = value; }
        }

        public Double Y
        {
            get { return y; }
            set { y = value; }
        }

        public Double Z
        {
            get { return z; }
            set { z = value; }
        }

        public override string ToString()
        {
            // Uses the invariant culture, so the decimal point does not depend on the locale; the
            // doubled braces write literal braces. For example, (1.5, 2) gives "{X=1.5, Y=2,
            // Z=0}".
            return String.Format(CultureInfo.InvariantCulture, "{{X={0}, Y={1}, Z={2}}}", x, y, z);
        }
    }
}
