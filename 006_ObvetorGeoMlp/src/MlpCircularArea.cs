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
                // Radii below 5 are replaced by 1000, e.g. 3 becomes 1000 while 5 stays 5. The
                // check ignores DistanceUnit.
                this.radius = value >= 5 ? value : 1000;
            }
        }

        /// <summary>
        /// Optional; when absent the radius is read as meters.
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
