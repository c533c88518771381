/*
 * Abstract SwdFeatureLayerWrp whose FeatureSource narrows the inherited source to
 * IncFeatureSourceWrp, giving null for any other type. Only subclasses can set it.
 */
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class IncFeatureLayerWrp : SwdFeatureLayerWrp
    {
        public IncFeatureLayerWrp()
        {
            
        }
        public IncFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as IncFeatureSourceWrp; }
            protected set
            {
                base.FeatureSource = value;
            }
        }
    }
}
