/*
 * Loads Sis features from the maps service using the plain SisFilter the base receives at
 * construction. It returns them as an ISwdFeature list.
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
    public class GalneniaSisFeatureSourceWrp : SisFeatureSourceWrp
    {
        public GalneniaSisFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaSisFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new SisFilter())
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // The as cast passes null to the service when the filter is not a SisFilter.
            return ServicesFactory.GetMapsService().GetSisFeatures(filter as SisFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
