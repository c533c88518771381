/*
 * Abstract in-memory feature source wrapper for an IncFeatureLayerWrp. It passes its IncFilter to
 * the base, exposes that filter typed, and leaves subclasses to report HasOngoingIncidents.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class IncFeatureSourceWrp : SwdFeatureSourceWrp
    {
        #region Constructors

        public IncFeatureSourceWrp(InMemoryFeatureSource featureSource, IncFeatureLayerWrp featureLayer, IncFilter filter)
            : base(featureSource, featureLayer, filter)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Yields null when the base filter is null or is not an IncFilter.
        /// </summary>
        public IncFilter Filter
        {
            get { return base.Filter as IncFilter; }
        }

        public abstract bool HasOngoingIncidents { get; }

        #endregion
    }
}
