using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// A set of points.
    /// </summary>
    public class MlpMultiPoint : MlpShape
    {
        public MlpMultiPoint()
        {
        }

        public MlpMultiPoint(string id)
            : base(id)
        {
        }
        private List<MlpPoint> points = new List<MlpPoint>();

        [XmlMap(Name = "Point")]
        public List<MlpPoint> Points
        {
            get
            {
                return this.points;
            }
        }

        /// <summary>
        /// Valid when at least one point is present.
        /// </summary>
        public override bool Validate()
        {
            return this.points.Any();
        }
    }
}
