/*
 * A ring of coordinates that Validate accepts only with three or more points, one more than
 * MlpLineBase requires.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    public class MlpLinearRing : MlpLineBase
    {
        public MlpLinearRing()
        {
        }

        public MlpLinearRing(string id)
            : base(id)
        {
        }

        public override bool Validate()
        {
            return this.Coords.Count >= 3;
        }
    }
}
