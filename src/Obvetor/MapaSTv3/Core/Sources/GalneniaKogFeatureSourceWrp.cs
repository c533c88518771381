/*
 * Loads Kog features from the maps service using the KogFilter the base receives at construction.
 * It returns them as an ISwdFeature list.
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
    public class GalneniaKogFeatureSourceWrp : KogFeatureSourceWrp
    {
        public GalneniaKogFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaKogFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new KogFilter())
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // The as cast passes null to the service when the filter is not a KogFilter.
            return ServicesFactory.GetMapsService().GetKogFeatures(filter as KogFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
