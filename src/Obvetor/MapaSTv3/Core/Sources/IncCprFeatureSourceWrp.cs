/*
 * Abstract in-memory feature source wrapper tied to an IncCprFeatureLayerWrp. It passes the base a
 * null filter, so it carries no filter of its own.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class IncCprFeatureSourceWrp : SwdFeatureSourceWrp
    {
        #region Constructors

        public IncCprFeatureSourceWrp(InMemoryFeatureSource featureSource, IncCprFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, null)
        {
        }

        #endregion
    }
}
