/*
 * Loads TsLog features from the maps service using the TsLogFilter the base receives at
 * construction, and rejects a null filter outright.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using static Obvetor.ObraTix.Framework;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class GalneniaTsLogFeatureSourceWrp : TsLogFeatureSourceWrp
    {
        public GalneniaTsLogFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaTsLogFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new TsLogFilter())
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // A null filter fails here with ArgumentException. A non-null filter of another type
            // still reaches the service as null through the as cast.
            if (filter == null)
                throw new ArgumentException("Argument can't be null", "filter");

            return ServicesFactory.GetMapsService().GetTsLogFeatures(filter as TsLogFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
