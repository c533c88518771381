/*
 * Groups several line strings under one shape; each is read from a lineString element into a list
 * that callers fill in place.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 多线
    /// </summary>
    public class MlpMultiLineString : MlpShape
    {
        public MlpMultiLineString()
        {
        }

        public MlpMultiLineString(string id)
            : base(id)
        {
        }
        private List<MlpLineString> lineStrings = new List<MlpLineString>();

        /// <summary>
        /// 线集合
        /// </summary>
        [XmlMap(Name="lineString")]
        public List<MlpLineString> LineStrings
        {
            get
            {
                return this.lineStrings;
            }
        }

        /// <summary>
        /// Only checks that at least one line is present; the lines' own Validate is not called, so
        /// a member with one coordinate still passes.
        /// </summary>
        public override bool Validate()
        {
            return this.lineStrings.Any();
        }
    }
}
