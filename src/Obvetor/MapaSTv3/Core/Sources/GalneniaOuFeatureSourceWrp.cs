/*
 * Loads Ou features from the maps service using the OuFilter the base receives at construction. It
 * returns them as an ISwdFeature list.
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
    public class GalneniaOuFeatureSourceWrp : OuFeatureSourceWrp
    {
        public GalneniaOuFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaOuFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new OuFilter())
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // The as cast passes null to the service when the filter is not an OuFilter.
            return ServicesFactory.GetMapsService().GetOuFeatures(filter as OuFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
