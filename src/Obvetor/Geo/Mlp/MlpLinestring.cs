/*
 * A plain line that adds nothing to MlpLineBase, so it is valid with two or more coordinates.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// 线
    /// </summary>
    public class MlpLineString : MlpLineBase
    {
        public MlpLineString()
        {
        }

        public MlpLineString(string id)
            : base(id)
        {
        }
    }
}
