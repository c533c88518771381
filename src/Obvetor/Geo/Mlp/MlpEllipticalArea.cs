/*
 * Describes an ellipse by its centre coordinate, a rotation Angle, and semi-major and semi-minor
 * axis lengths. The angle is read in AngularUnit and both axis lengths in DistanceUnit. Each unit
 * starts at its default, Degrees and Meter, and is marked MinOccurs = 0.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 椭圆形
    /// </summary>
    public class MlpEllipticalArea : MlpAreaBase
    {
        public MlpEllipticalArea()
        {
        }

        public MlpEllipticalArea(string id)
            : base(id)
        {
        }

        private MlpCoord coord;
        [XmlMap]
        public MlpCoord Coord
        {
            get
            {
                return this.coord;
            }
            set
            {
                this.coord = value;
            }
        }

        /// <summary>
        /// The rotation angle is stored without normalising, so 370 and 10 degrees are kept as
        /// different values although they give the same orientation.
        /// </summary>
        private double angle;
        [XmlMap]
        public double Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
            }
        }

        private double semiMajor;
        [XmlMap]
        public double SemiMajor
        {
            get
            {
                return this.semiMajor;
            }
            set
            {
                // Stored as given, like the circle radius, and read in DistanceUnit.
                this.semiMajor = value;
            }
        }

        private double semiMinor;
        [XmlMap]
        public double SemiMinor
        {
            get
            {
                return this.semiMinor;
            }
            set
            {
                // The minor axis is kept as given, so it is never raised above SemiMajor.
                this.semiMinor = value;
            }
        }

        /// <summary>
        /// Only Angle depends on this unit; SemiMajor and SemiMinor follow DistanceUnit instead.
        /// </summary>
        private MlpAngularUnit angularUnit = MlpAngularUnit.Degrees;
        [XmlMap(MinOccurs = 0)]
        public MlpAngularUnit AngularUnit
        {
            get
            {
                return this.angularUnit;
            }
            set
            {
                this.angularUnit = value;
            }
        }
        /// <summary>
        /// Meter is the default, so an ellipse with SemiMajor 500 and no unit set reads as 500
        /// metres.
        /// </summary>
        private MlpDistanceUnit distanceUnit = MlpDistanceUnit.Meter;
        [XmlMap(MinOccurs = 0)]
        public MlpDistanceUnit DistanceUnit
        {
            get
            {
                return this.distanceUnit;
            }
            set
            {
                this.distanceUnit = value;
            }
        }
    }
     
}
