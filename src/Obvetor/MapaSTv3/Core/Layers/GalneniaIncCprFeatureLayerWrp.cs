/*
 * Builds the IncCpr map layer. The constructor wraps the layer's in-memory feature source in a
 * GalneniaIncCprFeatureSourceWrp that points back to this layer. The column schema comes from a
 * fresh GalneniaIncCprFeature.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class GalneniaIncCprFeatureLayerWrp : IncCprFeatureLayerWrp
    {
        #region Constructors

        public GalneniaIncCprFeatureLayerWrp()
        {
            FeatureSource = new GalneniaIncCprFeatureSourceWrp((LayerCore as FeatureLayer).FeatureSource as InMemoryFeatureSource, this);
        }

        #endregion

        #region Overrides

        protected override IEnumerable<FeatureSourceColumn> GetFeatureSourceColumns()
        {
            return new GalneniaIncCprFeature().GetFeatureColumns();
        }

        #endregion
    }
}
