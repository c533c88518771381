/*
 * Abstract in-memory feature source wrapper tied to a KogFeatureLayerWrp. It passes its KogFilter
 * to the base and reads it back typed.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class KogFeatureSourceWrp : SwdFeatureSourceWrp
    {
        #region Constructors

        public KogFeatureSourceWrp(InMemoryFeatureSource featureSource, KogFeatureLayerWrp featureLayer, KogFilter filter)
            : base(featureSource, featureLayer, filter)
        {
        }

        #endregion
        
        #region Public Properties

        /// <summary>
        /// Yields null when the base filter is null or is not a KogFilter.
        /// </summary>
        public KogFilter Filter
        {
            get { return base.Filter as KogFilter; }
        }

        #endregion
    }
}
