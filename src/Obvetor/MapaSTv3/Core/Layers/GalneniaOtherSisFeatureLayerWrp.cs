/*
 * Builds the OtherSis map layer on the same SisFeatureLayerWrp base as the Sis layer. Its
 * constructor swaps in a GalneniaOtherSisFeatureSourceWrp, so this layer loads through an
 * OtherSisFilter and has cryptonym and OU fields filled from GPS metadata.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class GalneniaOtherSisFeatureLayerWrp : SisFeatureLayerWrp
    {
        #region Constructors

        public GalneniaOtherSisFeatureLayerWrp()
        {
            FeatureSource = new GalneniaOtherSisFeatureSourceWrp((LayerCore as FeatureLayer).FeatureSource as InMemoryFeatureSource, this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Shadows the base property with the concrete type. The as cast returns null for any other
        /// source type.
        /// </summary>
        public new GalneniaOtherSisFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as GalneniaOtherSisFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion

        #region Overrides

        protected override IEnumerable<FeatureSourceColumn> GetFeatureSourceColumns()
        {
            // Columns come from GalneniaSisFeature, the same type the other-SIS source fills.
            return new GalneniaSisFeature().GetFeatureColumns();
        }

        #endregion
    }
}
