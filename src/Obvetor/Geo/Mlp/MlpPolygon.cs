/*
 * Describes a polygon by one outer boundary ring and any number of inner rings, each a linear ring
 * of coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 多边形
    /// </summary>
    public class MlpPolygon : MlpAreaBase
    {
        public MlpPolygon()
        {
        }

        public MlpPolygon(string id)
            : base(id)
        {
        }
        private MlpLinearRing outerRing;
        /// <summary>
        /// 外环
        /// </summary>
        [XmlMap(Name = "outerBoundaryIs.LinearRing")]
        public MlpLinearRing OuterRing
        {
            get
            {
                return this.outerRing;
            }
            set
            {
                this.outerRing = value;
            }
        }
        /// <summary>
        /// Created empty and exposed without a setter, so inner rings are added to this list in
        /// place.
        /// </summary>
        private List<MlpLinearRing> innerRings = new List<MlpLinearRing>();

        /// <summary>
        /// 内环
        /// </summary>
        [XmlMap(Name = "innerBoundaryIs.LinearRing", MinOccurs = 0)]
        public List<MlpLinearRing> InnerRings
        {
            get { return this.innerRings; }
        }


        /// <summary>
        /// Fails when the outer ring is missing or has fewer than three coordinates; otherwise
        /// every inner ring must also pass, and an empty inner list passes because All is true on
        /// no items.
        /// </summary>
        public override bool Validate()
        {
            if (this.outerRing != null && this.outerRing.Validate() == true)
            {
                return this.innerRings.All(item => item.Validate());
            }
            return false;
        }
    }
}
