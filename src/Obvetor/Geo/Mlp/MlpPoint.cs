/*
 * Describes a single position held in Coord; Validate is inherited from MlpShape, so a point with
 * no coordinate still counts as valid.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 点
    /// </summary>
    public class MlpPoint : MlpShape
    {
        public MlpPoint()
        {
        }

        public MlpPoint(string id)
            : base(id)
        {
        }
        private MlpCoord coord;
        /// <summary>
        /// 坐标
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
    }
}
