/*
 * Abstract SwdFeatureLayerWrp whose FeatureSource narrows the inherited source to
 * IncCprFeatureSourceWrp, giving null for any other type. Only subclasses can set it.
 */
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class IncCprFeatureLayerWrp : SwdFeatureLayerWrp
    {
        public IncCprFeatureLayerWrp()
        {
            
        }
        public IncCprFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as IncCprFeatureSourceWrp; }
            protected set
            {
                base.FeatureSource = value;
            }
        }
    }
}
