/*
 * Collects several areas into one shape. The list accepts any MlpAreaBase, not only polygons, and
 * each XmlMap attribute pairs an element name with the concrete area type built for it, such as
 * Box with MlpBox.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 可以包含一个或是多个由用户自定义组合的多边形。
    /// </summary>
    public class MlpMultiPolygon : MlpShape
    {
        public MlpMultiPolygon()
        {
        }

        public MlpMultiPolygon(string id)
            : base(id)
        {
        }

        private List<MlpAreaBase> polygons = new List<MlpAreaBase>();



        /// <summary>
        /// 例如： polygons.Add(new MlpPolygon());
        /// </summary>
        [XmlMap(Name = "Polygon", MappedType = typeof(MlpPolygon))]
        [XmlMap(Name = "Box", MappedType = typeof(MlpBox))]
        [XmlMap(Name = "CircularArea", MappedType = typeof(MlpCircularArea))]
        [XmlMap(Name = "CircularArcArea", MappedType = typeof(MlpCircularArcArea))]
        [XmlMap(Name = "EllipticalArea", MappedType = typeof(MlpEllipticalArea))]
        public List<MlpAreaBase> Polygons
        {
            get
            {
                return this.polygons;
            }
        }

        /// <summary>
        /// Passes whenever the list holds at least one area, without validating the areas
        /// themselves; an empty list fails.
        /// </summary>
        public override bool Validate()
        {
            return this.polygons.Any();
        }
    }
}
