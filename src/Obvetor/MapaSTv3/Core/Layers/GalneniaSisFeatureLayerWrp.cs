/*
 * Builds the Sis map layer. LayerCore must already be a FeatureLayer when this body runs. Its
 * in-memory source is wrapped in a GalneniaSisFeatureSourceWrp pointing back to this layer, and
 * columns come from a fresh GalneniaSisFeature.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class GalneniaSisFeatureLayerWrp : SisFeatureLayerWrp
    {
        #region Constructors

        public GalneniaSisFeatureLayerWrp()
        {
            FeatureSource = new GalneniaSisFeatureSourceWrp((LayerCore as FeatureLayer).FeatureSource as InMemoryFeatureSource, this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Re-types the base property. Reads give null if the base holds some other source type.
        /// </summary>
        public new GalneniaSisFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as GalneniaSisFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion

        #region Overrides

        protected override IEnumerable<FeatureSourceColumn> GetFeatureSourceColumns()
        {
            return new GalneniaSisFeature().GetFeatureColumns();
        }

        #endregion
    }
}
