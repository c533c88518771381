/*
 * Describes a rectangle by two coordinates at opposite ends of one diagonal. Both properties map
 * to elements named coord and are told apart only by position, index 0 or 1.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 矩形
    /// </summary>
    public class MlpBox : MlpAreaBase
    {
        /// <summary>
        /// The parameterless constructor lets MlpShapeFactory create a box through
        /// Activator.CreateInstance before filling it.
        /// </summary>
        public MlpBox()
        {
        }

        public MlpBox(string id)
            : base(id)
        {
        }
        
        private MlpCoord coord1;
        /// <summary>
        /// 对角线顶点
        /// </summary>
        [XmlMap(Name = "coord", ElementIndex = 0)]
        public MlpCoord Coord1
        {
            get
            {
                return coord1;
            }
            set
            {
                coord1 = value;
            }
        }
        private MlpCoord coord2;
        /// <summary>
        /// 对角线顶点
        /// </summary>
        [XmlMap(Name = "coord", ElementIndex = 1)]
        public MlpCoord Coord2
        {
            get
            {
                return coord2;
            }
            set
            {
                coord2 = value;
            }
        }
       
    }
}
