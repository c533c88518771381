/*
 * Describes a circle by its centre coordinate and its radius, which is measured in DistanceUnit
 * and defaults to Meter when not set.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 圆形
    /// </summary>
    public class MlpCircularArea : MlpAreaBase
    {
        public MlpCircularArea()
        {
        }

        /// <summary>
        /// The id given here replaces the generated Guid that MlpShape would otherwise assign.
        /// </summary>
        public MlpCircularArea(string id)
            : base(id)
        {
        }

        private MlpCoord coord;
        /// <summary>
        /// 圆心
        /// </summary>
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

        private double radius;
        /// <summary>
        /// 半径
        /// </summary>
        [XmlMap]
        public double Radius
        {
            get
            {
                return this.radius;
            }
            set
            {
                // The radius is stored as given and is read in DistanceUnit.
                this.radius = value;
            }
        }

        /// <summary>
        /// Meter and Meters share one value, so a unit set under either name compares equal; a
        /// Radius of 2 with Kilometer reads as 2000 metres.
        /// </summary>
        private MlpDistanceUnit distanceUnit = MlpDistanceUnit.Meter;
        /// <summary>
        /// 半径单位
        /// </summary>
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
