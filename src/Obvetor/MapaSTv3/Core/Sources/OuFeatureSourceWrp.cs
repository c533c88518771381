/*
 * Abstract in-memory feature source wrapper tied to an OuFeatureLayerWrp. It passes its OuFilter
 * to the base and reads it back typed.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class OuFeatureSourceWrp : SwdFeatureSourceWrp
    {
        #region Constructors

        public OuFeatureSourceWrp(InMemoryFeatureSource featureSource, OuFeatureLayerWrp featureLayer, OuFilter filter)
            : base(featureSource, featureLayer, filter)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Yields null when the base filter is null or is not an OuFilter.
        /// </summary>
        public OuFilter Filter
        {
            get { return base.Filter as OuFilter; }
        }

        #endregion
    }
}
