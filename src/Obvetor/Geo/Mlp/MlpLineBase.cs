/*
 * Shared base for coordinate sequences: it owns a list of coordinates mapped to coord elements and
 * counts them in Validate.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    public class MlpLineBase : MlpShape
    {
        public MlpLineBase()
        {
        }

        public MlpLineBase(string id)
            : base(id)
        {
        }

        /// <summary>
        /// 坐标集合
        /// </summary>
        [XmlMap(Name = "coord")]
        public List<MlpCoord> Coords
        {
            get
            {
                return this.coords;
            }
        }
        /// <summary>
        /// Created empty and exposed without a setter, so callers add coordinates to this list
        /// rather than replace it.
        /// </summary>
        private List<MlpCoord> coords = new List<MlpCoord>();

        /// <summary>
        /// A line needs at least two points; MlpLinearRing raises this minimum.
        /// </summary>
        public override bool Validate()
        {
            return this.coords.Count >= 2;
        }
    }
}
