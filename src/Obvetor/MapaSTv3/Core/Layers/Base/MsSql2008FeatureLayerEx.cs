/*
 * Replaces the base FeatureSource with an MsSql2008FeatureSourceEx built from a feature layer
 * config id and an IFeatureSpatialService.
 */
using Obvetor.MapaSTv3.Core.Sources.Base;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class MsSql2008FeatureLayerEx : MsSql2008FeatureLayer
    {
        public MsSql2008FeatureLayerEx(int featureLayerConfigId, IFeatureSpatialService featureSpatialService)
        {
            FeatureSource = new MsSql2008FeatureSourceEx(featureLayerConfigId, featureSpatialService);
        }
    }
}
