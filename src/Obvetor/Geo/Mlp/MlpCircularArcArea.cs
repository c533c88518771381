/*
 * Describes a ring sector by a centre coordinate, inner and outer radii, and start and stop angles
 * that bound the arc. The radii are read in DistanceUnit and the angles in AngularUnit. Both unit
 * properties are marked MinOccurs = 0 and start at Degrees and Meter. Setters store values as
 * given, so nothing here keeps InRadius below OutRadius or the angles inside any range.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 环形_回转地区
    /// </summary>
    public class MlpCircularArcArea : MlpAreaBase
    {
        public MlpCircularArcArea()
        {
        }

        public MlpCircularArcArea(string id)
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

        private double inRadius;
        [XmlMap]
        public double InRadius
        {
            get
            {
                return this.inRadius;
            }
            set
            {
                this.inRadius = value;
            }
        }

        private double outRadius;
        [XmlMap]
        public double OutRadius
        {
            get
            {
                return this.outRadius;
            }
            set
            {
                this.outRadius = value;
            }
        }

        /// <summary>
        /// StartAngle and StopAngle are plain numbers whose meaning depends on AngularUnit; for
        /// example, 90 is a quarter turn in Degrees but about 14.3 turns in Radians.
        /// </summary>
        private double startAngle;
        [XmlMap]
        public double StartAngle
        {
            get
            {
                return this.startAngle;
            }
            set
            {
                this.startAngle = value;
            }
        }
       
        private double stopAngle;
        [XmlMap]
        public double StopAngle
        {
            get
            {
                return this.stopAngle;
            }
            set
            {
                this.stopAngle = value;
            }
        }

        /// <summary>
        /// Degrees is the default, so code that leaves this unset treats StartAngle and StopAngle
        /// as degrees.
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
