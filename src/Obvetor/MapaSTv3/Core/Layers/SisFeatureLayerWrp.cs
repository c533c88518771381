/*
 * Narrows FeatureSource to SisFeatureSourceWrp for this SwdFeatureLayerWrp subtype; the as-cast
 * getter returns null if the base source is of another type.
 */
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class SisFeatureLayerWrp : SwdFeatureLayerWrp
    {
        public SisFeatureLayerWrp()
        { }

        public SisFeatureSourceWrp FeatureSource
        {
            get
            {
                return base.FeatureSource as SisFeatureSourceWrp;
            }
            protected set
            {
                base.FeatureSource = value;
            }
        }
    }
}
