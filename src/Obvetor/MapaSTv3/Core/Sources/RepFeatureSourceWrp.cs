/*
 * Abstract in-memory feature source wrapper tied to a RepFeatureLayerWrp. It passes its RepFilter
 * to the base and reads it back typed.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class RepFeatureSourceWrp : SwdFeatureSourceWrp
    {
        #region Constructors

        public RepFeatureSourceWrp(InMemoryFeatureSource featureSource, RepFeatureLayerWrp featureLayer, RepFilter filter)
            : base(featureSource, featureLayer, filter)
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Yields null when the base filter is null or is not a RepFilter.
        /// </summary>
        public RepFilter Filter
        {
            get { return base.Filter as RepFilter; }
        }

        #endregion
    }
}
