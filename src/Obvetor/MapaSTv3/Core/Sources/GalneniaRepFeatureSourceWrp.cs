/*
 * Loads Rep features from the maps service using the RepFilter the base receives at construction.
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
    public class GalneniaRepFeatureSourceWrp : RepFeatureSourceWrp
    {
        public GalneniaRepFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaRepFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new RepFilter())
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // The as cast passes null to the service when the filter is not a RepFilter.
            return ServicesFactory.GetMapsService().GetRepFeatures(filter as RepFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
