/*
 * Loads IncCpr features from the maps service. It passes the layer's filter as an IncFilter and
 * returns the results as an ISwdFeature list.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using static Obvetor.ObraTix.Framework;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class GalneniaIncCprFeatureSourceWrp : IncCprFeatureSourceWrp
    {
        public GalneniaIncCprFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaIncCprFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // The as cast hands the service null when the filter is not an IncFilter.
            return ServicesFactory.GetMapsService().GetIncCprFeatures(filter as IncFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
