/*
 * Builds the Rep map layer. After the base constructor has created the core FeatureLayer, its
 * in-memory source is wrapped in a GalneniaRepFeatureSourceWrp holding this layer, and columns
 * come from a fresh PspRepFeature.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class GalneniaRepFeatureLayerWrp : RepFeatureLayerWrp
    {
        #region Constructors

        public GalneniaRepFeatureLayerWrp()
        {
            FeatureSource = new GalneniaRepFeatureSourceWrp((LayerCore as FeatureLayer).FeatureSource as InMemoryFeatureSource, this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base property with the concrete type. The as cast gives null if the base holds
        /// another source type.
        /// </summary>
        public new GalneniaRepFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as GalneniaRepFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion

        #region Overrides

        protected override IEnumerable<FeatureSourceColumn> GetFeatureSourceColumns()
        {
            return new PspRepFeature().GetFeatureColumns();
        }

        #endregion
    }
}
